public sealed class GoogleTranslateQuery : Interfaces.IQuery {
  private string result;

  private Google.API.Translate.Language sourceLanguage = null;

  private Google.API.Translate.Language targetLanguage = null;

  private readonly Google.API.Translate.TranslateClient client = new Google.API.Translate.TranslateClient(string.Empty);

  private System.Drawing.Image logo = null;

  private Interfaces.IPanel panel = null;

  private Google.API.Translate.Language detectedLanguage = null;

  public GoogleTranslateQuery() {
    SetReferrer("http://www.referrer.example/");
    SetApiKey("YOUR_API_KEY");
  }

  private static readonly string[] rightToLeftLanguages = new string[] {
    "ar",
    "he"
  };

  public string Result {
    get {
      return result;
    }
  }

  private void SetResult(string value) {
    result = value;
  }

  public Google.API.Translate.Language GetSourceLanguage() {
    return sourceLanguage;
  }

  public void SetSourceLanguage(Google.API.Translate.Language language) {
    sourceLanguage = language;
  }

  public Google.API.Translate.Language GetTargetLanguage() {
    return targetLanguage;
  }

  public void SetTargetLanguage(Google.API.Translate.Language language) {
    targetLanguage = language;
  }

  public string Name {
    get {
      return "Google";
    }
  }

  public System.Drawing.Image Logo {
    get {
      return logo;
    }
  }

  private void SetLogo(System.Drawing.Image image) {
    logo = image;
  }

  public Interfaces.IPanel Panel {
    get {
      return panel;
    }
    set {
      panel = value;
    }
  }

  public static string GetProviderCode() {
    return "en-GB";
  }

  public Google.API.Translate.Language GetDetectedLanguage() {
    return detectedLanguage;
  }

  private void SetDetectedLanguage(Google.API.Translate.Language language) {
    detectedLanguage = language;
  }

  public string GetReferrer() {
    return client.Referrer;
  }

  public void SetReferrer(string referrer) {
    client.Referrer = referrer;
  }

  public string GetApiKey() {
    return client.ApiKey;
  }

  public void SetApiKey(string apiKey) {
    client.ApiKey = apiKey;
  }

  public System.TimeSpan Timeout {
    get {
      return client.OpenTimeout;
    }
    set {
      client.OpenTimeout = value;
      client.ReceiveTimeout = value;
      client.SendTimeout = value;
      client.CloseTimeout = value;
    }
  }

  /// <summary>
  /// Success means only that Result is non-empty.
  /// </summary>
  public bool Success {
    get {
      return Result != string.Empty;
    }
  }

  /// <summary>
  /// Result is cleared first, so a call that throws leaves an empty Result.
  /// </summary>
  public void Query(string text) {
    string translation = null;
    SetResult(string.Empty);
    string detected = null;
    // A default source language means auto-detect. Only this path sets the detected language, and
    // FormatResult later relies on it.
    if (GetSourceLanguage().IsDefault) {
      translation = client.TranslateAndDetect(text, GetTargetLanguage().Value, out detected);
      SetDetectedLanguage((Google.API.Translate.Language)detected);
    }
    else {
      translation = client.Translate(text, GetSourceLanguage().Value, GetTargetLanguage().Value);
    }
    // Output that equals the input, ignoring surrounding whitespace, counts as no translation. For
    // example, " Hello" to "Hello" does not count.
    if (translation.Trim() != text.Trim()) {
      SetResult(translation);
      FormatResult();
      return;
    }
    SetResult("No translation found.");
  }

  /// <summary>
  /// This wraps the encoded result in HTML for the browser view. The detected language name is
  /// prefixed only when auto-detect was used.
  /// </summary>
  private void FormatResult() {
    System.Text.StringBuilder builder = new System.Text.StringBuilder();
    builder.Append("<p class=rtl>");
    if (GetSourceLanguage().IsDefault) {
      builder.Append("<em>");
      builder.Append(GetDetectedLanguage().Name);
      builder.Append("</em><br />");
    }
    // Array.Find returns null when no name matches, so any non-null result means the target is in
    // the right-to-left list.
    if (System.Array.Find(rightToLeftLanguages, GetTargetLanguage().Name.Equals) != null) {
      builder.Append("<p dir='rtl'>");
    }
    else {
      builder.Append("<p dir='ltr'>");
    }
    builder.Append(EncodeText(Result));
    builder.Append("</p>");
    builder.Append("</p>");
    SetResult(builder.ToString());
  }

  /// <summary>
  /// "&amp;" must be replaced first. Otherwise the "&amp;" inside the later entities would be
  /// escaped again. For example, "&lt;" would become "&amp;amp;lt;".
  /// </summary>
  private static string EncodeText(string text) {
    if (string.IsNullOrEmpty(text)) {
      return text;
    }
    return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#39;");
  }
}
