using System;

/// <summary>
/// Proxy creation exception.
/// </summary>
public class ProxyCreationException : Exception
{
    /// <summary>
    /// Raised when the proxy object cannot be built.
    /// </summary>
    public ProxyCreationException() : base() { }
    public ProxyCreationException(string message) : base(message) { }
}
