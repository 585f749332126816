/*
 * Drives the OLAP Manager's main window against an empty SQLite sales schema: Orders with keys to
 * Customers and Products, built anew for each test instance in its own folder. The constructor
 * also clears the recorded error and the program's registry key. Dispose closes the window and the
 * database connection before deleting the saved schema file and the folder, then fails the test if
 * an error was recorded. Most tests open the window past its nag dialog, browse to the database
 * and click Orders in the table tree. They then read or edit the fields sheet through Row and
 * Cell, which find a field by its table in column 3 and its name in column 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.OLAP.Client;
using LorsaRix.OLAP.Helper;
using LorsaRix.OLAP.Manager;
using Mono.Data.Sqlite;
using Xunit;
using frmMain = LorsaRix.OLAP.Manager.frmMain;

namespace LorsaRix.Tests
{
    public class OLAPManagerTests : IDisposable
    {
        private readonly string strFolder = TestMail.NewFolder();
        private readonly string strDatabase;
        private frmMain frmWindow;

        public OLAPManagerTests()
        {
            // An "Access" database is an SQLite file here: a fact table Orders with foreign keys
            // to Customers and Products.
            strDatabase = Path.Combine(strFolder, "Sales Data.mdb");
            using (var objConnection = new SqliteConnection("Data Source=" + strDatabase))
            {
                objConnection.Open();
                SqliteCommand objCommand = objConnection.CreateCommand();
                // The tests need only the tables' structure, so no rows are inserted;
                // AUTOINCREMENT and CURRENCY give the autonumber and currency types that are
                // checked later.
                objCommand.CommandText = "CREATE TABLE Customers(CustomerID INTEGER PRIMARY KEY AUTOINCREMENT, CustomerName TEXT, City TEXT);"
                    + "CREATE TABLE Products(ProductID INTEGER PRIMARY KEY, ProductName VARCHAR(50), Price CURRENCY);"
                    + "CREATE TABLE Orders(OrderID INTEGER PRIMARY KEY, CustomerID INTEGER REFERENCES Customers(CustomerID), ProductID INTEGER REFERENCES Products(ProductID),"
                    + " Quantity INTEGER, Amount DOUBLE, OrderDate DATETIME);";
                objCommand.ExecuteNonQuery();
            }
            // Dispose asserts this is still null, so it starts cleared.
            modErrorHandling.strErrorMessage = null;
            // Each test starts from the program's first start: no settings or remembered databases.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(mRegFunctions.REGISTRY_KEY, false);
        }

        public void Dispose()
        {
            if (frmWindow != null && !frmWindow.IsDisposed)
            {
                frmWindow.Close();
            }
            // Closes the connection the Manager keeps on the database file before the folder
            // holding that file is deleted.
            mDB.CloseConnection();
            // An empty result is skipped rather than passed to File.Delete.
            if (SchemaFile() != "")
            {
                File.Delete(SchemaFile());
            }
            Directory.Delete(strFolder, true);
            Assert.Null(modErrorHandling.strErrorMessage);
        }

        private string SchemaFile()
        {
            // The schema path the Manager uses for this database and the Orders table; tests check
            // whether a file exists there.
            return mFunctions.GetOSASchemaFile(strDatabase, "Orders");
        }

        private frmMain OpenMainWindow()
        {
            frmWindow = new frmMain();
            // Showing the window brings up the nag dialog, which is answered with Continue before
            // the test goes on.
            FormDriver.Answer(() => frmWindow.Show(), frmNag => FormDriver.Click(frmNag, "Continue"));
            return frmWindow;
        }

        private void RestartMainWindow()
        {
            // Closing and reopening makes the new window read back what the previous one saved.
            frmWindow.Close();
            OpenMainWindow();
        }

        private void BrowseDatabase()
        {
            // Browses in Access mode by choosing the database file in the open dialog.
            FormDriver.Answer(() => frmWindow.cmdBrowse.PerformClick(), FormDriver.ChooseFile(strDatabase, "Open"));
        }

        private string[] Tables()
        {
            // The tree's roots are databases and their children are table names, so the result is
            // empty when no database is loaded.
            return frmWindow.tvTables.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
        }

        private void OpenOrders()
        {
            TreeNode objNode = frmWindow.tvTables.Nodes[0].Nodes["Orders"];
            // Raises OnNodeMouseClick with a left click on the Orders node, which loads its fields
            // into the sheet.
            FormDriver.Raise(frmWindow.tvTables, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(objNode, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// The grid row of a table's field, or of a hierarchy or calculated field by its name.
        /// </summary>
        private int Row(string strTable, string strName)
        {
            FarPoint.Win.Spread.SheetView objSheet = frmWindow.fps.ActiveSheet;
            // Single fails if no row or more than one row matches, so a table and name pair must
            // be unique in the sheet.
            return Enumerable.Range(0, objSheet.RowCount).Single(r => objSheet.GetText(r, 3) == strTable && objSheet.GetText(r, 1) == strName);
        }

        private string Cell(int intRow, int intColumn)
        {
            return frmWindow.fps.ActiveSheet.GetText(intRow, intColumn);
        }

        private void DoubleClickRow(int intRow)
        {
            // The spread's rows are shown by a DataGridView inside it; a double-click in column 2
            // of a hierarchy or calculated row opens that row's edit dialog.
            DataGridView grdView = FormDriver.Find<DataGridView>(frmWindow.fps);
            FormDriver.Raise(grdView, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, intRow));
        }

        private void AddHierarchy(string strName, params string[] arrFields)
        {
            // Needs at least two fields; only the first two are chosen, as they are written in the
            // combos, before Add is pressed.
            FormDriver.Answer(() => frmWindow.cmdNewHierarchy.PerformClick(), frm =>
            {
                var frmNew = (frmNewDimension)frm;
                frmNew.txtDimensionName.Text = strName;
                frmNew.cboField1.SelectedItem = arrFields[0];
                frmNew.cboField2.SelectedItem = arrFields[1];
                FormDriver.Click(frmNew, "Add");
            });
        }

        private void SaveConfiguration(Action<Form> subAnswer)
        {
            // The answer is given whichever dialog the save brings up; here that is a message box.
            FormDriver.Answer(() => frmWindow.cmdSaveConfig.PerformClick(), subAnswer);
        }

        [Fact]
        public void DatabaseIsOpenedRememberedAndForgotten()
        {
            OpenMainWindow();
            BrowseDatabase();
            // The three tables appear in creation order, under a root named after the file.
            Assert.Equal(new[] { "Customers", "Products", "Orders" }, Tables());
            Assert.Equal("Sales Data.mdb", frmWindow.tvTables.Nodes[0].Text);

            // After a restart no database is loaded, yet choosing its remembered path from the
            // list loads it again.
            RestartMainWindow();
            Assert.Empty(Tables());
            frmWindow.txtDBPath.SelectedItem = strDatabase;
            Assert.Equal(new[] { "Customers", "Products", "Orders" }, Tables());

            // Removing asks for confirmation; Yes unloads the database and drops it from the
            // remembered list, which stays empty after another restart.
            FormDriver.Answer(() => frmWindow.cmdRemoveDb.PerformClick(), frmAsk => FormDriver.Click(frmAsk, "Yes"));
            Assert.Empty(Tables());
            Assert.Empty(frmWindow.txtDBPath.Items);
            RestartMainWindow();
            Assert.Empty(frmWindow.txtDBPath.Items);
        }

        [Fact]
        public void RememberedListKeepsTheLatestTwentyDatabases()
        {
            // Twenty older paths fill the remembered Access list, joined by CRLF, the separator
            // used to split it back below.
            string strOlder = string.Join("\r\n", Enumerable.Range(1, 20).Select(i => "/data/old" + i + ".mdb"));
            mRegFunctions.WriteSettingToRegistry("", "URLsList_Access", strOlder);
            OpenMainWindow();
            BrowseDatabase();
            string[] arrKept = mRegFunctions.ReadSettingFromRegistry("", "URLsList_Access", "").Split(new[] { "\r\n" }, StringSplitOptions.None);
            // The new database goes first and the oldest, old20, falls off, so twenty remain:
            // strDatabase, then old1 to old19.
            Assert.Equal(new[] { strDatabase }.Concat(Enumerable.Range(1, 19).Select(i => "/data/old" + i + ".mdb")), arrKept);
        }

        [Fact]
        public void DatabaseTypeAndLayoutAreKeptAcrossStarts()
        {
            OpenMainWindow();
            // SQL mode relabels the browse button and the chosen type; then Azure mode, the width,
            // the splitter and a column width are set, to be read back after the restart.
            frmWindow.optSQL.Checked = true;
            Assert.Equal("Connect to...", frmWindow.cmdBrowse.Text);
            Assert.Equal("SQL Server db", frmWindow.lblChosenDB.Text);
            frmWindow.optAzure.Checked = true;
            frmWindow.Width = 1000;
            frmWindow.splitMain.SplitterDistance = 260;
            frmWindow.fps.ActiveSheet.Columns[2].Width = 150;
            RestartMainWindow();
            Assert.True(frmWindow.optAzure.Checked);
            Assert.Equal("SQL Azure db", frmWindow.lblChosenDB.Text);
            Assert.Equal(1000, frmWindow.Width);
            Assert.Equal(260, frmWindow.splitMain.SplitterDistance);
            Assert.Equal(150, frmWindow.fps.ActiveSheet.Columns[2].Width);

            // Switching back to Access restores the Browse label.
            frmWindow.optAccess.Checked = true;
            Assert.Equal("Browse...", frmWindow.cmdBrowse.Text);
        }

        [Fact]
        public void FactTableShowsItsFieldsKeysAndRelatedTables()
        {
            OpenMainWindow();
            BrowseDatabase();
            OpenOrders();
            // Twelve rows: the six Orders fields, plus three each from Customers and Products.
            Assert.Equal(12, frmWindow.fps.ActiveSheet.RowCount);
            int intFK = Row("Orders", "CustomerID");
            // Columns 2 to 7 of the foreign key: caption, table, key with its target table, data
            // type, the 0 or 1 include flag, and the function.
            Assert.Equal(new[] { "CustomerID", "Orders", "FK (Customers)", "integer", "0", "None" }, Enumerable.Range(2, 6).Select(c => Cell(intFK, c)));
            // Column 8 holds the join as table.field:table.field, and a related table's fields
            // carry that table's join, as Products.Price does below.
            Assert.Equal("Orders.CustomerID:Customers.CustomerID", Cell(intFK, 8));
            Assert.Equal(new[] { "PK", "autonumber" }, new[] { Cell(Row("Customers", "CustomerID"), 4), Cell(Row("Customers", "CustomerID"), 5) });
            // Column 10 lists the tables a field's query needs: the fact table and its own.
            Assert.Equal("Orders,Customers", Cell(Row("Customers", "City"), 10));
            Assert.Equal("Orders.ProductID:Products.ProductID", Cell(Row("Products", "Price"), 8));
            // Numbers that are neither keys nor indexed are offered as measures, summed.
            Assert.Equal(new[] { "currency", "1", "Sum" }, new[] { Cell(Row("Products", "Price"), 5), Cell(Row("Products", "Price"), 6), Cell(Row("Products", "Price"), 7) });
            // The OrderID key is not included by default.
            Assert.Equal("0", Cell(Row("Orders", "OrderID"), 6));
            // Three primary keys, one per table, and two foreign keys, both in Orders.
            Assert.Equal("Primary Key (3)", frmWindow.lblPK.Text);
            Assert.Equal("Foreign Key (2)", frmWindow.lblFK.Text);
            Assert.Equal("Fact Table: Orders, Foreign Tables (2)", frmWindow.tsTable.Text);

            // Checking All sets the include flag on each of the twelve rows.
            frmWindow.chkAll.Checked = true;
            Assert.All(Enumerable.Range(0, 12), r => Assert.Equal("1", Cell(r, 6)));
        }

        [Fact]
        public void HierarchyAndCalculatedFieldAreAddedAndEdited()
        {
            OpenMainWindow();
            BrowseDatabase();
            OpenOrders();
            AddHierarchy("Place", "[Customers].City", "[Customers].CustomerName");
            int intHierarchy = Row("Customers", "Place");
            // A hierarchy's fields are named table_field: column 5 lists them, and column 8 holds
            // the COMPOSITE list with the aliased columns to be selected.
            Assert.Equal("HIERARCHY(Customers_City,Customers_CustomerName)", Cell(intHierarchy, 5));
            Assert.Equal("COMPOSITE(Customers_City,Customers_CustomerName)|[Customers].[City] AS [Customers_City],[Customers].[CustomerName] AS [Customers_CustomerName]", Cell(intHierarchy, 8));
            Assert.Equal("Hierarchy Fields (1)", frmWindow.lblFieldsHierarchy.Text);

            FormDriver.Answer(() => frmWindow.cmdNewCalculatedField.PerformClick(), frm =>
            {
                var frmNew = (frmNewCalculatedMember)frm;
                frmNew.txtCaption.Text = "Revenue";
                frmNew.cboFirst.SelectedItem = "Orders.Amount";
                frmNew.cboOperator1.SelectedItem = "MULTIPLY";
                frmNew.cboSecond.SelectedItem = "Products.Price";
                FormDriver.Click(frmNew, "Add");
            });
            // A calculated field's table column lists both tables its operands come from.
            int intCalculated = Row("Orders,Products", "Revenue");
            Assert.Equal("CALCULATED(([Orders].[Amount] * [Products].[Price]))", Cell(intCalculated, 5));
            // Column 8 holds the SQL with its alias, then after '|' the operands and operator that
            // refill the edit dialog.
            Assert.Equal("CALCULATED(([Orders].[Amount] * [Products].[Price])) AS [Revenue]|Orders.Amount:MULTIPLY:Products.Price!0", Cell(intCalculated, 8));
            Assert.Equal("Calculated Fields (1)", frmWindow.lblFieldsCalculated.Text);

            // A second calculated field may not take a caption that the grid holds.
            string strWarning = "";
            // Captions are compared without regard to case, so "revenue" clashes with Revenue; Add
            // keeps the dialog open with the warning, which is read before Cancel.
            FormDriver.Answer(() => frmWindow.cmdNewCalculatedField.PerformClick(), frm =>
            {
                var frmNew = (frmNewCalculatedMember)frm;
                frmNew.txtCaption.Text = "revenue";
                frmNew.cboFirst.SelectedItem = "Orders.Amount";
                frmNew.cboOperator1.SelectedItem = "ADD";
                frmNew.cboSecond.SelectedItem = "Products.Price";
                frmNew.cmdAdd.PerformClick();
                strWarning = frmNew.lblWarning.Text;
                FormDriver.Click(frmNew, "Cancel");
            });
            Assert.Contains("already exists", strWarning);

            // The second precedence groups the second and third operands, a divisor inside its IIf.
            FormDriver.Answer(() => frmWindow.cmdNewCalculatedField.PerformClick(), frm =>
            {
                var frmNew = (frmNewCalculatedMember)frm;
                frmNew.txtCaption.Text = "Share";
                frmNew.cboFirst.SelectedItem = "Orders.Amount";
                frmNew.cboOperator1.SelectedItem = "ADD";
                frmNew.cboSecond.SelectedItem = "Products.Price";
                // Precedence 2 groups Price / Amount and adds the result to Amount; as the divisor
                // is Orders.Amount, the expression is wrapped in IIf, which gives 0 unless the
                // divisor is above 0.
                frmNew.optPrecedence2.Checked = true;
                frmNew.cboOperator2.SelectedItem = "DIVIDE";
                frmNew.cboThird.SelectedItem = "Orders.Amount";
                FormDriver.Click(frmNew, "Add");
            });
            Assert.Equal("CALCULATED(IIf([Orders].[Amount]>0,[Orders].[Amount] + ([Products].[Price] / [Orders].[Amount]), 0))", Cell(Row("Orders,Products", "Share"), 5));
            // Two calculated fields, Revenue and Share; the rejected one was not added.
            Assert.Equal("Calculated Fields (2)", frmWindow.lblFieldsCalculated.Text);

            string strSelected = "";
            // Double-clicking the hierarchy row reopens its dialog prefilled with both fields; the
            // rename and the new second field update that same row.
            FormDriver.Answer(() => DoubleClickRow(intHierarchy), frm =>
            {
                var frmEdit = (frmNewDimension)frm;
                strSelected = frmEdit.cboField1.SelectedItem + " > " + frmEdit.cboField2.SelectedItem;
                frmEdit.txtDimensionName.Text = "Customer";
                frmEdit.cboField2.SelectedItem = "[Orders].OrderDate";
                FormDriver.Click(frmEdit, "Update");
            });
            Assert.Equal("[Customers].City > [Customers].CustomerName", strSelected);
            // Replacing CustomerName with OrderDate adds Orders to the table column and rewrites
            // the HIERARCHY list.
            Assert.Equal(new[] { "Customer", "Customers,Orders", "HIERARCHY(Customers_City,Orders_OrderDate)" }, new[] { Cell(intHierarchy, 2), Cell(intHierarchy, 3), Cell(intHierarchy, 5) });

            FormDriver.Answer(() => DoubleClickRow(intCalculated), frm =>
            {
                var frmEdit = (frmNewCalculatedMember)frm;
                strSelected = frmEdit.cboFirst.SelectedItem + " " + frmEdit.cboOperator1.SelectedItem + " " + frmEdit.cboSecond.SelectedItem;
                // Only the operator changes, from MULTIPLY to ADD, and column 8 is rebuilt with +
                // and the new operator name.
                frmEdit.cboOperator1.SelectedItem = "ADD";
                FormDriver.Click(frmEdit, "Update");
            });
            Assert.Equal("Orders.Amount MULTIPLY Products.Price", strSelected);
            Assert.Equal("CALCULATED(([Orders].[Amount] + [Products].[Price])) AS [Revenue]|Orders.Amount:ADD:Products.Price!0", Cell(intCalculated, 8));
        }

        [Fact]
        public void CubeDefinitionIsSavedAndReadBack()
        {
            OpenMainWindow();
            BrowseDatabase();
            OpenOrders();
            AddHierarchy("Place", "[Customers].City", "[Customers].CustomerName");
            // The caption in column 2 and the include flag in column 6 are set directly in the
            // sheet.
            frmWindow.fps.ActiveSheet.SetText(Row("Orders", "Amount"), 2, "Sales Amount");
            frmWindow.fps.ActiveSheet.SetText(Row("Customers", "City"), 6, "1");

            // Every included field needs a caption of its own.
            string strMessage = "";
            // Renaming Quantity to Price clashes with the Products.Price caption, so the save is
            // refused with a message and no schema file is written.
            frmWindow.fps.ActiveSheet.SetText(Row("Orders", "Quantity"), 2, "Price");
            SaveConfiguration(frmMessage => { strMessage = FormDriver.AllText(frmMessage); FormDriver.Click(frmMessage, "OK"); });
            Assert.Contains("Duplicated Captions = Price", strMessage);
            Assert.False(File.Exists(SchemaFile()));
            frmWindow.fps.ActiveSheet.SetText(Row("Orders", "Quantity"), 2, "Quantity");

            SaveConfiguration(frmMessage => { strMessage = FormDriver.AllText(frmMessage); FormDriver.Click(frmMessage, "OK"); });
            Assert.Contains("Configuration Saved!", strMessage);

            // After a restart the saved schema is read back into the sheet, with captions, include
            // flags and the hierarchy, which makes thirteen rows.
            RestartMainWindow();
            frmWindow.txtDBPath.SelectedItem = strDatabase;
            OpenOrders();
            Assert.Equal("Sales Amount", Cell(Row("Orders", "Amount"), 2));
            Assert.Equal("1", Cell(Row("Customers", "City"), 6));
            Assert.Equal("0", Cell(Row("Customers", "CustomerName"), 6));
            Assert.Contains("COMPOSITE(", Cell(Row("Customers", "Place"), 8));
            Assert.Equal(13, frmWindow.fps.ActiveSheet.RowCount);

            // The OLAP Client reads the same file into its query.
            var objSelected = new cSelectedFields();
            mDB.cDB objDBInfo = objSelected.FromString(File.ReadAllText(SchemaFile()));
            Assert.Equal(strDatabase, objDBInfo.Database);
            Assert.Equal("Orders", objSelected.TableName);
            // Only fields with the include flag set are read, in sheet order, with the Place
            // hierarchy last.
            Assert.Equal(new[] { "Quantity", "Sales Amount", "Price", "City", "Place" }, objSelected.dicList.Cast<cSelectedField>().Select(f => f.FieldCaption));
            // The hierarchy adds its aliased columns instead of a captioned one, and WHERE joins
            // each related table in the order it first appears.
            Assert.Equal("SELECT [Orders].[Quantity] as [Quantity],[Orders].[Amount] as [Sales Amount],[Products].[Price] as [Price],[Customers].[City] as [City],"
                + "[Customers].[City] AS [Customers_City],[Customers].[CustomerName] AS [Customers_CustomerName] FROM [Orders],[Products],[Customers] WHERE [Orders].[ProductID]=[Products].[ProductID] and [Orders].[CustomerID]=[Customers].[CustomerID]", objSelected.SQL);
        }

        [Fact]
        public void RunStatisticsSavesAndStartsTheClient()
        {
            // A stand-in for the OLAP Client beside the program notes the arguments it gets.
            string strClient = Path.Combine(Application.StartupPath, "LorsaRix.OLAP.Client.exe");
            string strArguments = Path.Combine(strFolder, "arguments.txt");
            // The script writes all its arguments to arguments.txt; chmod makes it executable so
            // the Manager can start it.
            File.WriteAllText(strClient, "#!/bin/sh\necho \"$@\" > \"" + strArguments + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + strClient + "\"").WaitForExit();
            try
            {
                OpenMainWindow();
                BrowseDatabase();
                OpenOrders();
                frmWindow.cmdRunStatistics.PerformClick();
                // The client runs apart from the test, so the file is polled for up to 50 × 100
                // ms, that is five seconds.
                for (int i = 0; i < 50 && !File.Exists(strArguments); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            finally
            {
                // The script is removed even if the test fails, since another test asserts that no
                // client sits beside the program.
                File.Delete(strClient);
            }
            Assert.True(File.Exists(SchemaFile()));
            // The Manager passes the saved schema path in its command-line encoding.
            Assert.Equal(mFileHandling.EncodeParameterFriendly(SchemaFile()), File.ReadAllText(strArguments).Trim());
        }

        [Fact]
        public void HelpMenuShowsLicenceAboutAndUpdates()
        {
            OpenMainWindow();
            // With no licence, the trial panel shows and the status reads the unregistered text.
            Assert.True(frmWindow.tlpTrialOver.Visible);
            Assert.Contains("evaluated for", frmWindow.lblProgressMain.Text);
            Assert.Equal(mLanguages.LNGUNREG, frmWindow.tsTable.Text);
            string strAbout = "", strLicence = "", strUpdate = "";
            FormDriver.Answer(() => frmWindow.mnuAbout.PerformClick(), frmAbout => { strAbout = FormDriver.AllText(frmAbout); frmAbout.Close(); });
            FormDriver.Answer(() => frmWindow.mnuLicense.PerformClick(), frmLicence => { strLicence = FormDriver.AllText(frmLicence); frmLicence.Close(); });
            Assert.Contains("OLAP Manager", strAbout);
            Assert.Contains("days left", strAbout);
            Assert.Contains("Trial version", strLicence);

            // The update check asks the download address of the settings, here this machine.
            ServeVersion("99.0.0.0;2026-12-01", () => FormDriver.Answer(() => frmWindow.mnuUpdate.PerformClick(), frmNew => { strUpdate = FormDriver.AllText(frmNew); frmNew.Close(); }));
            Assert.Contains("A new version of OLAP tool is available (2026-12-01)", strUpdate);
            // A reply carrying the program's own version reports that there is no newer one, in a
            // message box closed with OK.
            ServeVersion(modErrorHandling.fileVersion() + ";2020-01-01", () => FormDriver.Answer(() => frmWindow.mnuUpdate.PerformClick(), frmMessage => { strUpdate = FormDriver.AllText(frmMessage); FormDriver.Click(frmMessage, "OK"); }));
            Assert.Contains("No version newer than (" + modErrorHandling.fileVersion() + ")", strUpdate);
        }

        /// <summary>
        /// Serves olapversion.txt from this machine at the download address of the settings while
        /// the action runs.
        /// </summary>
        private static void ServeVersion(string strVersion, Action subCheck)
        {
            // Port 0 lets the system pick a free port, which is read and released so that the
            // HttpListener can bind it on the loopback address.
            var objPort = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            objPort.Start();
            int intPort = ((System.Net.IPEndPoint)objPort.LocalEndpoint).Port;
            objPort.Stop();
            var objServer = new System.Net.HttpListener();
            objServer.Prefixes.Add("http://127.0.0.1:" + intPort + "/");
            objServer.Start();
            // Only one request is answered: /olapversion.txt gets the version text, and any other
            // path gets an empty body.
            objServer.BeginGetContext(objResult =>
            {
                System.Net.HttpListenerContext objContext = objServer.EndGetContext(objResult);
                byte[] bytReply = System.Text.Encoding.UTF8.GetBytes(objContext.Request.Url.AbsolutePath == "/olapversion.txt" ? strVersion : "");
                objContext.Response.OutputStream.Write(bytReply, 0, bytReply.Length);
                objContext.Response.Close();
            }, null);
            // Points the DownloadUrl setting at this listener so that the update check reaches it.
            mRegFunctions.WriteSettingToRegistry("", "DownloadUrl", "http://127.0.0.1:" + intPort + "/");
            try
            {
                subCheck();
            }
            finally
            {
                // Closing the listener in finally frees the port even if the check throws.
                objServer.Close();
            }
        }

        [Fact]
        public void RunStatisticsWithoutTheClientIsReportedAndTheWindowGoesOn()
        {
            // The other RunStatistics test deletes its script in finally, so no client is present
            // here.
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "LorsaRix.OLAP.Client.exe")));
            OpenMainWindow();
            BrowseDatabase();
            OpenOrders();
            string strReport = "";
            FormDriver.Answer(() => frmWindow.cmdRunStatistics.PerformClick(), frmReport => { strReport = FormDriver.AllText(frmReport); FormDriver.Click(frmReport, "Cancel"); });
            // The error report names the failing handler and must not read Error: 0.
            Assert.Contains("fMain.tbFPS_ButtonClick", strReport);
            Assert.DoesNotContain("Error: 0 ", strReport);
            Assert.True(frmWindow.Enabled);
            // The expected error is cleared so that Dispose's check passes.
            modErrorHandling.strErrorMessage = null;
        }

        [Fact]
        public void AfterTheTrialNoDatabaseCanBeOpenedAndTheProgramCloses()
        {
            bool blnTopEnabled = true;
            string strStatus = "";
            LicensingTests.AfterTheTrial("OLAPManager-V1", () =>
            {
                // Runs the program's entry point; while the nag dialog is up, the one main
                // window's top panel and field status are read, then Continue is pressed.
                FormDriver.Answer(mMain.Main, frmNag =>
                {
                    frmMain frmOpen = Application.OpenForms.OfType<frmMain>().Single();
                    blnTopEnabled = frmOpen.tlpTop.Enabled;
                    strStatus = frmOpen.tsFields.Text;
                    FormDriver.Click(frmNag, "Continue");
                });
            });
            // Past the trial the top panel is disabled, the status shows the trial-ended text, and
            // after Continue no main window stays visible.
            Assert.False(blnTopEnabled);
            Assert.Equal(mLanguages.LNGTRIALENDED, strStatus);
            Assert.DoesNotContain(Application.OpenForms.OfType<frmMain>(), f => f.Visible);
        }
    }
}
