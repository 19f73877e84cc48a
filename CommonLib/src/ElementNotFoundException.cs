using System;

/// <summary>
/// Ошибка поиска элемента страницы.
/// </summary>
public class ElementNotFoundException : Exception
{
    /// <summary>
    /// Raised when an expected page element is missing.
    /// </summary>
    public ElementNotFoundException() : base() { }
    public ElementNotFoundException(string message) : base(message) { }
}
