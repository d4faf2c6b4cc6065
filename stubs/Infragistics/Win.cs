// Stand-in for the Infragistics.Win control library's shared types (appearances, grid layout,
// tab styles): the library is not to be had here. Values are kept; nothing is drawn from them.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { None, Rounded1 }
    public enum AutoCompleteMode { Append, Suggest }

    public class Appearance
    {
        public object Image { get; set; }
        public Color ForeColorDisabled { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex) { }
        public bool ColHeadersVisible { get; set; } = true;
        public UltraGridOverride Override { get; } = new UltraGridOverride();
    }

    public class UltraGridOverride
    {
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
        public UIElementBorderStyle BorderStyle { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Flat }
}
