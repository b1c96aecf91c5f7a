/*
 * Holds the application's green and dark grey colors and a menu renderer that paints tool strip
 * menus with them. MenuRenderer hands DarkProfessionalColorTable to the professional renderer,
 * which asks the table for each color while painting. Properties that are not overridden keep the
 * default professional colors.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvvoVik
{
    class StandardColors
    {
        /// <summary>
        /// These are public static fields, not read-only, so reassigning one changes what the color
        /// table returns on the next paint.
        /// </summary>
        public static Color AlretixGreen1 = Color.FromArgb(154, 193, 50);
        public static Color AlretixGreen2 = Color.FromArgb(130, 179, 53);
        public static Color AlretixGreen3 = Color.FromArgb(134, 172, 51);
        public static Color AlretixGreen4 = Color.FromArgb(93, 140, 62);

        public static Color AlretixBackgroundGrey1 = Color.FromArgb(40, 40, 40);
        public static Color AlretixBackgroundGrey2 = Color.FromArgb(60, 60, 60);
        public static Color AlretixBackgroundGrey3 = Color.FromArgb(30, 30, 30);
    }

    class MenuRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Assign an instance to a ToolStrip's Renderer property to apply the dark table.
        /// </summary>
        public MenuRenderer() : base(new DarkProfessionalColorTable())
        {
        }
    }
    class DarkProfessionalColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Pressed, selected and checked menu states use the system highlight color, so they follow
        /// the Windows color scheme.
        /// </summary>
        public override Color MenuItemPressedGradientBegin
        {
            get { return SystemColors.Highlight; }
        }
        public override Color MenuItemPressedGradientEnd
        {
            get { return SystemColors.Highlight; }
        }
        public override Color ToolStripDropDownBackground
        {
            get { return StandardColors.AlretixBackgroundGrey1; }
        }
        public override Color MenuItemSelected
        {
            get { return SystemColors.Highlight; }
        }
        public override Color CheckBackground
        {
            get { return SystemColors.Highlight; }
        }
        public override Color MenuItemSelectedGradientBegin
        {
            get { return StandardColors.AlretixBackgroundGrey2; }
        }
        public override Color MenuItemSelectedGradientEnd
        {
            get { return StandardColors.AlretixBackgroundGrey2; }
        }
        public override Color MenuItemBorder
        {
            get { return StandardColors.AlretixBackgroundGrey2; }
        }
        public override Color ImageMarginGradientBegin
        {
            get { return StandardColors.AlretixBackgroundGrey2; }
        }
        public override Color ImageMarginGradientEnd
        {
            get { return StandardColors.AlretixBackgroundGrey2; }
        }
    }
}
