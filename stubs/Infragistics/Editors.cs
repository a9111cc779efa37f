// Stand-in for Infragistics.Win.UltraWinEditors: editors as plain controls holding their values.
namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : UltraControlBase
    {
    }

    /// <summary>
    /// No Value property here, unlike the Infragistics date-time editor.
    /// </summary>
    public class UltraDateTimeEditor : UltraControlBase
    {
    }

    public class UltraNumericEditor : UltraControlBase
    {
    }

    public class UltraComboEditor : UltraControlBase
    {
        public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();
        public bool AutoComplete { get; set; }
        public int DropDownListWidth { get; set; }
    }
}
