using System.IO;
using System.Text;
using WebProcessor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The text, file and encoding jobs of Misc and HexProcessor.
    /// </summary>
    public class MiscTests
    {
        [Fact]
        public void GetByteSequenceFromFile_ReadsHalfOpenRange()
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, LocalServer.FileBytes[..100]);
            byte[] bytes = null;

            Assert.True(Misc.GetByteSequenceFromFile(path, 10, 20, ref bytes));
            Assert.Equal(LocalServer.FileBytes[10..20], bytes);
            Assert.False(Misc.GetByteSequenceFromFile(path, 10, 200, ref bytes));
            Assert.False(Misc.GetByteSequenceFromFile(path, 20, 10, ref bytes));

            File.Delete(path);
        }

        [Fact]
        public void GetHtmlElement_AndIsExpressionExist()
        {
            string element = null;
            int pos = 0;

            Assert.True(Misc.GetHtmlElement("<a>xyz</a>", "<a>", "</a>", ref element, ref pos));
            Assert.Equal("xyz", element);
            Assert.Equal(6, pos);
            Assert.True(Misc.GetHtmlElement("<a>xyz</a>", null, "</a>", ref element));
            Assert.Equal("<a>xyz", element);
            Assert.True(Misc.GetHtmlElement("<a>xyz</a>!!!!", "<a>", "</a>", 4, ref element));
            Assert.Equal("xyz</a>", element);
            Assert.False(Misc.GetHtmlElement("<a>xyz</a>!", "<a>", "</a>", 4, ref element, ref pos));
            Assert.False(Misc.GetHtmlElement("<a>xyz", "<a>", "</a>", ref element));
            Assert.Null(element);

            bool exists = false;
            Assert.True(Misc.IsExpressionExist("p x=1; q", "x=1;", ref exists));
            Assert.True(exists);
            Assert.False(Misc.IsExpressionExist("p x=2; q", "x=1;", ref exists));
            Assert.False(exists);
        }

        [Fact]
        public void ParseVideoKey_ByLengthAndByEndMarker()
        {
            string key = null;

            Assert.True(Misc.ParseVideoKey("x?v=abc123", "v=", 6, ref key));
            Assert.Equal("abc123", key);
            Assert.False(Misc.ParseVideoKey("x?v=abc", "v=", 6, ref key));

            Assert.True(Misc.ParseVideoKey("a?v=abc&t=1", "v=", "&", ref key));
            Assert.Equal("abc", key);
            Assert.False(Misc.ParseVideoKey("a?v=abc", "v=", "&", ref key));
            Assert.Null(key);
        }

        [Fact]
        public void DurationsAndSizes()
        {
            Assert.Equal(3723, Misc.TotalSeconds("1:02:03"));
            Assert.Equal(1059, Misc.TotalSeconds("17:39"));
            Assert.Equal(90, Misc.TotalSeconds("90"));
            Assert.Equal(0, Misc.TotalSeconds("soon"));

            string dur = "17 min 39 sec";
            Assert.True(Misc.ParseSec(ref dur));
            Assert.Equal("1059", dur);
            dur = "10 sec";
            Assert.True(Misc.ParseSec(ref dur));
            Assert.Equal("10", dur);
            dur = "0 min 0 sec";
            Assert.False(Misc.ParseSec(ref dur));

            Assert.Equal(52093255.68, Misc.TotalBytes("49,68 Mb"), 2);
            Assert.Equal(5120, Misc.TotalBytes("5 Kb"));
            Assert.Equal(52093255.68, Misc.TotalBytes("49.68 Mb"), 2);
            Assert.Equal(5242880, Misc.TotalBytes("Size: 5 Mb"));
            Assert.Equal(5120, Misc.TotalBytes("5 kb"));
            Assert.Equal(12, Misc.TotalBytes("12 b"));
        }

        [Fact]
        public void TextEncodings()
        {
            Assert.Equal("Ã©", Misc.ReEncode(Encoding.Latin1, Encoding.UTF8, "é"));
            Assert.Equal("%C0%41", Misc.EscapeByteArray(new byte[] { 0xC0, 0x41 }));
            Assert.Null(Misc.EscapeByteArray(new byte[0]));

            string text = null;
            Assert.True(HexProcessor.fromUTF8toString("%D0%AF+%41%2B", ref text));
            Assert.Equal("Я A+", text);
            Assert.False(HexProcessor.fromUTF8toString(null, ref text));

            Assert.True(HexProcessor.fromHexToAscii("a%20b+c%2B", ref text));
            Assert.Equal("a b c+", text);
            Assert.False(HexProcessor.fromHexToAscii(null, ref text));

            Assert.True(HexProcessor.fromHexToAsciiWithPref("a%41b", "%", ref text));
            Assert.Equal("aAb", text);
            Assert.True(HexProcessor.fromHexToAsciiWithPref("%D0%AF!", "%", ref text));
            Assert.Equal("Я!", text);
            Assert.True(HexProcessor.fromHexToAsciiWithPref("a\\x41b", "\\x", ref text));
            Assert.Equal("aAb", text);
            Assert.False(HexProcessor.fromHexToAsciiWithPref("a%zz", "%", ref text));

            byte[] bytes = null;
            Assert.True(HexProcessor.fromHexToByteArray("4142", ref bytes));
            Assert.Equal(new byte[] { 0x41, 0x42 }, bytes);
            Assert.False(HexProcessor.fromHexToByteArray("4G", ref bytes));
        }
    }
}
