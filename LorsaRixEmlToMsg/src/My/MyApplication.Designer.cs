using System.ComponentModel;
using System.CodeDom.Compiler;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.EmlToMsg.My
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode("MyTemplate", "11.0.0.0")]
	class MyApplication : Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase
	{
	}
}
