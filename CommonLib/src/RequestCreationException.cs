using System;

/// <summary>
/// Create download request exception.
/// </summary>
public class RequestCreationException : Exception
{
    /// <summary>
    /// Raised when the download request cannot be built.
    /// </summary>
    public RequestCreationException() : base() { }
    public RequestCreationException(string message) : base(message) { }
}
