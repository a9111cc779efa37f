/*
 * Makes every column of every band in an UltraGrid non-editable; errors are shown in a message box
 * instead of being thrown.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using CoreFS.CA06;
using System.Windows.Forms;

namespace Core.Mes.Client.Common
{
    public class UltraGridMgt
    {
        /* ********************************************************************************
        * Build.1.84 
        * 创建：20140318
        * 功能：单元格的状态更改为只读
        * 
        *  *******************************************************************************/

        #region 单元格的状态更改为只读

        /// <summary>
        /// 单元格的状态更改为只读
        /// </summary>
        /// <param name="ultGrid"></param>
        public static void SetUltraGridColumnsReadOnly(ref UltraGrid ultGrid)
        {
            try
            {
                foreach (UltraGridBand band in ultGrid.DisplayLayout.Bands)
                {
                    foreach (UltraGridColumn column in band.Columns)
                    {
                        // ActivateOnly still lets a cell become active and be selected, but not
                        // edited.
                        column.CellActivation = Activation.ActivateOnly;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loops early, leaving later columns editable, and is only
                // displayed.
                MessageBox.Show(ex.Message);
            }
        }



        #endregion
    }
}
