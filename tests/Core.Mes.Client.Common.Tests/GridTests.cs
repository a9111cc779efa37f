/*
 * Tests for the WinForms and Infragistics helpers: filling combo boxes from code/name tables,
 * selecting a grid row again after a delete, the Excel-export cell handler, grid filter helpers,
 * clipboard copy, read-only columns, frmStyleBase styling and grid rules, and opening MDI children
 * by assembly and type name. Codes and CodeNames build fresh tables on every call, so no test sees
 * another's edits. Several tests need a real form, either shown or acting as a parent, because the
 * helpers act on bound, laid-out controls.
 */
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Core.Mes.Client.Common.Tests
{
    public class GridTests
    {
        /// <summary>
        /// The three IDs are 1, 2 and 7, so the filter "ID &gt; 1" matches the last two rows;
        /// SelectKey is the bool column that later tests expect to stay editable or become
        /// disabled.
        /// </summary>
        private static DataTable Codes()
        {
            DataTable dt = new DataTable("CODES");
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("SelectKey", typeof(bool));
            dt.Columns.Add("CODE");
            dt.Rows.Add(1, false, "01");
            dt.Rows.Add(2, false, "02");
            dt.Rows.Add(7, false, "03");
            return dt;
        }

        /// <summary>
        /// One unnamed table with only codes 01 and 02; the fill helpers take the value from
        /// BASECODE and the display text from BASENAME.
        /// </summary>
        private static DataSet CodeNames()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("BASECODE");
            dt.Columns.Add("BASENAME");
            dt.Rows.Add("01", "甲");
            dt.Rows.Add("02", "乙");
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        [Fact]
        public void FillComboxItemsBindsIdAndNameWithOrWithoutFilter()
        {
            // WinForms binding needs a BindingContext, which the combo gets from its parent form;
            // without one SelectedValue would not follow the bound data.
            using (Form form = new Form())
            {
                ComboBox cmbx = new ComboBox();
                form.Controls.Add(cmbx);

                Globals.FillComboxItems(cmbx, CodeNames());
                Assert.Equal(2, cmbx.Items.Count);
                Assert.Equal("01", cmbx.SelectedValue);

                // The filter is a DataView row-filter expression, and only the 02 row passes it.
                Globals.FillComboxItems(cmbx, CodeNames(), "BASECODE = '02'");
                Assert.Single(cmbx.Items);
                // The bound items are ValueListItem objects whose Name holds BASENAME.
                Assert.Equal("乙", ((ValueListItem)cmbx.Items[0]).Name);
            }
        }

        [Fact]
        public void FillUltraComboEditorItems()
        {
            UltraComboEditor ulcme = new UltraComboEditor();

            // The AddEmpty variant puts an item with an empty value first, then one item per row.
            Globals.FillUlcmItemsAddEmpty(ulcme, CodeNames());
            Assert.Equal(new object[] { "", "01", "02" }, ulcme.Items.ConvertAll(i => i.DataValue));
            Assert.Equal("甲", ulcme.Items[1].DisplayText);

            Globals.FillUltraComboItems(ulcme, CodeNames(), "BASECODE = '02'");
            // This fill does not clear the list: the three earlier items plus the one filtered row
            // make 4.
            Assert.Equal(4, ulcme.Items.Count);

            // This variant replaces the items and uses BASECODE as both value and display text, so
            // item 0 shows "01".
            Globals.FillUlcmeItems(ulcme, CodeNames().Tables[0]);
            Assert.Equal(new object[] { "01", "02" }, ulcme.Items.ConvertAll(i => i.DataValue));
            Assert.Equal("01", ulcme.Items[0].DisplayText);
        }

        [Fact]
        public void AfterDeleteTheRowAtTheIndexOrTheNewLastRowIsSelected()
        {
            DataTable dt = Codes();
            UltraGrid grid = new UltraGrid { DataSource = dt };

            // The row is removed from the DataTable first and the helper only fixes the selection;
            // index 1 still exists because the old third row moved up, so that row becomes active
            // and selected.
            dt.Rows.RemoveAt(1);
            Globals.GridAfterDelRow_ReSelectRow(ref grid, 1);
            Assert.Same(grid.Rows[1], grid.ActiveRow);
            Assert.True(grid.Rows[1].Selected);

            // Only one row is left, so index 1 is past the end and the new last row (index 0) is
            // chosen.
            dt.Rows.RemoveAt(1);
            Globals.GridAfterDelRow_ReSelectRow(ref grid, 1);
            Assert.Same(grid.Rows[0], grid.ActiveRow);
        }

        [Fact]
        public void ExportSkipsLabelOnlyColumnsAndWritesValueListText()
        {
            UltraGrid grid = new UltraGrid { DataSource = Codes() };
            ColumnsCollection columns = grid.DisplayLayout.Bands[0].Columns;
            // ID is set to show only its label, and CODE gets a value list that maps only "01".
            columns["ID"].RowLayoutColumnInfo.LabelPosition = LabelPosition.LabelOnly;
            columns["CODE"].ValueList = new ValueList();
            columns["CODE"].ValueList.ValueListItems.Add("01", "甲");
            UltraGridExcelExporter exporter = new UltraGridExcelExporter();
            exporter.CellExporting += Globals.ultraGridExcelExporter1_CellExporting;
            string file = Path.GetTempFileName();

            // The export writes an .xls file, which is read back with NPOI's HSSF reader.
            exporter.Export(grid, file);

            using (FileStream fs = File.OpenRead(file))
            {
                NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Equal("CODE", sheet.GetRow(0).GetCell(2).StringCellValue);
                // No data cell is created for the label-only ID column, yet CODE keeps its column
                // position 2.
                Assert.Null(sheet.GetRow(1).GetCell(0));
                Assert.Equal("甲", sheet.GetRow(1).GetCell(2).StringCellValue);
                // "02" has no value-list entry, so its raw value is written.
                Assert.Equal("02", sheet.GetRow(2).GetCell(2).StringCellValue);
            }
            File.Delete(file);
        }

        [Fact]
        public void FiltersAreClearedAndAllowed()
        {
            UltraGrid grid = new UltraGrid { DataSource = Codes() };
            grid.DisplayLayout.Bands[0].ColumnFilters.Add("CODE", "01");

            // The existing filter is cleared first and filtering is enabled afterwards; the test
            // expects an empty filter collection and row filtering switched on.
            Globals.ClearUlGridFilter(grid);
            Globals.AddUlGridFilter(grid);

            Assert.Empty(grid.DisplayLayout.Bands[0].ColumnFilters);
            Assert.Equal(DefaultableBoolean.True, grid.DisplayLayout.Override.AllowRowFiltering);
        }

        [Fact]
        public void CellCopyPutsTheTextOnTheClipboard()
        {
            // The clipboard is process-wide shared state; parallel test runs are turned off for
            // this assembly, so no other test touches it meanwhile.
            Globals.cellCopy("H1");

            Assert.Equal("H1", Clipboard.GetText());
        }

        [Fact]
        public void SetUltraGridColumnsReadOnlyMakesEveryColumnActivateOnly()
        {
            UltraGrid grid = new UltraGrid { DataSource = Codes() };

            // The grid is passed by ref, and every column of band 0 is expected to allow
            // activation but not editing.
            UltraGridMgt.SetUltraGridColumnsReadOnly(ref grid);

            Assert.All(grid.DisplayLayout.Bands[0].Columns, c => Assert.Equal(Activation.ActivateOnly, c.CellActivation));
        }

        [Fact]
        public void FrmStyleBaseStylesItsControlsWhenItLoads()
        {
            // The styling is applied when the form loads, so the controls are added before Show
            // raises Load.
            using (frmStyleBase form = new frmStyleBase())
            {
                TextBox txt = new TextBox();
                Label lbl = new Label();
                UltraTextEditor editor = new UltraTextEditor();
                UltraGrid grid = new UltraGrid { DataSource = Codes() };
                form.Controls.AddRange(new Control[] { txt, lbl, editor, grid });

                form.Show();

                Assert.Equal(BorderStyle.Fixed3D, txt.BorderStyle);
                Assert.Equal(Color.Transparent, lbl.BackColor);
                Assert.True(editor.FlatMode);
                Assert.Equal(UIElementBorderStyle.Solid, editor.BorderStyle);
                Assert.Equal(DefaultableBoolean.False, grid.DisplayLayout.CaptionVisible);
                Assert.Equal(Color.FromArgb(158, 191, 231), grid.DisplayLayout.Override.HeaderAppearance.BackColor);
                form.Close();
            }
        }

        [Fact]
        public void FrmStyleBaseGridRules()
        {
            // The key is split at '@' into the two QueryStrings checked below.
            using (frmStyleBase form = new frmStyleBase { Key = "CA07@0101" })
            {
                DataTable dt = Codes();
                UltraGrid grid = new UltraGrid { DataSource = dt };
                grid.DisplayLayout.Bands[0].ColumnFilters.Add("CODE", "01");

                // Enabling the filter is expected to switch on the filter row and also remove the
                // CODE filter added above; turning grouping off hides the group-by box.
                form.AllowFilter(grid, true);
                form.AllowGroup(grid, false);
                // CODE ends up disabled while the SelectKey column stays editable.
                form.SetNoEnable(grid);
                // Rows matching "ID > 1" get a red fore color, and with the last argument true the
                // SelectKey cell of a matching row is disabled; row 0 (ID 1) keeps a null
                // Appearance.
                form.SetRowBackColor("ID > 1", "ID", Color.Red, dt, grid, true);

                Assert.Equal(new[] { "CA07", "0101" }, form.QueryStrings);
                Assert.Equal(new Point(0, -20), frmStyleBase.GetChildWindowLocation(Screen.PrimaryScreen.Bounds.Size));
                Assert.Equal(FilterUIType.FilterRow, grid.DisplayLayout.Override.FilterUIType);
                Assert.Empty(grid.DisplayLayout.Bands[0].ColumnFilters);
                Assert.True(grid.DisplayLayout.GroupByBox.Hidden);
                Assert.Equal(Activation.Disabled, grid.DisplayLayout.Bands[0].Columns["CODE"].CellActivation);
                Assert.Equal(Activation.AllowEdit, grid.DisplayLayout.Bands[0].Columns["SelectKey"].CellActivation);
                Assert.Null(grid.Rows[0].Appearance);
                Assert.Equal(Color.Red, grid.Rows[2].Appearance.ForeColor);
                Assert.Equal(Activation.Disabled, grid.Rows[2].Cells["SelectKey"].Activation);

                DataTable names = CodeNames().Tables[0];
                UltraGrid namesGrid = new UltraGrid { DataSource = names };
                // The second call targets a table without a SelectKey column and only colors the
                // matching 02 row blue.
                form.SetRowBackColor("BASECODE = '02'", "BASENAME", Color.Blue, names, namesGrid, false);
                Assert.Null(namesGrid.Rows[0].Appearance);
                Assert.Equal(Color.Blue, namesGrid.Rows[1].Appearance.ForeColor);
            }
        }

        [Fact]
        public void OpenOtherAssemblyFormOpensOneMdiChildPerKey()
        {
            using (Form parent = new Form { IsMdiContainer = true })
            {
                parent.Show();

                // Same key, assembly, type and caption twice: the second call must not open
                // another child.
                Globals.OpenOtherAssemblyForm(parent, "K1", "Core.Mes.Client.Common", "Core.Mes.Client.Common.frmStyleBase", "Base");
                Globals.OpenOtherAssemblyForm(parent, "K1", "Core.Mes.Client.Common", "Core.Mes.Client.Common.frmStyleBase", "Base");
                Assert.Single(parent.MdiChildren);
                Assert.Equal("Base", parent.MdiChildren[0].Text);

                // A different key opens a second child of the same form type.
                Globals.OpenOtherAssemblyForm(parent, "K2", "Core.Mes.Client.Common", "Core.Mes.Client.Common.frmStyleBase", "Base");
                Assert.Equal(2, parent.MdiChildren.Length);
                parent.Close();
            }
        }
    }
}
