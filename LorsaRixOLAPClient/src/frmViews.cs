/*
 * Shows the saved view files from the OSA views folder in a dialog and lets the user pick one to
 * load or delete one. LoadUserViewFiles runs on form load and again after each delete. For each
 * view file it reads the database path and table name through CheckXMLViewFile. The chosen path
 * leaves the dialog in ViewFieldPath, and IsOfflineCubeMode must be set before the form loads.
 */
using System;
	using Microsoft.VisualBasic.CompilerServices;
	using Microsoft.VisualBasic;
	using System.Windows.Forms;
	using System.Xml;
	using LorsaRix.OLAP.Helper;

	namespace LorsaRix.OLAP.Client
	{

public partial class frmViews : System.Windows.Forms.Form
{

	public frmViews()
	{
		this.Load += this.frmViews_Load;
		ViewFieldPath = "";
			IsOfflineCubeMode = false;


		InitializeComponent();
	}

	/// <summary>
	/// Holds the chosen view file's full path after Load; Cancel and each list reload reset it to
	/// empty.
	/// </summary>
	public string ViewFieldPath;
	/// <summary>
	/// When true, every view file is listed whatever its schema holds, labelled "Offline Cube".
	/// </summary>
	public bool IsOfflineCubeMode;
	private void LoadUserViewFiles()
	{
		try {
			// Both buttons start disabled because clearing the list drops any selection;
			// lv_ItemSelectionChanged enables them again.
			lv.Items.Clear();
			cmdLoad.Enabled = false;
			cmdRemove.Enabled = false;
			ViewFieldPath = "";
			string strFolder = LorsaRix.OLAP.Helper.mFunctions.GetOSAViewsFolder();

			int I = 0;
			string xmlFile = "";
			string strDBName = "";
			string TableName = "";

            foreach (string ff in Client.My.MyProject.Computer.FileSystem.GetFiles(strFolder))
            {
                    // A case-insensitive suffix test on the full path, so "C:\v\Sales.OLAPREPORT"
                    // matches.
                    if (Strings.LCase(Strings.Right(ff, 10)) == "olapreport") {
					I = I + 1;
					CheckXMLViewFile(ff, ref xmlFile, ref TableName);
					if (!IsOfflineCubeMode) {
						// For example, a database file name "Sales.accdb" with table "Orders"
						// gives the label "sales.Orders".
						strDBName = GetDBNameWithoutExtension(mFileHandling.fncGetFileName(xmlFile)) + "." + TableName;
					}
					else {
						strDBName = "Offline Cube";
					}
					// Need to check that xmlfile and TableName are not empty. The view file can have
					// a dead MDB link or else it might not be in a relational mode.
					if ((IsOfflineCubeMode | ((xmlFile != "" & TableName != "")))) {
						// The display name is the file name without ".olapreport".
						ListViewItem n = lv.Items.Add(ff, Strings.Left(mFileHandling.fncGetFileName(ff), Strings.Len(mFileHandling.fncGetFileName(ff)) - 11), "view");
						// The full path is kept in Tag so that Load and Remove can act on the
						// file.
						n.Tag = ff;
						n.SubItems.Add(strDBName);
					}
				}
			}
		}

		catch (Exception ex) {
			modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fViews.LoadUserViewFiles", "");
		}

	}
	// Removes the existing extension which might be
	// either .mdb or .accdb
	private string GetDBNameWithoutExtension(string strDBName)
	{
		// Lowercases the whole name and removes every occurrence of each extension, not only a
		// trailing one.
		string strDBName1 = Strings.Replace(Strings.LCase(strDBName), ".mdb", "", 1, -1, CompareMethod.Binary);
		return Strings.Replace(strDBName1, ".accdb", "", 1, -1, CompareMethod.Binary);
	}

	private void CheckXMLViewFile(string strViewPath, ref string DBPath, ref string TableName)
	{
		try {
			var objXMLProperties = new XmlDocument();
			// With no resolver, external DTDs and entities named in the view file are not fetched.
			objXMLProperties.XmlResolver = null;
			if (Client.My.MyProject.Computer.FileSystem.FileExists(strViewPath)) {
				objXMLProperties.Load(strViewPath);
				var xnlFolders = objXMLProperties.GetElementsByTagName("VIEWSCHEMA");
				if (!ReferenceEquals(xnlFolders, null)) {
					if (xnlFolders.Count > 0) {
						// The first child of the first VIEWSCHEMA element holds the database path
						// and the second the table name; with no such element the ref arguments
						// keep their incoming values.
						XmlNode xmlNodeSub = xnlFolders.Item(0).ChildNodes.Item(0);
						DBPath = xmlNodeSub.InnerText;
						xmlNodeSub = xnlFolders.Item(0).ChildNodes.Item(1);
						TableName = xmlNodeSub.InnerText;
					}
				}
				objXMLProperties = null;
			}
		}
		catch (Exception ex) {
			modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fViews.CheckXMLViewFile", "");
		}
	}

	private void cmdLoad_Click(System.Object sender, System.EventArgs e)
	{
		// The form is closed before the selection check, so a click with nothing selected still
		// closes the dialog, and SelectedItems[0] then throws with no handler.
		Close();
		if (lv.SelectedItems[0] != null) {
			ViewFieldPath = Conversions.ToString(lv.SelectedItems[0].Tag);
			this.Close();
		}
	}

	private void cmdRemove_Click(System.Object sender, System.EventArgs e)
	{
		try {
			if (lv.SelectedItems[0] != null) {
				string strViewName = Conversions.ToString(lv.SelectedItems[0].Tag);
				var result = Interaction.MsgBox("Are you sure you want to delete the view file '" + lv.SelectedItems[0].Tag + "'?", MsgBoxStyle.Information | MsgBoxStyle.SystemModal | MsgBoxStyle.YesNo, null);
				if (result == MsgBoxResult.Yes) {
					Client.My.MyProject.Computer.FileSystem.DeleteFile(strViewName);
					// Rebuilding the list also clears the selection, so both buttons are disabled
					// again.
					LoadUserViewFiles();
				}
			}
		}
		catch (Exception ex) {
			modErrorHandling.subGlobalErrorHandler(Information.Err(), Information.Erl(), "fViews.cmdRemove_Click", "");
		}
	}

	private void cmdCancel_Click(System.Object sender, System.EventArgs e)
	{
		ViewFieldPath = "";
		this.Close();
	}

	private void frmViews_Load(object sender, EventArgs e)
	{
		LoadUserViewFiles();
	}

	private void lv_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
	{
		if (e.IsSelected) {
			cmdLoad.Enabled = true;
			cmdRemove.Enabled = true;
		}
		else {
			cmdRemove.Enabled = false;
			cmdLoad.Enabled = false;
		}
	}
}
}
