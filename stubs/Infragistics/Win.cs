// Stand-in for Infragistics.Win, the shared parts of the Infragistics WinForms controls: plain
// values that hold what is set on them; nothing is drawn.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementBorderStyle { Default, Solid }

    public enum EmbeddableElementDisplayStyle { Default, VisualStudio2005 }

    /// <summary>
    /// Only Default and Center here; the Infragistics enum also has Left and Right.
    /// </summary>
    public enum HAlign { Default, Center }

    public enum HeaderStyle { Default, Standard }

    /// <summary>
    /// Only two values here; Infragistics has more gradient styles, such as Horizontal.
    /// </summary>
    public enum GradientStyle { Default, Vertical }

    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public float SizeInPoints { get; set; }
    }

    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public HAlign TextHAlign { get; set; }
        public FontData FontData { get; } = new FontData();
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }
    }

    public class ValueListItemsCollection : List<ValueListItem>
    {
        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            base.Add(item);
            return item;
        }

        public ValueListItem Add(object dataValue)
        {
            return Add(dataValue, dataValue == null ? "" : dataValue.ToString());
        }
    }

    public class ValueList
    {
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }

    /// <summary>
    /// What the editors and the combo share: their look and read-only state.
    /// </summary>
    public abstract class UltraControlBase : Control
    {
        public Appearance Appearance { get; } = new Appearance();
        public bool FlatMode { get; set; }
        public bool ReadOnly { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
    }
}
