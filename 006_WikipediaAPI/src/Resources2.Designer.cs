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
}
