using System.Net;

namespace WebProcessor
{
    /// <summary>
    /// Создание HTTP-запросов и получение ответов на них; через него проходит каждый HTTP-запрос библиотеки.
    /// </summary>
    public class HttpGen
    {
        /// <summary>
        /// Single shared instance; the private constructor blocks any other.
        /// </summary>
        private static HttpGen _instance = new HttpGen();

        private HttpGen() { }

        /// <summary>
        /// Единственный общий экземпляр.
        /// </summary>
        public static HttpGen Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Создать запрос по адресу url с контейнером кукисов cc, либо с новым контейнером, если cc равен null.
        /// </summary>
        public HttpWebRequest CreateRequest(string url, CookieContainer cc)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Without a container the response's cookies are not parsed, so one is always set.
            request.CookieContainer = cc ?? new CookieContainer();

            return request;
        }

        /// <summary>
        /// Получить ответ на запрос. Ошибки не перехватываются и доходят до вызывающего.
        /// </summary>
        public HttpWebResponse GetResponse(HttpWebRequest request)
        {
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
