using System.Collections;
using System.Collections.Generic;
using System.Net;
using WebProcessor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The HTTP jobs of WebProcessor, each against LocalServer.
    /// </summary>
    public class HttpJobsTests
    {
        private static readonly string Url = LocalServer.Url;

        [Fact]
        public void RequestSource_DecodesCodePageAndGzip_KeepsCookies_SendsHeaders()
        {
            CookieContainer cc = null;
            Assert.Equal("Привет", HTTPOperations.Instance.RequestSource(Url + "1251", null, null, ref cc));
            Assert.NotNull(cc);
            Assert.Equal("42", cc.GetCookies(new System.Uri(Url))["sid"].Value);

            Assert.Equal("сжатый текст", HTTPOperations.Instance.RequestSource(Url + "gzip", null, null, ref cc));

            WebHeaderCollection headers = new WebHeaderCollection();
            headers.Add("User-Agent", "tester");
            headers.Add("Referer", "http://127.0.0.1/from");
            headers.Add("Connection", "close");
            Assert.Equal("GET|tester|http://127.0.0.1/from|Basic a2V5|",
                HTTPOperations.Instance.RequestSource(Url + "echo", headers, "Basic a2V5", ref cc));

            Assert.Throws<WebException>(() => HTTPOperations.Instance.RequestSource(Url + "missing", null, null, ref cc));
        }

        [Fact]
        public void Redirect_GivesLocationOrNotRedirected()
        {
            CookieContainer cc = null;
            string target = null;

            HTTPOperations.Redirect(Url + "moved", ref target, ref cc);
            Assert.Equal("/target", target);

            HTTPOperations.Redirect(Url + "xml", ref target, ref cc);
            Assert.Equal("not redirected", target);
        }

        [Fact]
        public void SendFormRequestWithCookies_PostsBodyAndReturnsAnswer()
        {
            string html = null;

            HTTPOperations.SendFormRequestWithCookies(Url + "echo", ref html, "http://127.0.0.1/form", "a=1&b=2", true);
            Assert.StartsWith("POST|", html);
            Assert.EndsWith("|http://127.0.0.1/form||a=1&b=2", html);

            HTTPOperations.SendFormRequestWithCookies(Url + "echo", ref html, "http://127.0.0.1/form", null, false);
            Assert.EndsWith("|http://127.0.0.1/form||", html);
        }

        [Fact]
        public void ParseXml_ReadsAttributesAndValues()
        {
            CookieContainer cc = null;
            Hashtable table = null;

            Assert.True(Misc.ParseXml(Url + "xml", "video", new List<string> { "id", "title" }, ref table, ref cc));
            Assert.Equal("7", table["id"]);
            Assert.Equal("Clip", table["title"]);
            Assert.False(Misc.ParseXml(Url + "xml", "video", new List<string> { "id", "size" }, ref table, ref cc));
            Assert.False(Misc.ParseXml(Url + "xml", "audio", new List<string> { "id" }, ref table, ref cc));

            table = null;
            Assert.True(Misc.ParseXmlValues(Url + "xml", new List<string> { "length", "part" }, ref table, ref cc));
            Assert.Equal("90", table["length"]);
            Assert.Equal("one", table["part"]);
            table = null;
            Assert.False(Misc.ParseXmlValues(Url + "xml", new List<string> { "audio" }, ref table, ref cc));

            table = null;
            Assert.True(Misc.ParseXmlValues(Url + "xml", new List<string> { "part" }, new List<int> { 1 }, ref table, ref cc));
            Assert.Equal("two", table["part"]);
            table = null;
            Assert.False(Misc.ParseXmlValues(Url + "xml", new List<string> { "part" }, new List<int> { 2 }, ref table, ref cc));
        }

        [Fact]
        public void RemoteFile_LengthAndRange()
        {
            CookieContainer cc = null;
            long length = 0;

            Assert.True(Misc.GetFileLengthFromHttp(Url + "file", ref length, ref cc));
            Assert.Equal(1000, length);
            Assert.False(Misc.GetFileLengthFromHttp(Url + "missing", ref length, ref cc));
            Assert.Equal(0, length);

            byte[] bytes = null;
            Assert.True(Misc.GetByteSequenceFromHttp(Url + "file", 300, 310, ref bytes, ref cc));
            Assert.Equal(LocalServer.FileBytes[300..310], bytes);
            Assert.False(Misc.GetByteSequenceFromHttp(Url + "file", 310, 300, ref bytes, ref cc));
        }
    }
}
