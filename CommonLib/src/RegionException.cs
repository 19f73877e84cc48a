using System;

/// <summary>
/// Исключение, которое выбрасывается, если программа не смогла стрингануться для данного региона.
/// </summary>
public class RegionException : Exception
{
    /// <summary>
    /// Raised when the content is unavailable for this region.
    /// </summary>
    public RegionException() : base() { }
    public RegionException(string message) : base(message) { }
}
