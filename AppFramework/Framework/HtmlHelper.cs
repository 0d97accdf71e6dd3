namespace AppFramework.Framework
{
    /// <summary>
    /// The frame of the HTML pages the services build: k_DefaultHtml opens a page up to its body,
    /// k_CloseTags closes it.
    /// </summary>
    public static class HtmlHelper
    {
        public const string k_DefaultHtml = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body>";
        public const string k_CloseTags = "</body></html>";
    }
}
