using System;

/// <summary>
/// Ошибка возобновления работы загрузчика.
/// </summary>
public class ResumeException : Exception
{
    /// <summary>
    /// Raised when resuming the downloader fails.
    /// </summary>
    public ResumeException() : base() { }
    public ResumeException(string message) : base(message) { }
}
