using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.MyServices.Internal;
using System.Diagnostics;
using Microsoft.VisualBasic;
using System.Windows.Forms;
	using Microsoft.VisualBasic.Devices;

	namespace LorsaRix.OLAP.Client.My
	{
[GeneratedCode("MyTemplate", "11.0.0.0")]
[EditorBrowsable(EditorBrowsableState.Never)]

	// NOTE: This file is auto-generated; do not modify it directly.  To make changes,
	// or if you encounter build errors in this file, go to the Project Designer
	// (go to Project Properties or double-click the My Project node in
	// Solution Explorer), and make changes on the Application tab.
	// 
	internal class MyApplication : WindowsFormsApplicationBase
{
	[DebuggerStepThrough()]
	public MyApplication() : base(AuthenticationMode.Windows)
	{
		IsSingleInstance = false;
		EnableVisualStyles = true;
		SaveMySettingsOnExit = true;
		ShutdownStyle = ShutdownMode.AfterMainFormCloses;
	}

    [STAThread()]
    [DebuggerHidden()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static void Main(string[] Args)
	{
		try {
			Application.SetCompatibleTextRenderingDefault(WindowsFormsApplicationBase.UseCompatibleTextRendering);
		}
		finally {
		}
		MyProject.Application.Run(Args);
	}

	[DebuggerStepThrough()]
	protected override void OnCreateMainForm()
	{
		MainForm = MyProject.Forms.frmMain;
	}
}
}
