using System;

/// <summary>
/// Ошибка при создании объекта, сохраняющего камки в файлы.
/// </summary>
public class SaverCreationException : Exception
{
    /// <summary>
    /// Raised when the object that writes chunks to files cannot be created.
    /// </summary>
    public SaverCreationException() : base() { }
    public SaverCreationException(string message) : base(message) { }
}
