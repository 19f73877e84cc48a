using System;

/// <summary>
/// Не удалось распарсить страницу.
/// </summary>
public class ParsingException : Exception
{
    /// <summary>
    /// Raised when page parsing fails.
    /// </summary>
    public ParsingException() : base() { }
    public ParsingException(string message) : base(message) { }
}
