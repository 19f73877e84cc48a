using System;

/// <summary>
/// Таймер не был запущен.
/// </summary>
public class TimerException : Exception
{
    /// <summary>
    /// Raised when a required timer was never started.
    /// </summary>
    public TimerException() : base() { }
    public TimerException(string message) : base(message) { }
}
