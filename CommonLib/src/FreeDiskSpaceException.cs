using System;

/// <summary>
/// Недостаточно места на диске для скачивания.
/// </summary>
public class FreeDiskSpaceException : Exception
{
    /// <summary>
    /// Thrown by Checker.checkFreeDiskSpace when the size exceeds available space.
    /// </summary>
    public FreeDiskSpaceException() : base() { }
    public FreeDiskSpaceException(string message) : base(message) { }
}
