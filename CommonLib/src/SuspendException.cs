using System;

/// <summary>
/// Ошибка приостановки скачивания.
/// </summary>
public class SuspendException : Exception
{
    /// <summary>
    /// Raised when suspending a download fails.
    /// </summary>
    public SuspendException() : base() { }
    public SuspendException(string message) : base(message) { }
}
