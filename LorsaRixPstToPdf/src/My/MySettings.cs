using System.CodeDom.Compiler;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PstToPdf.My {
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal sealed partial class MySettings {
    }
}
