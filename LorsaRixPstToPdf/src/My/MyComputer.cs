/*
 * Declares a Computer subclass that adds nothing of its own, so its file-system and device helpers
 * come from Microsoft.VisualBasic.Devices.Computer.
 */
namespace LorsaRix.PstToPdf.My
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        /// <summary>
        /// The attributes hide this constructor from the debugger's step-through and from editor
        /// member lists; it only runs the base constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer()
        {
        }
    }
}
