using System.Collections.Generic;
using System.Net;

namespace CommonLib
{
	/// <summary>
	/// Класс содержит основную информацию про видеопоток.
	/// </summary>
	public class MediaInfo
	{
		private string m_pageUrl;
		private string m_thumbUrl;
		/// <summary>
		/// Defaults to UNKNOWN explicitly because VIDEO is the enum's zero value and would
		/// otherwise be assumed.
		/// </summary>
		private MediaType m_mediaType = MediaType.UNKNOWN;
		private Hosts m_host = Hosts.UNKNOWN;
		/// <summary>
		/// Must stay non-null for callers that add qualities; the constructor creates it, but the
		/// setter accepts null.
		/// </summary>
		private List<QualityInfo> m_qList;
		private LoginInfo m_lInfo;
		private CookieInfo m_cInfo;
		private ProxyInfo m_pInfo;
		private string m_redirectUrl;
		private string m_title;
		/// <summary>
		/// Seconds, per the field note; int gives ample range for this.
		/// </summary>
		private int m_duration;// В секундах!

		/// <summary>
		/// Инициализирует объект.
		/// </summary>
		public MediaInfo()
		{
			// Every nested settings object is created up front, so callers can set Login.Login or
			// Proxy.ProxyUrl without null checks.
			m_qList = new List<QualityInfo>();
			m_lInfo = new LoginInfo();
			m_cInfo = new CookieInfo();
			// An empty ProxyInfo has a null ProxyUrl, which callers can treat as no proxy.
			m_pInfo = new ProxyInfo();
		}

		/// <summary>
		/// Ссылка на страницу видеоресурса.
		/// </summary>
		public string PageUrl { get { return m_pageUrl; } set { m_pageUrl = value; } }

		/// <summary>
		/// Ссылка на миниатюру ресурса.
		/// </summary>
		public string ThumbUrl { get { return m_thumbUrl; } set { m_thumbUrl = value; } }

		/// <summary>
		/// Тип видеоресурса.
		/// </summary>
		public MediaType MediaType { get { return m_mediaType; } set { m_mediaType = value; } }

		/// <summary>
		/// Тип хоста.
		/// </summary>
		public Hosts Host { get { return m_host; } set { m_host = value; } }

		/// <summary>
		/// Список цчеств потоков.
		/// </summary>
		public List<QualityInfo> QualityInfos { get { return m_qList; } set { m_qList = value; } }

		/// <summary>
		/// Параметры аккаунта, если он есть.
		/// </summary>
		public LoginInfo Login { get { return m_lInfo; } set { m_lInfo = value; } }

		/// <summary>
		/// Параметры кукисов.
		/// </summary>
		public CookieInfo Cookie { get { return m_cInfo; } set { m_cInfo = value; } }

		/// <summary>
		/// Параметры прокси.
		/// </summary>
		public ProxyInfo Proxy { get { return m_pInfo; } set { m_pInfo = value; } }

		/// <summary>
		/// Строка перенаправления.
		/// </summary>
		public string RedirectUrl { get { return m_redirectUrl; } set { m_redirectUrl = value; } }

		/// <summary>
		/// Заголовок видеоресурса.
		/// </summary>
		public string Title { get { return m_title; } set { m_title = value; } }

		/// <summary>
		/// Продолжительность видеопотока.
		/// </summary>
		public int Duration { get { return m_duration; } set { m_duration = value; } }
	}

	/// <summary>
	/// Основная информация об аккаунте.
	/// </summary>
	public class LoginInfo
	{
		/// <summary>
		/// Логин.
		/// </summary>
		public string Login { get; set; }

		/// <summary>
		/// Пароль.
		/// </summary>
		public string Password { get; set; }
	}
}
