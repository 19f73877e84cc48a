/*
 * Signals a failed connectivity check; Checker.checkInternetConnection throws it when its ping
 * fails or throws.
 */
using System;
using System.Net.NetworkInformation;

/// <summary>
/// Internet connection error.
/// </summary>
public class InternetConnectionException : Exception
{
    public InternetConnectionException() : base() { }
    public InternetConnectionException(string message) : base(message) { }
}
