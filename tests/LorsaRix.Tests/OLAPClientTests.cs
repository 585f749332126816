/*
 * Drives the OLAP Client's main window end to end against a small SQLite sales database that the
 * constructor builds fresh for each test instance, holding the six orders of arrOrders. The
 * constructor then saves a schema for that database through the same helpers the OLAP Manager
 * uses. It also clears the recorded error message and the client's registry settings, so each test
 * begins as on a first start. The tests open the window, load that schema as a cube through the
 * Favorites dialog, and check the grid's cells and the chart's bars against sums worked from
 * arrOrders. Dispose closes the window, removes the schema, the saved test views and the folder,
 * and fails the test if the program recorded an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.OLAP.Client;
using LorsaRix.OLAP.Helper;
using Mono.Data.Sqlite;
using RadarSoft.WinForms;
using Xunit;
using frmMain = LorsaRix.OLAP.Client.frmMain;

namespace LorsaRix.Tests
{
    public class OLAPClientTests : IDisposable
    {
        /// <summary>
        /// A folder of its own for each test instance, deleted whole in Dispose.
        /// </summary>
        private readonly string strFolder = TestMail.NewFolder();
        private readonly string strDatabase;
        private readonly string strSchema;
        /// <summary>
        /// Set by OpenMainWindow; Dispose closes it only if a test left it open.
        /// </summary>
        private frmMain frmWindow;

        // Six orders of two customers over three products: customer, product, amount, quantity, date.
        private static readonly object[][] arrOrders =
        {
            new object[] { 1, 1, 10.5, 2, "2026-01-05 10:00:00" },
            new object[] { 1, 2, 20.0, 1, "2026-02-07 11:00:00" },
            new object[] { 1, 1, 5.0, 3, "2026-03-09 12:00:00" },
            new object[] { 2, 3, 7.25, 4, "2026-01-15 09:00:00" },
            new object[] { 2, 2, 30.0, 1, "2026-04-01 08:00:00" },
            new object[] { 2, 3, 1.0, 2, "2026-05-02 14:00:00" }
        };

        public OLAPClientTests()
        {
            // A GUID in the name gives each test instance its own database file.
            strDatabase = Path.Combine(strFolder, "Sales " + Guid.NewGuid().ToString("N") + ".mdb");
            using (var objConnection = new SqliteConnection("Data Source=" + strDatabase))
            {
                objConnection.Open();
                SqliteCommand objCommand = objConnection.CreateCommand();
                // One command text creates the three tables and inserts the two named customers
                // and three named products.
                objCommand.CommandText = "CREATE TABLE Customers(CustomerID INTEGER PRIMARY KEY, CustomerName TEXT);"
                    + "CREATE TABLE Products(ProductID INTEGER PRIMARY KEY, ProductName TEXT);"
                    + "CREATE TABLE Orders(OrderID INTEGER PRIMARY KEY, CustomerID INTEGER REFERENCES Customers(CustomerID), ProductID INTEGER REFERENCES Products(ProductID),"
                    + " Amount DOUBLE, Quantity INTEGER, OrderDate DATETIME);"
                    + "INSERT INTO Customers VALUES (1, 'Alpha'), (2, 'Beta'); INSERT INTO Products VALUES (1, 'Apples'), (2, 'Pears'), (3, 'Plums');";
                objCommand.ExecuteNonQuery();
                foreach (object[] arrOrder in arrOrders)
                {
                    // Orders go in by parameters, so each row's double, integer and date text keep
                    // their types; OrderID is left for SQLite to number.
                    objCommand.CommandText = "INSERT INTO Orders(CustomerID, ProductID, Amount, Quantity, OrderDate) VALUES (@c, @p, @a, @q, @d)";
                    // The same command object is reused, so the previous order's parameters are
                    // cleared before the next five are added.
                    objCommand.Parameters.Clear();
                    objCommand.Parameters.AddWithValue("@c", arrOrder[0]);
                    objCommand.Parameters.AddWithValue("@p", arrOrder[1]);
                    objCommand.Parameters.AddWithValue("@a", arrOrder[2]);
                    objCommand.Parameters.AddWithValue("@q", arrOrder[3]);
                    objCommand.Parameters.AddWithValue("@d", arrOrder[4]);
                    objCommand.ExecuteNonQuery();
                }
            }
            // The schema is saved only after the connection is disposed and the data is in, since
            // SaveSchema reads the Orders fields from this file.
            strSchema = SaveSchema();
            // Mono's file dialogs start on the desktop folder, which a new machine may lack.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // Dispose asserts this is still null, so it is cleared here to keep an earlier error
            // from failing this test.
            modErrorHandling.strErrorMessage = null;
            // Removes the client's saved settings; the false argument keeps the call from throwing
            // when the key does not exist.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\LorsaRix\OLAPStatisticsReporting", false);
        }

        public void Dispose()
        {
            // A test that exits through the menu leaves the window already disposed, so it is not
            // closed twice.
            if (frmWindow != null && !frmWindow.IsDisposed)
            {
                frmWindow.Close();
            }
            File.Delete(strSchema);
            // Views saved by name go to the program's views folder rather than strFolder, so those
            // carrying the tests' "Test " prefix are removed here.
            foreach (string strView in Directory.GetFiles(mFunctions.GetOSAViewsFolder(), "Test *"))
            {
                File.Delete(strView);
            }
            Directory.Delete(strFolder, true);
            // Runs after cleanup, so a recorded error still fails the test but leaves no files
            // behind.
            Assert.Null(modErrorHandling.strErrorMessage);
        }

        /// <summary>
        /// The schema as the OLAP Manager saves it: customer and product names and the order date
        /// as hierarchies, the amount summed and the quantity averaged.
        /// </summary>
        private string SaveSchema()
        {
            // The Access type is given an SQLite file; the field list of Orders holds CustomerName
            // and ProductName as well, and the loop below keeps them.
            var objDB = new mDB.cDB { eDBInfo = mDB.eDB.Access, Database = strDatabase };
            mDB.subSetupConnection(objDB);
            cTableFields objFields = mDB.GetTableFields(objDB, "Orders");
            mDB.CloseConnection();
            // Field names must match the columns exactly, as the dictionary lookup is
            // case-sensitive; any field not listed here is dropped.
            var dicKept = new Dictionary<string, string> { { "CustomerName", "None" }, { "ProductName", "None" }, { "OrderDate", "None" }, { "Amount", "Sum" }, { "Quantity", "Average" } };
            // The keys are copied with ToList so fields can be removed from dicList while looping.
            foreach (string strKey in objFields.dicList.Keys.ToList())
            {
                cTableField objField = objFields.dicList[strKey];
                if (!dicKept.ContainsKey(objField.Name))
                {
                    objFields.dicList.Remove(strKey);
                    continue;
                }
                // Dropping "Name" gives the captions Customer and Product, while OrderDate, Amount
                // and Quantity keep their names; the tests look hierarchies and measures up by
                // these captions.
                objField.Caption = objField.Name.Replace("Name", "");
                objField.functionName = dicKept[objField.Name];
            }
            // The returned path is also the key of the schema's item in the Favorites list, which
            // OpenCube relies on.
            return mFunctions.SaveOLAPSchemaToFile(objFields.ToText(), objDB, "Orders");
        }

        private void OpenMainWindow()
        {
            frmWindow = new frmMain();
            frmWindow.Show();
            // Processes pending window messages so the window has finished showing before the test
            // drives it.
            Application.DoEvents();
        }

        private void OpenCube()
        {
            // Clicks Open Schema and, in the Favorites dialog it opens, selects the item keyed by
            // the saved schema's path before pressing Load Cube.
            FormDriver.Answer(() => frmWindow.tsOpenSchema.PerformClick(), frmFavorites =>
            {
                ListView lvCubes = FormDriver.Find<ListView>(frmFavorites);
                lvCubes.Items[strSchema].Selected = true;
                FormDriver.Click(frmFavorites, "Load Cube");
            });
        }

        /// <summary>
        /// Customers on the grid's rows, products on its columns.
        /// </summary>
        private void LayOut(TCustomOLAPControl objControl)
        {
            // PivotingLast appends each hierarchy at the end of its area, found by the caption
            // SaveSchema gave it.
            objControl.PivotingLast(objControl.Dimensions.FindHierarchyByDisplayName("Customer"), TLayoutArea.laRow);
            objControl.PivotingLast(objControl.Dimensions.FindHierarchyByDisplayName("Product"), TLayoutArea.laColumn);
        }

        /// <summary>
        /// The grid's cells as text, a row a line.
        /// </summary>
        private string[] Cells()
        {
            // The cells are held by a DataGridView inside the OLAP grid control, found by its
            // type.
            DataGridView grdCells = FormDriver.Find<DataGridView>(frmWindow.TolapGrid1);
            // Each row becomes its formatted values joined by '|', so an empty cell shows as two
            // bars side by side, as in Beta's row, which has no Apples.
            return grdCells.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray();
        }

        private static double Sum(int intCustomer, int intProduct)
        {
            // Zero for either argument matches any customer or product; Sum(1, 1) adds 10.5 and
            // 5.0 to 15.5, and Sum(2, 3) adds 7.25 and 1.0 to 8.25.
            return arrOrders.Where(o => (intCustomer == 0 || (int)o[0] == intCustomer) && (intProduct == 0 || (int)o[1] == intProduct)).Sum(o => (double)o[2]);
        }

        private string[] Layout()
        {
            // Row hierarchies come first, then column ones, each prefixed by its axis, so an empty
            // layout gives an empty array.
            return frmWindow.TolapGrid1.AxesLayout.RowAxis.Select(h => "row " + h.DisplayName).Concat(frmWindow.TolapGrid1.AxesLayout.ColumnAxis.Select(h => "column " + h.DisplayName)).ToArray();
        }

        [Fact]
        public void CubeOpensFromTheFavoritesWithItsSumsInGridAndChart()
        {
            OpenMainWindow();
            OpenCube();
            // Sorting makes the check independent of the order in which the dimensions are listed.
            Assert.Equal(new[] { "Customer", "OrderDate", "Product" }, frmWindow.TolapGrid1.Dimensions.Select(d => d.DisplayName).OrderBy(d => d));
            Assert.Equal(new[] { "Amount", "Quantity" }, frmWindow.TolapGrid1.Measures.Select(m => m.DisplayName));
            // With nothing pivoted, the grid is one total row: the amounts add up to 73.75, and
            // the six quantities, 13 in all, average 2.17.
            Assert.Equal("Total|73.75|2.17", Cells().Single());

            // Hiding Quantity leaves one Amount column per product, as the header check expects.
            frmWindow.TolapGrid1.Measures.FindByDisplayName("Quantity").Visible = false;
            LayOut(frmWindow.TolapGrid1);
            Assert.Equal(new[] { "Customer", "Apples - Amount", "Pears - Amount", "Plums - Amount" }, FormDriver.Find<DataGridView>(frmWindow.TolapGrid1).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // Alpha bought no Plums and Beta no Apples, so those cells are empty; the product
            // totals are 15.5, 20 + 30 = 50, and 8.25.
            Assert.Equal(new[] { "Alpha|" + Sum(1, 1) + "|" + Sum(1, 2) + "|", "Beta||" + Sum(2, 2) + "|" + Sum(2, 3), "Total|15.5|50|8.25" }, Cells());

            // The date by its parts, and the chart's bars.
            frmWindow.TolapChart1.Measures.FindByDisplayName("Quantity").Visible = false;
            // Q1 holds the orders of the first three months, 10.5 + 20 + 5 + 7.25 = 42.75, and Q2
            // the April and May orders, 30 + 1 = 31.
            frmWindow.TolapChart1.PivotingLast(frmWindow.TolapChart1.Dimensions.FindHierarchyByDisplayName("Quarter - OrderDate"), TLayoutArea.laRow);
            Assert.Equal(new[] { "Q1 Amount 42.75", "Q2 Amount 31" }, frmWindow.TolapChart1.Bars.Select(b => b.Item1 + " " + b.Item2 + " " + b.Item3));
        }

        [Fact]
        public void RowsOfAMultiLevelDimensionShowTheirWholeMembers()
        {
            OpenMainWindow();
            OpenCube();
            frmWindow.TolapGrid1.Measures.FindByDisplayName("Quantity").Visible = false;
            // The whole OrderDate hierarchy puts each order's full date path on the rows, one line
            // per order next to its amount.
            frmWindow.TolapGrid1.PivotingLast(frmWindow.TolapGrid1.Dimensions.FindHierarchyByDisplayName("OrderDate"), TLayoutArea.laRow);
            // The 7.25 order shows its year, quarter, month, day and hour, that is every level of
            // the member and not only the last.
            Assert.Contains("2026 / Q1 / January / 15 / 9|7.25", Cells());
            Assert.Contains("2026 / Q2 / May / 2 / 14|1", Cells());
        }

        /// <summary>
        /// Whether the window takes the user's input: Mono disables it while a dialog is open.
        /// </summary>
        private static bool TakesInput(Form frmForm)
        {
            // Reads Enabled from Mono's internal Hwnd object for the form's handle by reflection;
            // the calls fail if that type or its members cannot be found.
            Type tHwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");
            object objHwnd = tHwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { frmForm.Handle });
            return (bool)tHwnd.GetProperty("Enabled").GetValue(objHwnd);
        }

        [Fact]
        public void MainWindowTakesInputAgainAfterEachDialog()
        {
            OpenMainWindow();
            // Each dialog is cancelled and the window is checked right after, since a dialog
            // closed without a result must still hand input back.
            FormDriver.Answer(() => frmWindow.tsOpenSchema.PerformClick(), frmFavorites => FormDriver.Click(frmFavorites, "Cancel"));
            Assert.True(TakesInput(frmWindow));
            OpenCube();
            Assert.True(TakesInput(frmWindow));
            FormDriver.Answer(() => frmWindow.tsOpenView.PerformClick(), frmViews => FormDriver.Click(frmViews, "Cancel"));
            Assert.True(TakesInput(frmWindow));
            LayOut(frmWindow.TolapGrid1);
            FormDriver.Answer(() => frmWindow.tsSaveView.PerformClick(), frmName => FormDriver.Click(frmName, "Cancel"));
            Assert.True(TakesInput(frmWindow));
        }

        [Fact]
        public void ViewsAreSavedByNameAndAsFileAndOpenedAgain()
        {
            OpenMainWindow();
            OpenCube();
            LayOut(frmWindow.TolapGrid1);
            string strName = "Test " + Guid.NewGuid().ToString("N");
            FormDriver.Answer(() => frmWindow.tsSaveView.PerformClick(), frmName => FormDriver.Click(frmName, "Cancel"));
            // A cancelled save must not write a view with an empty name, which would be a file
            // called just .olapreport.
            Assert.Empty(Directory.GetFiles(mFunctions.GetOSAViewsFolder(), "*.olapreport").Where(f => Path.GetFileName(f) == ".olapreport"));
            FormDriver.Answer(() => frmWindow.tsSaveView.PerformClick(), frmName =>
            {
                FormDriver.Find<TextBox>(frmName).Text = strName;
                FormDriver.Click(frmName, "Save");
            });
            string strFile = Path.Combine(strFolder, "layout");
            // The program adds the .olapreport extension itself, as the later load asks for
            // strFile plus that extension.
            FormDriver.Answer(() => frmWindow.SaveOLAPViewAsToolStripMenuItem.PerformClick(), FormDriver.ChooseFile(strFile, "Save"));

            // Resetting clears both axes, so the layout restored below can only come from the
            // saved view.
            frmWindow.tsResetChartGrid.PerformClick();
            Assert.Empty(Layout());
            FormDriver.Answer(() => frmWindow.tsOpenView.PerformClick(), frmViews =>
            {
                ListView lvViews = FormDriver.Find<ListView>(frmViews);
                ListViewItem objView = lvViews.Items.Cast<ListViewItem>().Single(i => i.Text == strName);
                objView.Selected = true;
                FormDriver.Click(frmViews, "Load");
            });
            Assert.Equal(new[] { "row Customer", "column Product" }, Layout());

            // A view of a cube that is not open opens its cube first.
            frmWindow.CloseCubeToolStripMenuItem.PerformClick();
            // With the cube closed, loading the view file must open its cube before the layout is
            // restored.
            FormDriver.Answer(() => frmWindow.LoadReportViewFromFileToolStripMenuItem.PerformClick(), FormDriver.ChooseFile(strFile + ".olapreport", "Open"));
            Assert.Equal(new[] { "row Customer", "column Product" }, Layout());
            // Three rows: Alpha, Beta and the total.
            Assert.Equal(3, Cells().Length);
        }

        [Fact]
        public void OfflineCubeIsSavedCompressedOrNotAndLoadedWithTheSameTotals()
        {
            OpenMainWindow();
            OpenCube();
            string strCompressed = Path.Combine(strFolder, "packed");
            string strPlain = Path.Combine(strFolder, "plain");
            // The same open cube is saved twice: packed by the generate command and plain by the
            // uncompressed one.
            FormDriver.Answer(() => frmWindow.GenerateOfflineCubeToolStripMenuItem.PerformClick(), FormDriver.ChooseFile(strCompressed, "Save"));
            FormDriver.Answer(() => frmWindow.SaveCubeUncompressedToolStripMenuItem.PerformClick(), FormDriver.ChooseFile(strPlain, "Save"));
            // The packed file is told apart by its first byte, and the plain one by its
            // OfflineCube element in text.
            Assert.Equal(0x1f, File.ReadAllBytes(strCompressed + ".offlinecube")[0]);
            Assert.Contains("<OfflineCube>", File.ReadAllText(strPlain + ".offlinecube"));

            foreach (string strCube in new[] { strCompressed, strPlain })
            {
                frmWindow.CloseCubeToolStripMenuItem.PerformClick();
                Assert.Empty(Cells());
                // Deleting the database shows that each offline file loads with no source left; on
                // the second pass the file is already gone, which File.Delete ignores.
                File.Delete(strDatabase);
                FormDriver.Answer(() => frmWindow.LoadOfflineCubeToolStripMenuItem.PerformClick(), FormDriver.ChooseFile(strCube + ".offlinecube", "Open"));
                LayOut(frmWindow.TolapGrid1);
                // For each product the amount is summed and the quantity averaged: Apples 15.5 and
                // (2 + 3) / 2 = 2.5, Pears 50 and 1, Plums 8.25 and (4 + 2) / 2 = 3.
                Assert.Equal("Total|15.5|2.5|50|1|8.25|3", Cells().Last());
            }

            // A view saved from the offline cube opens it again.
            FormDriver.Answer(() => frmWindow.SaveOLAPViewAsToolStripMenuItem.PerformClick(), FormDriver.ChooseFile(Path.Combine(strFolder, "offline"), "Save"));
            // Once the cube is closed only the view file is left, and it must reopen the offline
            // cube loaded last with the same totals.
            frmWindow.CloseCubeToolStripMenuItem.PerformClick();
            FormDriver.Answer(() => frmWindow.LoadReportViewFromFileToolStripMenuItem.PerformClick(), FormDriver.ChooseFile(Path.Combine(strFolder, "offline.olapreport"), "Open"));
            Assert.Equal("Total|15.5|2.5|50|1|8.25|3", Cells().Last());
        }

        [Fact]
        public void LayoutIsEmptiedCopiedBetweenGridAndChartAndTheCubeClosed()
        {
            OpenMainWindow();
            OpenCube();
            LayOut(frmWindow.TolapGrid1);
            // Copies the grid's layout to the chart and switches to the chart's tab, index 1.
            frmWindow.tsSyncChartGrid.PerformClick();
            Assert.Equal(1, frmWindow.tcOLAP.SelectedIndex);
            // The chart takes the grid's columns as its rows.
            Assert.Equal(new[] { "Product" }, frmWindow.TolapChart1.AxesLayout.RowAxis.Select(h => h.DisplayName));
            Assert.Equal(12, frmWindow.TolapChart1.Bars.Count);

            // Emptying clears the grid and the chart together: no axes, no bars and no cells.
            frmWindow.EmptyChartGridToolStripMenuItem.PerformClick();
            Assert.Empty(Layout());
            Assert.Empty(frmWindow.TolapChart1.Bars);
            Assert.Empty(Cells());

            frmWindow.CloseCubeToolStripMenuItem.PerformClick();
            // Closing deactivates the cube and removes its dimensions from the grid; Exit then
            // disposes the window, which Dispose checks before closing it.
            Assert.False(frmWindow.TolapCube1.Active);
            Assert.Empty(frmWindow.TolapGrid1.Dimensions);
            frmWindow.ExitToolStripMenuItem.PerformClick();
            Assert.True(frmWindow.IsDisposed);
        }

        [Fact]
        public void HelpLinksAreReportedWhereNoneOpensAndSettingsAreKeptAcrossStarts()
        {
            OpenMainWindow();
            // With no URL handler, each of the three links fails to open, and its error report
            // must name ExecuteShell before it is cancelled.
            LicensingTests.WithoutUrlHandler(() =>
            {
                foreach (ToolStripMenuItem objItem in new[] { frmWindow.AboutToolStripMenuItem, frmWindow.ContactUsToolStripMenuItem, frmWindow.VideoTourToolStripMenuItem })
                {
                    FormDriver.Answer(() => objItem.PerformClick(), frmReport => { Assert.Contains("ExecuteShell", FormDriver.AllText(frmReport)); FormDriver.Click(frmReport, "Cancel"); });
                }
            });
            // Those reports recorded an error message that Dispose would fail on, so it is cleared
            // before the documentation item, which must record none.
            modErrorHandling.strErrorMessage = null;
            frmWindow.HelpDocumentationToolStripMenuItem.PerformClick();

            // Three display settings are changed, then the window is closed and a new one opened,
            // which must read them back.
            frmWindow.TolapGrid1.OLAPExport.Options.Title = "Sales";
            frmWindow.TolapChart1.OLAPExport.Options.CellDataView.Font = new System.Drawing.Font("Arial", 9.75f);
            FormDriver.Find<SplitContainer>(frmWindow.TolapGrid1).SplitterDistance = 222;
            frmWindow.Close();
            OpenMainWindow();
            Assert.Equal("Sales", frmWindow.TolapGrid1.OLAPExport.Options.Title);
            Assert.Equal(9.75f, frmWindow.TolapChart1.OLAPExport.Options.CellDataView.Font.SizeInPoints);
            Assert.Equal(222, FormDriver.Find<SplitContainer>(frmWindow.TolapGrid1).SplitterDistance);
        }

        /// <summary>
        /// The query of a schema with a calculated field, and the indexed field as the default measure.
        /// </summary>
        [Fact]
        public void SchemaTextGivesTheQueryWithCalculatedFieldsAndTheDefaultMeasure()
        {
            var objSelected = new cSelectedFields();
            // The header lines give the database, the table and type 0, read as Access; each field
            // line holds a name, caption, table, data type, join or formula, a 0 or 1 flag, a
            // function and the tables it needs.
            mDB.cDB objDBInfo = objSelected.FromString("DB:=/data/Sales.mdb\r\nTable:=Orders\r\nType:=0\r\n"
                + "CustomerName;Customer;Customers;text;Orders.CustomerID:Customers.CustomerID;0;None;Orders,Customers\r\n"
                + "Amount;Amount;Orders;number;;1;Sum;Orders\r\n"
                + "Revenue;Revenue;Orders,Products;number;CALCULATED(([Orders].[Amount] * [Products].[Price])) AS [Revenue]|Orders.Amount:MULTIPLY:Products.Price!0;0;Sum;Orders,Products");
            Assert.Equal("/data/Sales.mdb", objSelected.DBPathOrLocation);
            Assert.Equal(mDB.eDB.Access, objDBInfo.eDBInfo);
            Assert.Equal("Amount", objSelected.defaultMeasureField);
            // FROM lists each table once, in order of first use, and WHERE comes from the customer
            // line's join; the calculated field's text before '|' goes into the SELECT unchanged.
            Assert.Equal("SELECT [Customers].[CustomerName] as [Customer],[Orders].[Amount] as [Amount],(([Orders].[Amount] * [Products].[Price])) AS [Revenue]"
                + " FROM [Orders],[Customers],[Products] WHERE [Orders].[CustomerID]=[Customers].[CustomerID]", objSelected.SQL);
        }
    }
}
