/*
 * Supplies the MSG to EML Converter with one shared Visual Basic Computer object and one
 * application-settings instance, each created once in a static field and read through a getter.
 */
namespace LorsaRix.MsgToEml.My
{
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject
    {
        private static readonly global::Microsoft.VisualBasic.Devices.Computer m_Computer = new global::Microsoft.VisualBasic.Devices.Computer();

        internal static global::Microsoft.VisualBasic.Devices.Computer Computer
        {
            get { return m_Computer; }
        }
    }

    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the settings instance so that access from several threads is
        /// serialized.
        /// </summary>
        private static readonly MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

        public static MySettings Default
        {
            get { return defaultInstance; }
        }
    }
}
