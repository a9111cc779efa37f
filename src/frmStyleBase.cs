using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using AxSHDocVw;
using System.ComponentModel;
using CoreFS.CA06;

namespace Core.Mes.Client.Common
{
    /// <summary>
    /// Base form that restyles every control on it when the form loads, and offers grid helpers
    /// that derived forms call.
    /// </summary>
    public class frmStyleBase : FrmBase
    {
        private System.Windows.Forms.ComboBox cboMain;

        public string[] QueryStrings
        {
            get
            {
                return Key.Split(new Char[] { '@' });
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmStyleBase()
        {
            //调用 InitializeComponent
            InitializeComponent();
        }
        
        //用户窗口的 Load 事件调用
        protected override void OnLoad(EventArgs e)
        {
            // Styling runs before base.OnLoad raises Load, so Load handlers in derived forms see
            // styled controls and can override them. Controls created inside those handlers are
            // not styled.
            SetControlStyle(this);   
            base.OnLoad(e);
        }

        private void frmStyleBase_Load(object sender, System.EventArgs e)
        {
        }

        private void FillRectangleFloat(PaintEventArgs e)
        {
            SolidBrush sb = new SolidBrush(Color.Black);

            // The rectangle is one pixel larger on every side than cboMain. A combo at (10, 20)
            // sized 100 by 21 gives a black fill at (9, 19) sized 102 by 23.
            float x = this.cboMain.Location.X - 1;
            float y = this.cboMain.Location.Y - 1;
            float w = this.cboMain.Width + 2;
            float h = this.cboMain.Height + 2;

            e.Graphics.FillRectangle(sb, x, y, w, h);
        }

        private void Main_Paint(object sender, PaintEventArgs e)
        {
            FillRectangleFloat(e);
        }

        //设置窗口中的控件样式
        private void SetControlStyle(Control parentCtrl)
        {
            try
            {
                foreach (Control ctrl in parentCtrl.Controls)
                {
                    // Children are styled before their container, each level through its own call
                    // with its own catch. Every call also adds another EnabledChanged handler, so
                    // running this twice over the same controls makes AllEnabledChanged run twice
                    // per change.
                    if (ctrl.HasChildren) SetControlStyle(ctrl);

                    //将enable属性改变事件关联到所有控件
                    ctrl.EnabledChanged += new System.EventHandler(AllEnabledChanged);

                    #region 设置控件样式
                    // A control is styled only if its ToString() contains the type name past the
                    // first character and it is also of that type. A subclass whose ToString lacks
                    // the word is skipped. The first matching branch wins, so each control gets at
                    // most one style.
                    if (ctrl.ToString().IndexOf("ComboBox") > 0 && ctrl is System.Windows.Forms.ComboBox)
                    {
                        SetComboBoxStyle(ctrl as System.Windows.Forms.ComboBox);
                    }
                    else if (ctrl.ToString().IndexOf("UltraGroupBox") > 0 && ctrl is Infragistics.Win.Misc.UltraGroupBox)//超级分组
                    {
                        SetUltraGroupBoxStyle(ctrl as Infragistics.Win.Misc.UltraGroupBox);
                    }
                    else if (ctrl.ToString().IndexOf("UltraExpandableGroupBox") > 0 && ctrl is Infragistics.Win.Misc.UltraExpandableGroupBox)//超级分组2
                    {
                        SetUltraExpandableGroupBoxStyle(ctrl as Infragistics.Win.Misc.UltraExpandableGroupBox);
                    }
                    else if (ctrl.ToString().IndexOf("UltraTextEditor") > 0 && ctrl is Infragistics.Win.UltraWinEditors.UltraTextEditor)//文本
                    {
                        SetUltraTextEditorStyle(ctrl as Infragistics.Win.UltraWinEditors.UltraTextEditor);
                    }
                    else if (ctrl.ToString().IndexOf("UltraComboEditor") > 0 && ctrl is Infragistics.Win.UltraWinEditors.UltraComboEditor)//值列表
                    {
                        SetUltraComboEditorStyle(ctrl as Infragistics.Win.UltraWinEditors.UltraComboEditor);
                    }
                    else if (ctrl.ToString().IndexOf("UltraCombo") > 0 && ctrl is Infragistics.Win.UltraWinGrid.UltraCombo)//引用
                    {
                        SetUltraComboStyle(ctrl as Infragistics.Win.UltraWinGrid.UltraCombo);
                    }
                    else if (ctrl.ToString().IndexOf("UltraDateTimeEditor") > 0 && ctrl is Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)//日期编辑器日期
                    {
                        SetUltraDateTimeEditorStyle(ctrl as Infragistics.Win.UltraWinEditors.UltraDateTimeEditor);
                    }
                    else if (ctrl.ToString().IndexOf("UltraGrid") > 0 && ctrl is Infragistics.Win.UltraWinGrid.UltraGrid)//超级网格
                    {
                        SetUltraGridStyle(ctrl as Infragistics.Win.UltraWinGrid.UltraGrid);
                    }
                    else if (ctrl.ToString().IndexOf("Label") > 0 && ctrl is System.Windows.Forms.Label)//标签
                    {
                        SetLabelStyle(ctrl as System.Windows.Forms.Label);
                    }
                    else if (ctrl.ToString().IndexOf("CheckBox") > 0 && ctrl is System.Windows.Forms.CheckBox)//系统检查按钮
                    {
                        SetCheckBoxStyle(ctrl as System.Windows.Forms.CheckBox);
                    }
                    else if (ctrl.ToString().IndexOf("RadioButton") > 0 && ctrl is System.Windows.Forms.RadioButton)//系统单选按钮
                    {
                        SetRadioButtonStyle(ctrl as System.Windows.Forms.RadioButton);
                    }
                    else if (ctrl.ToString().IndexOf("TextBox") > 0 && ctrl is System.Windows.Forms.TextBox)//系统文本框
                    {
                        SetTextBoxStyle(ctrl as System.Windows.Forms.TextBox);
                    }
                    else if (ctrl.ToString().IndexOf("ComboBox") > 0 && ctrl is System.Windows.Forms.ComboBox)//系统下拉框
                    {
                        SetComboBoxStyle(ctrl as System.Windows.Forms.ComboBox);
                    }
                    else if (ctrl.ToString().IndexOf("UltraNumericEditor") > 0 && ctrl is Infragistics.Win.UltraWinEditors.UltraNumericEditor)//数字编辑器
                    {
                        SetUltraNumericEditorStyle(ctrl as Infragistics.Win.UltraWinEditors.UltraNumericEditor);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // An exception ends only this level's loop. Controls already styled keep their
                // style, and the calling level goes on with its next control.
                Console.WriteLine(ex.Message);
            }
        }

        //控件enable值发生改变时的处理
        private void AllEnabledChanged(object sender, EventArgs e)
        {
            // Runs for every control hooked in SetControlStyle. Types not listed here keep their
            // colour; the Infragistics editors are coloured through Appearance, the system
            // controls through BackColor.
            if (((Control)sender).Enabled)
            {
                if (sender is System.Windows.Forms.TextBox || sender is System.Windows.Forms.ComboBox)
                    ((Control)sender).BackColor = Color.White;
                else if (sender is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                    ((Infragistics.Win.UltraWinEditors.UltraTextEditor)sender).Appearance.BackColor = Color.White;
                else if (sender is Infragistics.Win.UltraWinEditors.UltraComboEditor)
                    ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender).Appearance.BackColor = Color.White;
                else if (sender is Infragistics.Win.UltraWinGrid.UltraCombo)
                    ((Infragistics.Win.UltraWinGrid.UltraCombo)sender).Appearance.BackColor = Color.White;
                else if (sender is Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)
                    ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender).Appearance.BackColor = Color.White;
                else if (sender is Infragistics.Win.UltraWinEditors.UltraNumericEditor) //数字编辑器
                    ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender).Appearance.BackColor = Color.White;
            }
            else
            {
                if (sender is System.Windows.Forms.TextBox || sender is System.Windows.Forms.ComboBox)
                    ((Control)sender).BackColor = Color.White;
                else if (sender is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                    ((Infragistics.Win.UltraWinEditors.UltraTextEditor)sender).Appearance.BackColor = Color.White;
                else if (sender is Infragistics.Win.UltraWinEditors.UltraComboEditor)
                    ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender).Appearance.BackColor = Color.White;
                else if (sender is Infragistics.Win.UltraWinGrid.UltraCombo)
                    ((Infragistics.Win.UltraWinGrid.UltraCombo)sender).Appearance.BackColor = Color.White;
                else if (sender is Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)
                    ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender).Appearance.BackColor = Color.White;
                else if (sender is Infragistics.Win.UltraWinEditors.UltraNumericEditor) //数字编辑器
                    ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender).Appearance.BackColor = Color.White;
            }
        }
        //超级分组样式
        private void SetUltraGroupBoxStyle(Infragistics.Win.Misc.UltraGroupBox ulgrpbx)
        {
            ulgrpbx.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            ulgrpbx.Font = new Font("宋体", 9f);
            ulgrpbx.BackColor = Color.FromArgb(213, 228, 242);
            // Empty colours leave the header to the Office2003 view style's own drawing.
            ulgrpbx.HeaderAppearance.BackColor = Color.Empty;
            ulgrpbx.HeaderAppearance.BackColor2 = Color.Empty;
        }
        
        //超级分组样式2
        private void SetUltraExpandableGroupBoxStyle(Infragistics.Win.Misc.UltraExpandableGroupBox ulexgrpbx)
        {
            ulexgrpbx.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007Ribbon;
            ulexgrpbx.Font = new Font("宋体", 9f);
            ulexgrpbx.BackColor = Color.FromArgb(213, 228, 242);
            ulexgrpbx.HeaderAppearance.BackColor = Color.FromArgb(202, 218, 238);
            ulexgrpbx.HeaderAppearance.BackColor2 = Color.White;
        }

        //文本编辑器样式
        private void SetUltraTextEditorStyle(Infragistics.Win.UltraWinEditors.UltraTextEditor ultxte)
        {
            ultxte.FlatMode = true;
            // Editable and read-only editors turn white. A disabled editor that is not read-only
            // keeps its current colour.
            if (!(ultxte.ReadOnly || !ultxte.Enabled))
                ultxte.Appearance.BackColor = Color.White;
            if (ultxte.ReadOnly)
                ultxte.Appearance.BackColor = Color.White;
            ultxte.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultxte.Appearance.BorderColor = Color.Black;
            ultxte.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
        }

        //值列表样式
        private void SetUltraComboEditorStyle(Infragistics.Win.UltraWinEditors.UltraComboEditor ulcmbxe)
        {
            ulcmbxe.FlatMode = true;
            ulcmbxe.AutoComplete = true;
            ulcmbxe.DropDownListWidth = -1;
            if (ulcmbxe.Enabled && !ulcmbxe.ReadOnly)
                ulcmbxe.Appearance.BackColor = Color.White;
            ulcmbxe.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ulcmbxe.Appearance.BorderColor = Color.Black;
            ulcmbxe.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
        }

        //归类型样式
        private void SetUltraComboStyle(Infragistics.Win.UltraWinGrid.UltraCombo ulcmb)
        {
            ulcmb.FlatMode = true;
            ulcmb.BorderStyle = Infragistics.Win.UIElementBorderStyle.Default;
            if (ulcmb.Enabled && !ulcmb.ReadOnly)
                ulcmb.Appearance.BackColor = Color.White;
        }

        //日期编辑器样式
        private void SetUltraDateTimeEditorStyle(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uldte)
        {
            uldte.FlatMode = true;
            if (uldte.Enabled && !uldte.ReadOnly)
                uldte.Appearance.BackColor = Color.White;
            uldte.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            uldte.Appearance.BorderColor = Color.Black;
        }

        //UltraToolbarsManager公用样式函数
        private void SetUltraToolbarsManager(Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ctrl)
        {
            ctrl.ShowQuickCustomizeButton = false;
            ctrl.ToolbarSettings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
            ctrl.Style = ToolbarStyle.Office2007;
            ctrl.LockToolbars = true;
        }

        //超级网格样式
        private void SetUltraGridStyle(Infragistics.Win.UltraWinGrid.UltraGrid ulgrid)
        {
            // Reads the band layout as it stands at load time. A grid bound later keeps only the
            // layout-wide settings here.
            ulgrid.DisplayLayout.Appearance.BackColor = Color.FromArgb(245, 250, 254);
            ulgrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ulgrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            ulgrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ulgrid.DisplayLayout.MaxColScrollRegions = 2;
            ulgrid.DisplayLayout.MaxRowScrollRegions = 2;
            ulgrid.DisplayLayout.UseFixedHeaders = true;
            ulgrid.DisplayLayout.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            ulgrid.DisplayLayout.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            ulgrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            // Rows are never shorter than 21 pixels.
            ulgrid.DisplayLayout.Override.MinRowHeight = 21;
            ulgrid.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            ulgrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ulgrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            // The active row is shown bold only when the first band is not in card view.
            if (!ulgrid.DisplayLayout.Bands[0].CardView)
                ulgrid.DisplayLayout.Override.ActiveRowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            else
                ulgrid.DisplayLayout.Override.ActiveRowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            // Empty colours mean the active row is marked by the bold font alone, without
            // recolouring.
            ulgrid.DisplayLayout.Override.ActiveRowAppearance.BackColor = Color.Empty;
            ulgrid.DisplayLayout.Override.ActiveRowAppearance.ForeColor = Color.Empty;
            ulgrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ulgrid.Font = new Font("宋体", 9f);
            ulgrid.DisplayLayout.Appearance.FontData.SizeInPoints = 9;
            // A single band is coloured through the layout-wide Override. With two or three bands
            // each band gets its own Override; with four or more bands no header, row selector or
            // row colours are set.
            if (ulgrid.DisplayLayout.Bands.Count == 1)
            {
                ulgrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.FromArgb(158, 191, 231);
                ulgrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
                ulgrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.GhostWhite;
            }
            else if (ulgrid.DisplayLayout.Bands.Count == 2)
            {
                ulgrid.DisplayLayout.Bands[0].Override.HeaderAppearance.BackColor = Color.FromArgb(158, 191, 231);
                ulgrid.DisplayLayout.Bands[0].Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
                ulgrid.DisplayLayout.Bands[0].Override.RowAppearance.BackColor = Color.LightGray;

                // Second and third bands share the same green vertical gradient for headers and
                // row selectors.
                ulgrid.DisplayLayout.Bands[1].Override.HeaderAppearance.BackColor = Color.FromArgb(233, 242, 199);
                ulgrid.DisplayLayout.Bands[1].Override.HeaderAppearance.BackColor2 = Color.FromArgb(170, 184, 131);
                ulgrid.DisplayLayout.Bands[1].Override.HeaderAppearance.BackGradientStyle = GradientStyle.Vertical;

                ulgrid.DisplayLayout.Bands[1].Override.RowSelectorAppearance.BackColor = Color.FromArgb(233, 242, 199);
                ulgrid.DisplayLayout.Bands[1].Override.RowSelectorAppearance.BackColor2 = Color.FromArgb(170, 184, 131);
                ulgrid.DisplayLayout.Bands[1].Override.RowSelectorAppearance.BackGradientStyle = GradientStyle.Vertical;
                ulgrid.DisplayLayout.Bands[1].Override.RowAppearance.BorderColor = Color.FromArgb(170, 184, 131);
            }
            else if (ulgrid.DisplayLayout.Bands.Count == 3)
            {
                ulgrid.DisplayLayout.Bands[0].Override.HeaderAppearance.BackColor = Color.FromArgb(158, 191, 231);
                ulgrid.DisplayLayout.Bands[0].Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
                ulgrid.DisplayLayout.Bands[0].Override.RowAppearance.BackColor = Color.LightGray;

                ulgrid.DisplayLayout.Bands[1].Override.HeaderAppearance.BackColor = Color.FromArgb(233, 242, 199);
                ulgrid.DisplayLayout.Bands[1].Override.HeaderAppearance.BackColor2 = Color.FromArgb(170, 184, 131);
                ulgrid.DisplayLayout.Bands[1].Override.HeaderAppearance.BackGradientStyle = GradientStyle.Vertical;

                ulgrid.DisplayLayout.Bands[1].Override.RowSelectorAppearance.BackColor = Color.FromArgb(233, 242, 199);
                ulgrid.DisplayLayout.Bands[1].Override.RowSelectorAppearance.BackColor2 = Color.FromArgb(170, 184, 131);
                ulgrid.DisplayLayout.Bands[1].Override.RowSelectorAppearance.BackGradientStyle = GradientStyle.Vertical;
                ulgrid.DisplayLayout.Bands[1].Override.RowAppearance.BorderColor = Color.FromArgb(170, 184, 131);

                ulgrid.DisplayLayout.Bands[2].Override.HeaderAppearance.BackColor = Color.FromArgb(233, 242, 199);
                ulgrid.DisplayLayout.Bands[2].Override.HeaderAppearance.BackColor2 = Color.FromArgb(170, 184, 131);
                ulgrid.DisplayLayout.Bands[2].Override.HeaderAppearance.BackGradientStyle = GradientStyle.Vertical;

                ulgrid.DisplayLayout.Bands[2].Override.RowSelectorAppearance.BackColor = Color.FromArgb(233, 242, 199);
                ulgrid.DisplayLayout.Bands[2].Override.RowSelectorAppearance.BackColor2 = Color.FromArgb(170, 184, 131);
                ulgrid.DisplayLayout.Bands[2].Override.RowSelectorAppearance.BackGradientStyle = GradientStyle.Vertical;
                ulgrid.DisplayLayout.Bands[2].Override.RowAppearance.BorderColor = Color.FromArgb(170, 184, 131);
            }
        }

        //标签样式
        private void SetLabelStyle(System.Windows.Forms.Label lbl)
        {
            lbl.BackColor = Color.Transparent;
        }

        //检查样式
        private void SetCheckBoxStyle(System.Windows.Forms.CheckBox chkbx)
        {
            chkbx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkbx.BackColor = Color.Transparent;
        }

        //单选样式
        private void SetRadioButtonStyle(System.Windows.Forms.RadioButton rdbtn)
        {
            rdbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            rdbtn.BackColor = Color.Transparent;
        }

        //文本框系统样式
        private void SetTextBoxStyle(System.Windows.Forms.TextBox txtbx)
        {
            txtbx.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

            if (txtbx.Enabled && !txtbx.ReadOnly)
                txtbx.BackColor = Color.White;

            if (txtbx.ReadOnly)
                txtbx.BackColor = Color.White;

        }

        //下拉系统样式
        private void SetComboBoxStyle(System.Windows.Forms.ComboBox cmbx)
        {
            cmbx.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

            if (cmbx.Enabled)
                cmbx.BackColor = Color.White;
            else
                cmbx.BackColor = Color.White;

        }

        //数字编辑器样式
        private void SetUltraNumericEditorStyle(Infragistics.Win.UltraWinEditors.UltraNumericEditor ulNumEdor)
        {
            ulNumEdor.ImeMode = ImeMode.Disable;
            ulNumEdor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            if (ulNumEdor.Enabled && !ulNumEdor.ReadOnly)
                ulNumEdor.Appearance.BackColor = Color.White;
        }

        //网格复制功能
        private void ultraGrid1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Copies only the active cell's value; nothing happens when no cell is active.
            // e.Control also holds for Ctrl+Shift+C.
            if (((UltraGrid)sender).ActiveCell != null)
            {
                if (e.Control && (e.KeyCode == Keys.C))
                {
                    // The false argument means the value is not kept on the clipboard after the
                    // application exits.
                    System.Windows.Forms.Clipboard.SetDataObject(((UltraGrid)sender).ActiveCell.Value, false);
                }
            }
        }

        //分组功能
        public void AllowGroup(Infragistics.Win.UltraWinGrid.UltraGrid ulgrid, bool Checked)
        {
            // Turning grouping off also clears the first band's sorted columns, which removes both
            // its grouping and its sort. Other bands keep theirs.
            ulgrid.DisplayLayout.GroupByBox.Hidden = !Checked;
            if (!Checked)
                ulgrid.DisplayLayout.Bands[0].SortedColumns.Clear();
        }

        //筛选功能
        public void AllowFilter(Infragistics.Win.UltraWinGrid.UltraGrid ulgrid, bool Checked)
        {
            // The filter row UI is set in both cases. The first band's filters are cleared whether
            // filtering is turned on or off; other bands keep theirs.
            ulgrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            if (Checked)
                ulgrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            else
                ulgrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            ulgrid.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();

        }

        //禁用选择列以外的列
        public void SetNoEnable(UltraGrid ulgrid, int index)
        {
            // Disables every column of the given band except one keyed "selectkey", in any letter
            // case. An index past the band count throws.
            foreach (UltraGridColumn ugridcol in ulgrid.DisplayLayout.Bands[index].Columns)
            {
                if (ugridcol.Key.ToLower() != "selectkey")
                    ugridcol.CellActivation = Activation.Disabled;

            }
        }

        public void SetNoEnable(UltraGrid ulgrid)
        {
            foreach (UltraGridBand ugridband in ulgrid.DisplayLayout.Bands)
            {
                foreach (UltraGridColumn ugridcol in ugridband.Columns)
                {
                    if (ugridcol.Key.ToLower() != "selectkey")
                        ugridcol.CellActivation = Activation.Disabled;

                }
            }
        }

        /// <summary>
        /// Despite the name, this sets the text colour. It replaces each matching row's whole
        /// Appearance, dropping any earlier row appearance. Rows match when their key cell equals
        /// the key of a table row that passes condition.
        /// </summary>
        public void SetRowBackColor(string condition, string key, System.Drawing.Color color, System.Data.DataTable table, UltraGrid Grid, bool NotEdit)
        {
            try
            {
                List<string> PriKeyList = new List<string>();
                PriKeyList.Add(key);
                // Sets table's primary key to the key column as a side effect, which stays on the
                // caller's table. On failure the slower branch below is used.
                bool hasPriKey = SetPriKey(PriKeyList, table);
                DataView dv = new DataView();
                dv.Table = table;
                dv.RowFilter = condition;
                DataTable subdt = dv.ToTable();
                if (hasPriKey)
                {
                    // Grid.Rows holds only top-level rows. When the grid is grouped these are
                    // group-by rows, which are skipped, so no row is coloured.
                    foreach (UltraGridRow row in Grid.Rows)
                    {
                        if (row.IsDataRow == false)
                            continue;
                        // Quotes are doubled for the filter literal. The grid value is trimmed
                        // here but the table value is not, unlike the branch below, where neither
                        // is trimmed.
                        DataRow[] Rows = subdt.Select(key + "='" + getStr(row.Cells[key].Value).Replace("'", "''") + "'");
                        if (Rows.Length > 0)
                        {
                            Infragistics.Win.Appearance ap = new Infragistics.Win.Appearance();
                            ap.ForeColor = color;
                            row.Appearance = ap;
                            if (NotEdit)
                            {
                                // A grid without a SelectKey column throws here; the empty catch
                                // lets colouring go on.
                                try
                                {
                                    row.Cells["SelectKey"].Activation = Activation.Disabled;
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (UltraGridRow row in Grid.Rows)
                    {
                        if (row.IsDataRow == false)
                            continue;
                        // Compares against every filtered table row for each grid row, so the work
                        // grows with grid rows times filtered rows.
                        foreach (DataRowView subrow in dv)
                        {
                            if (subrow[key].ToString() == row.Cells[key].Value.ToString())
                            {
                                Infragistics.Win.Appearance ap = new Infragistics.Win.Appearance();
                                ap.ForeColor = color;
                                row.Appearance = ap;
                                if (NotEdit)
                                {
                                    try
                                    {
                                        row.Cells["SelectKey"].Activation = Activation.Disabled;
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Null and DBNull give an empty string; anything else is converted and trimmed.
        /// </summary>
        public string getStr(object obj)
        {
            if (obj == null || obj.GetType() == typeof(System.DBNull))
            {
                return "";
            }
            else
            {
                return Convert.ToString(obj).Trim();
            }
        }
        /// <summary>
        /// Returns false when setting the key throws, for example when the column has duplicate or
        /// null values. An empty list sets an empty key and returns true.
        /// </summary>
        public bool SetPriKey(List<string> PriStr, DataTable dt)
        {
            try
            {
                System.Data.DataColumn[] ColumnArray = new System.Data.DataColumn[PriStr.Count];
                int j = 0;
                foreach (string subkey in PriStr)
                {
                    ColumnArray[j] = dt.Columns[subkey];
                    j++;
                }
                dt.PrimaryKey = ColumnArray;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 弹出窗体位置
        /// </summary>
        /// <param name="ChildWindowSize"></param>
        /// <returns></returns>
        public static Point GetChildWindowLocation(Size ChildWindowSize)
        {
            // Keeps the popup on the primary screen, whose full bounds are used, with the taskbar
            // not taken into account. Screen 1920 by 1080, cursor (1800, 900), child 400 by 300: w
            // = 280 gives x = 1520, so the right edge meets the screen edge. h = 150 gives y =
            // 760, so the bottom ends 20 pixels above the screen's bottom. Without overflow the
            // popup opens at the cursor's X and 10 pixels below the cursor.
            var w = Cursor.Position.X + ChildWindowSize.Width - Screen.PrimaryScreen.Bounds.Width;//弹出窗体宽度和桌面宽度的差
            var h = Cursor.Position.Y + ChildWindowSize.Height - Screen.PrimaryScreen.Bounds.Height + 30;//弹出窗体高度和桌面高度的差 //纠界面上图表列下拉框出界
            w = w > 0 ? Cursor.Position.X - w : Cursor.Position.X;//当输入框的位置加上弹出窗体的宽度大于桌面的宽度时,获取鼠标的X坐标-差值  
            h = h > 0 ? Cursor.Position.Y - h + 10 : Cursor.Position.Y + 10;//当输入框的位置加上弹出窗体的高度大于桌面的高度时，获取鼠标的Y坐标-差值  
            return new Point(w, h);//设置坐标  
        }

        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmStyleBase
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "frmStyleBase";
            this.Load += new System.EventHandler(this.frmStyleBase_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
