/*
 * Keeps one shared computer object, one application object and one forms holder for the client.
 * Each is built once, when MyProject is first used, and the static getters only ever return it.
 * MyForms gives each of five forms a default instance. Reading a property builds a new form only
 * when its field is null or its form was disposed. Assigning null disposes the current form, so
 * the next read builds a fresh one.
 */
using System.Windows.Forms;

namespace LorsaRix.OLAP.Client.My
{
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject
    {
        /// <summary>
        /// These are static readonly, so each is built once with the class and lives for the whole
        /// process; the getters below never replace them.
        /// </summary>
        private static readonly MyComputer m_Computer = new MyComputer();
        private static readonly MyApplication m_Application = new MyApplication();
        private static readonly MyForms m_Forms = new MyForms();

        internal static MyComputer Computer
        {
            get { return m_Computer; }
        }

        internal static MyApplication Application
        {
            get { return m_Application; }
        }

        internal static MyForms Forms
        {
            get { return m_Forms; }
        }

        /// <summary>
        /// The forms' default instances: made when first used or after being disposed; setting one
        /// to null disposes it.
        /// </summary>
        internal sealed class MyForms
        {
            /// <summary>
            /// The fields are public so the properties can pass them by ref. Reading a field
            /// directly skips Create and can return null or a disposed form, where the property
            /// would build a new one.
            /// </summary>
            public frmMain m_frmMain;
            public frmFavorites m_frmFavorites;
            public frmViews m_frmViews;
            public frmReportName m_frmReportName;
            public frmErrorReport m_frmErrorReport;

            /// <summary>
            /// Example: after the main form is closed (IsDisposed is true), the next frmMain read
            /// stores and returns a new frmMain, and any caller still holding the old reference
            /// keeps the disposed one.
            /// </summary>
            private static T Create<T>(ref T frmInstance) where T : Form, new()
            {
                if (frmInstance == null || frmInstance.IsDisposed)
                {
                    frmInstance = new T();
                }
                return frmInstance;
            }

            /// <summary>
            /// Only a null assignment disposes. Setting a different non-null form replaces the
            /// reference without disposing the one it held, and setting null on an empty field just
            /// stores null.
            /// </summary>
            private static void Dispose<T>(ref T frmInstance, T value) where T : Form
            {
                if (value == null && frmInstance != null)
                {
                    frmInstance.Dispose();
                }
                frmInstance = value;
            }

            /// <summary>
            /// Each property pairs Create and Dispose on its own field, so the five forms are
            /// independent and disposing one never touches another.
            /// </summary>
            public frmMain frmMain
            {
                get { return Create(ref m_frmMain); }
                set { Dispose(ref m_frmMain, value); }
            }

            public frmFavorites frmFavorites
            {
                get { return Create(ref m_frmFavorites); }
                set { Dispose(ref m_frmFavorites, value); }
            }

            public frmViews frmViews
            {
                get { return Create(ref m_frmViews); }
                set { Dispose(ref m_frmViews, value); }
            }

            public frmReportName frmReportName
            {
                get { return Create(ref m_frmReportName); }
                set { Dispose(ref m_frmReportName, value); }
            }

            public frmErrorReport frmErrorReport
            {
                get { return Create(ref m_frmErrorReport); }
                set { Dispose(ref m_frmErrorReport, value); }
            }
        }
    }
}
