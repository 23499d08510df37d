// Stand-in for the third-party AutocompleteMenu library (AutocompleteMenuNS), which is not served
// by NuGet. Only the members evtalio calls are here: an extender that, while the user types in an
// attached TextBox/RichTextBox, lists the Items that match the word before the caret in a small
// list under the caret and inserts the chosen one (Enter, Tab or double click). The list is a child
// of the text box's form, so the text box keeps the keyboard focus while it is shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AutocompleteMenuNS
{
    /// <summary>
    /// Keeps one TextBoxWrapper per attached control and, from that control's key and mouse events,
    /// shows, moves through and closes a single owner-drawn ListBox. TargetControlWrapper is set by
    /// the KeyDown and KeyPress handlers, so the list works on whichever attached box last got a
    /// key. A word character, a backspace, or any key while the list is shown queues UpdateList
    /// with BeginInvoke. UpdateList stores where the word starts in fragmentStart; InsertSelected
    /// needs that value, and Close resets it to -1. Items that start with the word come before
    /// those that only contain it, and an item equal to the word is left out.
    /// </summary>
    public class AutocompleteMenu : Component
    {
        private readonly Dictionary<Control, ITextBoxWrapper> wrappers = new Dictionary<Control, ITextBoxWrapper>();
        private readonly ListBox listBox;
        private string[] items;
        private int fragmentStart = -1;

        public AutocompleteMenu()
        {
            listBox = new ListBox { BorderStyle = BorderStyle.FixedSingle, IntegralHeight = false, DrawMode = DrawMode.OwnerDrawFixed, TabStop = false, Visible = false };
            listBox.DrawItem += ListBox_DrawItem;
            listBox.DoubleClick += (s, e) => InsertSelected();
            listBox.Click += (s, e) => { if (TargetControlWrapper != null) TargetControlWrapper.TargetControl.Focus(); };
        }

        public Colors Colors { get; set; } = new Colors();
        public ImageList ImageList { get; set; }
        public Size MaximumSize { get; set; } = new Size(180, 200);
        public int MinFragmentLength { get; set; } = 2;
        /// <summary>Regex for one character of the word that is completed.</summary>
        public string SearchPattern { get; set; } = @"[\w\.]";
        /// <summary>The text box the menu currently works on; set when an attached control gets a key.</summary>
        public ITextBoxWrapper TargetControlWrapper { get; set; }

        /// <summary>Proposals; null means none.</summary>
        public string[] Items
        {
            get { return items; }
            set
            {
                items = value;
                if (listBox.Visible) UpdateList();
            }
        }

        public void SetAutocompleteMenu(Control targetControl, AutocompleteMenu menu)
        {
            ITextBoxWrapper wrapper;
            if (wrappers.TryGetValue(targetControl, out wrapper))
            {
                wrapper.KeyDown -= Target_KeyDown;
                wrapper.KeyPress -= Target_KeyPress;
                wrapper.MouseDown -= Target_MouseDown;
                wrapper.LostFocus -= Target_LostFocus;
                wrappers.Remove(targetControl);
            }
            TextBoxBase textBox = targetControl as TextBoxBase;
            if (menu == null || textBox == null)
                return;
            wrapper = new TextBoxWrapper(textBox);
            wrapper.KeyDown += Target_KeyDown;
            wrapper.KeyPress += Target_KeyPress;
            wrapper.MouseDown += Target_MouseDown;
            wrapper.LostFocus += Target_LostFocus;
            wrappers[targetControl] = wrapper;
        }

        private void Target_KeyDown(object sender, KeyEventArgs e)
        {
            TargetControlWrapper = wrappers[(Control)sender];
            if (!listBox.Visible)
                return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    Move(-1);
                    break;
                case Keys.Down:
                    Move(1);
                    break;
                case Keys.PageUp:
                    Move(-Math.Max(1, listBox.Height / listBox.ItemHeight));
                    break;
                case Keys.PageDown:
                    Move(Math.Max(1, listBox.Height / listBox.ItemHeight));
                    break;
                case Keys.Enter:
                case Keys.Tab:
                    InsertSelected();
                    break;
                case Keys.Escape:
                    Close();
                    break;
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    Close();
                    return;
                default:
                    return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void Target_KeyPress(object sender, KeyPressEventArgs e)
        {
            TargetControlWrapper = wrappers[(Control)sender];
            // The character is not in the text yet, so the list is updated once it is.
            bool wordChar = SearchPattern != null && Regex.IsMatch(e.KeyChar.ToString(), SearchPattern);
            if (wordChar || e.KeyChar == '\b' || listBox.Visible)
            {
                Control target = TargetControlWrapper.TargetControl;
                target.BeginInvoke(new MethodInvoker(UpdateList));
            }
        }

        private void Target_MouseDown(object sender, MouseEventArgs e)
        {
            Close();
        }

        private void Target_LostFocus(object sender, EventArgs e)
        {
            Control target = (Control)sender;
            if (target.IsHandleCreated)
                target.BeginInvoke(new MethodInvoker(() => { if (!listBox.Focused && !target.Focused) Close(); }));
        }

        private void Move(int delta)
        {
            if (listBox.Items.Count == 0)
                return;
            listBox.SelectedIndex = Math.Max(0, Math.Min(listBox.Items.Count - 1, listBox.SelectedIndex + delta));
        }

        /// <summary>
        /// Finds the word before the caret and shows the items that start with it (selected first)
        /// or contain it; hides the list when there is no word or no match.
        /// </summary>
        private void UpdateList()
        {
            ITextBoxWrapper wrapper = TargetControlWrapper;
            if (wrapper == null || wrapper.Readonly || items == null || SearchPattern == null)
            {
                Close();
                return;
            }
            string text = wrapper.Text;
            int caret = Math.Min(wrapper.SelectionStart, text.Length);
            int start = caret;
            while (start > 0 && Regex.IsMatch(text[start - 1].ToString(), SearchPattern))
                start--;
            string fragment = text.Substring(start, caret - start);
            if (fragment.Length == 0 || fragment.Length < MinFragmentLength)
            {
                Close();
                return;
            }
            List<string> first = new List<string>();
            List<string> second = new List<string>();
            foreach (string item in items)
            {
                if (item == null)
                    continue;
                switch (Compare(item, fragment))
                {
                    case CompareResult.VisibleAndSelected:
                        if (!first.Contains(item)) first.Add(item);
                        break;
                    case CompareResult.Visible:
                        if (!second.Contains(item)) second.Add(item);
                        break;
                }
            }
            first.AddRange(second);
            if (first.Count == 0)
            {
                Close();
                return;
            }
            fragmentStart = start;
            listBox.BeginUpdate();
            listBox.Items.Clear();
            listBox.Items.AddRange(first.ToArray());
            listBox.SelectedIndex = 0;
            listBox.EndUpdate();
            listBox.BackColor = Colors.BackColor;
            listBox.ForeColor = Colors.ForeColor;
            listBox.Font = wrapper.TargetControl.Font;
            listBox.ItemHeight = listBox.Font.Height + 2;

            int width = 60;
            foreach (string item in first)
                width = Math.Max(width, TextRenderer.MeasureText(FirstLine(item), listBox.Font).Width + 24);
            Size size = new Size(Math.Min(width, MaximumSize.Width), Math.Min(first.Count * listBox.ItemHeight + 4, MaximumSize.Height));
            Form form = wrapper.TargetControl.FindForm();
            if (form == null)
            {
                Close();
                return;
            }
            if (listBox.Parent != form)
                form.Controls.Add(listBox);
            // Under the line of the caret; above it when there is no room below.
            Point caretPoint = form.PointToClient(wrapper.TargetControl.PointToScreen(wrapper.GetPositionFromCharIndex(start)));
            int lineHeight = wrapper.TargetControl.Font.Height + 2;
            int y = caretPoint.Y + lineHeight;
            if (y + size.Height > form.ClientSize.Height && caretPoint.Y - size.Height >= 0)
                y = caretPoint.Y - size.Height;
            listBox.Bounds = new Rectangle(Math.Max(0, Math.Min(caretPoint.X, form.ClientSize.Width - size.Width)), y, size.Width, size.Height);
            listBox.Visible = true;
            listBox.BringToFront();
        }

        private static CompareResult Compare(string item, string fragment)
        {
            if (item.StartsWith(fragment, StringComparison.InvariantCultureIgnoreCase))
                return item.Length > fragment.Length ? CompareResult.VisibleAndSelected : CompareResult.Hidden;
            if (item.IndexOf(fragment, StringComparison.InvariantCultureIgnoreCase) >= 0)
                return CompareResult.Visible;
            return CompareResult.Hidden;
        }

        private static string FirstLine(string item)
        {
            int n = item.IndexOf('\n');
            return n >= 0 ? item.Substring(0, n) : item;
        }

        /// <summary>
        /// Replaces the word before the caret with the selected item.
        /// </summary>
        private void InsertSelected()
        {
            ITextBoxWrapper wrapper = TargetControlWrapper;
            if (wrapper == null || listBox.SelectedIndex < 0 || fragmentStart < 0)
            {
                Close();
                return;
            }
            string item = (string)listBox.SelectedItem;
            int caret = wrapper.SelectionStart;
            int start = fragmentStart;
            Close();
            wrapper.SelectionStart = start;
            wrapper.SelectionLength = Math.Max(0, caret - start);
            wrapper.SelectedText = item;
            wrapper.TargetControl.Focus();
        }

        public void Close()
        {
            fragmentStart = -1;
            listBox.Visible = false;
        }

        private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? Colors.SelectedBackColor : Colors.BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            TextRenderer.DrawText(e.Graphics, FirstLine((string)listBox.Items[e.Index]), e.Font, e.Bounds,
                selected ? Colors.SelectedForeColor : Colors.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                listBox.Dispose();
            base.Dispose(disposing);
        }
    }
}
