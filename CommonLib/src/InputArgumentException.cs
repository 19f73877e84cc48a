using System;

/// <summary>
/// Неправильные входные аргументы.
/// </summary>
public class InputArgumentException : Exception
{
    /// <summary>
    /// Thrown by Checker.checkFreeDiskSpace for a null or empty disk or a non-positive size.
    /// </summary>
    public InputArgumentException() : base() { }
    public InputArgumentException(string message) : base(message) { }
}
