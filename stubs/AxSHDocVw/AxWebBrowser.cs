// Stand-in for AxSHDocVw, the web browser ActiveX control: a plain control (no ActiveX) whose
// Navigate completes at once and hosts a workbook file as an Excel stand-in Workbook.
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object pDisp;
        public object uRL;

        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }

    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public class AxWebBrowser : Control, ISupportInitialize
    {
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        public AxHost.State OcxState { get; set; }

        public object Document { get; private set; }

        public void Navigate(string URL, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
        {
            string ext = Path.GetExtension(URL ?? "").ToLowerInvariant();
            Document = ext == ".xls" || ext == ".xlsx" || ext == ".xlsm" ? new Excel.Workbook() : null;
            if (DocumentComplete != null)
                DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(Document, URL));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
