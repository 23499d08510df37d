// Stand-in for the third-party AutocompleteMenu library (AutocompleteMenuNS), which is not served
// by NuGet. Wraps a TextBoxBase (TextBox, RichTextBox) as the ITextBoxWrapper the menu works on.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AutocompleteMenuNS
{
    /// <summary>
    /// Forwards each member and event straight to the wrapped TextBoxBase and adds no state or
    /// checks of its own.
    /// </summary>
    public class TextBoxWrapper : ITextBoxWrapper
    {
        private readonly TextBoxBase target;

        public TextBoxWrapper(TextBoxBase target)
        {
            this.target = target;
        }

        public Point GetPositionFromCharIndex(int pos) { return target.GetPositionFromCharIndex(pos); }
        public bool Readonly { get { return target.ReadOnly; } }
        public string Text { get { return target.Text; } }
        public string SelectedText { get { return target.SelectedText; } set { target.SelectedText = value; } }
        public int SelectionLength { get { return target.SelectionLength; } set { target.SelectionLength = value; } }
        public int SelectionStart { get { return target.SelectionStart; } set { target.SelectionStart = value; } }
        public Control TargetControl { get { return target; } }

        public event EventHandler LostFocus { add { target.LostFocus += value; } remove { target.LostFocus -= value; } }
        public event KeyEventHandler KeyDown { add { target.KeyDown += value; } remove { target.KeyDown -= value; } }
        public event KeyPressEventHandler KeyPress { add { target.KeyPress += value; } remove { target.KeyPress -= value; } }
        public event MouseEventHandler MouseDown { add { target.MouseDown += value; } remove { target.MouseDown -= value; } }
    }
}
