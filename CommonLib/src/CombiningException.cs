using System;

/// <summary>
/// Ошибка объединения файлов при закачке ресурса.
/// </summary>
public class CombiningException : Exception
{
    /// <summary>
    /// Raised when chunk files cannot be combined into one.
    /// </summary>
    public CombiningException() : base() { }
    public CombiningException(string message) : base(message) { }
}
