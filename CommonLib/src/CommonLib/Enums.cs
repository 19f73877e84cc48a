namespace CommonLib
{
    /// <summary>
    /// Кодировки ошибок при работе с страницей с помощью жабоскрипта.
    /// </summary>
    public enum Error
    {
        /// <summary>
        /// Все хорошо.
        /// </summary>
        OK,

        /// <summary>
        /// Ошибка входных аргументов.
        /// </summary>
        INPUT_ARG_ERR,

        /// <summary>
        /// Ошибка остановки закачки.
        /// </summary>
        SUSPENDING_ERR,

        /// <summary>
        /// Ошибка возобновления закачки.
        /// </summary>
        RESUMING_ERR,

        /// <summary>
        /// Ошибка при прерывании закачки.
        /// </summary>
        ABORTING_ERR,

        /// <summary>
        /// Недостаточно места на диске.
        /// </summary>
        FREE_DISK_SPACE_ERR,

        /// <summary>
        /// Проблема с соединением.
        /// </summary>
        INTERNET_CONNECTION_ERR,

        /// <summary>
        /// Видеоресурс не был найден.
        /// </summary>
        MEDIA_NOT_FOUND_ERR,

        /// <summary>
        /// Превышен тайм-аут парсера.
        /// </summary>
        PARSER_TIMEOUT_ERR,

        /// <summary>
        /// Не удалось распаризть страницу.
        /// </summary>
        PARSING_ERR,

        /// <summary>
        /// Хост не поддерживается.
        /// </summary>
        HOST_NOT_SUPPORTED_ERR,

        /// <summary>
        /// Неправильные входные данные учетной записи.
        /// </summary>
        LOGIN_ERR,

        /// <summary>
        /// Необходимо пройти аунтефикацию.
        /// </summary>
        NEED_LOGIN_ERR,

        /// <summary>
        /// Неизвестная ошибка.
        /// </summary>
        UNKNOWN_ERR
    }

    /// <summary>
    /// Хосты.
    /// </summary>
    public enum Hosts
    {
        /// <summary>
        /// YouTube (http://youtube.com).
        /// </summary>
        YOUTUBE,

        /// <summary>
        /// Неизвестен.
        /// </summary>
        UNKNOWN
    }

    /// <summary>
    /// Типs качеств контейнеров файлов, качество определяется только по типу контейнера видеоресурса.
    /// Т.е. это НЕ КАЧЕСТВО ВИДЕО (для этого - см. класс QualityInfo).
    /// </summary>
    public enum QualityTypes
    {
        /// <summary>
        /// Стандартное качество с youtube.
        /// </summary>
        YOUTUBE_FLV_1,

        /// <summary>
        /// Высокое качество с youtube.
        /// </summary>
        YOUTUBE_MP4_1,

        /// <summary>
        /// Высокое HD качество с youtube.
        /// </summary>
        YOUTUBE_MP4_2,

        /// <summary>
        /// Неизвестный тип.
        /// </summary>
        UNKNOWN
    }

    /// <summary>
    /// Тип медиаресурса.
    /// </summary>
    public enum MediaType
    {
        /// <summary>
        /// Видео.
        /// </summary>
        VIDEO,

        /// <summary>
        /// Аудио.
        /// </summary>
        AUDIO,

        /// <summary>
        /// Картинка.
        /// </summary>
        PICTURE,

        /// <summary>
        /// Неизвестен.
        /// </summary>
        UNKNOWN
    }

    /// <summary>
    /// Тип метода скачивания.
    /// </summary>
    public enum DownloadMethodType
    {
        /// <summary>
        /// Используя объекты HttpWebRequest и HttpWebResponse.
        /// </summary>
        REQUEST,

        /// <summary>
        /// Используя объект WebClient.
        /// </summary>
        WEB_CLIENT
    }

	/// <summary>
	/// Состояние парсера.
	/// </summary>
	public enum ParserState
	{
		/// <summary>
		/// Остановлен.
		/// </summary>
		STOPED,

		/// <summary>
		/// Запущен.
		/// </summary>
		STARTED
	}

	/// <summary>
	/// Состояние загрузчика.
	/// </summary>
	public enum DownloaderState
	{
		/// <summary>
		/// Остановлен.
		/// </summary>
		STOPED,

        /// <summary>
        /// Остановлен с ошибкой.
        /// </summary>
        STOPED_WITH_ERROR__UNKNOWN_ERROR,

		/// <summary>
		/// Остановлен с ошибкой, нет соединения.
		/// </summary>
		STOPED_WITH_ERROR__INTERNET_CONNECTION,

		/// <summary>
		/// Остановлен с ошибкой, нет свободного места на диске.
		/// </summary>
		STOPED_WITH_ERROR__FREE_DISK_SPACE,

		/// <summary>
		/// Остановлен с ошибкой: неверные входные аргументы.
		/// </summary>
		STOPED_WITH_ERROR__INPUT_ARGUMENTS,

		/// <summary>
		/// Закачка не идет, но число попыток перезапуска не превышено. Соединение подвисло.
		/// смотри класс Constants.cs и переменные: USE_THREAD_WAITING и THREAD_WAITING_TIMEOUT.
		/// </summary>
		STOPED_WITH_ERROR__CHUNK_DOWNLOADING,

		/// <summary>
		/// Таймер, который запускает перезапуск закачки, уже отсчитал время 
		/// перезапуска.
		/// </summary>
		STOPED_WITH_ERROR__RESTART_TIME_ELAPSED,

		/// <summary>
		/// Запущен.
		/// </summary>
		STARTED
	}

	/// <summary>
	/// Тип сохранения потокового файла.
	/// </summary>
	public enum SaveType
	{
		/// <summary>
		/// Сохранять в 1 файл (не рекомендуется из-за проблем с переполнением памяти, если выкачать
		/// файлы размером 100 мб и выше - может возникнуть конечный отказ из-за нехватки памяти).
		/// </summary>
		TO_ONE_FILE,

		/// <summary>
		/// Сохранять в множество фалов, каждый файл - чанк.
		/// </summary>
		TO_CHUNK_FILES
	}
}
