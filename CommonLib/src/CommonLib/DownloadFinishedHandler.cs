namespace CommonLib
{
	/// <summary>
	/// Callback, который вызывается, когда закачка окончена.
	/// </summary>
	public delegate void DownloadFinishedHandler();
}
