namespace CommonLib
{
    /// <summary>
    /// Тип загрузчика.
    /// </summary>
	public enum DownloaderType
	{
        /// <summary>
        /// HTTP.
        /// </summary>
		HTTP,

        /// <summary>
        /// FTP.
        /// </summary>
		FTP,

        /// <summary>
        /// RTMP.
        /// </summary>
		RTMP,

        /// <summary>
        /// Неизвестен.
        /// </summary>
		UNKNOWN
	}
}
