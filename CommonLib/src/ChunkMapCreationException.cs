using System;

/// <summary>
/// Формирование карты чанков не удалось.
/// </summary>
public class ChunkMapCreationException : Exception
{
	/// <summary>
	/// Raised when the chunk map for a download cannot be built.
	/// </summary>
	public ChunkMapCreationException() : base() { }
	public ChunkMapCreationException(string message) : base(message) { }
}
