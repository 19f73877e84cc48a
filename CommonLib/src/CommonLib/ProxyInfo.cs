namespace CommonLib
{
    /// <summary>
	/// Класс содержит основную информацию про прокси.
	/// </summary>
	public class ProxyInfo
	{
		/// <summary>
		/// Full URL with scheme and port; null or empty leaves the proxy unset.
		/// </summary>
		private string m_proxyUrl;
		/// <summary>
		/// Login and password are only meaningful with a URL; either may stay null for an open
		/// proxy.
		/// </summary>
		private string m_proxyLogin;
		private string m_proxyPassword;

		/// <summary>
		/// Ссыдка на прокси (http://proxy.example:8080)
		/// </summary>
		public string ProxyUrl { get { return m_proxyUrl; } set { m_proxyUrl = value; } }

		/// <summary>
		/// Логин учетной записи прокси.
		/// </summary>
		public string ProxyLogin { get { return m_proxyLogin; } set { m_proxyLogin = value; } }

		/// <summary>
		/// Пароль учетной записи прокси.
		/// </summary>
		public string ProxyPassword { get { return m_proxyPassword; } set { m_proxyPassword = value; } }
	}
}
