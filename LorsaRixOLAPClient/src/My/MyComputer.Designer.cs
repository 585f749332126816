using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;
	using System.CodeDom.Compiler;
	using Microsoft.VisualBasic;
	using System.Windows.Forms;
	using Microsoft.VisualBasic.Devices;

	namespace LorsaRix.OLAP.Client.My
	{
	[GeneratedCode("MyTemplate", "11.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
{
	[DebuggerHidden()]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public MyComputer()
	{
	}
}
}
