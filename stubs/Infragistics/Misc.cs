// Stand-in for Infragistics.Win.Misc: group boxes as plain containers.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle { Default, Office2003, Office2007Ribbon }

    public class UltraGroupBox : Control
    {
        public GroupBoxViewStyle ViewStyle { get; set; }
        public Appearance HeaderAppearance { get; } = new Appearance();
    }

    /// <summary>
    /// Cannot expand or collapse here, unlike in Infragistics.
    /// </summary>
    public class UltraExpandableGroupBox : UltraGroupBox
    {
    }
}
