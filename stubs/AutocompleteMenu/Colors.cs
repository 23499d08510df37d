// Stand-in for the third-party AutocompleteMenu library (AutocompleteMenuNS), which is not served
// by NuGet. Only the members evtalio calls are here.
using System.Drawing;

namespace AutocompleteMenuNS
{
    /// <summary>
    /// Colours of the suggestion list.
    /// </summary>
    public class Colors
    {
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public Color SelectedForeColor { get; set; } = Color.White;
        public Color SelectedBackColor { get; set; } = Color.SteelBlue;
    }
}
