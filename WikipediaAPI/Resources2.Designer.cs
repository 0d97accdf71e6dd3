using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Windows.Forms;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
internal sealed class Resources2 {
    private static System.Resources.ResourceManager resourceMan;

    private static System.Globalization.CultureInfo resourceCulture;

    internal Resources2()
    {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                resourceMan = new global::System.Resources.ResourceManager("Resources2", typeof(Resources2).Assembly);
            }
            return resourceMan;
        }
    }

    internal static global::System.Drawing.Bitmap Wikipedia {
        get {
            object obj = ResourceManager.GetObject("Wikipedia", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
}
