using System;

/// <summary>
/// Неправильные входные данные учетной записи.
/// </summary>
public class LoginException : Exception
{
    /// <summary>
    /// Raised when account credentials are rejected.
    /// </summary>
    public LoginException() : base() { }
    public LoginException(string message) : base(message) { }
}
