using System;

/// <summary>
/// Все что грузилось "не с того сайта" - екшкуют сюда :)
/// </summary>
public class ContentFromOtherSiteExtension : Exception
{
    /// <summary>
    /// The message argument carries the foreign site name.
    /// </summary>
    public ContentFromOtherSiteExtension() : base() { }
    public ContentFromOtherSiteExtension(string site) : base(site) { }
}
