using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// Maps a value to an RGB colour for the selected map type; the last computed channels are kept
    /// in fields, so an instance holds one colour at a time.
    /// </summary>
    class ColorScale
    {
        private ColorScaleType type;
        private double minimum;
        private double maximum = 1;
        private double minimumOverlay;
        private double maximumOverlay = 1;
        private double range = 1; // = maximum - minimum (in order to improve performance)
        private double intervalOverlay = 1; // = maximumOverlay - minimumOverlay (in order to improve performance)

        /// <summary>
        /// Channels of the colour from the last Calc call, 0 to 255 held as doubles; GetColorAsInt
        /// and GetColor round them, while GetColorAsIntOverlay reads them as they stand.
        /// </summary>
        private double red, green, blue;
        /// <summary>
        /// Position of the last WeightedScale value along the summed segment lengths.
        /// </summary>
        private double c;

        /// <summary>
        /// Display names in list order: the entries in underscores are group headings, and the last
        /// two names are element 0 of each custom colour setting, whose remaining elements
        /// GetMapColors reads as stops.
        /// </summary>
        public static string[] ColorScaleTypeDisplay = {
            "____ Linear maps ______",
            "Viridis (matplotlib)",
            "Cividis (CVD optimized)",
            "Plasma (matplotlib)",
            "Black body",
            "Inferno (matplotlib)",
            "Kindlmann",
            "Extended Kindlmann",
            "Gray scale",
            "White blue",
            "White red",
            "____ Rainbow maps ____",
            "All colors", 
            "____ Diverging maps ____",
            "Blue white red",
            "Blue gray red",
            "Brown white turquoise",
            "Pink white green",
            "Violet white green",
            "Orange white violet",
            "Blue green red",
            "____ Custom maps _____",
            Properties.Settings.Default.CustomColorScale1[0],
            Properties.Settings.Default.CustomColorScale2[0]
        };

        /// <summary>
        /// Static, so one cropped stop list is shared by every ColorScale; a length of 1 means
        /// there is no cropped list, and Calc then uses the full map.
        /// </summary>
        private static System.Drawing.Color[] dynamicScale = new System.Drawing.Color[1];

        //*************************************************************
        public ColorScaleType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Assigning here changes the stops used by every instance whenever ColorFixMiddle is on.
        /// </summary>
        public static System.Drawing.Color[] DynamicScale
        {
            get { return dynamicScale; }
            set { dynamicScale = value; }
        }

        public double Minimum
        {
            get { return minimum; }
            set 
            { 
                minimum = value;
                // Keeps maximum above minimum so range stays positive and WeightedScale never
                // divides by zero; with maximum 1, setting Minimum to 5 moves maximum to 6. The
                // bound set last wins: Minimum 5 then Maximum 3 leaves the range 2 to 3.
                if (minimum >= maximum) maximum = minimum + 1;
                range = maximum - minimum;
            }
        }

        public double Maximum
        {
            get { return maximum; }
            set 
            { 
                maximum = value;
                // Mirror of the Minimum rule: the minimum is pushed one unit below the new
                // maximum.
                if (minimum >= maximum) minimum = maximum - 1;
                range = maximum - minimum;
            }
        }

        public double MinimumOverlay
        {
            get { return minimumOverlay; }
            set
            {
                minimumOverlay = value;
                // Same rule for the overlay range, which only feeds the white blend in
                // GetColorAsIntOverlay.
                if (minimumOverlay >= maximumOverlay) maximumOverlay = minimumOverlay + 1;
                intervalOverlay = maximumOverlay - minimumOverlay;
            }
        }

        public double MaximumOverlay
        {
            get { return maximumOverlay; }
            set
            {
                maximumOverlay = value;
                if (minimumOverlay >= maximumOverlay) minimumOverlay = maximumOverlay - 1;
                intervalOverlay = maximumOverlay - minimumOverlay;
            }
        }
        
        /// <summary>
        /// Returns a color as integer.
        /// </summary>
        /// <param name="value">The value on which the color is based.</param>
        /// <returns>Color as an integer. a = 0 (alpha), r = (b0 & b1), g = (b2 & b3), b = (b4 & b5)</returns>
        public int GetColorAsInt(double value)
        {
            // Packs blue + 256·green + 65536·red after rounding each channel, i.e. 0xRRGGBB with a
            // zero top byte; red 255, green 128, blue 0 gives 16744448.
            Calc(value);
            return (int)(blue + 0.5) + 256 * (int)(green + 0.5) + 65536 * (int)(red + 0.5);
        }

        /// <summary>
        /// Blends the colour from the last Calc call toward white according to where value sits in
        /// the overlay range; it does not call Calc itself, so the base colour for the same point
        /// has to be computed first.
        /// </summary>
        public int GetColorAsIntOverlay(double value)
        {
            double White;
            if (value <= minimumOverlay) White = 0.0;
            else if (value >= maximumOverlay) White = 255.0;
            else White = (value - minimumOverlay) / intervalOverlay * 255.0;

            // Halving caps the white share at 127.5, so a value at or above MaximumOverlay
            // lightens about halfway: k becomes 128.5/256 ≈ 0.502, a channel of 0 turns into
            // 0.5·0.502 + 127.5 ≈ 127.75, truncated to 127, and 255 stays 255.
            White *= 0.5;
            double k = (256.0 - White) / 256.0;
            return (int)((blue + 0.5) * k + White) + 256 * (int)((green + 0.5) * k + White) + 65536 * (int)((red + 0.5) * k + White);
        }
        
        /// <summary>
        /// Returns a color
        /// </summary>
        /// <param name="value">The value on which the color is based.</param>
        /// <returns>Color as a System.Drawing.Color.</returns>
        public System.Drawing.Color GetColor(double value)
        {
            Calc(value);
            // Rounds to the nearest integer like GetColorAsInt; the returned colour is opaque.
            return System.Drawing.Color.FromArgb((int)(red + 0.5), (int)(green + 0.5), (int)(blue + 0.5));
        }

        /// <summary>
        /// Works out the colour for value into red, green and blue. With the ColorFixMiddle setting
        /// on, the cropped list from CalculateScaleFixMiddle replaces the map's stops, but only for
        /// maps of three or more stops and only when that list holds more than one entry.
        /// </summary>
        public void Calc(double value)
        {
            System.Drawing.Color[] colors = GetMapColors();
            if (Properties.Settings.Default.ColorFixMiddle)
            {
                if ((colors.Length >= 3) && (dynamicScale != null) && (dynamicScale.Length > 1)) colors = dynamicScale;
            }
            System.Drawing.Color color = WeightedScale(colors, value);
            red = color.R;
            green = color.G;
            blue = color.B;
        }
        
        /// <summary>
        /// Returns the colors of the current map
        /// </summary>
        /// <returns>Colors of the map</returns>
        private System.Drawing.Color[] GetMapColors()
        {
            System.Drawing.Color[] colors;

            System.Drawing.Color White = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            System.Drawing.Color Black = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            System.Drawing.Color LightGrey = System.Drawing.Color.FromArgb(255, 220, 220, 220);
            System.Drawing.Color Red = System.Drawing.Color.FromArgb(255, 230, 47, 47);

            System.Drawing.Color Green = System.Drawing.Color.FromArgb(255, 0, 255, 0);
            System.Drawing.Color Yellow = System.Drawing.Color.FromArgb(255, 255, 255, 0);
            // Only R, G and B of the stops are read by WeightedScale and InterpolateLinear, and
            // Calc drops the alpha of a returned end stop, so an alpha below 255 as here has no
            // effect on the output.
            System.Drawing.Color Blue = System.Drawing.Color.FromArgb(230, 47, 47, 255);
            System.Drawing.Color DarkBlue = System.Drawing.Color.FromArgb(255, 0, 0, 153);
            System.Drawing.Color DarkRed = System.Drawing.Color.FromArgb(255, 153, 0, 0);

            switch (type)
            {
                case ColorScaleType.AllColors:
                    System.Drawing.Color BrightGreen = System.Drawing.Color.FromArgb(255, 0, 200, 0);
                    colors = new System.Drawing.Color[6] { Black, Blue, BrightGreen, Yellow, Red, White };
                    break;
                case ColorScaleType.Viridis:
                      colors = new System.Drawing.Color[8] {
                          System.Drawing.Color.FromArgb(255, 68, 1, 84), System.Drawing.Color.FromArgb(255, 70, 50, 127),
                          System.Drawing.Color.FromArgb(255, 54, 92, 141), System.Drawing.Color.FromArgb(255, 39, 127, 142),
                          System.Drawing.Color.FromArgb(255, 31, 161, 135), System.Drawing.Color.FromArgb(255, 74, 194, 109),
                          System.Drawing.Color.FromArgb(255, 159, 218, 58), System.Drawing.Color.FromArgb(255, 253, 231, 37)};
                    break;
                case ColorScaleType.Cividis:
                    colors = new System.Drawing.Color[9] {
                          System.Drawing.Color.FromArgb(255, 0, 32, 76), System.Drawing.Color.FromArgb(255, 1, 53, 110),
                          System.Drawing.Color.FromArgb(255, 64, 76, 107), System.Drawing.Color.FromArgb(255, 95, 99, 110),
                          System.Drawing.Color.FromArgb(255, 123, 123, 120), System.Drawing.Color.FromArgb(255, 155, 147, 119),
                          System.Drawing.Color.FromArgb(255, 188, 174, 110), System.Drawing.Color.FromArgb(255, 223, 203, 93),
                          System.Drawing.Color.FromArgb(255, 255, 233, 69)};
                    break;
                case ColorScaleType.Plasma:
                    colors = new System.Drawing.Color[8] {
                          System.Drawing.Color.FromArgb(255, 13, 8, 135), System.Drawing.Color.FromArgb(255, 84, 2, 163),
                          System.Drawing.Color.FromArgb(255, 139, 10, 165), System.Drawing.Color.FromArgb(255, 185, 50, 137),
                          System.Drawing.Color.FromArgb(255, 219, 92, 104), System.Drawing.Color.FromArgb(255, 244, 136, 73),
                          System.Drawing.Color.FromArgb(255, 254, 188, 43), System.Drawing.Color.FromArgb(255, 240, 249, 33)};
                    break;
                case ColorScaleType.BlackBody:
                    colors = new System.Drawing.Color[5] {
                        System.Drawing.Color.FromArgb(255, 0, 0, 0), System.Drawing.Color.FromArgb(255, 178, 34, 34),
                        System.Drawing.Color.FromArgb(255, 227, 105, 5), System.Drawing.Color.FromArgb(255, 230, 230, 53),
                        System.Drawing.Color.FromArgb(255, 255, 255, 255)};
                    break;
                case ColorScaleType.Inferno:
                    colors = new System.Drawing.Color[8] {
                          System.Drawing.Color.FromArgb(255, 0, 0, 4), System.Drawing.Color.FromArgb(255, 40, 11, 84),
                          System.Drawing.Color.FromArgb(255, 101, 21, 110), System.Drawing.Color.FromArgb(255, 159, 42, 99),
                          System.Drawing.Color.FromArgb(255, 212, 72, 66), System.Drawing.Color.FromArgb(255, 245, 125, 21),
                          System.Drawing.Color.FromArgb(255, 250, 193, 39), System.Drawing.Color.FromArgb(255, 252, 255, 164)};
                    break;
                case ColorScaleType.Kindlmann:
                    colors = new System.Drawing.Color[11] {
                          System.Drawing.Color.FromArgb(255, 0, 0, 0), System.Drawing.Color.FromArgb(255, 39, 4, 82),
                          System.Drawing.Color.FromArgb(255, 24, 8, 163), System.Drawing.Color.FromArgb(255, 7, 69, 142),
                          System.Drawing.Color.FromArgb(255, 5, 105, 105), System.Drawing.Color.FromArgb(255, 7, 137, 66),
                          System.Drawing.Color.FromArgb(255, 15, 168, 8), System.Drawing.Color.FromArgb(255, 97, 193, 9),
                          System.Drawing.Color.FromArgb(255, 205, 205, 10), System.Drawing.Color.FromArgb(255, 252, 220, 200),
                          System.Drawing.Color.FromArgb(255, 255, 255, 255)};
                    break;
                case ColorScaleType.KindlmannExtended:
                    colors = new System.Drawing.Color[9] {
                          System.Drawing.Color.FromArgb(255, 0, 0, 0), System.Drawing.Color.FromArgb(255, 18, 5, 111),
                          System.Drawing.Color.FromArgb(255, 3, 67, 67), System.Drawing.Color.FromArgb(255, 10, 103, 5),
                          System.Drawing.Color.FromArgb(255, 124, 123, 6), System.Drawing.Color.FromArgb(255, 247, 110, 80),
                          System.Drawing.Color.FromArgb(255, 250, 144, 225), System.Drawing.Color.FromArgb(255, 227, 209, 253),
                          System.Drawing.Color.FromArgb(255, 255, 255, 255)};
                    break;
                case ColorScaleType.BrownWhiteTurq:
                    colors = new System.Drawing.Color[7] { System.Drawing.Color.FromArgb(255, 3, 91, 87), System.Drawing.Color.FromArgb(255, 1, 133, 113),
                        System.Drawing.Color.FromArgb(255, 128, 205, 193), System.Drawing.Color.FromArgb(255, 245, 245, 245), 
                        System.Drawing.Color.FromArgb(255, 223, 194, 125), System.Drawing.Color.FromArgb(255, 166, 97, 1), System.Drawing.Color.FromArgb(255, 124, 75, 3) };
		            break;
                case ColorScaleType.PinkWhiteGreen:
                    colors = new System.Drawing.Color[5] { System.Drawing.Color.FromArgb(255, 77, 172, 28), System.Drawing.Color.FromArgb(255, 184, 225, 134), System.Drawing.Color.FromArgb(255, 247, 247, 247),
                        System.Drawing.Color.FromArgb(255, 241, 182, 218), System.Drawing.Color.FromArgb(255, 208, 28, 139) };
		            break;
                case ColorScaleType.VioletWhiteGreen:
                    colors = new System.Drawing.Color[5] { System.Drawing.Color.FromArgb(255, 10, 136, 55), System.Drawing.Color.FromArgb(255, 166, 219, 160), System.Drawing.Color.FromArgb(255, 247, 247, 247),
                        System.Drawing.Color.FromArgb(255, 194, 165, 207), System.Drawing.Color.FromArgb(255, 123, 10, 148) };
		            break;
	            case ColorScaleType.OrangeWhiteViolet:
                    colors = new System.Drawing.Color[5] { System.Drawing.Color.FromArgb(255, 94, 10, 153), System.Drawing.Color.FromArgb(255, 178, 171, 210), System.Drawing.Color.FromArgb(255, 247, 247, 247),
                        System.Drawing.Color.FromArgb(255, 253, 184, 99), System.Drawing.Color.FromArgb(255, 230, 97, 10) };
		            break;
                case ColorScaleType.BlueGreenRed:
                    colors = new System.Drawing.Color[3] { Blue, Green, Red };
                    break;
                case ColorScaleType.BlueGrayRed:
                    colors = new System.Drawing.Color[5] { DarkBlue, Blue, LightGrey, Red, DarkRed };
                    break;
	            case ColorScaleType.BlueWhiteRed:
                    colors = new System.Drawing.Color[5] { DarkBlue, Blue, White, Red, DarkRed };
                    break;
                case ColorScaleType.WhiteBlue:
                    colors = new System.Drawing.Color[4] { White, Blue, System.Drawing.Color.FromArgb(255, 0, 0, 255), DarkBlue };
                    break;
                case ColorScaleType.WhiteRed:
                    colors = new System.Drawing.Color[4] { White, Red, Red, DarkRed };
                    break;
                // Element 0 of a custom setting is its display name, and elements 1 onward are
                // HTML colour strings parsed by ColorTranslator.FromHtml, so a setting with n
                // entries gives n − 1 stops.
                case ColorScaleType.custom1:
                    colors = new System.Drawing.Color[Properties.Settings.Default.CustomColorScale1.Count - 1];
                    for (int i = 1; i < Properties.Settings.Default.CustomColorScale1.Count; i++)
                    {
                        System.Drawing.Color tempColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.CustomColorScale1[i]);
                        colors[i - 1] = tempColor;
                    }
                    break;
                case ColorScaleType.custom2:
                    colors = new System.Drawing.Color[Properties.Settings.Default.CustomColorScale2.Count - 1];
                    for (int i = 1; i < Properties.Settings.Default.CustomColorScale2.Count; i++)
                    {
                        System.Drawing.Color tempColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.CustomColorScale2[i]);
                        colors[i - 1] = tempColor;
                    }
                    break;
                // Any other type gets a two-stop black-to-white map.
                default:
                    colors = new System.Drawing.Color[2] { Black, White };
                    break;
            }

            // Reversal acts on the freshly built array, so it covers custom maps as well and the
            // stop list that CalculateScaleFixMiddle crops.
            if (Properties.Settings.Default.ColorInvertMap)
            {
                Array.Reverse(colors);
            }

            return colors;
        }

        /// <summary>
        /// Crops the current map so that its middle stop sits at middleValue while the segment
        /// weighting stays even on both sides, and stores the result in the static DynamicScale.
        /// Either the lower end is cut (a new first stop interpolated inside the lower half) or the
        /// upper end is (a new last stop inside the upper half). When neither fits or no middle
        /// stop exists, DynamicScale is reset to one entry, which Calc ignores. It reads Minimum,
        /// Maximum and the map type, so it has to run again after they change.
        /// </summary>
        public void CalculateScaleFixMiddle(double middleValue)
        {
            System.Drawing.Color[] colors = GetMapColors();
            if (colors.Length < 3) return;
            int middleIndex = -1;
            // Odd-length maps use the centre stop; 5 stops give index ceil(2.5) − 1 = 2.
            if (colors.Length % 2 != 0) //odd
            {
                middleIndex = (int)Math.Ceiling(colors.Length / 2.0) - 1;
            }
            else //even: check if white/black in middle
            {
                // Even-length maps use the first interior stop that is near white (all channels
                // above 220) or near black (all below 5); WhiteRed and AllColors have none, so
                // they end up uncropped.
                for (int i = 1; i < colors.Length - 1; i++)
                {
                    if (colors[i].R > 220 && colors[i].G > 220 && colors[i].B > 220) { middleIndex = i; break; }
                    if (colors[i].R < 5 && colors[i].G < 5 && colors[i].B < 5) { middleIndex = i; break; }
                }
            }

            // The negated comparisons also send a NaN middleValue to the reset.
            if (!(minimum <= middleValue) || !(middleValue <= maximum) || middleIndex == -1)
            {
                dynamicScale = new Color[1];
                return;
            }
            Boolean lowerEnd = false, upperEnd = false;
            Double distMin = Math.Abs(minimum - middleValue);
            Double distMax = Math.Abs(maximum - middleValue);

            // Same weighting as WeightedScale: borders holds each segment's largest channel change
            // and finalBorders the running total.
            int[] borders = new int[colors.Length - 1];
            int[] finalBorders = new int[colors.Length - 1];
            int total = 0;
            for (int i = 0; i < colors.Length - 1; i++)
            {
                int[] colorsDiff = { Math.Abs(colors[i + 1].R - colors[i].R), Math.Abs(colors[i + 1].G - colors[i].G), Math.Abs(colors[i + 1].B - colors[i].B) };
                borders[i] = colorsDiff.Max();
                total += borders[i];
                finalBorders[i] = total;
            }
            // Running totals of only the segments above the middle stop.
            int[] finalBorders2 = new int[colors.Length - middleIndex - 1];
            int total2 = 0;
            for (int i = middleIndex; i < colors.Length - 1; i++)
            {
                total2 += borders[i];
                finalBorders2[i - middleIndex] = total2;
            }
            int totalArea1 = finalBorders[finalBorders.Length - 1];
            // totalMiddle is the weighted length from the first stop to the middle stop. Keeping
            // that lower half, scaleMin2Middle is value per length unit, and totalCapacity is
            // where the map must end for distMax to fit above the middle; the upper end can be cut
            // when that lies within the full length totalArea1.
            int totalMiddle = finalBorders[middleIndex - 1];
            double scaleMin2Middle = distMin / totalMiddle;
            int totalArea2 = (int)Math.Ceiling(distMax / scaleMin2Middle);
            int totalCapacity = totalMiddle + totalArea2;
            // Mirror case: keep the upper half, scale it by distMax, and offset is where the new
            // start must lie so that distMin fits below the middle; cutting the lower end needs
            // offset ≥ 0.
            int totalArea1Max = finalBorders2[finalBorders2.Length - 1];
            double scaleMax2Middle = distMax / totalArea1Max;
            int totalMiddle2 = (int)Math.Ceiling(distMin / scaleMax2Middle);
            int totalCapacity2 = totalArea1Max + totalMiddle2;
            double offset = finalBorders[middleIndex - 1] - totalMiddle2;
            // BlueWhiteRed has segment lengths 102, 208, 208 and 77 (total 595), with its middle
            // at 310. With range 0 to 3 and middleValue 1, totalCapacity = 310 + 620 = 930 exceeds
            // 595. Meanwhile totalMiddle2 = ceil(1 / (2/285)) = 143 gives offset 167 and 285 + 143
            // = 428 ≤ 595, so only the lower end is cut.
            if ((totalCapacity2 <= totalArea1) && offset >= 0) lowerEnd = true;
            if (totalCapacity <= totalArea1) upperEnd = true;
            // When both cuts fit, the side whose end is nearer to middleValue is cut; equal
            // distances cut the lower end.
            if (lowerEnd & upperEnd)
            {
                if (distMin <= distMax) upperEnd = false;
                else if (distMin > distMax) lowerEnd = false;
            }
            else if (!upperEnd && !lowerEnd)
            {
                dynamicScale = new Color[1];
                return;
            }
            // Finds the segment holding offset, makes the new first stop there and keeps every
            // stop after it. In the example, offset 167 falls in segment 1 (102 to 310) with x =
            // 65/208 = 0.3125. Blue→White then gives (112, 112, 255), so the list becomes that
            // colour, White, Red, DarkRed, and White lands at about value 1.
            if (lowerEnd)
            {
                int smallBorder = 0;
                Color middle = System.Drawing.Color.FromArgb(255, 255, 255, 255);
                int middleSection = 0;
                for (int j = 0; j < finalBorders.Length; j++)
                {
                    if (j > 0) smallBorder = finalBorders[j - 1];
                    // Earlier segments are passed over only when offset exceeds their end, so the
                    // offset ≤ smallBorder branch is reached only at j 0 with offset 0, which
                    // keeps the first stop.
                    if (offset <= finalBorders[j])
                    {
                        middleSection = j;
                        // An offset exactly on a stop takes that stop instead of interpolating,
                        // and the section index moves past it so it is not copied twice.
                        if (offset == finalBorders[j])
                        {
                            middle = colors[j + 1];
                            middleSection = j + 1;
                            break;
                        }
                        else if (offset <= smallBorder)
                        {
                            middle = colors[j];
                            break;
                        }
                        else
                        {
                            double x = (offset - smallBorder) / borders[j];
                            try
                            {
                                middle = InterpolateLinear(colors[j], colors[j + 1], x);
                            }
                            catch
                            {
                                // If InterpolateLinear throws, a message box shows the values used
                                // and middle keeps its white default.
                                MessageBox.Show("Lower end calculated. Offset: " + offset.ToString() + "\r\n" + "X: " + x.ToString() + " small border: " + smallBorder.ToString() + " border[j]: " + finalBorders[j].ToString());
                            }
                            break;
                        }
                    }
                }
                // newColors[0] replaces stop middleSection, and the loop copies stops
                // middleSection+1 through the end.
                Color[] newColors = new Color[colors.Length - middleSection];
                newColors[0] = middle;
                for (int i = 1; i < newColors.Length; i++)
                {
                    newColors[i] = colors[i + middleSection];
                }
                dynamicScale = newColors;
            }
            else
            {
                // Upper-end cut: totalCapacity is the cut position along the full length; the
                // stops up to the segment holding it are kept, and an interpolated stop at that
                // position ends the list.
                int smallBorder = 0;
                Color middle = System.Drawing.Color.FromArgb(255, 255, 255, 255);
                int middleSection = 0;
                for (int j = 0; j < finalBorders.Length; j++)
                {
                    if (j > 0) smallBorder = finalBorders[j - 1];
                    if (totalCapacity <= finalBorders[j])
                    {
                        middleSection = j;
                        if (totalCapacity == finalBorders[j])
                        {
                            middle = colors[j + 1];
                            middleSection = j + 1;
                            break;
                        }
                        // The * 1.0 makes the division floating point, since totalCapacity and
                        // smallBorder are ints; y is the fraction into segment j.
                        double y = (totalCapacity - smallBorder) * 1.0 / borders[j];
                        try
                        {
                            middle = InterpolateLinear(colors[j], colors[j + 1], y);
                        }
                        catch
                        {
                            MessageBox.Show("Upper end calculated. Total: " + totalCapacity.ToString() + "\r\n" + "X: " + y.ToString() + " small border: " + smallBorder.ToString() + " border[j]: " + finalBorders[j].ToString());
                        }
                        break;
                    }
                }
                // Copies stops 0 through middleSection and appends middle. For BlueWhiteRed with
                // range 0 to 4 and middleValue 3, offset is negative, so the lower cut fails.
                // totalCapacity = 310 + ceil(310/3) = 414 lies in segment 2 (310 to 518) with y =
                // 104/208 = 0.5. The list becomes DarkBlue, Blue, White, (242, 151, 151), placing
                // White near value 3.
                Color[] newColors = new Color[middleSection + 2];
                for (int i = 0; i < newColors.Length - 1; i++)
                {
                    newColors[i] = colors[i];
                }
                newColors[middleSection + 1] = middle;
                dynamicScale = newColors;
            }
        }
        
        /// <summary>
        /// Piecewise-linear lookup where each segment's share of the value range is proportional to
        /// its largest channel change, and values at or beyond the bounds return the end stops. For
        /// values strictly inside the range the list needs at least two stops. With BlueWhiteRed
        /// (running lengths 102, 310, 518, 595), range 0 to 3 and value 1.5: c = 0.5 × 595 = 297.5
        /// falls in segment 1, x = 195.5/208 ≈ 0.94, giving (242, 242, 255).
        /// </summary>
        public System.Drawing.Color WeightedScale(System.Drawing.Color[] colors, double value)
        {
            if (value <= minimum) return colors[0];
            if (value >= maximum) return colors[colors.Length - 1];

            int[] borders = new int[colors.Length - 1];
            int[] finalBorders = new int[colors.Length - 1];
            int total = 0;
            for (int i = 0; i < colors.Length - 1; i++)
            {
                int[] colorsDiff = { Math.Abs(colors[i + 1].R - colors[i].R), Math.Abs(colors[i + 1].G - colors[i].G), Math.Abs(colors[i + 1].B - colors[i].B) };
                borders[i] = colorsDiff.Max();
                total += borders[i];
                finalBorders[i] = total;
            }
            int totalArea = finalBorders[finalBorders.Length - 1];
            c = (value - minimum) / range * totalArea;
            int smallBorder = 0;
            // A repeated stop, like the two reds of WhiteRed, forms a zero-length segment that is
            // never chosen, because any c reaching its end already satisfied the previous running
            // total.
            for (int i = 0; i < finalBorders.Length; i++)
            {
                if (i > 0) smallBorder = finalBorders[i - 1];
                if (c <= finalBorders[i])
                {
                    double x = (c - smallBorder) / borders[i];
                    return InterpolateLinear(colors[i], colors[i + 1], x);
                }
            }
            // Reached only when no comparison succeeds, as with a NaN value, which slips past both
            // bound checks; the result is light grey.
            return System.Drawing.Color.FromArgb(255, 240, 240, 240);
        }

        /// <summary>
        /// Blends channel by channel, with lambda 0 giving endPoint1 and 1 giving endPoint2, and
        /// truncates rather than rounds; a lambda outside 0 to 1 can push a channel outside 0–255,
        /// where Color.FromArgb throws ArgumentException.
        /// </summary>
        private static System.Drawing.Color InterpolateLinear(System.Drawing.Color endPoint1, System.Drawing.Color endPoint2, double lambda)
		{
			double r = ((double) endPoint1.R) + ((endPoint2.R - endPoint1.R) * lambda);
			double g = ((double) endPoint1.G) + ((endPoint2.G - endPoint1.G) * lambda);
			double b = ((double) endPoint1.B) + ((endPoint2.B - endPoint1.B) * lambda);
			return System.Drawing.Color.FromArgb(255, (int) r, (int) g, (int) b);
		}
        
        /// <summary>
        /// Averages all stops with Gaussian weights centred at evenly spaced points 0, 1/(n−1), …,
        /// 1, so x is expected between 0 and 1. sigma acts as the variance (standard deviation
        /// about 0.11), and dividing by sum makes the weights total 1, so the normalising factor
        /// cancels. With black and white stops and x = 0.5, each weighs 0.5, giving (127, 127,
        /// 127).
        /// </summary>
        public static System.Drawing.Color InterpolateGauss(System.Drawing.Color[] colors, double x)
        {
            double r = 0, g = 0, b = 0;
            double sum = 0;
            double lambda = 1.0 / (colors.Length - 1);
            double a = 0;
            double sigma = 0.012; // variance of distribution
            foreach (System.Drawing.Color color in colors)
            {
                sum += Math.Exp(-1 * (x - a) * (x - a) / (2 * sigma)) / Math.Sqrt(2 * Math.PI * sigma);
                a += lambda;
            }
            a = 0;
            foreach (System.Drawing.Color color in colors)
            {
                double dist = Math.Exp(-1 * (x - a) * (x - a) / (2 * sigma)) / Math.Sqrt(2 * Math.PI * sigma);
                a += lambda;
                r += color.R * dist / sum;
                g += color.G * dist / sum;
                b += color.B * dist / sum;
            }

            return System.Drawing.Color.FromArgb(255, (int)r, (int)g, (int)b);
        }
    }
    /// <summary>
    /// Datasets contains the displayed data and the overlay data with their indexes. 
    /// It also contains methods for min, max measurements.
    /// </summary>
    public class Datasets
    {
        /// <summary>
        /// Coordinate spans below this are widened by CalcMinMax so that an axis never has zero
        /// extent.
        /// </summary>
        const float MinScaleSize = 1e-16f;
        const float platz = 0.02f;

        /// <summary>
        /// Extremes across every value dimension: the plain ones for the current item, the Overlay
        /// ones for all overlay items, and the Overlay23D ones for the first overlay item whose
        /// coordinate dimension count is not 1; all are filled by CalcMinMax.
        /// </summary>
        private double minValue, minValueOverlay, minValueOverlay23D;
        public double[] MaxValueSpecific;
        public double[] MinValueSpecific;
        /// <summary>
        /// Indexed [overlay item, value dimension] and sized to the widest item, so cells beyond an
        /// item's own dimension count stay 0.
        /// </summary>
        public double[,] MaxValueOverlaySpecific;
        public double[,] MinValueOverlaySpecific;
        public double[] MinCoordPositive = new double[3];
        public double[] MinValueSpecificPositive;
        public double MinValuePositive;
        private double maxValue = 1, maxValueOverlay = 1, maxValueOverlay23D = 1;
        private double xCoordMinDisplay, yCoordMinDisplay;
        private double xCoordMaxDisplay = 1, yCoordMaxDisplay = 1;

        /// <summary>
        /// Set at the end of CalcMinMax as floor(log10) of the largest magnitude.
        /// </summary>
        private int orderMagnCoord, orderMagnValue;
        public char CoordXChar = 'x';
        public char CoordYChar = 'y';
        public char CoordZChar = 'z';
        /// <summary>
        /// Equals 10^(orderMagnCoord − 5), a length five orders of magnitude below the smallest
        /// axis exponent.
        /// </summary>
        private float closeToNothing;

        private DisplayType type;
        public int XCoord; // index of coordinate to be displayed on x axis
        public int YCoord = 1; // index of coordinate to be displayed on y axis
        public int ZCoord = 2; // index of coordinate to be displayed on z axis
        public int CurrentZIndex=0; // z-position index of data to be displayed
        public double CurrentZValue = Single.MinValue; // z-position value of data to be displayed
        public int CheckedCurve2D3D = -1; // will be updated later

        public List<SciData> Items = new List<SciData>(); // Datasets 1 and 2

        #region properties

        private List<SciData> overlayitems = new List<SciData>();
        private List<int> overlayindexes = new List<int>(); // stores index of dataset in hmdi-file 
        /// <summary>
        /// The two null slots make Items[1], which CurrentItem reads, exist from the start; setting
        /// Type to none unmaps every axis, and TypeChanged can have no handlers yet at this point.
        /// </summary>
        public Datasets()
        {
            Items.Add(null);
            Items.Add(null);

            Type = DisplayType.none;
        }
        /// <summary>
        /// Setting it recomputes all extremes through OnAnyItemChanged before handlers run, so they
        /// see the new ranges.
        /// </summary>
        public SciData CurrentItem
        {
            set { Items[1] = value; OnAnyItemChanged(); }
            get { return Items[1]; }
        }
        private double[] minCoord = new double[3];
        private double[] maxCoord = new double[3];
        /// <summary>
        /// Index of the first overlay item with other than one coordinate dimension, or 0 when
        /// there is none, which looks the same as a match at index 0.
        /// </summary>
        public int Getnot1dindex()
        {
            for(int i=0;i<overlayitems.Count;i++)
            {
                if (overlayitems[i].NofCoordDim != 1) return i;
            }
            return 0;
        }
        /// <summary>
        /// Same search as Getnot1dindex but returns −1 when nothing matches; CalcMinMax uses it to
        /// choose the item behind the 23D extremes.
        /// </summary>
        public int Gethighestnot1dindex()
        {
            for (int i = 0; i < overlayitems.Count; i++)
            {
                if (overlayitems[i].NofCoordDim != 1) return i;
            }
            return -1;
        }
        /// <summary>
        /// Parallel to OverlayItems: entry i belongs to overlay item i, and Isinoverlaylist reads
        /// it at that index, so replacing one list through a setter needs the other kept the same
        /// length.
        /// </summary>
        public List<int> OverlayIndexes
        {
            get
            {
                return overlayindexes;
            }
            set
            {
                overlayindexes = value;
            }
        }
        /// <summary>
        /// True when an overlay item already has the same coordinate dimension count as choosendata
        /// and that count is not 1, or when the same dataset (compared with ==) is present with the
        /// same index. One-dimensional datasets can therefore be overlaid once per index, and a
        /// multi-dimensional one only when no overlay of its dimension count exists.
        /// </summary>
        public Boolean Isinoverlaylist(SciData choosendata, int index)
        {
            for (int i = 0; i < overlayitems.Count; i++)
            {
                if ((choosendata.NofCoordDim == overlayitems[i].NofCoordDim) && (choosendata.NofCoordDim != 1)) return true;
                if ((overlayitems[i] == choosendata) && (overlayindexes[i] == index)) return true;
            }
            return false;
        }
        /// <summary>
        /// Adds to both parallel lists but, unlike the OverlayItems setter, does not call
        /// OnAnyItemChanged, so overlay extremes are refreshed only by a later call to it.
        /// </summary>
        public void Addoverlayitem(SciData newitem, int newindex)
        {
            overlayitems.Add(newitem);
            overlayindexes.Add(newindex);
        }
        /// <summary>
        /// Removes the same position from both lists and likewise leaves recomputation to a later
        /// OnAnyItemChanged.
        /// </summary>
        public void Removeoverlayitem(int index)
        {
            overlayitems.RemoveAt(index);
            overlayindexes.RemoveAt(index);
        }
        public List<SciData> OverlayItems
        {
            set { overlayitems = value; OnAnyItemChanged(); }
            get { return overlayitems; }
        }
        /// <summary>
        /// coordaxis runs 0 to 2, matching the size of minCoord and maxCoord.
        /// </summary>
        public double MinCoord(int coordaxis)
        {
            return minCoord[coordaxis];
        }
        public double MaxCoord(int coordaxis)
        {
            return maxCoord[coordaxis];
        }

        public double MinValue()
        {
            return minValue;
        }
        public double MinValueOverlay()
        {
            return minValueOverlay;
        }
        public double MaxValue()
        {
            return maxValue;
        }
        public double MaxValueOverlay()
        {
            return maxValueOverlay;
        }
        public double MaxValueOverlay23D()
        {
            return maxValueOverlay23D;
        }
        public double MinValueOverlay23D()
        {
            return minValueOverlay23D;
        }

        public double XCoordMinDisplay
        {
            get { return xCoordMinDisplay; }
            set { xCoordMinDisplay = value; }
        }
        public double XCoordMaxDisplay
        {
            get { return xCoordMaxDisplay; }
            set { xCoordMaxDisplay = value; }
        }
        public double YCoordMinDisplay
        {
            get { return yCoordMinDisplay; }
            set { yCoordMinDisplay = value; }
        }
        public double YCoordMaxDisplay
        {
            get { return yCoordMaxDisplay; }
            set { yCoordMaxDisplay = value; }
        }

        public int OrderMagnCoord
        {
            get { return orderMagnCoord; }
        }
        public int OrderMagnValue
        {
            get { return orderMagnValue; }
        }
        public float CloseToNothing
        {
            get { return closeToNothing; }
        }

        /// <summary>
        /// Besides storing the type, chooses which data coordinate each screen axis shows and its
        /// label, then raises TypeChanged; xz3D, for example, puts coordinate 0 on x, coordinate 2
        /// on the vertical axis and coordinate 1 as the depth slice. Values written directly to
        /// XCoord, YCoord or ZCoord are overwritten by the next Type assignment.
        /// </summary>
        public DisplayType Type
        {
            get { return type; }
            set
            {
                type = value;
                switch (type)
                {
                    case (DisplayType.xv1D):
                        CoordXChar = 'x';
                        CoordYChar = 'y';
                        CoordZChar = '?';
                        XCoord = 0;
                        // A 1D display has only coordinate 0, and −1 marks the unused axes.
                        YCoord = -1;
                        ZCoord = -1;
                        break;
                    case (DisplayType.xy2D):
                        CoordXChar = 'x';
                        CoordYChar = 'y';
                        CoordZChar = '?';
                        XCoord = 0;
                        YCoord = 1;
                        ZCoord = 2;
                        break;
                    case (DisplayType.xy3D):
                        CoordXChar = 'x';
                        CoordYChar = 'y';
                        CoordZChar = 'z';
                        XCoord = 0;
                        YCoord = 1;
                        ZCoord = 2;
                        break;
                    case (DisplayType.xz3D):
                        CoordXChar = 'x';
                        CoordYChar = 'z';
                        CoordZChar = 'y';
                        XCoord = 0;
                        YCoord = 2;
                        ZCoord = 1;
                        break;
                    case (DisplayType.yz3D):
                        CoordXChar = 'y';
                        CoordYChar = 'z';
                        CoordZChar = 'x';
                        XCoord = 1;
                        YCoord = 2;
                        ZCoord = 0;
                        break;
                    // none and any other type unmap every axis.
                    default:
                        CoordXChar = '?';
                        CoordYChar = '?';
                        CoordZChar = '?';
                        XCoord = -1;
                        YCoord = -1;
                        ZCoord = -1;
                        break;
                }

                OnTypeChanged();
            }
        }

        #endregion
        
		public event EventHandler TypeChanged;
		public void OnTypeChanged()
		{
			TypeChanged?.Invoke(this, EventArgs.Empty);
		}
        
        public event EventHandler AnyItemChanged;
        /// <summary>
        /// Extremes are recomputed first so that AnyItemChanged handlers read current ranges.
        /// </summary>
        public void OnAnyItemChanged()
        {
            CalcMinMax();
            AnyItemChanged?.Invoke(this, EventArgs.Empty);
        }

        


        #region Min, Max
        /// <summary>
        /// Does nothing without a current item, leaving earlier results in place. With no overlay
        /// items, the overlay extremes and arrays also keep earlier values, since only the per-item
        /// loops would touch them.
        /// </summary>
        private void CalcMinMax()
        {
            if (CurrentItem == null) return;
            int highest = Gethighestnot1dindex();
            for (int i = 0; i < CurrentItem.NofCoordDim; i++)
            {
                maxCoord[i] = CurrentItem.CoordMax[i];
                minCoord[i] = CurrentItem.CoordMin[i];
                MinCoordPositive[i] = CurrentItem.CoordMinPositive[i];
                // A flat coordinate is widened by one each way; all x equal to 5 gives an axis
                // from 4 to 6.
                if ((maxCoord[i] - minCoord[i]) < MinScaleSize)
                {
                    maxCoord[i] = maxCoord[i] + 1;
                    minCoord[i] = minCoord[i] - 1;
                }
            }
            

            MaxValueSpecific = new double[CurrentItem.NofValueDim];
            MinValueSpecific = new double[CurrentItem.NofValueDim];
            MinValueSpecificPositive = new double[CurrentItem.NofValueDim];
            // Seeded from dimension 0 so the loop only has to widen; dimension 0 is compared again
            // without effect.
            maxValue = CurrentItem.ValueMax[0];
            minValue = CurrentItem.ValueMin[0];
            MinValuePositive = CurrentItem.ValueMinPositive[0];
            for (int j = 0; j < CurrentItem.NofValueDim; j++)
            {
                if (CurrentItem.ValueMax[j] > maxValue) maxValue = CurrentItem.ValueMax[j];
                if (CurrentItem.ValueMin[j] < minValue) minValue = CurrentItem.ValueMin[j];
                if (CurrentItem.ValueMinPositive[j] < MinValuePositive) MinValuePositive = CurrentItem.ValueMinPositive[j];
                MaxValueSpecific[j] = CurrentItem.ValueMax[j];
                MinValueSpecific[j] = CurrentItem.ValueMin[j];
                MinValueSpecificPositive[j] = CurrentItem.ValueMinPositive[j];
            }

            if (overlayitems.Count > 0)
            {
                // The overlay arrays take as many columns as the widest overlay item has value
                // dimensions.
                int maxindex = 0;
                for (int j = 0; j < overlayitems.Count; j++)
                {
                    if (overlayitems[j].NofValueDim > maxindex) maxindex = overlayitems[j].NofValueDim;
                }
                MaxValueOverlaySpecific = new double[overlayitems.Count,maxindex];
                MinValueOverlaySpecific = new double[overlayitems.Count, maxindex];
                // Seeds from overlay item 0, dimension 0; the loop below widens over every
                // non-null item.
                maxValueOverlay = overlayitems[0].ValueMax[0];
                minValueOverlay = overlayitems[0].ValueMin[0];
                MaxValueOverlaySpecific[0,0] = overlayitems[0].ValueMax[0];
                MinValueOverlaySpecific[0,0] = overlayitems[0].ValueMin[0];
                // 23D extremes come from the first overlay item with other than one coordinate
                // dimension, and default to 0 to 1 when none exists.
                if (highest != -1)
                {
                    maxValueOverlay23D = overlayitems[highest].ValueMax[0];
                    minValueOverlay23D = overlayitems[highest].ValueMin[0];
                }
                else
                {
                    maxValueOverlay23D = 1;
                    minValueOverlay23D = 0;
                }

                
            }


            for (int i = 0; i < overlayitems.Count; i++)
            {
                if (overlayitems[i] != null)
                {
                    for (int j = 0; j < overlayitems[i].NofValueDim; j++)
                    {
                        if (overlayitems[i].ValueMax[j] > maxValueOverlay) maxValueOverlay = overlayitems[i].ValueMax[j];
                        if (overlayitems[i].ValueMin[j] < minValueOverlay) minValueOverlay = overlayitems[i].ValueMin[j];
                        MaxValueOverlaySpecific[i, j] = overlayitems[i].ValueMax[j];
                        MinValueOverlaySpecific[i, j] = overlayitems[i].ValueMin[j];
                    }
                }
            }



            if ((highest != -1) && (overlayitems[highest] != null))
            {

                // Starts at 1 because dimension 0 seeded the values above.
                for (int j = 1; j < overlayitems[highest].NofValueDim; j++)
                {
                    if (overlayitems[highest].ValueMax[j] > maxValueOverlay23D) maxValueOverlay23D = overlayitems[highest].ValueMax[j];
                    if (overlayitems[highest].ValueMin[j] < minValueOverlay23D) minValueOverlay23D = overlayitems[highest].ValueMin[j];
                }
            }
            
            // Decimal exponent of the largest magnitude; values from −20 to 350 give floor(log10
            // 350) = 2.
            orderMagnValue = (int)Math.Floor((Math.Log10(Math.Max(Math.Abs(maxValue), Math.Abs(minValue)))));
            // Larger than any real exponent, so Math.Min keeps the smallest exponent over the
            // axes.
            orderMagnCoord = 100000; // arbitrary big number
            for (int k = 0; k < CurrentItem.NofCoordDim; k++)
            {
                orderMagnCoord = Math.Min(orderMagnCoord, (int)Math.Floor(Math.Log10(Math.Max(Math.Abs(maxCoord[k]), Math.Abs(minCoord[k])))));
            }
            // With x reaching 2000 and y reaching 0.5, the exponents 3 and −1 give orderMagnCoord
            // −1 and closeToNothing 1e-6.
            closeToNothing = (float)(Math.Pow(10, orderMagnCoord - 5));
        }
        /// <summary>
        /// Rounds toward negative infinity to three significant digits: 12345 scales to 1.2345,
        /// minus 0.005 gives 1.2295, which rounds to 1.23 and returns 12300, while −12345 becomes
        /// −12400. Zero is returned directly because log10 of 0 is negative infinity.
        /// </summary>
        private double RoundDown3Digits(double x)
        {
            if (x == 0) return 0;
            double divisor = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs(x))));

            return Math.Round(x / divisor - 0.005, 2) * divisor;
        }

        /// <summary>
        /// Rounds toward positive infinity: 12345 scales to 1.2345, plus 0.005 gives 1.2395, which
        /// rounds to 1.24 and returns 12400.
        /// </summary>
        private double RoundUp3Digits(double x)
        {
            if (x == 0) return 0;
            double divisor = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs(x))));

            return Math.Round(x / divisor + 0.005, 2) * divisor;
        }
        #endregion
    }
}
