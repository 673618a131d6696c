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
            encoder.Dispose();
            PPMdDecoder decoder = new PPMdDecoder();
            decoder.Dispose();
        }

        [Fact]
        public void EvenByteDeltaReaderNotOpenRefusesToRead()
        {
            EvenByteDeltaReader reader = new EvenByteDeltaReader();
            Assert.False(reader.IsOpen());
            Assert.Equal(ManagedErrorCodes.MEC_INVALID_REQUEST, reader.Read());
            Assert.True(new ColumnValue().IsNull());
        }

        [Fact]
        public void DelphiCopyAndDeleteCountFromOne()
        {
            Assert.Equal("BCD", Delphi.Copy("ABCDEF", 2, 3));
            Assert.Equal("EF", Delphi.Copy("ABCDEF", 5, 999));
            Assert.Equal("", Delphi.Copy("ABCDEF", 7, 1));
            string s = "ABCDEF";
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
            Assert.Equal("plain", RegUtils.HexStringToString("plain"));
        }

        [Fact]
        public void RegUtilsEncryptThenDecryptRestoresTheBuffer()
        {
            PCHAR p;
            Delphi.GetMem(out p, 16);
            Delphi.StrPCopy(p, "HELLO");
            RegUtils.Encrypt(p, "12", 5);
            Assert.Equal(0, p.Ptr);
            Assert.Equal("IGMNP", Delphi.StrPas(p));
            RegUtils.Decrypt(p, "12", 5);
            p.Ptr = 0;
            Assert.Equal("HELLO", RegUtils.FetchStr(p));
            Assert.Equal(6, p.Ptr);
        }
    }
}
