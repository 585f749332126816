// Namespaces that the programs import and take nothing from. A namespace of a referenced
// assembly is seen only where it holds a type, so each holds one that nothing uses.
namespace LorsaRix.Common.IO
{
    internal static class mNamespace { }
}

namespace LorsaRix.Common.Data
{
    internal static class mNamespace { }
}

namespace LorsaRix.CommonGui
{
    internal static class mNamespace { }
}

namespace LorsaRix.CommonGui.Msg
{
    internal static class mNamespace { }
}

namespace LorsaRix.Common_Gui
{
    internal static class mNamespace { }
}

namespace LorsaRix.Helper
{
    internal static class mNamespace { }
}
