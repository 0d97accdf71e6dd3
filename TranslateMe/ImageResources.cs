[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ImageResources {
  private static global::System.Resources.ResourceManager resourceManager;
  private static global::System.Globalization.CultureInfo resourceCulture;
  internal ImageResources() {
  }
  /// <summary>
  /// The manager is created lazily on first use and then cached. The check is not locked, so two
  /// threads may each build one, and the last one assigned is kept.
  /// </summary>
  internal static global::System.Resources.ResourceManager GetResourceManager() {
    if (object.ReferenceEquals(resourceManager, null)) {
      global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager("TranslateMe.Properties.Resources", typeof(ImageResources).Assembly);
      resourceManager = manager;
    }
    return resourceManager;
  }
  /// <summary>
  /// A null culture means lookups use the current UI culture.
  /// </summary>
  internal static global::System.Globalization.CultureInfo GetResourceCulture() {
    return resourceCulture;
  }
  /// <summary>
  /// Setting this changes the culture for every later lookup through this class.
  /// </summary>
  internal static void SetResourceCulture(global::System.Globalization.CultureInfo culture) {
    resourceCulture = culture;
  }
  /// <summary>
  /// The name must match an entry in the resource file exactly. A missing name returns null rather
  /// than throwing, and a wrong type fails at the cast.
  /// </summary>
  internal static global::System.Drawing.Bitmap GetCenterBitmap() {
    object obj = GetResourceManager().GetObject("_28__Center", resourceCulture);
    return ((global::System.Drawing.Bitmap)(obj));
  }
  internal static global::System.Drawing.Bitmap GetClose16Bitmap() {
    object obj = GetResourceManager().GetObject("Close16", resourceCulture);
    return ((global::System.Drawing.Bitmap)(obj));
  }
  internal static global::System.Drawing.Bitmap GetClose24Bitmap() {
    object obj = GetResourceManager().GetObject("Close24", resourceCulture);
    return ((global::System.Drawing.Bitmap)(obj));
  }
  internal static global::System.Drawing.Bitmap GetClose48Bitmap() {
    object obj = GetResourceManager().GetObject("Close48", resourceCulture);
    return ((global::System.Drawing.Bitmap)(obj));
  }
  internal static global::System.Drawing.Bitmap GetLanguagesBitmap() {
    object obj = GetResourceManager().GetObject("languages", resourceCulture);
    return ((global::System.Drawing.Bitmap)(obj));
  }
  internal static global::System.Drawing.Bitmap GetLanguages24Bitmap() {
    object obj = GetResourceManager().GetObject("languages24", resourceCulture);
    return ((global::System.Drawing.Bitmap)(obj));
  }
  /// <summary>
  /// Icon entries are cast to Icon, not Bitmap. Storing one under a Bitmap accessor would throw
  /// InvalidCastException.
  /// </summary>
  internal static global::System.Drawing.Icon GetTranslateIcon() {
    object obj = GetResourceManager().GetObject("Translate_ico", resourceCulture);
    return ((global::System.Drawing.Icon)(obj));
  }
  internal static global::System.Drawing.Icon GetGlobeIcon() {
    object obj = GetResourceManager().GetObject("Globe", resourceCulture);
    return ((global::System.Drawing.Icon)(obj));
  }
  internal static global::System.Drawing.Bitmap GetTrashBitmap() {
    object obj = GetResourceManager().GetObject("Trash", resourceCulture);
    return ((global::System.Drawing.Bitmap)(obj));
  }
}
