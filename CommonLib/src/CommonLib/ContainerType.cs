namespace CommonLib
{
    /// <summary>
    /// Тип контейнера.
    /// </summary>
    public enum ContainerType
    {
        /// <summary>
        /// FLV.
        /// </summary>
        FLV,

        /// <summary>
        /// MP4.
        /// </summary>
        MP4,

        /// <summary>
        /// 3GP.
        /// </summary>
        _3GP,

        /// <summary>
        /// Неизвестен.
        /// </summary>
        UNKNOWN
    }
}
