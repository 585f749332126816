using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Windows.Forms;


namespace LorsaRix.PstToPdf.My {
    [Microsoft.VisualBasic.HideModuleName]
    internal static partial class MyProject {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal partial class MyApplication : WindowsFormsApplicationBase {
            
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            public MyApplication() : 
                    base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
                this.IsSingleInstance = false;
                this.EnableVisualStyles = true;
                this.SaveMySettingsOnExit = true;
                this.ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterAllFormsClose;
            }
        }
    }
}
