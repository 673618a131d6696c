/*
 * Checks legacy helpers in process: the PPMd coders, the even-byte-delta reader, the 1-based
 * Delphi string routines, and the RegUtils hex and buffer coding. One scenario runs out of process
 * and drives fpProtect1 run counting through its modal dialogs. An Application.Idle handler finds
 * the topmost modal form that is still unanswered and applies the next queued action to it. The
 * queue order must therefore match the order in which Execute shows its dialogs. The captions
 * gathered along the way are then compared with the expected sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenleza.Compatibility;
using Fenleza.Licensing;
using ManagedBinaryProcessor;
using Xceed.Compression.PPMd;
using Xunit;

namespace PDPLite.Tests
{
    // 005 PPMd coders, 001 EBD wrapper, and the rules the legacy run-count protection rests on.
    public class LegacyTests
    {
        [Fact]
        public void PPMdEncoderAndDecoderAreMadeAndDisposed()
        {
            PPMdEncoder encoder = new PPMdEncoder();
            encoder.Dispose();
            // A second Dispose on the same encoder must not throw.
            encoder.Dispose();
            PPMdDecoder decoder = new PPMdDecoder();
            decoder.Dispose();
        }

        [Fact]
        public void EvenByteDeltaReaderNotOpenRefusesToRead()
        {
            EvenByteDeltaReader reader = new EvenByteDeltaReader();
            Assert.False(reader.IsOpen());
            // A reader that was never opened returns the MEC_INVALID_REQUEST code from Read
            // instead of throwing.
            Assert.Equal(ManagedErrorCodes.MEC_INVALID_REQUEST, reader.Read());
            Assert.True(new ColumnValue().IsNull());
        }

        [Fact]
        public void DelphiCopyAndDeleteCountFromOne()
        {
            // Positions count from 1. Index 2 with count 3 of "ABCDEF" gives "BCD". A count past
            // the end is clipped, so 5 and 999 give "EF". Index 7 is one past the end and gives
            // "".
            Assert.Equal("BCD", Delphi.Copy("ABCDEF", 2, 3));
            Assert.Equal("EF", Delphi.Copy("ABCDEF", 5, 999));
            Assert.Equal("", Delphi.Copy("ABCDEF", 7, 1));
            string s = "ABCDEF";
            // Deleting 3 from position 1 removes "ABC" and leaves "DEF". Deleting 5 from position
            // 3 then removes only the "F" that exists, leaving "DE".
            Delphi.Delete(ref s, 1, 3);
            Assert.Equal("DEF", s);
            Delphi.Delete(ref s, 3, 5);
            Assert.Equal("DE", s);
        }

        [Fact]
        public void RegUtilsHexStringRoundTrip()
        {
            Assert.Equal("0x4142", RegUtils.StringToHexString("AB"));
            Assert.Equal("AB", RegUtils.HexStringToString("0x4142"));
            // A string without the hex form comes back unchanged.
            Assert.Equal("plain", RegUtils.HexStringToString("plain"));
        }

        [Fact]
        public void RegUtilsEncryptThenDecryptRestoresTheBuffer()
        {
            PCHAR p;
            // The 16-byte buffer holds the five letters and a terminator with room to spare.
            Delphi.GetMem(out p, 16);
            Delphi.StrPCopy(p, "HELLO");
            RegUtils.Encrypt(p, "12", 5);
            // Encrypt changes the five bytes in place and leaves the read position at 0; the
            // expected result holds for key "12".
            Assert.Equal(0, p.Ptr);
            Assert.Equal("IGMNP", Delphi.StrPas(p));
            RegUtils.Decrypt(p, "12", 5);
            // FetchStr reads from Ptr, so the position is reset first. Afterwards Ptr is 6: five
            // characters plus the terminator.
            p.Ptr = 0;
            Assert.Equal("HELLO", RegUtils.FetchStr(p));
            Assert.Equal(6, p.Ptr);
        }

        /// <summary>
        /// Clicks the first button whose caption matches; First throws if no button matches.
        /// </summary>
        static void Press(Form f, string AButton) { f.Controls.OfType<Button>().First(b => b.Text == AButton).PerformClick(); }

        // Runs in pdplite.exe on a fresh database: fpProtect1 diskless, joined to PPLUser as its
        // delegates are made for, with and without an instance name. Each dialog it shows is answered
        // by the next action queued, from within the dialog's own loop.
        internal static void RunCountBody()
        {
            Assert.True(global::PDPLite.Data.DBStartCheck.Check());
            var answers = new Queue<Action<Form>>();
            var busy = new List<Form>();
            var seen = new List<string>();
            // Idle also fires inside a modal dialog's own message loop. The handler takes the last
            // visible modal form that has no DialogResult yet.
            Application.Idle += (s, e) => {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f.DialogResult == DialogResult.None);
                // busy stops re-entry: pressing Unlock... opens a further dialog, and Idle then
                // fires for it while the first form is still being answered.
                if (top == null || busy.Contains(top) || answers.Count == 0) return;
                busy.Add(top);
                // The finally frees the form even if its action throws.
                try { answers.Dequeue()(top); } finally { busy.Remove(top); }
            };
            // Two passes are made, once with an empty instance name and once with "Office".
            foreach (string name in new[] { "", "Office" }) {
                // each pass begins with no stored user, as on a fresh database
                PCHAR none;
                Delphi.GetMem(out none, 1);
                PPLUser.SaveUser(new TUserDetail(), none, 0);
                seen.Clear();
                fpProtect1 run = null;
                // Each pass has two runs: the first registers, the second is counted.
                for (int i = 0; i < 2; i++) {
                    run = new fpProtect1 { Diskless = true, InstanceName = name, Product = "PDPLite",
                        OnLoadUser = PPLUser.LoadUser, OnSaveUser = PPLUser.SaveUser, OnGetValue = PPLUser.GetValue, OnSetValue = PPLUser.SetValue };
                    if (i == 0)
                        answers.Enqueue(f => { ((FrmRegistration)f).tbxTradingName.Text = "Bell Estate"; Press(f, "OK"); });
                    else {
                        // a made-up unlock code: refused, and the run is counted
                        answers.Enqueue(f => { seen.Add(((FrmRunsLeft)f).laRuns); Press(f, "Unlock..."); });
                        // The unlock dialog has exactly one text box; Single throws otherwise.
                        answers.Enqueue(f => { f.Controls.OfType<TextBox>().Single().Text = "123-456-789"; Press(f, "OK"); });
                        // The refusal message's title is recorded; the test expects "Try again".
                        answers.Enqueue(f => { seen.Add(f.Text); Press(f, "OK"); });
                    }
                    // Every run ends at the runs-left dialog, whose label is recorded before the
                    // dialog is closed.
                    answers.Enqueue(f => { seen.Add(((FrmRunsLeft)f).laRuns); f.Close(); });
                    run.Execute();
                }
                // The expected sequence is 20 left after registering; then, on the second run, 19
                // before the unlock, the refusal, and 19 again.
                Assert.Equal(new[] { "You have 20 run(s) left.", "You have 19 run(s) left.", "Try again", "You have 19 run(s) left." }, seen);
                Assert.Equal(2, run.RunsUsed);
                // An empty queue means every expected dialog appeared and was answered.
                Assert.Empty(answers);
            }
        }

        [Fact]
        public void DisklessRunCount_RegistersThenCountsRuns_AndRefusesAMadeUpUnlockCode()
        {
            string dir = PdpLiteProcess.NewFolder();
            PdpLiteProcess.Run(dir, typeof(LegacyTests), nameof(RunCountBody));
            System.IO.Directory.Delete(dir, true);
        }
    }
}
