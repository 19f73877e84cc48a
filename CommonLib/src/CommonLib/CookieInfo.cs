using System.Net;

namespace CommonLib
{
    /// <summary>
    /// Класс содержит основную информацию про cookie.
    /// </summary>
    public class CookieInfo
    {
        /// <summary>
        /// Null by default; it is not created in MediaInfo's constructor, so callers must assign
        /// one before use.
        /// </summary>
        private CookieContainer m_cookies;

        /// <summary>
        /// Кукисы в виде объекта CookieContainer.
        /// </summary>
        public CookieContainer Cookies { get { return m_cookies; } set { m_cookies = value; } }
    }
}
