/*
 * Shows one status section: a coloured header with a title and a glyph icon, above an info area
 * with a product icon, description, product name and signature-date line. The designer builds the
 * layout, and the Load handler then restyles it from the shared CaptureClientStyle colours and
 * fonts. The public setters can be called from any thread: when the control's thread differs they
 * queue the change with BeginInvoke and return before it is applied, and most of them swallow
 * exceptions so that a late update cannot throw. updateAgentSectionIcon reduces the stored row
 * levels to one level that drives the header icon, the panel colours and the text colour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen
{
    public partial class AgentGuiStatusAvControl : UserControl
    {
        /// <summary>
        /// Shared style object that supplies every colour and font applied after Load.
        /// </summary>
        private CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;

        /// <summary>
        /// Levels that updateAgentSectionIcon folds together with firstRowLevel.
        /// </summary>
        private List<agentGuiOptionLevel> m_optionRowLevels = new List<agentGuiOptionLevel>();
        private agentGuiOptionLevel firstRowLevel = agentGuiOptionLevel.Unset;

        public AgentGuiStatusAvControl()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Takes the numerically lowest agentGuiOptionLevel from the list and firstRowLevel, so the
        /// enum's member order decides which level wins. An empty list starts from Normal, which is
        /// still capped by firstRowLevel.
        /// </summary>
        private void updateAgentSectionIcon()
        {
            agentGuiOptionLevel maxWarningLevel = agentGuiOptionLevel.Normal;
            if (m_optionRowLevels.Count > 0)
            {
                maxWarningLevel = agentGuiOptionLevel.Unset;
                foreach (agentGuiOptionLevel level in m_optionRowLevels)
                {
                    // Despite the variable name, a smaller enum value replaces the current one.
                    if (maxWarningLevel > level)
                        maxWarningLevel = level;
                }
            }

            if (maxWarningLevel > firstRowLevel)
                maxWarningLevel = firstRowLevel;

            CaptureUtils.updateLabelIconFromLevel(m_catureStyle, SectionHeaderIconLbl, maxWarningLevel, false);

            Color pnlColor = CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, maxWarningLevel);
            // Color.Black is treated as "no colour for this level", and both panels keep whatever
            // background they already have.
            if (pnlColor != Color.Black)
            {
                CaptureUtils.updatePnlBackColor(SectionHeaderPnl, pnlColor);
                CaptureUtils.updatePnlBackColor(InfoPnl, pnlColor);
            }
            setTextColors(maxWarningLevel == agentGuiOptionLevel.Critical);
        }

        /// <summary>
        /// This method is used to set the description text of the agent icon
        /// </summary>
        /// <param name="describtion"></param>
        public void setProductDescription(string describtion)
        {
            // The check uses the product label while the description label is written; both are
            // children of this control.
            if (AgentGuiProductLbl.InvokeRequired)
            {
                AgentGuiProductLbl.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        AgentGuiDescLbl.Text = describtion;
                    }
                    catch { }
                }));
                return;
            }
            AgentGuiDescLbl.Text = describtion;
        }

        /// <summary>
        /// This method is used to set the last updated timestamp of the dat file 
        /// </summary>
        /// <param name="dateTS"></param>
        public void updateDatTS(string dateTS)
        {
            // The outer try covers the direct path, and the inner one covers the queued delegate,
            // which may run after the label is disposed.
            try
            {
                if (lastDATUpdatedLbl.InvokeRequired)
                {
                    lastDATUpdatedLbl.BeginInvoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            // The fixed prefix, including its two spaces, is prepended to whatever
                            // text the caller passes.
                            lastDATUpdatedLbl.Text = "DAT signatures date  " + dateTS;
                        }
                        catch { }
                    }));
                }
                else
                {
                    lastDATUpdatedLbl.Text = "DAT signatures date  " + dateTS;
                }

            }
            catch { }
        }

        /// <summary>
        /// This method is used to set the product name which will be diaplyed below the icon
        /// </summary>
        /// <param name="name"></param>
        public void setProductName(string name)
        {
            if (AgentGuiProductLbl.InvokeRequired)
            {
                AgentGuiProductLbl.BeginInvoke(new MethodInvoker(() =>
                {
                    _setProductName(name);
                }));
                return;
            }
            _setProductName(name);
        }

        /// <summary>
        /// Adds or removes 46 pixels of panel height only when the label moves between empty and
        /// non-empty text. For example, "" to "A" adds 46, "A" to "B" changes nothing, and "B" to
        /// "" removes 46, so repeated calls do not accumulate height.
        /// </summary>
        private void _setProductName(string name)
        {
            // This must be read before the assignment, because it records the old state that the
            // height change depends on.
            bool hasPrevProdName = AgentGuiProductLbl.Text.Length > 0;
            AgentGuiProductLbl.Text = name;
            // The length is checked on the label after assignment rather than on the argument.
            if (AgentGuiProductLbl.Text.Length == 0)
            {
                AgentGuiProductLbl.Visible = false;
                if (hasPrevProdName)
                {
                    AgentGuiDescPnl.Height -= 46;
                }
            }
            else
            {
                AgentGuiProductLbl.Visible = true;
                if (!hasPrevProdName)
                {
                    AgentGuiDescPnl.Height += 46;
                }
            }
        }

        /// <summary>
        /// This method is to upadate the bold title font
        /// </summary>
        /// <param name="lbl"></param>
        /// <param name="level"></param>
        public void _updateLabelFont(Label lbl, agentGuiOptionLevel level)
        {
            try
            {
                // Only None gives the regular font; every other level gives the bold one.
                if (level == agentGuiOptionLevel.None)
                    lbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
                else
                    lbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            }
            catch { }
        }

        public void updateLabelFont(Label lbl, agentGuiOptionLevel level)
        {
            if (lbl.InvokeRequired)
            {
                lbl.BeginInvoke(new MethodInvoker(() =>
                {
                    _updateLabelFont(lbl, level);
                }));
                return;
            }
            _updateLabelFont(lbl, level);
        }

        /// <summary>
        /// This method is the loadgui method which runs after control is loaded
        /// </summary>
        private void AgentGuiStatusAvControl_Load(object sender, EventArgs e)
        {
            LoadSWChars();
            paintBackgrounds();
            setTextColors();
            setIconColors();
            setTextFonts();
        }

        /// <summary>
        /// Sets the header glyph and panel for the Normal level through the shared helper.
        /// </summary>
        private void LoadSWChars()
        {
            CaptureUtils.updateHeaderIcon(m_catureStyle, agentGuiOptionLevel.Normal, SectionHeaderIconLbl, SectionHeaderPnl);
        }

        /// <summary>
        /// Converts a hex code-point string to its character. For example, "41" parses to 65 and
        /// becomes "A". Code points above FFFF become a two-char surrogate pair.
        /// </summary>
        private void LoadSWChars(string unicodeHexChar, Label lbl)
        {
            // Empty input leaves the label unchanged. Non-hex text makes int.Parse throw, and an
            // invalid code point makes ConvertFromUtf32 throw.
            if (unicodeHexChar == "")
                return;

            int codePoint = int.Parse(unicodeHexChar, System.Globalization.NumberStyles.HexNumber);
            string symbol = System.Char.ConvertFromUtf32(codePoint);

            if (lbl.InvokeRequired)
            {
                if (lbl != null)
                {
                    lbl.BeginInvoke(new MethodInvoker(() =>
                    {
                        lbl.Text = symbol;
                    }));
                }
                return;
            }
            lbl.Text = symbol;
        }
        private void paintBackgrounds()
        {
            BackColor = m_catureStyle.Base_Color_Light;
            SectionHeaderPnl.BackColor = m_catureStyle.Icon_Field_Normal;
        }

        private void setIconColors()
        {
            // The icon glyph always uses the critical text colour, whatever the level.
            Color iconColor = m_catureStyle.Text_Color_Critical;

            updateTextColor(SectionHeaderIconLbl, iconColor);
        }

        /// <summary>
        /// Either all four labels get the normal text colour or all four get the critical one.
        /// </summary>
        private void setTextColors(bool isCritical = false)
        {
            Color textColor = m_catureStyle.Text_Color;
            if (isCritical)
                textColor = m_catureStyle.Text_Color_Critical;
            updateTextColor(SectionHeaderLbl, textColor);
            updateTextColor(AgentGuiProductLbl, textColor);
            updateTextColor(AgentGuiDescLbl, textColor);
            updateTextColor(lastDATUpdatedLbl, textColor);
        }

        /// <summary>
        /// These fonts replace the ones set by the designer and must be applied on the UI thread,
        /// because they are set without marshalling.
        /// </summary>
        private void setTextFonts()
        {
            SectionHeaderLbl.Font = m_catureStyle.Level_1_Menu_Item_Text_Font;
            SectionHeaderIconLbl.Font = m_catureStyle.Sliding_Menu_Icons_Font;
            AgentGuiDescLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            AgentGuiProductLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            lastDATUpdatedLbl.Font = m_catureStyle.Agent_update_TS_Font;

        }

        private void updateTextColor(Label lbl, Color clr)
        {
            try
            {
                if (lbl.InvokeRequired)
                {
                    if (lbl != null)
                    {
                        lbl.BeginInvoke(new MethodInvoker(() =>
                        {
                            try
                            {
                                lbl.ForeColor = clr;
                            }
                            catch { }
                        }));
                    }
                }
                else
                    lbl.ForeColor = clr;
            }
            catch { }
        }


        /// <summary>
        /// The image is assigned directly without marshalling, so callers must be on the control's
        /// thread.
        /// </summary>
        public void loadGuiAgentImage(Image guiAgentImage)
        {
            AgentGuiIcon.Image = guiAgentImage;
        }

        /// <summary>
        /// These attributes show the header title in the designer's property grid and in
        /// IntelliSense.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string AgentHeaderText
        {
            get
            {
                return SectionHeaderLbl.Text;
            }

            // Writes the label directly, so the value must be set on the UI thread.
            set
            {
                SectionHeaderLbl.Text = value;
            }
        }
    }
}
