/*
 * Tests the start's licence check and activation against a record kept in the user's registry,
 * plus the error dialog and the licence's encoding. WithStoredRecord swaps the stored value for
 * the one a test needs, runs the check with a timer that closes and records every dialog, and then
 * puts the user's own value back or removes it. The trial tests read PDPGlobals.lc, which the
 * check fills in, and the record the check writes back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.PDP;
using Microsoft.Win32;
using PDPLite.Licensing;
using Xunit;
using ZenbeVel;

namespace PDPLite.Tests
{
    // The activation check of the start (PDPLite_Shown) and of the menu. It keeps its record in the
    // user's registry; each test puts the record it needs there and puts the user's own back after.
    public class StartTests
    {
        const string ValueName = "ProductLicense";

        // Runs the check with the given stored record ("" = none) and closes every dialog it shows,
        // noting the kind of each: the check's dialogs are modal, so a timer on this thread closes
        // them from within their message loop.
        static T WithStoredRecord<T>(string stored, List<string> shown, Func<T> check)
        {
            // A null result is taken as no record of the user's own, and the finally then deletes
            // the value instead of writing it back.
            object saved = RegMan.GetVal(ValueName);
            RegMan.SetVal(ValueName, stored);
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate {
                List<Form> open = new List<Form>();
                // Copied into a list first, since Close removes forms from Application.OpenForms
                // during the walk.
                foreach (Form f in Application.OpenForms) open.Add(f);
                foreach (Form f in open) {
                    // The activation form is tested by type and classified first; message boxes
                    // are matched only by their type name.
                    if (f is FrmProductActivation || f.GetType().Name.Contains("MessageBox")) {
                        shown.Add(f is FrmProductActivation ? "activation" : "message");
                        f.Close();
                    }
                }
            };
            closer.Start();
            try {
                // The result is taken before the finally runs, so the check sees the swapped
                // record and the caller gets its result after the registry is restored.
                return check();
            } finally {
                closer.Stop();
                closer.Dispose();
                RegistryKey key = Registry.CurrentUser.OpenSubKey(RegMan.RegRootPath, true);
                // Opened writable; false tells DeleteValue not to throw when the value is missing.
                if (saved == null) key.DeleteValue(ValueName, false); else key.SetValue(ValueName, saved);
            }
        }

        [Fact]
        public void FirstCheck_StartsTheTrial_AndShowsItsDaysLeft()
        {
            List<string> shown = new List<string>();
            string stored = WithStoredRecord("", shown, () => {
                Assert.True(ProductActivation.CheckActivation(false));
                return (string)RegMan.GetVal(ValueName);
            });
            Assert.True(PDPGlobals.lc.IsTrial);
            // A first check starts a thirty-day trial counted from today's date and writes a
            // non-empty record.
            Assert.Equal(DateTime.Today.AddDays(30), PDPGlobals.lc.ExpiryDate);
            Assert.False(String.IsNullOrEmpty(stored));
            // Only the activation dialog shows; no message box appears.
            Assert.Equal(new[] { "activation" }, shown);
        }

        [Fact]
        public void SecondCheck_ReadsTheStoredTrial_WithTheSameExpiry()
        {
            List<string> shown = new List<string>();
            DateTime expiry = DateTime.MinValue;
            string after = null, first = null;
            WithStoredRecord("", shown, () => {
                Assert.True(ProductActivation.CheckActivation(false));
                first = (string)RegMan.GetVal(ValueName);
                // The expiry from the first check, taken before the in-memory licence is altered.
                expiry = PDPGlobals.lc.ExpiryDate;
                // whatever the program holds in memory, the next start reads the stored record
                PDPGlobals.lc.ExpiryDate = DateTime.Today.AddDays(365);
                Assert.True(ProductActivation.CheckActivation(false));
                after = (string)RegMan.GetVal(ValueName);
                return 0;
            });
            // The 365-day value set in memory is replaced by the stored expiry, and the stored
            // record stays as the first check wrote it.
            Assert.Equal(expiry, PDPGlobals.lc.ExpiryDate);
            Assert.Equal(first, after);
        }

        [Fact]
        public void ExpiredStoredTrial_FailsTheCheck()
        {
            DALNOTIX_License expired = new DALNOTIX_License();
            // Expired yesterday, so the check must fail against today's date.
            expired.ExpiryDate = DateTime.Today.AddDays(-1);
            List<string> shown = new List<string>();
            bool result = WithStoredRecord(expired.Encode(), shown, () => ProductActivation.CheckActivation(false));
            Assert.False(result);
            // the expired dialog, then the message that the program ends
            Assert.Equal(new[] { "activation", "message" }, shown);
        }

        [Fact]
        public void MadeUpCode_IsRefused_AndNotStored()
        {
            List<string> shown = new List<string>();
            // A default licence record stands as the stored one, to show that a refused code
            // leaves it unchanged.
            string stored = new DALNOTIX_License().Encode();
            string after = WithStoredRecord(stored, shown, () => {
                Assert.False(ProductActivation.Activate("ABCD-1234-EFGH-5678"));
                return (string)RegMan.GetVal(ValueName);
            });
            Assert.Equal(stored, after);
            // A single message box reports the refusal; no activation dialog opens.
            Assert.Equal(new[] { "message" }, shown);
        }

        [Fact]
        public void TrialRecordAsCode_IsRefused()
        {
            // decodes, but a trial record carries no licence limit, so it is not a valid licence
            List<string> shown = new List<string>();
            string trial = new DALNOTIX_License().Encode();
            // The encoded trial record is passed as if typed in as a code, with the stored value
            // emptied.
            Assert.False(WithStoredRecord("", shown, () => ProductActivation.Activate(trial)));
            Assert.Equal(new[] { "message" }, shown);
        }

        [Fact]
        public void HandledFailure_ShowsMessageExceptionAndStackTrace()
        {
            Exception failure;
            // Thrown and caught so the exception carries a stack trace; an exception that is only
            // constructed has none, and the trace assertion below would fail.
            try { throw new InvalidOperationException("no such table: ClientBudget"); } catch (Exception ex) { failure = ex; }
            string[] seen = null;
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate {
                foreach (Form f in Application.OpenForms) {
                    FrmError e = f as FrmError;
                    if (e == null) continue;
                    // The three texts are copied before the form closes, and break stops after the
                    // first error form.
                    seen = new[] { e.Message, e.Exception, e.StackTrace };
                    e.Close();
                    break;
                }
            };
            closer.Start();
            // Handle returns only once the timer closes the modal FrmError, so seen is filled by
            // the time the asserts run.
            ErrHnd.Handle("DBMan failed to connect DB", failure);
            closer.Stop();
            closer.Dispose();
            Assert.Equal("DBMan failed to connect DB", seen[0]);
            Assert.Equal("no such table: ClientBudget", seen[1]);
            // The trace names this test method because the throw happened inside it.
            Assert.Contains("HandledFailure_ShowsMessageExceptionAndStackTrace", seen[2]);
        }

        [Fact]
        public void License_DecodesWhatItEncoded()
        {
            DALNOTIX_License a = new DALNOTIX_License("pdplite", "2.1", "Test Farms", "office@test.example", "PRODUCT-CODE",
                DALNOTIXLicenseMode.Trial, new DateTime(2030, 5, 17), 0);
            DALNOTIX_License b = new DALNOTIX_License();
            b.Decode(a.Encode());
            // Equal XMLData shows the whole record survives Encode then Decode, not only the
            // fields checked after it.
            Assert.Equal(a.XMLData, b.XMLData);
            Assert.Equal(new DateTime(2030, 5, 17), b.ExpiryDate);
            Assert.Equal("Test Farms", b.TradingName);
            Assert.True(b.IsTrial);
        }

        [Fact]
        public void License_TextThatIsNotALicence_DoesNotDecode()
        {
            DALNOTIX_License l = new DALNOTIX_License();
            // The text is valid Base64 but not an encoded licence; ThrowsAny accepts any exception
            // type Decode raises.
            Assert.ThrowsAny<Exception>(() => l.Decode(Convert.ToBase64String(new byte[] { 1, 2, 3, 4 })));
        }
    }
}
