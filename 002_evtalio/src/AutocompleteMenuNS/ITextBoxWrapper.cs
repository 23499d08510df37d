/*
 * Abstracts a text control for the autocomplete menu: text and selection access, caret positions,
 * read-only state, and the key, mouse and focus events.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AutocompleteMenuNS
{
  public interface ITextBoxWrapper
  {
    Point GetPositionFromCharIndex(int pos);
    bool Readonly { get; }

    string Text { get; }
    event System.EventHandler LostFocus;

    event KeyEventHandler KeyDown;
    event KeyPressEventHandler KeyPress;
    event MouseEventHandler MouseDown;

    string SelectedText { get;set; }
    int SelectionLength { get; set; }
    int SelectionStart { get; set; }
    Control TargetControl { get; }
  }
}
