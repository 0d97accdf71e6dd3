internal static class LanguageMap {
  private static System.Collections.Generic.Dictionary<string, string> forwardMap;

  private static System.Collections.Generic.Dictionary<string, string> reverseMap;

  /// <summary>
  /// Keys are culture codes and values are display names. Add throws on a duplicate key, so each
  /// code may appear only once.
  /// </summary>
  static LanguageMap() {
    SetForwardMap(new System.Collections.Generic.Dictionary<string, string>());
    GetForwardMap().Add("en-GB", "English (UK)");
    GetForwardMap().Add("en-US", "English (US)");
    GetForwardMap().Add("es-ES", "Español");
    GetForwardMap().Add("fr-FR", "Français");
    GetForwardMap().Add("de-DE", "Deutsch");
    GetForwardMap().Add("pt-BR", "Português");
    GetForwardMap().Add("ru-RU", "Русский");
    SetReverseMap(new System.Collections.Generic.Dictionary<string, string>());
    // Loading runs inside the static constructor. A missing Languages folder makes GetFiles throw,
    // which surfaces as a TypeInitializationException on first use of this class.
    LoadLanguageFiles();
  }

  public static System.Collections.Generic.Dictionary<string, string> GetForwardMap() {
    return forwardMap;
  }

  private static void SetForwardMap(System.Collections.Generic.Dictionary<string, string> map) {
    forwardMap = map;
  }

  public static System.Collections.Generic.Dictionary<string, string> GetReverseMap() {
    return reverseMap;
  }

  private static void SetReverseMap(System.Collections.Generic.Dictionary<string, string> map) {
    reverseMap = map;
  }

  /// <summary>
  /// An unknown code falls back to the "en-GB" display name, so "en-GB" must stay in the map.
  /// </summary>
  public static string LookupForward(string key) {
    string value;
    if (!GetForwardMap().TryGetValue(key, out value)) {
      value = GetForwardMap()["en-GB"];
    }
    return value;
  }

  /// <summary>
  /// This is a linear search by display name that returns the first match. An unmatched name is
  /// returned unchanged, so "Français" gives "fr-FR" but "Klingon" gives "Klingon".
  /// </summary>
  public static string LookupReverse(string value) {
    string key = value;
    foreach (System.Collections.Generic.KeyValuePair<string, string> pair in GetForwardMap()) {
      if (pair.Value == value) {
        key = pair.Key;
        break;
      }
    }
    return key;
  }

  /// <summary>
  /// Each file name without its extension is taken as a display name. The result is keyed by its
  /// code, or by the name itself when no code matches.
  /// </summary>
  private static void LoadLanguageFiles() {
    string directory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
    string languagesPath = directory + "\\Languages";
    GetReverseMap().Clear();
    foreach (string file in System.IO.Directory.GetFiles(languagesPath)) {
      string name = System.IO.Path.GetFileNameWithoutExtension(file);
      string code = LookupReverse(name);
      // When two files resolve to the same code, only the first one found is kept.
      if (!GetReverseMap().ContainsKey(code)) {
        GetReverseMap().Add(code, name);
      }
    }
  }
}
