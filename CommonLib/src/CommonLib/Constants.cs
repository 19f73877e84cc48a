namespace CommonLib
{
	/// <summary>
	/// Константы, используемые в классах.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Размер пакет (по умолчанию 8 киб).
		/// </summary>
		public static int SIMPLE_PACKAGE_SIZE = 8192;

		/// <summary>
		/// Размер чанка (по умолчанию 256 киб).
		/// </summary>
		public static int CHUNK_SIZE = 262144;

		/// <summary>
		/// Максимальное число чанков. 30 - максимальное, которое работает на гугл видео.
		/// </summary>
		public static int MAX_CHUNK_COUNT = 30;

		/// <summary>
		/// Метод скачивания.
		/// </summary>
		public static DownloadMethodType DOWNLOAD_METHOD_TYPE = DownloadMethodType.WEB_CLIENT;

		/// <summary>
		/// Интервал таймера, по которому запускается проверка все ж определилась ли закачка.
		/// </summary>
		public static int SILENT_INTERVAL = 3600000;

		/// <summary>
		/// Способ сохранения: TO_ONE_FILE -- в 1 файл, TO_CHUNK_FILES -- чанки по файлам.
		/// </summary>
		public static SaveType SAVE_TYPE = SaveType.TO_CHUNK_FILES;

		/// <summary>
		/// Число перезапусков загрузки в случае падения.
		/// </summary>
		public static int RESTART_COUNT = 3;

		/// <summary>
		/// Тайм-аут парсера.
		/// </summary>
		public static int PARSER_TIMEOUT = 40000;

		/// <summary>
		/// Использовать ли поток с таймером, для ожидания "подвиса" соединения.
		/// </summary>
		public static bool USE_THREAD_WAITING = true;

		/// <summary>
		/// Интервал срабатывания в потоке ожидания подвисания.
		/// </summary>
		public static int THREAD_WAITING_TIMEOUT = 2000;

		/// <summary>
		/// Если соединение подвисло, то redownload_count - число попыток перекачать текущий
		/// кусок.
		/// </summary>
		public static int REDOWNLOAD_COUNT = 3;
	}
}
