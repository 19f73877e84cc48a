/*
 * Fetches web content through requests built and sent by HttpGen.Instance(), returning page text
 * or a redirect target. RequestSource applies caller headers or a fixed browser-like set, merges
 * reply cookies into a by-ref CookieContainer (creating one when it is null), picks the encoding
 * from the Content-Type charset and undoes gzip or deflate before reading. Redirect turns off
 * automatic redirects and reports the Location of a 3xx reply. SendFormRequestWithCookies posts
 * form data with its own cookie container and reads the reply as UTF-8. The singleton's
 * constructor registers the code-page provider that the charset lookup in RequestSource relies on.
 */
using System;
using System.Net;
using System.Text;         //Encoding
using System.IO;
using System.Text.RegularExpressions;

namespace WebProcessor
{
    public class HTTPOperations
    {
        /// <summary>
        /// Built by the static initializer on first use of the type, so the provider registration
        /// runs once; Redirect and SendFormRequestWithCookies are static and do not go through this
        /// instance.
        /// </summary>
        private static HTTPOperations _instance = new HTTPOperations();

        public static HTTPOperations Instance
        {
            get { return _instance; }
        }

        private HTTPOperations()
        {
            // Windows code pages such as windows-1251 are known only once this provider is registered.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// cc is passed by ref: when the caller passes null, a new container is created once the
        /// reply arrives and is handed back, so later calls can carry the same session cookies.
        /// Errors from HttpGen, decoding or decompression are not caught here and reach the caller.
        /// </summary>
        public string RequestSource(string url, WebHeaderCollection headers, string authKey, ref CookieContainer cc)
        {
            HttpWebRequest request = HttpGen.Instance().CreateRequest(url, cc);

            // Caller headers replace the defaults entirely: with a non-null collection, no
            // User-Agent, Accept or Accept-Encoding is added unless the collection carries them.
            if (headers != null) {
			    Misc.SetHeadersToWebRequest(request, headers);
			}
			else
            { 
				request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:10.0.2) Gecko/20100101 Firefox/10.0.2 DravotoVideoDownloader";
				request.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
				// Accept-Encoding is set by hand, so the reply may arrive compressed; the
				// Content-Encoding check further down undoes that.
				request.Headers[HttpRequestHeader.AcceptEncoding] = "gzip, deflate";
            }

            // The key is sent verbatim as the Authorization value, so it must already include its
            // scheme, for example "Bearer " followed by the token.
            if (!String.IsNullOrEmpty(authKey))
                request.Headers.Add(HttpRequestHeader.Authorization, authKey);

			string str;

            using (HttpWebResponse response = HttpGen.Instance().GetResponse(request))
            {
                if (cc != null)
                    cc.Add(response.Cookies);
                else
                {
                    cc = new CookieContainer();
                    cc.Add(response.Cookies);
                }
                
                Encoding	enc	= Encoding.UTF8;
                // Example: "text/html; charset=windows-1251" yields windows-1251, and a reply with
                // no charset keeps UTF-8. GetEncoding throws for a name it does not know, and that
                // exception leaves the method.
                Match		m	= Regex.Match(response.ContentType, "charset=([a-zA-Z0-9-]+)", RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    string encodingStr = m.Groups[1].ToString();
                    enc = Encoding.GetEncoding(encodingStr);
                }

				Stream stream = response.GetResponseStream();
                // Checked case-insensitively, with gzip tested first; any other value is read as
                // it arrives.
                if (response.ContentEncoding.ToLower().Contains("gzip"))
                    stream = new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Decompress);
                else if (response.ContentEncoding.ToLower().Contains("deflate"))
                    stream = new System.IO.Compression.DeflateStream(stream, System.IO.Compression.CompressionMode.Decompress);

                // Disposing the reader also disposes the stream it wraps, including any
                // decompression stream.
                using (StreamReader sr = new StreamReader(stream, enc))
                {
                    str = sr.ReadToEnd();
                }
            }

            return str;
        }

        #region Redirect

        /// <summary>
        /// Получить адрес перенаправления, либо пустую строку в случае, если перенаправления не наблюдается.
        /// </summary>
        public static void Redirect(string inputUrl, ref string outputUrl, ref CookieContainer cc)
        {
            // Cookies set by the reply are not copied back into cc here, unlike in RequestSource.
            HttpWebRequest request = HttpGen.Instance().CreateRequest(inputUrl, cc);

            //header
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1) DravotoVideoDownloader";
            request.Accept = "text/html, application/xhtml+xml, image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            //end header
            
            request.AllowAutoRedirect = false;

            HttpWebResponse response = HttpGen.Instance().GetResponse(request);

            // Statuses 300, 301, 302, 303, 305 and 307 count as redirects; any other status, 200
            // included, produces the marker string below.
            if (response.StatusCode == HttpStatusCode.Found || response.StatusCode == HttpStatusCode.MultipleChoices 
                || response.StatusCode == HttpStatusCode.MultipleChoices || response.StatusCode == HttpStatusCode.MovedPermanently 
                || response.StatusCode == HttpStatusCode.MovedPermanently || response.StatusCode == HttpStatusCode.Found
                || response.StatusCode == HttpStatusCode.SeeOther || response.StatusCode == HttpStatusCode.SeeOther
                || response.StatusCode == HttpStatusCode.UseProxy || response.StatusCode == HttpStatusCode.TemporaryRedirect
                || response.StatusCode == HttpStatusCode.TemporaryRedirect )
            {
                // Location is returned as the server sent it, which may be a relative path, and is
                // null if the header is missing.
                outputUrl = response.Headers["Location"];
            }
            else
            {
                // Callers detect "no redirect" by comparing with this exact string, not by testing
                // for an empty one.
                outputUrl = "not redirected";
            }

            response.Close();
        }
        #endregion

        #region Form

        /// <summary>
        /// Получить содержимое страницы при Post запросе
        /// </summary>
        public static void SendFormRequestWithCookies(string url, ref string htmlDoc, string referer, string data, bool isKeys)
        {
            // A new container is used, so no cookies from other calls are sent, and cookies set by
            // the reply do not reach the caller.
            HttpWebRequest request = HttpGen.Instance().CreateRequest(url, new CookieContainer());

            request.Method = "POST";

            request.AllowAutoRedirect = true;
            request.Referer = referer;

        //заголовок
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1) DravotoVideoDownloader";
            request.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            request.ContentType = "application/x-www-form-urlencoded";
        //конец заголовка

            //кука задается для того, чтобы обойти проверку на возраст
            request.CookieContainer.Add(new Cookie("age_check", "1", "/", ".youporn.com"));
            request.CookieContainer.Add(new Cookie("screen_width", "1920", "/", ".youporn.com"));


            // With isKeys set, data becomes the body. ASCIIEncoding turns any non-ASCII character
            // into '?', so data must already be URL-encoded, as in "a=1&b=%D0%AF".
            if (isKeys)
            {
                //преобразование POST данных в последовательность байтов
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte[] data2Bytes = encoding.GetBytes(data);

                //передача POST данных на сервер
                Stream newStream = request.GetRequestStream();

                newStream.Write(data2Bytes, 0, data2Bytes.Length);
                newStream.Close();
            }
            else
            {
                // Without keys the POST has an empty body and declares Content-Length 0.
                request.ContentLength = 0;
            }

            //получить ответ от сервера
            using HttpWebResponse response = HttpGen.Instance().GetResponse(request);
            using StreamReader resStreamRead = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
            // The reply is decoded as UTF-8 and is not decompressed, whatever its headers say.
            htmlDoc = resStreamRead.ReadToEnd();

            resStreamRead.Close();
            response.Close();
        }
        #endregion
    }
}
