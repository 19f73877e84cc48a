using System;

/// <summary>
/// Create download response exception.
/// </summary>
public class ResponseCreationException : Exception
{
    /// <summary>
    /// Raised when a download response cannot be obtained.
    /// </summary>
    public ResponseCreationException() : base() { }
    public ResponseCreationException(string message) : base(message) { }
}
