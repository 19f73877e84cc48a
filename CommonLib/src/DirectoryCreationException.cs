using System;

/// <summary>
/// Ошибка создания директорий.
/// </summary>
public class DirectoryCreationException : Exception
{
    /// <summary>
    /// Raised when the output directories cannot be created.
    /// </summary>
    public DirectoryCreationException() : base() { }
    public DirectoryCreationException(string message) : base(message) { }
}
