namespace CommonLib
{
	/// <summary>
	/// Callback, который вызывается при изменении прогресса закачки.
	/// </summary>
	/// <param name="progress">Текущий прогресс.</param>
	public delegate void ProgressChangedHandler(int progress);
}
