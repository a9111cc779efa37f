/*
 * Shows the address in sUrl inside an embedded web-browser control on a form, and changes
 * Excel-related registry values while the form is open. On load, RegSet saves the current
 * BrowserFlags of four Excel document classes under the local machine key, and the EditFlags of
 * Excel.Sheet.8 under the classes root, into aryKeys. It then overwrites each value that exists,
 * and Go navigates. On closing, RegBack writes the saved values back, so RegSet must run before
 * RegBack for anything to be restored. When the loaded document is an Excel workbook, its workbook
 * and application objects are kept in public fields.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

//ieBrowser
//AxWebBrowser1
namespace Core.Mes.Client.Common
{
    public partial class frmIEBrowser : Form
    {
	    public Excel.Application xlApp;    //Excel 程序
	    public Excel.Workbook xlWb;        //Excel 工作簿

	    /// <summary>
	    /// One saved registry value. It records where the value lives (rootKey, sKey, sItem), the
	    /// number read before overwriting, and whether it existed, which RegBack uses to decide
	    /// what to restore.
	    /// </summary>
	    private struct regkey{      //地址：微软KB 842262 重要的安全更新内容
		    public RegistryKey rootKey;
		    public string sKey;
		    public string sItem;
		    public int val;       //返回的值
		    public bool isExist;   //如果为true
	    }
	    /// <summary>
	    /// RegSet fills only slots 0 to 4. The other slots keep default values with isExist false,
	    /// so RegBack skips them.
	    /// </summary>
	    private regkey[] aryKeys = new regkey[10]; //只用了5个

	    /// <summary>
	    /// Go passes this address to Navigate when the form loads, so set it before showing the
	    /// form.
	    /// </summary>
	    public string sUrl = "";
	    
	    public frmIEBrowser()
	    {
		    InitializeComponent();
		    
	    }

	    private void RegSet()
	    {
		    try
		    {
                RegistryKey rootKey = Registry.LocalMachine;
			    #region 有删减

			    #region 第一组
                    aryKeys[0].rootKey = rootKey;
                    aryKeys[0].sKey = @"SOFTWARE\Classes\Excel.Sheet.12";
                    aryKeys[0].isExist = false;
                    aryKeys[0].sItem = "BrowserFlags";
                    RegistryKey fKeys = rootKey.OpenSubKey(aryKeys[0].sKey, true);
                    if (fKeys != null)
                    {

                    // Only a value that already exists is saved and overwritten. A missing key or
                    // value leaves isExist false, so RegBack will not touch it, and no new value
                    // is created.
                    if (fKeys.GetValue(aryKeys[0].sItem)!= null)
                    {
                        // The cast to int expects a DWORD value. Any other kind throws, and
                        // RegSet's catch then shows the message and skips every later entry.
                        aryKeys[0].val = (int)fKeys.GetValue(aryKeys[0].sItem);
                        aryKeys[0].isExist = true;
                        fKeys.SetValue(aryKeys[0].sItem, -2147481088L, RegistryValueKind.DWord);
                    }
                    fKeys.Close();
                    }

                        #region 剩下的
                        aryKeys[1].rootKey = rootKey;
                        aryKeys[1].sKey = @"SOFTWARE\Classes\Excel.Sheet.8";
                        aryKeys[1].isExist = false;
                        aryKeys[1].sItem = "BrowserFlags";

                        fKeys = rootKey.OpenSubKey(aryKeys[1].sKey, true);
                        if (fKeys != null)
                        {
                            if (fKeys.GetValue(aryKeys[1].sItem) != null)
                            {
                                aryKeys[1].val = (int)fKeys.GetValue(aryKeys[1].sItem);
                                aryKeys[1].isExist = true;
                                fKeys.SetValue(aryKeys[1].sItem, -2147481088L, RegistryValueKind.DWord);
                            }
                            fKeys.Close();
                        }

                        aryKeys[2].rootKey = rootKey;
                        aryKeys[2].sKey = @"SOFTWARE\Classes\Excel.SheetMacroEnabled.12";
                        aryKeys[2].isExist = false;
                        aryKeys[2].sItem = "BrowserFlags";

                        fKeys = rootKey.OpenSubKey(aryKeys[2].sKey, true);
                        if (fKeys != null)
                        {
                            if (fKeys.GetValue(aryKeys[2].sItem) != null)
                            {
                                aryKeys[2].val = (int)fKeys.GetValue(aryKeys[2].sItem);
                                aryKeys[2].isExist = true;
                                fKeys.SetValue(aryKeys[2].sItem, -2147481088L, RegistryValueKind.DWord);
                            }
                            fKeys.Close();
                        }

                        aryKeys[3].rootKey = rootKey;
                        aryKeys[3].sKey = @"SOFTWARE\Classes\Excel.SheetBinaryMacroEnabled.12";
                        aryKeys[3].isExist = false;
                        aryKeys[3].sItem = "BrowserFlags";

                        fKeys = rootKey.OpenSubKey(aryKeys[3].sKey, true);
                        if (fKeys != null)
                        {
                            if (fKeys.GetValue(aryKeys[3].sItem) != null)
                            {
                                aryKeys[3].val = (int)fKeys.GetValue(aryKeys[3].sItem);
                                aryKeys[3].isExist = true;
                                fKeys.SetValue(aryKeys[3].sItem, -2147481088L, RegistryValueKind.DWord);
                            }
                            fKeys.Close();
                        }
                        #endregion
			        #endregion

			    #region 第二组
                    rootKey.Close();

                    // EditFlags is read under the classes root rather than the local machine key,
                    // so the root is switched before slot 4 is filled.
                    rootKey = Registry.ClassesRoot;
                    aryKeys[4].rootKey = rootKey;
                    aryKeys[4].sKey = "Excel.Sheet.8";
                    aryKeys[4].isExist = false;
                    aryKeys[4].sItem = "EditFlags";
                    fKeys = rootKey.OpenSubKey(aryKeys[4].sKey, true);
                    if (fKeys != null)
                    {
                        if (fKeys.GetValue(aryKeys[4].sItem) != null)
                        {
                            // EditFlags may be stored as binary. In that case its first four bytes
                            // are turned into an int by BitConverter so that it fits val.
                            if (fKeys.GetValue(aryKeys[4].sItem) is Array)
                                aryKeys[4].val = BitConverter.ToInt32((byte[])fKeys.GetValue(aryKeys[4].sItem), 0);
                            else
                                aryKeys[4].val = (int)fKeys.GetValue(aryKeys[4].sItem);
                            aryKeys[4].isExist = true;
                            fKeys.SetValue(aryKeys[4].sItem, 0x00010000, RegistryValueKind.DWord);
                        }
                        fKeys.Close();
                    }
			    #endregion

                    rootKey.Close();

			    #endregion
		    }
		    catch(Exception ex)
		    {
			    MessageBox.Show(ex.Message);
		    }
	    }

	    private void RegBack()
	    {
		    try
		    {
                RegistryKey rootKey, fKeys;
                // Walks all ten slots and restores only those RegSet marked as existing, writing
                // the saved val back as a DWORD.
                for (int i = 0; i < this.aryKeys.Length; i++)
                {
                    if (this.aryKeys[i].isExist)
                    {
                        rootKey = this.aryKeys[i].rootKey;
                        fKeys = rootKey.OpenSubKey(this.aryKeys[i].sKey, true);

                        fKeys.SetValue(this.aryKeys[i].sItem, this.aryKeys[i].val, RegistryValueKind.DWord);
                        fKeys.Close();

                        rootKey.Close();
                    }
                }
		    }
		    catch{}
	    }

	    /// <summary>
	    /// Navigate takes its four optional arguments by ref, so the same plain object is passed
	    /// for all four.
	    /// </summary>
	    private void Go()
	    {
		    object o = new object();
		    this.axWebBrowser1.Navigate(this.sUrl, ref o, ref o, ref o, ref o);
	    }

        private void frmIEBrowser_Load(object sender, EventArgs e)
        {
		    //设置注册表
		    RegSet();
		    //启动IE
		    Go();
        }

        /// <summary>
        /// Restores the registry first, then points the control at about:blank and disposes it. Any
        /// exception from the control is swallowed, so the form still closes.
        /// </summary>
        private void frmIEBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
		    //恢复注册表
            RegBack();
            try
            {
                object o = new object();
                this.axWebBrowser1.Navigate("about:blank", ref o, ref o, ref o, ref o);
                this.axWebBrowser1.Dispose();
            }
            catch{}
        }

        /// <summary>
        /// Runs after every completed load. xlWb and xlApp are set only when the document is an
        /// Excel workbook; otherwise they keep their earlier values, which are null at first.
        /// </summary>
        private void axWebBrowser1_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            if (axWebBrowser1.Document is Excel.Workbook)
            {
			    //取得活动工作簿指针
			    this.xlWb = (Excel.Workbook)axWebBrowser1.Document;
			    //取得活动工作簿的Application指针
			    this.xlApp = this.xlWb.Application;  
			    //打开的excel编辑窗口右边就不会出现编辑栏
			    this.xlApp.DisplayFormulaBar = false;
			    // Turning alerts off stops Excel from showing its prompts, such as save
			    // confirmations, while it is embedded in the form.
			    this.xlApp.DisplayAlerts = false;
            }
        }
    }

}
