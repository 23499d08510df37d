/*
 * A WinForms text box that holds a double, keeps it between Minimum and Maximum when CheckMinMax
 * is set, and shows it formatted to about Chars characters. Typed text is parsed back into Value
 * on Enter, on leaving the control or through Evaluate. Up and Down step the value, and Escape
 * restores the text from the stored value. Every assignment to Value records the previous value in
 * OldValue, raises ValueChanged when the incoming value differs and rewrites Text. The user-facing
 * event then compares OldValue with the stored value after that assignment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace ScienceKit
{
    public class DoubleTextBox : System.Windows.Forms.TextBox
    {
        private int chars = 6;
        private double minimum = 0;
        private double maximum = 100;
        /// <summary>
        /// OnKeyDown treats any value of zero or below as automatic, not only zero.
        /// </summary>
        private double increment = 0; // 0 = automatic
        private double val = 0;
        /// <summary>
        /// Updated on every Value assignment, even one that changes nothing, so after such an
        /// assignment OldValue equals Value and ValueChangedByUser is not raised.
        /// </summary>
        private double oldValue = 0;
        private bool checkMinMax = true;
        private System.ComponentModel.IContainer components;

        public DoubleTextBox()
        {
            InitializeComponent();
        }

        [Description("Max. number of characters"), Category("Data"), DefaultValue(6), Browsable(true)]
        public int Chars
        {
            get { return chars; }
            set { chars = value; }
        }

        [Description("Min. value"), Category("Data"), DefaultValue(0), Browsable(true)]
        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        [Description("Max. value"), Category("Data"), DefaultValue(100), Browsable(true)]
        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        [Description("Ensure value is within range"), Category("Data"), DefaultValue(true), Browsable(true)]
        public bool CheckMinMax
        {
            get { return checkMinMax; }
            set { checkMinMax = value; }
        }

        [Description("Increment for key up/down or 0 = auto"), Category("Data"), DefaultValue(0), Browsable(true)]
        public double Increment
        {
            get { return increment; }
            set { increment = value; }
        }

        [Description("Numerical value of text box"), Category("Data"), DefaultValue(0), Browsable(true)]
        public double Value
        {
            get { return val; }
            set
            {
                oldValue = val;
                // The exact comparison is made against the unclamped incoming value, so an
                // identical value skips clamping and the event, but Text is still rewritten below.
                if (value != val)
                {
                    val = value;
                    // Maximum is checked first and minimum last, so if Minimum exceeds Maximum the
                    // result is Minimum.
                    if (checkMinMax)
                    {
                        if (val > maximum)
                        {
                            val = maximum;
                        }
                        if (val < minimum)
                        {
                            val = minimum;
                        }
                    }
                    // This fires even when clamping lands back on the previous value: with val 100
                    // and Maximum 100, assigning 150 clamps to 100 and still raises the event.
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, EventArgs.Empty);
                    }
                }
                // Rewriting the text here replaces whatever the user typed with the normalized
                // form of the stored value.
                Text = FormatDouble(val, chars);
            }
        }

        [Description("Previous value"), Category("Data"), DefaultValue(0), Browsable(false)]
        public double OldValue
        {
            get { return oldValue; }
        }

        [Description("Occurs when the value changes"), Category("Action"), Browsable(true)]
        public event EventHandler ValueChanged;

        [Description("Occurs when the value has been changed by the user"), Category("Action"), Browsable(true)]
        public event EventHandler ValueChangedByUser;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            double temp;
            switch (e.KeyData)
            {
                case Keys.Enter:
                    Value = ParseNumber();
                    break;
                case Keys.Up:
                    temp = ParseNumber();
                    // Automatic stepping rounds to the leading digit of the current decade and
                    // adds one unit of it: 37 gives d = 10, Math.Round(3.7) = 4, then 5 × 10 = 50.
                    if (increment <= 0)
                    {
                        if (temp == 0)
                        {
                            temp = 1;
                        }
                        else if (temp < 0)
                        {
                            // For -0.3, d = 0.1 and (Math.Round(-3) + 1) × 0.1 gives -0.2.
                            double d = Math.Pow(10, Math.Floor(Math.Log10(-temp) + 0.001));
                            temp = (Math.Round(temp / d) + 1) * d;
                            // From -1, d = 1 and the step reaches 0, so the value becomes -0.9
                            // instead of crossing zero.
                            if (temp >= 0)
                            {
                                temp = -0.9 * d;
                            }
                        }
                        else
                        {
                            // From 5, d = 1 and the result is 6. From 95, d = 10 and
                            // Math.Round(9.5) rounds to even, giving 10, so the result is 110.
                            double d = Math.Pow(10, Math.Floor(Math.Log10(temp) + 0.001));
                            temp = (Math.Round(temp / d) + 1) * d;
                        }
                        Value = temp;
                    }
                    else
                    {
                        Value = temp + increment;
                    }
                    break;
                case Keys.Down:
                    temp = ParseNumber();
                    if (increment <= 0)
                    {
                        if (temp == 0)
                        {
                            temp = -1;
                        }
                        else if (temp < 0)
                        {
                            // From -37, d = 10 and Math.Round(-3.7) = -4, so the result is -50.
                            double d = Math.Pow(10, Math.Floor(Math.Log10(-temp)));
                            temp = (Math.Round(temp / d) - 1) * d;
                        }
                        else
                        {
                            // From 37, d = 10 and (4 - 1) × 10 gives 30. From 1, d = 1 and the
                            // result is 0, which the check below turns into 0.9.
                            double d = Math.Pow(10, Math.Floor(Math.Log10(temp)));
                            temp = (Math.Round(temp / d) - 1) * d;
                            if (temp <= 0)
                            {
                                temp = 0.9 * d;
                            }
                        }
                        Value = temp;
                    }
                    else
                    {
                        Value = temp - increment;
                    }
                    break;
                case Keys.Escape:
                    // Discards the typed text without assigning Value.
                    Text = FormatDouble(val, chars);
                    break;
                default:
                    // Other keys return here, so they are neither suppressed nor counted as a user
                    // change.
                    base.OnKeyDown(e);
                    return;
            }
            e.Handled = true;
            // Keeps the handled key from also arriving as a KeyPress character.
            e.SuppressKeyPress = true;
            this.Refresh();

            // Compares against the value stored before the most recent Value assignment.
            if (ValueChangedByUser != null && oldValue != val)
            {
                ValueChangedByUser(this, EventArgs.Empty);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            // Leaving the control commits the typed text, so the value is never left out of step
            // with the display after focus moves away.
            Evaluate();
            base.OnLeave(e);
        }

        public void Evaluate()
        {
            // Can be called by code to commit pending text. The user-change event follows the same
            // OldValue rule as OnKeyDown.
            Value = ParseNumber();

            if (ValueChangedByUser != null && oldValue != val)
            {
                ValueChangedByUser(this, EventArgs.Empty);
            }
        }

        private double ParseNumber()
        {
            double d;
            string s = Text;
            // FormatDouble uses the current culture, which may write a comma. The comma is turned
            // into a point before an invariant parse, so text the control wrote itself parses
            // back.
            s = s.Replace(',', '.');  // replace decimal separator with point
            if (double.TryParse(s, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out d))
            {
                return d;
            }
            else
            {
                // On failure the display is reset and the stored value is returned, so the
                // caller's assignment to Value changes nothing.
                Text = FormatDouble(val, chars);
                return val;
            }
        }

        /// <summary>
        /// Uses fixed-point notation when the magnitude falls within a window that widens with
        /// numChars, and scientific notation otherwise. With 6 characters, 0.5 gives "0.5" and
        /// 1234567 gives "1.23E6". Both forms use the current culture. Widths 7 and 8 share the
        /// same exponent format, and any width outside 4 to 8 falls back to plain ToString.
        /// </summary>
        public static string FormatDouble(double number, int numChars)
        {
            double absnumber = Math.Abs(number);
            if (number == 0) return "0";	// avoid "#.0E0" at zero
            switch (numChars)
            {
                case 4:
                    if (absnumber < 1E4 && absnumber >= 1E-2)
                        return number.ToString("0.##");
                    else return number.ToString("0E0");
                case 5:
                    if (absnumber < 1E5 && absnumber >= 1E-3)
                        return number.ToString("0.###");
                    else return number.ToString("0.0E0");
                case 6:
                    if (absnumber < 1E6 && absnumber >= 1E-4)
                        return number.ToString("0.####");
                    else return number.ToString("0.00E0");
                case 7:
                    if (absnumber < 1E7 && absnumber >= 1E-5)
                        return number.ToString("0.#####");
                    else return number.ToString("0.000E0");
                case 8:
                    if (absnumber < 1E8 && absnumber >= 1E-6)
                        return number.ToString("0.######");
                    else return number.ToString("0.000E0");
                default:
                    return number.ToString();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is created in InitializeComponent and is released only on an explicit
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    /// <summary>
    /// Old name of DoubleTextBox, still used by the options form designer.
    /// </summary>
    public class FloatTextBox : DoubleTextBox
    {
    }
}
