using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LorsaRix.Tests
{
    /// <summary>
    /// Drives the programs' windows: runs an action that opens modal dialogs and answers each
    /// new dialog in turn, as a user would.
    /// </summary>
    public static class FormDriver
    {
        public static void Answer(Action objShow, params Action<Form>[] arrAnswers)
        {
            var colSeen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var colAnswers = new Queue<Action<Form>>(arrAnswers);
            var objTimer = new Timer { Interval = 200 };
            Exception objError = null;
            var dicOpened = new Dictionary<Form, DateTime>();
            DateTime dtmGiveUp = DateTime.Now.AddSeconds(30);
            objTimer.Tick += (s, e) =>
            {
                if (DateTime.Now > dtmGiveUp)
                {
                    objError = objError ?? new TimeoutException("A dialog stayed open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Where(f => f.Modal).Select(f => f.Text)));
                    foreach (Form frmOpen in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        frmOpen.Close();
                    }
                    return;
                }
                Form frmNew = Application.OpenForms.Cast<Form>().LastOrDefault(f => !colSeen.Contains(f) && f.Visible && f.Modal);
                if (frmNew == null || colAnswers.Count == 0)
                {
                    return;
                }
                // A user answers a dialog once it has settled; Mono's file dialog deadlocks when
                // closed while it is still drawing its file list.
                if (!dicOpened.ContainsKey(frmNew))
                {
                    dicOpened[frmNew] = DateTime.Now;
                }
                if (DateTime.Now - dicOpened[frmNew] < TimeSpan.FromSeconds(1))
                {
                    return;
                }
                colSeen.Add(frmNew);
                try
                {
                    colAnswers.Dequeue()(frmNew);
                }
                catch (Exception ex)
                {
                    objError = ex;
                    frmNew.Close();
                }
            };
            objTimer.Start();
            try
            {
                objShow();
                Application.DoEvents();
            }
            finally
            {
                objTimer.Dispose();
            }
            if (objError != null)
            {
                throw new Exception("Answering a dialog failed", objError);
            }
            if (colAnswers.Count > 0)
            {
                throw new Exception(colAnswers.Count + " expected dialog(s) did not open");
            }
        }

        public static T Find<T>(Control objParent, Func<T, bool> fncMatch = null) where T : Control
        {
            foreach (Control objControl in objParent.Controls)
            {
                if (objControl is T objFound && (fncMatch == null || fncMatch(objFound)))
                {
                    return objFound;
                }
                T objDeeper = Find(objControl, fncMatch);
                if (objDeeper != null)
                {
                    return objDeeper;
                }
            }
            return null;
        }

        /// <summary>
        /// Raises a control's event as the user's action would, through its protected On... method.
        /// </summary>
        public static void Raise(Control objControl, string strMethod, EventArgs objArgs)
        {
            objControl.GetType().GetMethod(strMethod, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { objArgs.GetType() }, null).Invoke(objControl, new object[] { objArgs });
        }

        public static string AllText(Control objParent)
        {
            // Mono's message box draws its text rather than holding it in a control.
            object objMessage = objParent.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(objParent);
            return objParent.Text + "\n" + objMessage + "\n" + string.Join("\n", objParent.Controls.Cast<Control>().Select(AllText));
        }

        /// <summary>
        /// Clicks the button of a dialog that bears the text.
        /// </summary>
        public static void Click(Form frmDialog, string strButton)
        {
            Button cmdButton = Find<Button>(frmDialog, b => b.Text.Replace("&", "") == strButton);
            if (cmdButton == null)
            {
                throw new Exception("No button '" + strButton + "' on " + frmDialog.GetType().Name + ": " + AllText(frmDialog));
            }
            frmDialog.BeginInvoke(new Action(cmdButton.PerformClick));
        }

        /// <summary>
        /// Answers a file dialog with a path.
        /// </summary>
        public static Action<Form> ChooseFile(string strPath, string strButton)
        {
            return frm =>
            {
                ComboBox cboFileName = Find<ComboBox>(frm, c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (strButton == "Open")
                {
                    // The folder first, then the name: Mono's open dialog refuses a whole path
                    // under MONO_IOMAP.
                    cboFileName.Text = Path.GetDirectoryName(strPath);
                    Click(frm, strButton);
                    frm.BeginInvoke(new Action(() => cboFileName.Text = Path.GetFileName(strPath)));
                }
                else
                {
                    cboFileName.Text = strPath;
                }
                Click(frm, strButton);
            };
        }
    }
}
