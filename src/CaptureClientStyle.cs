/*
 * Holds one shared set of colours, fonts and list sizes that cards and screens read through
 * Instance. The Lazy builds the object on first access and, in its default thread-safe mode, only
 * once even when threads race. The private constructor keeps any other instance from being made.
 * The fields are public and writable, so a change to one is seen by every later reader.
 */
using System;
using System.Drawing;

namespace ObmeRen
{
    /// <summary>
    /// Process-wide singleton holding the fonts, colours and sizes every screen and card reads.
    /// </summary>
    public sealed class CaptureClientStyle
    {
        // Row height of one item in the threat, ATP and web-filtering lists.
        public const int ATP_THREAT_ITEM_HEIGTH = 60;
        // Horizontal DPI of a 150% display; above it the cards use their high resolution layout.
        public const float HIGH_RES_MIN = 144;

        /// <summary>
        /// Family names passed to every Font below. The Font(string, float) constructor measures
        /// these sizes in points, not pixels.
        /// </summary>
        private const string TEXT_FONT = "Segoe UI";
        private const string ICON_FONT = "Segoe MDL2 Assets";

        private static readonly Lazy<CaptureClientStyle>
    _instance = new Lazy<CaptureClientStyle>(
        () => new CaptureClientStyle());

        public static CaptureClientStyle Instance { get { return _instance.Value; } }

        private CaptureClientStyle()
        {
        }

        /// <summary>
        /// Level colours returned by CaptureUtils.getColorFromAgentOptionLevel for Normal through
        /// Critical. Major equals the colour the ATP card's header and body start with.
        /// </summary>
        public Color Icon_Field_Normal = Color.FromArgb(0, 153, 76);
        public Color Icon_Field_Minor = Color.FromArgb(230, 160, 0);
        public Color Icon_Field_Major = Color.FromArgb(235, 110, 30);
        public Color Icon_Field_Critical = Color.FromArgb(210, 35, 42);

        public Color Dark_Text_Color = Color.FromArgb(51, 51, 51);
        public Color Text_Color = Color.White;
        public Color Text_Color_Critical = Color.White;
        public Color Main_Background_Color = Color.FromArgb(242, 242, 242);
        public Color Base_Color_Light = Color.White;
        public Color Section_Icon_Color = Color.FromArgb(0, 120, 190);
        public Color threat_icon_color = Color.FromArgb(210, 35, 42);
        public Color Av_threat_not_active = Color.FromArgb(150, 150, 150);

        /// <summary>
        /// Each Font is created once here, and the same object is handed to every control that uses
        /// it.
        /// </summary>
        public Font Section_header_Font = new Font(TEXT_FONT, 14F, FontStyle.Bold);
        public Font Level_1_Menu_Item_Text_Font = new Font(TEXT_FONT, 12F, FontStyle.Bold);
        public Font Level_2_Menu_Item_Text_Font = new Font(TEXT_FONT, 10F);
        public Font Agent_Gui_App_Name_Text_Font_Bold = new Font(TEXT_FONT, 16F, FontStyle.Bold);
        public Font Agent_Gui_Section_Text_Font = new Font(TEXT_FONT, 10F);
        public Font Agent_Gui_Section_Text_Font_Bold = new Font(TEXT_FONT, 10F, FontStyle.Bold);
        public Font Agent_Gui_Table_Item_Text_Font = new Font(TEXT_FONT, 9F);
        public Font Agent_Gui_Table_Item_Text_Font_Bold = new Font(TEXT_FONT, 9F, FontStyle.Bold);
        public Font Agent_update_TS_Font = new Font(TEXT_FONT, 8F);

        /// <summary>
        /// Icon fonts that draw the glyphs whose code points CaptureUtils.getUnicodeFromLevel
        /// returns.
        /// </summary>
        public Font Sliding_Menu_Icons_Font = new Font(ICON_FONT, 16F);
        public Font Gui_Agent_Icons_Font = new Font(ICON_FONT, 24F);
        public Font Gui_Agent_Icons_Sm_Font = new Font(ICON_FONT, 12F);
        public Font Lg_threat_icon_font = new Font(ICON_FONT, 32F);
        public Font question_icon_font = new Font(ICON_FONT, 12F);
    }
}
