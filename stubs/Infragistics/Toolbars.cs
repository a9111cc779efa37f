// Stand-in for Infragistics.Win.UltraWinToolbars: the toolbar manager's settings, held only.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle { Default, ImageAndText }

    public enum ToolbarStyle { Default, Office2007 }

    public class ToolbarSettings
    {
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
    }

    /// <summary>
    /// Holds no toolbars or tools here, unlike the Infragistics manager.
    /// </summary>
    public class UltraToolbarsManager
    {
        public bool ShowQuickCustomizeButton { get; set; }
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public ToolbarStyle Style { get; set; }
        public bool LockToolbars { get; set; }
    }
}
