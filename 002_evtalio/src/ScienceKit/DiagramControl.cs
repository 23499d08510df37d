using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;
using System.ComponentModel;
using System.Globalization;

namespace ScienceKit
{
    /// <summary>
    /// PictureBox that renders a diagram into an off-screen bitmap. A frame is built in order:
    /// Start, then SetAxisTicks, then DrawGrid and series, then DrawAxes, then Finish. DrawAxes
    /// repaints the border strips, so anything drawn outside the plot area before it is covered.
    /// </summary>
    public class DiagramControl : PictureBox
    {
        
        /// <summary>
        /// padding of border of diagram from upper edge of control
        /// </summary>
        protected int borderTop = 7;
        /// <summary>
        /// padding of border of diagram from lower edge of control
        /// </summary>
        protected int borderBottom = 40;
        /// <summary>
        /// padding of border of diagram from left edge of control
        /// </summary>
        protected int borderLeft = 40;
        /// <summary>
        /// padding of border of diagram from right edge of control
        /// </summary>
        protected int borderRight = 10;
        /// <summary>
        /// upper padding of border of diagram from upper edge of control
        /// </summary>
        public int BorderTop
        {
            get { return this.borderTop; }
            set { this.borderTop = value; }
        }
        /// <summary>
        /// lower padding of border of diagram from lower edge of control
        /// </summary>
        public int BorderBottom
        {
            get { return this.borderBottom; }
            set { this.borderBottom = value; }
        }
        /// <summary>
        /// left padding of border of diagram from left edge of control
        /// </summary>
        public int BorderLeft
        {
            get { return this.borderLeft; }
            set { this.borderLeft = value; }
        }
        /// <summary>
        /// right padding of border of diagram from right edge of control
        /// </summary>
        public int BorderRight
        {
            get { return this.borderRight; }
            set { this.borderRight = value; }
        }


        /// <summary>
        /// Minimum x value of diagram
        /// </summary>
        protected float minX = -1;
        /// <summary>
        /// Minimum y value of diagram
        /// </summary>
        protected float minY = -1;
        /// <summary>
        /// Maximum x value of diagram
        /// </summary>
        protected float maxX = 1;
        /// <summary>
        /// Maximum y value of diagram
        /// </summary>
        protected float maxY = 1;



        /// <summary>
        /// Minimum x value of diagram
        /// </summary>
        public float MinX
        {
            get { return this.minX; }
            set { this.minX = value; }
        }
        /// <summary>
        /// Minimum Y value of diagram
        /// </summary>
        public float MinY
        {
            get { return this.minY; }
            set { this.minY = value; }
        }
        /// <summary>
        /// Maximum x value of diagram
        /// </summary>
        public float MaxX
        {
            get { return this.maxX; }
            set { this.maxX = value; }
        }
        /// <summary>
        /// Maximum y value of diagram
        /// </summary>
        public float MaxY
        {
            get { return this.maxY; }
            set { this.maxY = value; }
        }



        /// <summary>
        /// <c>True</c> if x axis is logarithmic; otherwise <c>false</c> (default)
        /// </summary>
        protected bool logX = false;
        /// <summary>
        /// <c>True</c> if y axis is logarithmic; otherwise <c>false</c> (default)
        /// </summary>
        protected bool logY = false;


        /// <summary>
        /// <c>True</c> if x axis is logarithmic; otherwise <c>false</c> (default)
        /// </summary>
        public bool LogX
        {
            get { return this.logX; }
            set { this.logX = value; }
        }
        /// <summary>
        /// <c>True</c> if y axis is logarithmic; otherwise <c>false</c> (default)
        /// </summary>
        public bool LogY
        {
            get { return this.logY; }
            set { this.logY = value; }
        }


        /// <summary>
        /// The color used for the diagram area
        /// </summary>
        protected Color diagramColor = Color.White; 
        /// <summary>
        /// The color used for the border around the diagram
        /// </summary>
        protected Color borderColor = Color.FromKnownColor(KnownColor.Control);


        /// <summary>
        /// The color used for the diagram area
        /// </summary>
        public Color DiagramColor
        {
            get { return this.diagramColor; }
            set { this.diagramColor = value; }
        }
        /// <summary>
        /// The color used for the border around the diagram
        /// </summary>
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }



        /// <summary>
        /// The color used for lines of the diagram
        /// </summary>
        protected Color axisColor = Color.Black;
        /// <summary>
        /// The pen drawn for the axes and the border around the diagram
        /// </summary>
        protected Pen axisPen = Pens.Black;
        /// <summary>
        /// The brush to draw text
        /// </summary>
        protected Brush axisBrush = Brushes.Black;


        /// <summary>
        /// The color used for lines of the diagram
        /// </summary>
        public Color AxisColor
        {
            get { return this.axisColor; }
            set
            {
                this.axisColor = value;
                this.axisPen = new Pen(axisColor);
                this.axisBrush = new SolidBrush(axisColor);
            }
        }
        /// <summary>
        /// The pen drawn for the axes and the border around the diagram
        /// </summary>
        public Pen AxisPen
        {
            get { return this.axisPen; }
            set { this.axisPen = value; }
        }
        

        /// <summary>
        /// The font used by the diagram
        /// </summary>
        protected Font diagramFont = new Font("Microsoft Sans Serif", 8.25f);


        /// <summary>
        /// The font used by the diagram
        /// </summary>
        public Font DiagramFont
        {
            get { return this.diagramFont; }
            set { this.diagramFont = value; }
        }



        /// <summary>
        /// The axis label drawn below the x axis
        /// </summary>
        protected string axisLabelX = "";
        /// <summary>
        /// The axis label drawn left of the y axis
        /// </summary>
        protected string axisLabelY = "";


        /// <summary>
        /// The axis label drawn below the x axis
        /// </summary>
        public string AxisLabelX
        {
            get { return this.axisLabelX; }
            set { this.axisLabelX = value; }
        }
        /// <summary>
        /// The axis label drawn left of the y axis
        /// </summary>
        public string AxisLabelY
        {
            get { return this.axisLabelY; }
            set { this.axisLabelY = value; }
        }



        private string stringFormatAxisTick = "G";

        CultureInfo cultureFormat = CultureInfo.InvariantCulture;

        /// <summary>
        /// The brush used for selection box
        /// </summary>
        protected Brush selectionBoxBrush = new SolidBrush(Color.FromArgb(210, 210, 220));
        /// <summary>
        /// The pen used for drawing grids
        /// </summary>
        protected Pen gridPen = new Pen(Color.FromArgb(230, 230, 230));
        /// <summary>
        /// The pen used by DrawGrid
        /// </summary>
        protected Pen gridPen2 = new Pen(Color.AliceBlue);




        /// <summary>
        /// Global object you can use to draw in the Diagram using GDI+
        /// </summary>
        public Bitmap bm = null;
        /// <summary>
        /// Graphics object used to draw; use this only in-between Start and Finish
        /// </summary>
        protected Graphics gr = null;
        /// <summary>
        /// Width of draw area of diagram
        /// </summary>
        protected int bmWidth;
        /// <summary>
        /// Height of draw area of diagram
        /// </summary>
        protected int bmHeight;
        /// <summary>
        /// Width of padded draw area of diagram
        /// </summary>
        protected int dWidth;
        /// <summary>
        /// Height of padded draw area of diagram
        /// </summary>
        protected int dHeight;
        /// <summary>
        /// Transformation Matrix: 1 / ax
        /// </summary>
        protected double m11;
        /// <summary>
        /// Transformation Matrix: b_y / a_y
        /// </summary>
        protected double m22;
        /// <summary>
        /// Position of (0,0) on screen
        /// </summary>
        protected double dx;
        /// <summary>
        /// Height of (0,0) on screen
        /// </summary>
        protected double dy;
        /// <summary>
        /// Tick positions on x axis
        /// </summary>
        protected double[] ticksX;
        /// <summary>
        /// Tick positions on y axis
        /// </summary>
        protected double[] ticksY;
        /// <summary>
        /// Number of labels drawn since Start; their boxes are kept for collision checks in DrawLabel
        /// </summary>
        protected int labelsCount;
        /// <summary>
        /// Screen boxes of the labels drawn since Start (up to 100)
        /// </summary>
        protected double[] labelsTop = new double[100], labelsBottom = new double[100], labelsLeft = new double[100], labelsRight = new double[100];


        private DragAxisStyle dragAxisX = DragAxisStyle.None;
        private DragAxisStyle dragAxisY = DragAxisStyle.None;
        private DragAxis drag = DragAxis.None;

        private System.ComponentModel.IContainer components;

        [Description("Allow rescaling x axis by dragging axis with mouse")]
        [Category("Misc")]
        [Browsable(true)]
        [DefaultValue(DragAxisStyle.None)]
        public DragAxisStyle DragAxisX
        {
            get { return this.dragAxisX; }
            set { this.dragAxisX = value; }
        }
        [Description("Allow rescaling y axis by dragging axis with mouse")]
        [Browsable(true)]
        [Category("Misc")]
        [DefaultValue(DragAxisStyle.None)]
        public DragAxisStyle DragAxisY
        {
            get { return this.dragAxisY; }
            set { this.dragAxisY = value; }
        }

        public enum DragAxisStyle
        {
            /// <summary>
            /// Drag option is disabled
            /// </summary>
            None,
            /// <summary>
            /// Dragging the axis slides the scale
            /// </summary>
            Slide,
            /// <summary>
            /// Dragging the axis changes the max value of the range, the minimum stays the same 
            /// </summary>
            Max,
            /// <summary>
            /// Dragging the axis changes the min  value of the range, the maximum  stays the same 
            /// </summary>
            Min
        }

        private enum DragAxis
        {
            None,
            X,
            Y
        }

        private double mouseDownCoordinate = 0;

        

        /// <summary>
        /// Occurs when the x axis is dragged
        /// </summary>
        [Description("Occurs when the x axis is dragged")]
        [Category("Action")]
        [Browsable(true)]
        public event EventHandler AxisDraggedX;
        /// <summary>
        /// Occurs when the y axis is dragged
        /// </summary>
        [Description("Occurs when the y axis is dragged")]
        [Category("Action")]
        [Browsable(true)]
        public event EventHandler AxisDraggedY;




        /// <summary>
        /// Creates a new Diagram
        /// </summary>
        public DiagramControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Start drawing in Diagram
        /// </summary>
        public virtual void Start()
        {
            // The bitmap is never smaller than the borders plus 2 px, so dWidth and dHeight stay
            // at least 2 and the scale divisions stay finite.
            int iBmWidth = Width;
            int iBmHeight = Height;

            if (iBmWidth < borderLeft + borderRight + 2)
            {
                iBmWidth = borderLeft + borderRight + 2;
            }

            if (iBmHeight < borderTop + borderBottom + 2)
            {
                iBmHeight = borderTop + borderBottom + 2;
            }

            bm = new Bitmap(iBmWidth, iBmHeight);

            // The previous Graphics is disposed before it is replaced. The previous Bitmap is not
            // disposed here; it may still be shown as Image.
            if (gr != null)
            {
                gr.Dispose();
            }

            gr = Graphics.FromImage(bm);
            
            if (evtalio.Properties.Settings.Default.AntialiasingOn)
            {
                gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            }
            else
            {
                gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            }

            gr.FillRectangle(new SolidBrush(diagramColor), borderLeft, borderTop, iBmWidth - borderLeft - borderRight, iBmHeight - borderTop - borderBottom);
            // The sizes are taken from the new Graphics, so they equal the bitmap size, not the
            // control size, when the clamp above applied.
            this.bmWidth = (int)gr.VisibleClipBounds.Width;
            this.bmHeight = (int)gr.VisibleClipBounds.Height;
            labelsCount = 0;
            SetCoordTransformation();
        }

        /// <summary>
        /// Finish drawing in Diagram; must be called at the end of DrawDiagram()
        /// </summary>
        public virtual void Finish()
        {
            if (bm == null)
            {
                return;
            }
            this.Image = bm;
            this.Refresh();
        }

        /// <summary>
        /// Widest formatted y tick in pixels, measured with a scratch Graphics. It returns 0 when
        /// there are no ticks. Its ToString uses the current culture, not the format used by
        /// DrawAxes.
        /// </summary>
        public virtual int GetYAxisTicLength()
        {
            Graphics grTick = Graphics.FromImage(new Bitmap(7, 7));
            if (ticksY.Length==0)
            {
                return 0;
            }
            int maxTicklength = -1;
            int tmpTicklength = 0;
            for (int i = 0; i < ticksY.Length; i++)
            {
                tmpTicklength = (int)grTick.MeasureString(ticksY[i].ToString(), DiagramFont).Width;

                if (tmpTicklength > maxTicklength)
                {
                    maxTicklength = tmpTicklength; 
                }
            }
            
            grTick.Dispose();
            return maxTicklength;
        }
        /// <summary>
        /// Pixel width of the last x tick label, which the axis draws furthest to the right.
        /// </summary>
        public virtual int GetLastXAxisTicLength()
        {
            Graphics grTick = Graphics.FromImage(new Bitmap(7, 7));
            if (ticksX.Length == 0)
            {
                return 0;
            }
            int maxTicklength = (int)grTick.MeasureString(ticksX[ticksX.Length - 1].ToString(), DiagramFont).Width;

            grTick.Dispose();
            return maxTicklength;
        }

        /// <summary>
        /// Calculates parameters for transformation
        /// </summary>
        protected void SetCoordTransformation()
        {
            // A zero-width range would divide by zero below. A log axis is widened by a factor so
            // it stays positive; a linear one is widened by 1 either way. Example: minX = maxX = 5
            // on a log axis becomes 4.5 to 5.5.
            if (maxX == minX)
            {
                if (logX)
                {
                    maxX *= 1.1f;
                   minX *= 0.9f;
                } 
                else
                {
                    maxX += 1;
                    minX -= 1;
                }
            }

            if (maxY == minY)
            {
                // A log axis is widened by a factor so it stays positive. A linear one gets both
                // scaling and offset, so a zero range always widens, even at 0, which becomes -1 to 1.
                if (logY)
                {
                    maxY *= 1.1f;
                    minY *= 0.9f;
                }
                else
                {
                    maxY = maxY * 1.1f + 1;
                    minY = minY * 0.9f - 1;
                }
            }

            // These checks run after the widening, so only an inverted range reaches them.
            // SetCoordTransformation writes the widened values back into minX/maxX/minY/maxY.
            if (maxX <= minX)
            {
                throw (new Exception("Diagram MaxX must be larger than MinX"));
            }
            if (maxY <= minY)
            {
                throw (new Exception("Diagram MaxY must be larger than MinY"));
            }

            if (logX)
            {
                if (maxX <= 0)
                {
                    throw (new Exception("Diagram MaxX must be positive for logarithmic x axis"));
                }
                if (minX <= 0)
                {
                    throw (new Exception("Diagram MinX must be positive for logarithmic x axis"));
                }
            }
            if (logY)
            {
                if (maxY <= 0)
                {
                    throw (new Exception("Diagram MaxY must be positive for logarithmic y axis"));
                }
                // MinY equal to 0 is rejected too, since Log10(0) would give negative infinity in
                // the transform.
                if (minY <= 0)
                {
                    throw (new Exception("Diagram MinY must be positive for logarithmic y axis"));
                }
            }

            // bmWidth and bmHeight must already hold the bitmap size. Start assigns them before
            // this call.
            dWidth = bmWidth - borderLeft - borderRight;
            dHeight = bmHeight - borderTop - borderBottom;
            if (logX)
            {
                // Log axis maps log10(x) linearly. Example: minX 1, maxX 1000, dWidth 300 gives
                // m11 = 300 / 3 = 100 px per decade and dx = borderLeft, so x = 10 lands 100 px
                // right of the left border.
                this.m11 = dWidth / (System.Math.Log10(maxX) - System.Math.Log10(minX));
                this.dx = borderLeft - System.Math.Log10(minX) * m11;
            }
            else
            {
                this.m11 = dWidth / (maxX - minX);
                this.dx = borderLeft - minX * m11;
            }

            if (logY)
            {
                // The scale is negated because screen y grows downward, so minY maps to the bottom
                // edge, dHeight + borderTop. Example: minY 0, maxY 10, dHeight 200, borderTop 7
                // gives m22 = -20 and dy = 207, so y = 10 maps to 7.
                this.m22 = -dHeight / (System.Math.Log10(maxY) - System.Math.Log10(minY));
                this.dy = dHeight + borderTop - System.Math.Log10(minY) * m22;
            }
            else
            {
                // Example: minY -1, maxY 1, dHeight 100, borderTop 7 gives m22 = -50 and dy = 57,
                // so y = 0 sits at pixel 57, midway between 7 and 107.
                this.m22 = -dHeight / (maxY - minY);
                this.dy = dHeight + borderTop - minY * m22;
            }
        }

        /// <summary>
        /// Draw grid; only called if <see cref="ticksX"/> and <see cref="ticksY"/> are set
        /// </summary>
        public virtual void DrawGrid()
        {
            for (int i = 0; i < this.ticksX.Length; i++)
            {
                this.DrawVerticalLine(this.ticksX[i], gridPen2);
            }
            for (int i = 0; i < this.ticksY.Length; i++)
            {
                this.DrawHorizontalLine(this.ticksY[i], gridPen2);
            }
        }
        /// <summary>
        /// Set tick positions
        /// Must be called or set before calling DrawAxes and DrawGrid
        /// </summary>
        public void SetAxisTicks()
        {
            this.ticksX = GetAxisTicks(minX, maxX, logX);
            this.ticksY = GetAxisTicks(minY, maxY, logY);
        }

        /// <summary>
        /// Returns tick values in ascending order. For a log axis these are the 1..9 multiples of
        /// each decade that fall within [min, max]. For a linear axis it uses a 1-2-5 style
        /// power-of-ten step. Min and max must satisfy the same rules SetCoordTransformation
        /// enforces.
        /// </summary>
        protected double[] GetAxisTicks(double min, double max, bool log)
        {
            double[] result;
            if (log)
            {
                // on log scale
                // 10^n a for n, n+1, n+2, .... and a = 1, 2, .... 9

                int exponent = this.DoubleToInt32(System.Math.Ceiling(System.Math.Log10(min)));
                int exponentAmount = this.DoubleToInt32(System.Math.Floor(System.Math.Log10(max))) - exponent + 1;

                // Buffer sized for 10 slots per decade plus one spare decade. The partial decade
                // below 10^exponent fills at most 8 of them.
                double[] tmpResult = new double[(exponentAmount + 1) * 10];
                int tickCount = 0;
                const int limit3 = 9;
                double[] endResult3 = new double[limit3];
                {
                    double xd3;
                    int tickCount3 = 0;
                    // This handles the partial decade just below the first whole power of ten. It
                    // scans 9, 8, ... 2 times 10^(exponent-1) downward and stops at the first
                    // value below min. Values are stored from the end of endResult3 and then
                    // reversed into tmpResult, so they come out ascending. Example: min 3, max 50
                    // gives exponent 1, and 3 through 9 are kept.
                    double val3 = System.Math.Pow(10, exponent - 1);

                    int limit2 = 9;
                    for (int i = limit2; i > 1; i--)
                    {
                        xd3 = val3 * i;
                        if (xd3 < min)
                        {
                            break;
                        }
                        else if (xd3 < max)
                        {
                            endResult3[endResult3.Length - 1 - tickCount3] = val3 * i;
                            tickCount3++;
                        }
                    }
                    for (int i = 0; i < tickCount3; i++)
                    {
                        tmpResult[i] = endResult3[endResult3.Length - 1 - i];
                    }
                    tickCount = tickCount3;
                }

                for (int n = 0; n < exponentAmount; n++)
                {
                    double val2 = System.Math.Pow(10, exponent + n);

                    double xd;
                    // i starts at 0, but 0 * val2 is below any positive min and is never kept.
                    // Each decade yields 10^k, 2*10^k ... 9*10^k, bounded by max inclusive.
                    for (int i = 0; i < 10; i++)
                    {
                        xd = val2 * i;
                        if (xd >= min && xd <= max)
                        {
                            tmpResult[tickCount] = val2 * i;
                            tickCount++;
                        }
                    }
                }

                result = new double[tickCount];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = tmpResult[i];
                }
            }
            else
            {
                // on linear scale
                decimal fullStepSize = (decimal)System.Math.Pow(10, System.Math.Floor(System.Math.Log10((max - min) / 1.9)));
                decimal startPos = (decimal)(System.Math.Ceiling((decimal)min / fullStepSize)) * fullStepSize;
                // The cast truncates, so this counts the multiples of the step from startPos up to
                // max inclusive.
                int tickNumber = (int)(((decimal)max - startPos) / fullStepSize + 1);
                if (tickNumber < 4)
                {
                    fullStepSize = fullStepSize / 2;
                    startPos = (decimal)(System.Math.Ceiling((decimal)min / fullStepSize)) * fullStepSize;
                    tickNumber = (int)(((decimal)max - startPos) / fullStepSize + 1);
                }

                result = new double[tickNumber];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = (double)(startPos + i * fullStepSize);
                }
            }

            return result;
        }

        /// <summary>
        ///  Draw axes in Diagram; must be called after SetAxisTicks()
        /// </summary>
        public virtual void DrawAxes()
        {
            // This is the shared field that the loops below overwrite for each tick.
            this.stringFormatAxisTick = "G";
            
            double xd, yd;
            bool switchAmplitude = false;
            bool isExponentialForm = false;

            DrawAxisLabelsAndBorder();

            // With 19 or more ticks on a log axis, only exact powers of ten get a label. The
            // others get a short unlabeled tick.
            switchAmplitude = (this.ticksX.Length >= 19);
            double tickLength = logX ? 5 : 4;
            // draw x axis
            string stringFormatAxisTickX = (logX && this.ticksX.Length > 80) ? "0.##########E+00#" : "G";
            for (int i = 0; i < ticksX.Length; i++)
            {
                xd = ticksX[i];

                // Linear labels outside 0.001 to 100000 in magnitude use scientific notation. Zero
                // is excluded and always uses the plain format.
                if (!logX && xd != 0
                    && (System.Math.Abs(xd) > 100000 || System.Math.Abs(xd) <= .001))
                {
                    this.stringFormatAxisTick = "0.##########E+00#";
                }
                else
                {
                    this.stringFormatAxisTick = stringFormatAxisTickX;
                }

                // True when the value is not an exact power of ten. On a log axis this marks
                // intermediate ticks; for linear ticks it only matters through the logX/logY
                // checks.
                isExponentialForm = (System.Math.Log10(xd) % 1 != 0);

                tickLength = (logX & isExponentialForm) ? 2 : 5;

                if ((logX & switchAmplitude) && isExponentialForm)
                {
                    DrawXAxisTick(xd, 2, null);
                    continue;
                }

                DrawXAxisTick(xd, tickLength, xd.ToString(this.stringFormatAxisTick, cultureFormat));
            }

            // draw y axis
            string stringFormatAxisTickY = logY && this.ticksY.Length > 80 ? "0.##########E+00#" : "G";
            switchAmplitude = (this.ticksY.Length >= 19);
            tickLength = logY ? 5 : 4;
            for (int i = 0; i < ticksY.Length; i++)
            {
                yd = ticksY[i];
                if (!logY && yd != 0
                    && (System.Math.Abs(yd) > 100000 || System.Math.Abs(yd) <= .001))
                {
                    this.stringFormatAxisTick = "0.##########E+00#";
                }
                else
                {
                    this.stringFormatAxisTick = stringFormatAxisTickY;
                }

                isExponentialForm = (System.Math.Log10(yd) % 1 != 0);
                tickLength = (logY & isExponentialForm) ? 2 : 5;

                if ((logY & switchAmplitude) && isExponentialForm)
                {
                    DrawYAxisTick(yd, 2, null);
                    continue;
                }

                DrawYAxisTick(yd, tickLength, yd.ToString(this.stringFormatAxisTick, cultureFormat));
            }
        }



        /// <summary>
        /// Transforms a <c>double</c> value to <c>Integer</c> value.
        /// </summary>
        /// <param name="number"><c>double</c>  value.</param>
        /// <returns> <c>Integer</c>  value.</returns>
        public int DoubleToInt32(double number)
        {
            return Convert.ToInt32(number);
        }
        /// <summary>
        /// Transform from diagram coordinates to screen x
        /// </summary>
        /// <param name="xd">x coordinate</param>
        public int CoordToScreenX(double xd)
        {
            if (this.logX)
            {
                // Values that are not positive cannot be placed on a log axis. A large sentinel
                // pixel value pushes them off the bitmap; DrawLinesFromArray tests for such points
                // separately.
                if (xd > 0)
                {
                    // Adding 0.5 before Convert.ToInt32 shifts the rounding. Convert.ToInt32
                    // already rounds half to even, so this is not a plain floor-plus-half.
                    return DoubleToInt32(System.Math.Log10(xd) * m11 + dx + 0.5);
                }
                else
                {
                    //Logarithmic function must be positive
                    return 100000;
                }
            }
            else
            {
                return DoubleToInt32((xd) * m11 + dx + 0.5);
            }
        }
        /// <summary>
        /// Transform from diagram coordinates to screen y
        /// </summary>
        /// <param name="yd">y coordinate</param>
        public int CoordToScreenY(double yd)
        {
            if (this.logY)
            {
                if (yd > 0)
                {
                    return DoubleToInt32((System.Math.Log10(yd) * m22 + dy + 0.5));
                }
                else
                {
                    return 100000;
                }
            }
            else
            {
                return DoubleToInt32((yd) * m22 + dy + 0.5);
            }
        }



        /// <summary>
        /// Transform screen x to diagram coordinates
        /// </summary>
        /// <param name="xs">x screen value</param>
        public float ScreenToCoordX(int xs)
        {
            if (this.logX)
            {
                // This is the inverse of CoordToScreenX without the 0.5 pixel offset. A round trip
                // can therefore differ by up to half a pixel.
                return (float)System.Math.Pow(10, (xs - this.dx) / this.m11);
            }
            else
            {
                return (float)((xs - this.dx) / this.m11);
            }
        }
        /// <summary>
        /// Transform screen y to diagram coordinates
        /// </summary>
        /// <param name="ys">y screen value</param>
        public float ScreenToCoordY(int ys)
        {
            if (this.logY)
            {
                return (float)System.Math.Pow(10, (ys - this.dy) / this.m22);
            }
            else
            {
                return (float)((ys - this.dy) / this.m22);
            }
        }




        /// <summary>
        /// Draw a tick on x axis at xd
        /// </summary>
        /// <param name="xd">x coordinate</param>
        /// <param name="TickLength">screen length of tick at lower edge</param>
        /// <param name="TickLabel">Label below tick or <c>null</c> if no label is drawn</param>
        protected virtual void DrawXAxisTick(double xd, double TickLength, String TickLabel)
        {
            float x = this.CoordToScreenX(xd);

            // A tick is drawn both at the bottom and the top edge of the plot frame, pointing
            // inward.
            gr.DrawLine(axisPen, x, bmHeight - borderBottom, x, bmHeight - borderBottom - (float)TickLength);
            gr.DrawLine(axisPen, x, borderTop, x, borderTop + (float)TickLength);
            
            if (TickLabel != null)
            {
                gr.DrawString(TickLabel, diagramFont, axisBrush, x - gr.MeasureString(TickLabel, diagramFont).Width / 2, bmHeight - borderBottom + 3);
            }
        }
        /// <summary>
        /// Draw a tick on y axis at yd
        /// </summary>
        /// <param name="yd">y coordinate</param>
        /// <param name="TickLength">screen length of tick at left edge</param>
        /// <param name="TickLabel">Label left of tick or <c>null</c> if no label is drawn</param>
        protected virtual void DrawYAxisTick(double yd, double TickLength, String TickLabel)
        {
            float y = this.CoordToScreenY(yd);

            gr.DrawLine(axisPen, borderLeft + (float)TickLength, y, borderLeft, y);
            gr.DrawLine(axisPen, bmWidth - borderRight - (float)TickLength, y, bmWidth - borderRight, y);
            
            if (TickLabel != null)
            {
                SizeF size = gr.MeasureString(TickLabel, diagramFont);
                gr.DrawString(TickLabel, diagramFont,
                    axisBrush, borderLeft - 3 - size.Width, y - size.Height * 0.5f);
            }
        }

        /// <summary>
        ///  Draw labels drawn below x axis and left of y axis. 
        /// </summary>
        protected virtual void DrawAxisLabelsAndBorder()
        {
            // The border strips are painted over the bitmap, so lines and points that run outside
            // the plot area are hidden. The rectangles overlap the frame by 1 to 2 px.
            Brush whiteBrush = new SolidBrush(borderColor);

            gr.FillRectangle(whiteBrush, 0, -1, bmWidth, borderTop + 1);
            gr.FillRectangle(whiteBrush, 0, bmHeight - borderBottom, bmWidth, borderBottom);
            gr.FillRectangle(whiteBrush, 0, borderTop - 2, borderLeft, bmHeight - borderTop - borderBottom + 3);
            gr.FillRectangle(whiteBrush, bmWidth - borderRight, borderTop - 2, borderRight, bmHeight - borderTop - borderBottom + 3);

            gr.DrawRectangle(axisPen, borderLeft, borderTop, bmWidth - borderLeft - borderRight, bmHeight - borderTop - borderBottom);
            if (axisLabelX != "")
            {
                // The x label is centred between the left and right borders, 19 px below the axis,
                // under the tick labels drawn at +3.
                gr.DrawString(axisLabelX, diagramFont, axisBrush, (float)(bmWidth - borderRight + borderLeft - gr.MeasureString(axisLabelX, diagramFont).Width) / 2, bmHeight - borderBottom + 19);
            }
            if (axisLabelY != "")
            {
                // The current transform is saved before rotating. Restoring it afterwards keeps
                // later drawing upright.
                Matrix currentMatrix = gr.Transform;
                gr.RotateTransform(270);
                // In the rotated frame, x runs along the negative screen y axis. The first
                // argument therefore centres the label vertically in the plot area. The second
                // argument places it left of the widest tick label, and never closer than 5 px to
                // the control edge.
                gr.DrawString(axisLabelY, diagramFont, axisBrush, (float) (-bmHeight + borderBottom - borderTop - gr.MeasureString(axisLabelY, diagramFont).Width) / 2, Math.Max(5,borderLeft - GetYAxisTicLength() - 30));
                gr.Transform = currentMatrix;
            }
        }

        /// <summary>
        /// Draws a vertical line at xd
        /// </summary>
        /// <param name="xd">x coordinate</param>
        /// <param name="pen">Pen for drawing</param>
        public virtual void DrawVerticalLine(double xd, Pen pen)
        {
            if (pen == null)
            {
                pen = Pens.Blue;
            }

            int xs = CoordToScreenX(xd);
            gr.DrawLine(pen, xs, borderTop, xs, bmHeight - borderBottom);
        }
        /// <summary>
        /// Draws a horizontal line at yd
        /// </summary>
        /// <param name="yd">y coordinate</param>
        /// <param name="pen">Pen for drawing</param>
        public virtual void DrawHorizontalLine(double yd, Pen pen)
        {
            if (pen == null)
            {
                pen = Pens.Green;
            }

            int ys = CoordToScreenY(yd);
            gr.DrawLine(pen, borderLeft, ys, bmWidth - borderRight, ys);
        }

        /// <summary>
        /// Draws a superimposed rectangle covering the x range xd1..xd2 from top to bottom of the graph
        /// </summary>
        public virtual void DrawSelectionBox(double xd1, double xd2)
        {
            int px1 = CoordToScreenX(xd1);
            int px2 = CoordToScreenX(xd2);
            gr.FillRectangle(selectionBoxBrush, Math.Min(px1, px2), borderTop, Math.Abs(px2 - px1) + 1, bmHeight - borderTop - borderBottom);
        }

        /// <summary>
        /// Draws a line between two points given in diagram coordinates
        /// </summary>
        public virtual void DrawLine(Pen pen, double xd1, double yd1, double xd2, double yd2)
        {
            gr.DrawLine(pen, CoordToScreenX(xd1), CoordToScreenY(yd1), CoordToScreenX(xd2), CoordToScreenY(yd2));
        }

        /// <summary>
        /// Draws a 5 x 5 pixel square centred on a point given in diagram coordinates
        /// </summary>
        public virtual void DrawPoint(Brush brush, double xd, double yd)
        {
            gr.FillRectangle(brush, CoordToScreenX(xd) - 2, CoordToScreenY(yd) - 2, 5, 5);
        }

        /// <summary>
        /// Fills the plot area with a colour map; colorAt gives the ARGB colour for the diagram
        /// coordinates of each pixel (0 = transparent)
        /// </summary>
        public virtual void DrawColorMap(Func<double, double, int> colorAt)
        {
            gr.DrawImageUnscaled(GetColorMap(colorAt), borderLeft, borderTop);
        }

        /// <summary>
        /// Bitmap of the plot area (dWidth x dHeight) coloured by colorAt, see DrawColorMap
        /// </summary>
        protected Bitmap GetColorMap(Func<double, double, int> colorAt)
        {
            int[] pixels = new int[dWidth * dHeight];
            double[] xds = new double[dWidth];
            for (int i = 0; i < dWidth; i++)
            {
                xds[i] = ScreenToCoordX(borderLeft + i);
            }
            for (int j = 0; j < dHeight; j++)
            {
                double yd = ScreenToCoordY(borderTop + j);
                for (int i = 0; i < dWidth; i++)
                {
                    pixels[j * dWidth + i] = colorAt(xds[i], yd);
                }
            }
            Bitmap map = new Bitmap(dWidth, dHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData bits = map.LockBits(new Rectangle(0, 0, dWidth, dHeight), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Runtime.InteropServices.Marshal.Copy(pixels, 0, bits.Scan0, pixels.Length);
            map.UnlockBits(bits);
            return map;
        }

        /// <summary>
        /// Draws a line series
        /// </summary>
        /// <param name="pen">Pen for drawing</param>
        /// <param name="ArrayX">Array containing x coordinates</param>
        /// <param name="ArrayY">Array containing y coordinates</param>
        /// <param name="StartIndex">Index in <c>Array_X</c>/<c>Array_Y</c> of first point</param>
        /// <param name="Count">Count number of points</param>
        /// <param name="style">How to draw points</param>
        /// <param name="transpaConstant">Draws parts of the series where the values stay constant in transparent</param>
        public virtual void DrawLinesFromArray(Pen pen, double[] ArrayX, double[] ArrayY, int StartIndex, int Count, CurveStyle style, bool transpaConstant)
        {
            if (Count <= 0)
            {
                return;
            }
            Point[] arrPoint = new Point[Count];
            Color[] arrColor = new Color[Count];
            int l = StartIndex;
            int m = Count + StartIndex - 1;
            int numbOfPointsAroundPoint = 2;
            int numbOfPointsAroundPointh;
            int numbOfPointsAroundPointl;
            int numbOfPointsAroundPointmh;
            int numbOfPointsAroundPointml;
            bool findArrayPointThatExceedsDiagramMinMaxBoundaries = false, constantLineAreOutsideBoundaries = false;
            double maxY = MaxY, minY = MinY;
            bool allowMaxZooming = evtalio.Properties.Settings.Default.AllowMaxZooming;
            for (int i = 0; i < Count; i++)
            {
                
                numbOfPointsAroundPointl = i + StartIndex - numbOfPointsAroundPoint;
                numbOfPointsAroundPointh = i + StartIndex + numbOfPointsAroundPoint;
                numbOfPointsAroundPointml = i + StartIndex - 1;
                numbOfPointsAroundPointmh = i + StartIndex + 1;
                
                if (numbOfPointsAroundPointl < l)
                {
                    numbOfPointsAroundPointl = l;
                }

                if (numbOfPointsAroundPointh > m)
                {
                    numbOfPointsAroundPointh = m;
                }

                if (numbOfPointsAroundPointml < l)
                {
                    numbOfPointsAroundPointml = l;
                }
                if (numbOfPointsAroundPointmh > m)
                {
                    numbOfPointsAroundPointmh = m;
                }

                // A point clamps to the minY edge when it and both direct neighbours are below the
                // range. With AllowMaxZooming set, being below the range is enough.
                bool testLocalMinimum = ArrayY[i + StartIndex] < minY && ArrayY[numbOfPointsAroundPointml] < minY && ArrayY[numbOfPointsAroundPointmh] < minY;
                bool testLocalMaximum = maxY < ArrayY[i + StartIndex] && maxY < ArrayY[numbOfPointsAroundPointml] && maxY < ArrayY[numbOfPointsAroundPointmh];


                bool testminY = ArrayY[i + StartIndex] < minY;
                bool testmaxY = ArrayY[i + StartIndex] > maxY;
                
                // Clamped points are drawn on the border line instead of off-plot. The flag is
                // reset on every point, so it describes only the current one.
                if ( testLocalMinimum || (testminY && allowMaxZooming))
                {
                    arrPoint[i].Y = CoordToScreenY(minY);
                    findArrayPointThatExceedsDiagramMinMaxBoundaries = true;

                }
                else if (testLocalMaximum || (testmaxY && allowMaxZooming))
                {
                    arrPoint[i].Y = CoordToScreenY(maxY);
                    findArrayPointThatExceedsDiagramMinMaxBoundaries = true;
                }
                else
                {
                    arrPoint[i].Y = CoordToScreenY(ArrayY[i + StartIndex]);
                    findArrayPointThatExceedsDiagramMinMaxBoundaries = false;

                }
                arrPoint[i].X = CoordToScreenX(ArrayX[i + StartIndex]);



                double tol = 0;

                if (evtalio.Properties.Settings.Default.ShowNonworkingFeatures)
                {
                    tol = evtalio.Properties.Settings.Default.TolConstantPoints;
                }
                    

                // The neighbours two points away are compared by absolute value within tol. tol is
                // 0 unless the ShowNonworkingFeatures setting is on, so the values must be exactly
                // equal in magnitude.
                if(transpaConstant && 
                    Math.Abs(Math.Abs(ArrayY[numbOfPointsAroundPointl]) - Math.Abs(ArrayY[i + StartIndex])) <= tol && //    check before index if is constant
                    Math.Abs(Math.Abs(ArrayY[i + StartIndex])- Math.Abs(ArrayY[numbOfPointsAroundPointh])) <= tol) // check after index if is constant
                {
                    arrColor[i] = Color.Transparent;
                    constantLineAreOutsideBoundaries = true;
                }
                else if (logX && (arrPoint[i].X <= 0 || ArrayX[i + StartIndex] <= 0 || ArrayX[numbOfPointsAroundPointmh] <= 0) || logY && (arrPoint[i].Y <= 0 || ArrayY[i + StartIndex] <= 0 || ArrayY[numbOfPointsAroundPointmh] <= 0))
                {
                    arrColor[i] = Color.Transparent;
                    constantLineAreOutsideBoundaries = true;
                }
                else if (findArrayPointThatExceedsDiagramMinMaxBoundaries && !allowMaxZooming)
                {
                    arrColor[i] = Color.Transparent;
                    constantLineAreOutsideBoundaries = true;
                }
                else
                {
                    arrColor[i] = pen.Color;
                }
                
            }



            if (style == CurveStyle.Points || style == CurveStyle.PointsAndLines)
            {
                // When any point was hidden, a colour is used per point and each segment is drawn
                // on its own. Otherwise one brush and one DrawLines call are used.
                if (constantLineAreOutsideBoundaries)
                {

                    for (int i = 0; i < Count; i++)
                    {
                         
                        Brush brush = new SolidBrush(arrColor[i]);
                        
                        gr.FillRectangle(brush, arrPoint[i].X - 2, arrPoint[i].Y - 2, 5, 5);
                    }
                }
                else
                {
                    Brush brush = new SolidBrush(pen.Color);
                    for (int i = 0; i < Count; i++)
                    { 
                        gr.FillRectangle(brush, arrPoint[i].X - 2, arrPoint[i].Y - 2, 5, 5);
                    }   
                }
            }
            if (style == CurveStyle.Lines || style == CurveStyle.PointsAndLines)
            {
                if (constantLineAreOutsideBoundaries)
                {
                    for (int i = 0; i < Count - 1; i++)
                    {
                        // Segment i to i+1 is skipped when its start point is hidden. Segments
                        // whose end point is hidden are still drawn, with the series pen.
                        if (arrColor[i] == Color.Transparent)
                        {
                            continue;
                        }
                        gr.DrawLine(pen, arrPoint[i], arrPoint[i + 1]);
                    }
                    return;
                }
                // DrawLines needs at least two points, so a single point draws no line.
                if (arrPoint.Length > 1)
                {
                    gr.DrawLines(pen, arrPoint);
                }
            }
        }


        /// <summary>
        ///<p> Labels can be Drawn at every sub <c>LabelPosition</c></p>
        /// </summary>
        /// <param name="TextBrush">The brush used for the label text</param>
        /// <param name="xd">The x coordinate of the label anchor</param>
        /// <param name="yd">The y coordinate of the label anchor</param>
        /// <param name="ShiftX">The x shift of the anchor in pixels</param>
        /// <param name="ShiftY">The y shift of the anchor in pixels</param>
        /// <param name="Position">The position where the anchor is relative to the text</param>
        /// <param name="LabelText">The text to be drawn</param>
        public virtual void DrawLabel(Brush TextBrush, double xd, double yd, double ShiftX, double ShiftY, LabelPosition Position, String LabelText)
        {
            DrawLabel(TextBrush, xd, yd, ShiftX, ShiftY, Position, LabelOrientation.Horizontal, LabelText);
        }

        /// <summary>
        /// Draws a label as the 7-argument DrawLabel does. Slanted and VerticalUp labels are rotated
        /// about the anchor; the HorizontalCollMove orientations move a label down (or up) past the
        /// labels drawn before it since Start.
        /// </summary>
        public virtual void DrawLabel(Brush TextBrush, double xd, double yd, double ShiftX, double ShiftY, LabelPosition Position, LabelOrientation Orientation, String LabelText)
        {
            SizeF size = gr.MeasureString(LabelText, diagramFont);
            float x = CoordToScreenX(xd) + (float)ShiftX;
            float y = CoordToScreenY(yd) + (float)ShiftY;

            switch (Position)
            {
                case LabelPosition.Above:
                    y -= (size.Height * 0.5f);
                    break;
                case LabelPosition.Below:
                    y += (size.Height * 0.5f);
                    break;
                case LabelPosition.Left:
                    x -= (size.Width * 0.5f);
                    break;
                case LabelPosition.Right:
                    x += (size.Width * 0.5f);
                    break;
                default:
                    break;
            }

            // After the shift for Position, the text is centred on the anchor. Above and Below
            // therefore move it half a text height, and Left and Right move it half a text width.
            if (Orientation == LabelOrientation.Slanted || Orientation == LabelOrientation.VerticalUp)
            {
                GraphicsState state = gr.Save();
                gr.TranslateTransform(x, y);
                gr.RotateTransform(Orientation == LabelOrientation.Slanted ? 315 : 270);
                gr.DrawString(LabelText, diagramFont, TextBrush, -size.Height * 0.3f - 1, -size.Height * 0.5f);
                gr.Restore(state);
                return;
            }

            double fX = x - size.Width * 0.5;
            double fY = y - size.Height * 0.5;

            if (Orientation != LabelOrientation.Horizontal)
            {
                bool moved;
                do
                {
                    moved = false;
                    for (int i = 0; i < labelsCount; i++)
                    {
                        if (fY + size.Height > labelsTop[i] && fY < labelsBottom[i] && fX + size.Width > labelsLeft[i] && fX < labelsRight[i])
                        {
                            fY = (Orientation == LabelOrientation.HorizontalCollMoveUp) ? labelsTop[i] - size.Height - 1 : labelsBottom[i] + 1;
                            moved = true;
                            break;
                        }
                    }
                } while (moved);
            }

            gr.DrawString(LabelText, diagramFont,
                TextBrush, (float)fX, (float)fY);
            labelsTop[labelsCount] = fY;
            labelsBottom[labelsCount] = fY + size.Height;
            labelsLeft[labelsCount] = fX;
            labelsRight[labelsCount] = fX + size.Width;
            labelsCount = Math.Min(labelsCount + 1, 99);
        }

        /// <summary>
        /// <para>Starts dragging an axis if the mouse is pressed over a draggable axis; otherwise raises the MouseDown event.</para>
        /// </summary>
        /// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The y axis drag zone is the left border strip beside the plot. The x axis drag zone
            // is the bottom strip under it. The press position is stored in diagram units as the
            // drag reference.
            if (this.dragAxisY != DragAxisStyle.None
                && e.X < this.borderLeft
                && e.Y > this.borderTop
                && e.Y < bmHeight - this.borderBottom)
            {
                this.mouseDownCoordinate = this.ScreenToCoordY(e.Y);
                this.drag = DragAxis.Y;
            }
            else if (this.dragAxisX != DragAxisStyle.None
                && e.Y > bmHeight - this.borderBottom
                && e.X > this.borderLeft
                && e.X < bmWidth - this.borderRight)
            {
                this.mouseDownCoordinate = this.ScreenToCoordX(e.X);
                this.drag = DragAxis.X;
            }
            else
            {
                base.OnMouseDown(e);
            }
        }



        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                float v;
                switch (this.drag)
                {
                    case DragAxis.None:
                        base.OnMouseMove(e);
                        break;
                    case DragAxis.X:
                        v = this.ScreenToCoordX(e.X);
                        switch (this.dragAxisX)
                        {
                            case DragAxisStyle.None:
                                break;
                            case DragAxisStyle.Slide:
                                // Slide moves both ends by the same diagram-unit offset (a factor
                                // on a log axis), so the value grabbed at mouse down stays under
                                // the cursor.
                                // mouseDownCoordinate is not updated, so each move is measured
                                // against the latest transform only after the caller redraws.
                                if (this.logX)
                                {
                                    this.maxX = (float)(this.maxX / v * this.mouseDownCoordinate);
                                    this.minX = (float)(this.minX / v * this.mouseDownCoordinate);
                                }
                                else
                                {
                                    this.maxX = (float)(this.maxX - v + this.mouseDownCoordinate);
                                    this.minX = (float)(this.minX - v + this.mouseDownCoordinate);
                                }
                                break;
                            case DragAxisStyle.Max:
                                if (v > this.minX && this.mouseDownCoordinate > this.minX)
                                {
                                    // Max keeps minX fixed and scales the range so the grabbed
                                    // value lands at the cursor. Example: min 0, max 10, grab at
                                    // 5, move to 2.5, and max becomes 20. Both values must lie
                                    // above min, or the range would flip or divide by zero.
                                    this.maxX = (float)(this.minX + (this.maxX - this.minX) / (v - this.minX) * (this.mouseDownCoordinate - this.minX));
                                }
                                break;
                            case DragAxisStyle.Min:
                                if (v < this.maxX && this.mouseDownCoordinate < this.maxX)
                                {
                                    // This mirrors Max: maxX stays fixed. Example: min 0, max 10,
                                    // grab at 5, move to 7.5, and min becomes -10.
                                    this.minX = (float)(this.maxX - (this.maxX - this.minX) / (this.maxX - v) * (this.maxX - this.mouseDownCoordinate));
                                }
                                break;
                        }
                        // The range fields are changed directly, with no redraw. Subscribers are
                        // expected to redraw for the change to show.
                        if (this.AxisDraggedX != null)
                        {
                            AxisDraggedX(this, EventArgs.Empty);
                        }
                        break;
                    case DragAxis.Y:
                        v = this.ScreenToCoordY(e.Y);
                        switch (this.dragAxisY)
                        {
                            case DragAxisStyle.None:
                                break;
                            case DragAxisStyle.Slide:
                                if (this.logY)
                                {
                                    this.maxY = (float)(this.maxY / v * this.mouseDownCoordinate);
                                    this.minY = (float)(this.minY / v * this.mouseDownCoordinate);
                                }
                                else
                                {
                                    this.maxY = (float)(this.maxY - v + this.mouseDownCoordinate);
                                    this.minY = (float)(this.minY - v + this.mouseDownCoordinate);
                                }
                                break;
                            case DragAxisStyle.Max:
                                if (v > this.minY && this.mouseDownCoordinate > this.minY)
                                {
                                    this.maxY = (float)(this.minY + (this.maxY - this.minY) / (v - this.minY) * (this.mouseDownCoordinate - this.minY));
                                }
                                break;
                            case DragAxisStyle.Min:
                                if (v < this.maxY && this.mouseDownCoordinate < this.maxY)
                                {
                                    this.minY = (float)(this.maxY - (this.maxY - this.minY) / (this.maxY - v) * (this.maxY - this.mouseDownCoordinate));
                                }
                                break;
                        }
                        if (this.AxisDraggedY != null)
                        {
                            AxisDraggedY(this, EventArgs.Empty);
                        }
                        break;
                }
            }
            else
            {
                // When no button is pressed, the cursor shows what a press would do. The hit zones
                // are the same as in OnMouseDown.
                if (dragAxisY != DragAxisStyle.None && e.X < borderLeft && e.Y > borderTop && e.Y < bmHeight - borderBottom)
                {
                    this.Cursor = Cursors.SizeNS;
                }
                else if (dragAxisX != DragAxisStyle.None && e.Y > bmHeight - borderBottom && e.X > borderLeft && e.X < bmWidth - borderRight)
                {
                    this.Cursor = Cursors.SizeWE;
                }
                else if (e.X >= borderLeft && e.X <= bmWidth - borderRight && e.Y >= borderTop && e.Y < bmHeight - borderBottom) 
                {
                    this.Cursor = Cursors.Cross;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }

                base.OnMouseMove(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Any button release ends a drag.
            this.drag = DragAxis.None;
            base.OnMouseUp(e);
        }

        protected override void Dispose(bool disposing) 
        { 
            if (disposing && (components != null)) 
            { 
                components.Dispose(); 
            } 
            base.Dispose(disposing); 
        }

        private void InitializeComponent() 
        { 
          this.components = new System.ComponentModel.Container(); 
        }




    }

}
