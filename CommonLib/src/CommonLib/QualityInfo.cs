namespace CommonLib
{
	/// <summary>
	/// Класс содержит основную информацию про качество видеопотока.
	/// </summary>
	public class QualityInfo
	{
		/// <summary>
		/// Null until a caller sets it; nothing here builds the URL.
		/// </summary>
		private string m_mediaUrl;
		/// <summary>
		/// Held as int, so sizes above int.MaxValue bytes (about 2 GiB) cannot be stored.
		/// </summary>
		private int m_fileSize;
		private string m_outputPath;
		/// <summary>
		/// Starts as UNKNOWN rather than FLV, the enum's zero value, so an unset container is
		/// distinguishable.
		/// </summary>
		private ContainerType m_cType = ContainerType.UNKNOWN;
		/// <summary>
		/// Free-form string, not the QualityTypes enum, so any label a parser produces fits.
		/// </summary>
		private string m_qType;

		/// <summary>
		/// Ссылка на медиаресурс.
		/// </summary>
		public string MediaUrl { get { return m_mediaUrl; } set { m_mediaUrl = value; } }

		/// <summary>
		/// Размер файла.
		/// </summary>
		public int FileSize { get { return m_fileSize; } set { m_fileSize = value; } }

		/// <summary>
		/// Путь сохранения видеоресурса. Оставить пустым - будет сформирован автоматически.
		/// </summary>
		public string OutputPath { get { return m_outputPath; } set { m_outputPath = value; } }

		/// <summary>
		/// Тип контейнера.
		/// </summary>
		public ContainerType ContainetType { get { return m_cType; } set { m_cType = value; } }

		/// <summary>
		/// Тип качества.
		/// </summary>
		public string QualityType { get { return m_qType; } set { m_qType = value; } }
	}

	/// <summary>
	/// Дополнительная информация о качестве потока.
	/// </summary>
	class ExtendedQualityInfo : QualityInfo
	{
		/// <summary>
		/// Extra stream details; the class is internal, so only this assembly can create it.
		/// </summary>
		private int m_width;
		private int m_height;
		/// <summary>
		/// Units are not fixed here; the parser that fills these decides them.
		/// </summary>
		private double m_bitrate;
		private float m_framerate;
		private string m_videoCodec;
		private string m_audioCodec;

		/// <summary>
		/// Ширина видеоресурса.
		/// </summary>
		public int Width { get { return m_width; } set { m_width = value; } }

		/// <summary>
		/// Высота видеоресурса.
		/// </summary>
		public int Height { get { return m_height; } set { m_height = value; } }

		/// <summary>
		/// Битрейт.
		/// </summary>
		public double Bitrate { get { return m_bitrate; } set { m_bitrate = value; } }

		/// <summary>
		/// Фреймрейд.
		/// </summary>
		public float Framerate { get { return m_framerate; } set { m_framerate = value; } }

		/// <summary>
		/// Видеокодек.
		/// </summary>
		public string VideoCodec { get { return m_videoCodec; } set { m_videoCodec = value; } }

		/// <summary>
		/// Аудиокодек.
		/// </summary>
		public string AudioCodec { get { return m_audioCodec; } set { m_audioCodec = value; } }
	}
}
