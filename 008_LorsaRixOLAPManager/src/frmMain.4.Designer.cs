using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace LorsaRix.OLAP.Manager
{
	[DesignerGenerated()]
	public partial class frmMain : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		internal FarPoint.Win.Spread.FpSpread fps { get; set; }
		internal Label lblFieldsCalculated { get; set; }
		internal Label lblFieldsHierarchy { get; set; }

	}
}
