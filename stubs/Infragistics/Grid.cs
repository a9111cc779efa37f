// Stand-in for Infragistics.Win.UltraWinGrid: a grid that binds a DataTable, DataSet or DataView
// into band 0's columns and its rows and cells, and holds the layout set on it; nothing is drawn.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }

    public enum ScrollBounds { ScrollToFill, ScrollToLastItem }

    public enum ScrollStyle { Deferred, Immediate }

    public enum FixedHeaderIndicator { Default, Button }

    public enum RowSelectorNumberStyle { None, RowIndex }

    public enum CellClickAction { Default, EditAndSelectText }

    public enum FilterUIType { Default, FilterRow }

    public enum LabelPosition { Default, LabelOnly }

    public class UltraGrid : Control
    {
        private object _dataSource;
        private DataView _view;

        public UltraGrid()
        {
            DisplayLayout.Bands.Add(new UltraGridBand());
        }

        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public List<UltraGridRow> Rows { get; } = new List<UltraGridRow>();
        public UltraGridRow ActiveRow { get; set; }
        public UltraGridCell ActiveCell { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_view != null)
                    _view.ListChanged -= ViewListChanged;
                _dataSource = value;
                DataSet ds = value as DataSet;
                // Only a DataSet (its first table), DataTable or DataView binds here; null or any
                // other list throws, while the Infragistics grid accepts null and any IList or
                // IListSource.
                DataTable dt = ds != null ? ds.Tables[0] : value as DataTable;
                _view = dt != null ? dt.DefaultView : (DataView)value;
                _view.ListChanged += ViewListChanged;
                ColumnsCollection columns = DisplayLayout.Bands[0].Columns;
                columns.Clear();
                foreach (DataColumn dc in _view.Table.Columns)
                    columns.Add(new UltraGridColumn { Key = dc.ColumnName });
                BindRows();
            }
        }

        private void ViewListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            BindRows();
        }

        private void BindRows()
        {
            Rows.Clear();
            foreach (DataRowView drv in _view)
            {
                UltraGridRow row = new UltraGridRow(this);
                foreach (UltraGridColumn column in DisplayLayout.Bands[0].Columns)
                    row.Cells.Add(new UltraGridCell { Column = column, Value = drv[column.Key] });
                Rows.Add(row);
            }
        }
    }

    public class UltraCombo : UltraControlBase
    {
    }

    public class GroupByBox
    {
        public bool Hidden { get; set; }
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> Bands { get; } = new List<UltraGridBand>();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public Appearance Appearance { get; } = new Appearance();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public DefaultableBoolean CaptionVisible { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public bool UseFixedHeaders { get; set; }
    }

    public class UltraGridOverride
    {
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public int MinRowHeight { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public Appearance HeaderAppearance { get; } = new Appearance();
        public Appearance ActiveRowAppearance { get; } = new Appearance();
        public Appearance RowSelectorAppearance { get; } = new Appearance();
        public Appearance RowAlternateAppearance { get; } = new Appearance();
        public Appearance RowAppearance { get; } = new Appearance();
    }

    /// <summary>
    /// Filter conditions by column key.
    /// </summary>
    public class ColumnFiltersCollection : Dictionary<string, string>
    {
        public void ClearAllFilters()
        {
            Clear();
        }
    }

    public class UltraGridBand
    {
        public ColumnsCollection Columns { get; } = new ColumnsCollection();
        /// <summary>
        /// Only held here: unlike in the Infragistics grid, filters put in it hide no rows.
        /// </summary>
        public ColumnFiltersCollection ColumnFilters { get; } = new ColumnFiltersCollection();
        /// <summary>
        /// Columns added here do not sort the rows, unlike in the Infragistics grid.
        /// </summary>
        public List<UltraGridColumn> SortedColumns { get; } = new List<UltraGridColumn>();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public bool CardView { get; set; }
    }

    public class RowLayoutColumnInfo
    {
        public LabelPosition LabelPosition { get; set; }
    }

    public class UltraGridColumn
    {
        public string Key { get; set; }
        public Activation CellActivation { get; set; }
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();
        public Control EditorControl { get; set; }
        public ValueList ValueList { get; set; }
    }

    public class ColumnsCollection : List<UltraGridColumn>
    {
        public UltraGridColumn this[string key]
        {
            // An unknown key gives null here, where the Infragistics collection throws.
            get { return Find(c => c.Key == key); }
        }
    }

    public class UltraGridCell
    {
        public UltraGridColumn Column { get; set; }
        public object Value { get; set; }
        public Activation Activation { get; set; }
    }

    public class CellsCollection : List<UltraGridCell>
    {
        public UltraGridCell this[string key]
        {
            get { return Find(c => c.Column.Key == key); }
        }
    }

    public class UltraGridRow
    {
        private readonly UltraGrid _grid;

        public UltraGridRow(UltraGrid grid)
        {
            _grid = grid;
        }

        public CellsCollection Cells { get; } = new CellsCollection();
        public bool Selected { get; set; }
        public Appearance Appearance { get; set; }

        public bool IsDataRow
        {
            // Always true here; Infragistics gives false for group-by rows and other rows that are
            // not data rows.
            get { return true; }
        }

        public void Activate()
        {
            _grid.ActiveRow = this;
        }

        public string GetCellText(UltraGridColumn column)
        {
            object value = Cells[column.Key].Value;
            if (column.ValueList != null)
            {
                ValueListItem item = column.ValueList.ValueListItems.Find(i => object.Equals(i.DataValue?.ToString(), value?.ToString()));
                if (item != null)
                    return item.DisplayText;
            }
            return value == null ? "" : value.ToString();
        }
    }
}
