using System;

/// <summary>
/// Необходимо выполнть аунтефикацию.
/// </summary>
public class NeedLoginException : Exception
{
    /// <summary>
    /// Raised when the resource requires authentication first.
    /// </summary>
    public NeedLoginException() : base() { }
    public NeedLoginException(string message) : base(message) { }
}
