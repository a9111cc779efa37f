// Stand-in for Excel's automation types: a workbook shown in the browser and its application's settings.
namespace Excel
{
    public class Application
    {
        public bool DisplayFormulaBar { get; set; } = true;
        public bool DisplayAlerts { get; set; } = true;
    }

    public class Workbook
    {
        public Application Application { get; } = new Application();
    }
}
