namespace LorsaRix.MsgToEml.My
{
    
    
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class MySettingsProperty
    {
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::LorsaRix.MsgToEml.My.MySettings Settings
        {
            get
            {
                return global::LorsaRix.MsgToEml.My.MySettings.Default;
            }
        }
    }
}
