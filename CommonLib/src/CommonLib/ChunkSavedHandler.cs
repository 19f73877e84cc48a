namespace CommonLib
{
	/// <summary>
	/// Callback, который вызывается, когда загрузчик уже сохранил чанк в файл.
	/// </summary>
	/// <param name="chunkID">Идентификатор сохраненного чанка.</param>
	public delegate void ChunkSavedHandler(string chunkID);
}
