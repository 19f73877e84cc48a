using System;

/// <summary>
/// Инициализация потока закачки не удалась.
/// </summary>
public class ThreadInitializationException : Exception
{
	/// <summary>
	/// Raised when a download thread fails to start.
	/// </summary>
	public ThreadInitializationException() : base() { }
	public ThreadInitializationException(string message) : base(message) { }
}
