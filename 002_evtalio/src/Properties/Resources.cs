/*
 * Supplies the program's context help table and its toolbar and menu images through static
 * read-only properties. The table is one string assembled on every read. Every image property
 * calls the same helper, which creates a new 16 x 16 bitmap cleared to full transparency. No image
 * is cached, so each read allocates a bitmap that belongs to the caller alone, and disposing it
 * never affects any other read.
 */
namespace evtalio.Properties {
    using System.Drawing;
    
    
    /// <summary>
    ///   The program's images and texts. The toolbar and menu images are blank placeholders of
    ///   16 x 16 pixels; each call returns a new Bitmap, as ResourceManager.GetObject does.
    /// </summary>
    internal class Resources {
        
        /// <summary>
        /// All members are static and no instance state exists, so an instance carries nothing; the
        /// internal constructor only limits creation to this assembly.
        /// </summary>
        internal Resources() {
        }
        
        /// <summary>
        /// Shared by every image property below: each call creates its own Bitmap, so no two
        /// properties or reads ever return the same object.
        /// </summary>
        private static Bitmap Placeholder() {
            // The two-argument Bitmap constructor uses a 32-bit ARGB format, so the alpha channel
            // needed for the transparent clear is present.
            Bitmap bitmap = new Bitmap(16, 16);
            // The Graphics object is disposed by the using block before the bitmap is returned,
            // which releases the drawing surface while the bitmap itself stays open for the
            // caller.
            using (Graphics g = Graphics.FromImage(bitmap)) {
                // Clearing to Color.Transparent sets every one of the 256 pixels to alpha 0, so
                // the image draws as nothing over any background.
                g.Clear(Color.Transparent);
            }
            return bitmap;
        }
        
        /// <summary>
        ///   Context help links, one per line: format TAB keyword TAB link. The link is appended
        ///   to Settings.ContextHelpPrefix. Formats: galralia, nn3db, nn++ (teltetor), nn++db.
        ///   Each format and keyword pair may occur only once.
        /// </summary>
        internal static string ContextHelpLinks {
            // Builds a new string on each read; callers that parse the table repeatedly can keep
            // the result.
            get {
                // Joining with CRLF puts separators only between entries, so splitting on "\r\n"
                // yields exactly 24 lines with no empty trailing entry. Each line splits on tab
                // into exactly three fields. For example,
                // "nn++\tgrid{\tpelrerel++/keywords/grid.html" gives format nn++, keyword "grid{"
                // and the link part that is appended to the prefix. Keywords of galralia and nn3db
                // begin with "$", while those of nn++ and nn++db end with "{".
                return string.Join("\r\n", new string[] {
                    "galralia\t$simulation-dimension\tpelrerel3/keywords/simulation-dimension.html",
                    "galralia\t$domain-coordinates\tpelrerel3/keywords/domain-coordinates.html",
                    "galralia\t$grid-specification\tpelrerel3/keywords/grid-specification.html",
                    "galralia\t$simulation-flow-control\tpelrerel3/keywords/simulation-flow-control.html",
                    "galralia\t$magnetic-field\tpelrerel3/keywords/magnetic-field.html",
                    "galralia\t$quantum-model-electrons\tpelrerel3/keywords/quantum-model-electrons.html",
                    "galralia\t$output-strain\tpelrerel3/keywords/output-strain.html",
                    "nn3db\t$binary-zb-default\tpelrerel3/database/binary-zb-default.html",
                    "nn3db\t$binary-wz-default\tpelrerel3/database/binary-wz-default.html",
                    "nn3db\t$ternary-zb-default\tpelrerel3/database/ternary-zb-default.html",
                    "nn3db\t$ternary-wz-default\tpelrerel3/database/ternary-wz-default.html",
                    "nn++\tglobal{\tpelrerel++/keywords/global.html",
                    "nn++\tgrid{\tpelrerel++/keywords/grid.html",
                    "nn++\tstructure{\tpelrerel++/keywords/structure.html",
                    "nn++\tregion{\tpelrerel++/keywords/structure/region.html",
                    "nn++\tcontacts{\tpelrerel++/keywords/contacts.html",
                    "nn++\timpurities{\tpelrerel++/keywords/impurities.html",
                    "nn++\tdatabase{\tpelrerel++/keywords/database.html",
                    "nn++\toutput{\tpelrerel++/keywords/output.html",
                    "nn++\trun{\tpelrerel++/keywords/run.html",
                    "nn++db\tbinary_zb{\tpelrerel++/database/binary_zb.html",
                    "nn++db\tbinary_wz{\tpelrerel++/database/binary_wz.html",
                    "nn++db\tternary_zb{\tpelrerel++/database/ternary_zb.html",
                    "nn++db\tternary_wz{\tpelrerel++/database/ternary_wz.html"
                });
            }
        }
        
        /// <summary>
        /// Like every image property in this class, this one returns a fresh bitmap on each read,
        /// so two reads compare unequal by reference.
        /// </summary>
        internal static Bitmap add_BatchList {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap ArrowLeft {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap ArrowRight {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap bold {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap clear_BatchList {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap ClearAll {
            get {
                return Placeholder();
            }
        }
        
        /// <summary>
        /// Cluster1 and Cluster2 return pixel-identical bitmaps; only the property used tells them
        /// apart.
        /// </summary>
        internal static Bitmap Cluster1 {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap Cluster2 {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap copy {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap cut {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap emptyFile {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap Export {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap file {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap file_graph {
            get {
                return Placeholder();
            }
        }
        
        /// <summary>
        /// The "small" in the name does not change the size: this bitmap is 16 x 16 like all the
        /// others.
        /// </summary>
        internal static Bitmap file_new_small {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap file_search {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap find1 {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap findNext {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap findPrevious {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap full_screen_small {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap full_screen_star_small {
            get {
                return Placeholder();
            }
        }
        
        /// <summary>
        /// GnuplotIcon and GnuplotIconSVG both return a raster Bitmap; the SVG in the second name
        /// does not change the type or the format returned.
        /// </summary>
        internal static Bitmap GnuplotIcon {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap GnuplotIconSVG {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap grid {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap homepage {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap import {
            get {
                return Placeholder();
            }
        }
        
        /// <summary>
        /// light_bulb and light_bulb_small both return 16 x 16 bitmaps, so a layout that expects
        /// the first to be larger gets equal sizes.
        /// </summary>
        internal static Bitmap light_bulb {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap light_bulb_small {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap linkContourSmall {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap magnet {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap minus_BatchList {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap openFileNew {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap openFolder_small {
            get {
                return Placeholder();
            }
        }
        
        /// <summary>
        /// The four overlay images return identical transparent bitmaps, so the buttons that use
        /// them cannot be told apart by their image.
        /// </summary>
        internal static Bitmap overlayAdd {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap overlayClear {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap overlayMinus {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap overlayShow {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap paraview {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap paste {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap pause_inCircle_thin {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap Pencil {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap printer {
            get {
                return Placeholder();
            }
        }
        
        /// <summary>
        /// reload, reload_small and reload_small_asym return the same size and content despite
        /// their different names.
        /// </summary>
        internal static Bitmap reload {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap reload_small {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap reload_small_asym {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap run_inCircle {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap save {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap save_add {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap save_as {
            get {
                return Placeholder();
            }
        }
        
        /// <summary>
        /// Each save variant is a separate read, so a toolbar that shows several of them holds one
        /// bitmap per property.
        /// </summary>
        internal static Bitmap save_run {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap settings {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap slices_new {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap stop_inCircle {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap syntaxHighlight {
            get {
                return Placeholder();
            }
        }
        
        internal static Bitmap undo {
            get {
                return Placeholder();
            }
        }
        
        /// <summary>
        /// Reading an image property inside a loop or a repaint handler allocates a new bitmap each
        /// time; store the result when several controls show the same image.
        /// </summary>
        internal static Bitmap zoom_in {
            get {
                return Placeholder();
            }
        }
        
        /// <summary>
        /// Like zoom_in, this returns a fully transparent 16 x 16 image that draws nothing where it
        /// is placed.
        /// </summary>
        internal static Bitmap zoom_out {
            get {
                return Placeholder();
            }
        }
    }
}
