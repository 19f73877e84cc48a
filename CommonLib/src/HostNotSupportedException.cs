using System;

/// <summary>
/// Ошибка при определении типа хоста - хост не поддерживается.
/// </summary>
public class HostNotSupportedException : Exception
{
    /// <summary>
    /// Raised when the host is not among the supported Hosts values.
    /// </summary>
    public HostNotSupportedException() : base() { }
    public HostNotSupportedException(string message) : base(message) { }
}
