/*
 * Checks how frmIEBrowser handles an Excel workbook and the machine-wide BrowserFlags registry
 * values of Excel's sheet classes. One test shows the form on a .xls path and expects it to expose
 * the workbook and its Application with the formula bar and alerts turned off. The other tests
 * seed BrowserFlags values under HKEY_LOCAL_MACHINE, expect one common value while the form is
 * shown and the seeded values back after it closes, and delete the keys in finally. These tests
 * share those keys, and xUnit by default runs the tests of one class one after another.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Core.Mes.Client.Common.Tests
{
    public class BrowserTests
    {
        /// <summary>
        /// Paths under HKEY_LOCAL_MACHINE, where the helper below opens them; the tests create and
        /// delete these keys themselves.
        /// </summary>
        private const string Sheet12 = @"SOFTWARE\Classes\Excel.Sheet.12";
        private const string Sheet8 = @"SOFTWARE\Classes\Excel.Sheet.8";
        private const string MacroSheet12 = @"SOFTWARE\Classes\Excel.SheetMacroEnabled.12";

        /// <summary>
        /// Unboxes the DWORD as int; a missing key leaves k null and a missing value makes the cast
        /// throw, so both cases fail the test rather than read as zero.
        /// </summary>
        private static int BrowserFlags(string key)
        {
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(key))
                return (int)k.GetValue("BrowserFlags");
        }

        [Fact]
        public void ShowsTheWorkbookWithFormulaBarAndAlertsOff()
        {
            // No file is created at this path, so the test expects the workbook to come from the
            // .xls name alone.
            using (frmIEBrowser form = new frmIEBrowser { sUrl = Path.Combine(Path.GetTempPath(), "report.xls") })
            {
                form.Show();

                Assert.NotNull(form.xlWb);
                // xlApp must be the shown workbook's own Application, so the two settings checked
                // next belong to that workbook.
                Assert.Same(form.xlWb.Application, form.xlApp);
                // A new Application starts with both settings true, so false here means the form
                // turned them off.
                Assert.False(form.xlApp.DisplayFormulaBar);
                Assert.False(form.xlApp.DisplayAlerts);
                form.Close();
            }
        }

        [Fact]
        public void LoadingSetsTheBrowserFlagsAndClosingRestoresThem()
        {
            // Distinct starting values 8 and 9 let the checks after closing show that each key got
            // its own old value back.
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Sheet12))
                k.SetValue("BrowserFlags", 8, RegistryValueKind.DWord);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Sheet8))
                k.SetValue("BrowserFlags", 9, RegistryValueKind.DWord);
            try
            {
                // about:blank is not a workbook, so the flags are expected to change on load
                // whatever is navigated to.
                using (frmIEBrowser form = new frmIEBrowser { sUrl = "about:blank" })
                {
                    form.Show();
                    Assert.Equal(-2147481088, BrowserFlags(Sheet12));
                    Assert.Equal(-2147481088, BrowserFlags(Sheet8));
                    form.Close();
                }
                // Checked after the using block has disposed the form, so the old values must be
                // back by close or dispose.
                Assert.Equal(8, BrowserFlags(Sheet12));
                Assert.Equal(9, BrowserFlags(Sheet8));
            }
            finally
            {
                // Runs even when an assertion fails, so no seeded key is left behind to change the
                // next run.
                Registry.LocalMachine.DeleteSubKeyTree(Sheet12);
                Registry.LocalMachine.DeleteSubKeyTree(Sheet8);
            }
        }

        [Fact]
        public void KeysWithoutBrowserFlagsAreLeftAndTheOthersStillSet()
        {
            // Both keys are created with no BrowserFlags value, while only the macro-enabled key
            // gets one.
            Registry.LocalMachine.CreateSubKey(Sheet12).Close();
            Registry.LocalMachine.CreateSubKey(Sheet8).Close();
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(MacroSheet12))
                k.SetValue("BrowserFlags", 7, RegistryValueKind.DWord);
            try
            {
                using (frmIEBrowser form = new frmIEBrowser { sUrl = "about:blank" })
                {
                    form.Show();
                    Assert.Equal(-2147481088, BrowserFlags(MacroSheet12));
                    form.Close();
                }
                Assert.Equal(7, BrowserFlags(MacroSheet12));
                // A key that had no BrowserFlags value is expected to still have none after the
                // form has closed.
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(Sheet8))
                    Assert.Null(k.GetValue("BrowserFlags"));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(Sheet12);
                Registry.LocalMachine.DeleteSubKeyTree(Sheet8);
                Registry.LocalMachine.DeleteSubKeyTree(MacroSheet12);
            }
        }
    }
}
