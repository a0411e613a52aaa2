/*
 * A status panel that shows a section header, a product description, a policy-mode line with a
 * level icon, and a last-updated timestamp. On Load it applies icon glyphs, background colors,
 * text colors, icon colors and fonts from the shared style instance. After that, callers push
 * state through setPolicyMode or updateFirstRowOption. These store the level in firstRowLevel,
 * then recolor the header and info panels through updateAgentSectionIcon. The text setters for the
 * description, option and timestamp labels post the assignment with BeginInvoke when called off
 * the UI thread, and ignore exceptions raised inside that posted work.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using Microsoft.Win32;

namespace ObmeRen
{
    public partial class AgentGuiStatusSSLControl : UserControl
    {
        /// <summary>
        /// Style source for every color and font this control applies.
        /// </summary>
        CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;

        /// <summary>
        /// Last level accepted by updateFirstRowOption; it stays Unset until then and decides the
        /// header color.
        /// </summary>
        agentGuiOptionLevel firstRowLevel = agentGuiOptionLevel.Unset;
        
        public AgentGuiStatusSSLControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown in the designer property grid so each instance can set its header text; it reads
        /// and writes SectionHeaderLbl directly, with no thread marshaling.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string AgentHeaderText
        {
            get
            {
                return SectionHeaderLbl.Text;
            }
            set
            {
                SectionHeaderLbl.Text = value;
            }
        }

        /// <summary>
        /// Replaces the designer's default image with no thread marshaling, so call it on the UI
        /// thread.
        /// </summary>
        public void loadGuiAgentImage(Image guiAgentImage)
        {
            AgentGuiSSLIcon.Image = guiAgentImage;
        }


        /// <summary>
        /// None and Unset are drawn as Normal, so before any level is accepted the header renders
        /// at Normal.
        /// </summary>
        private void updateAgentSectionIcon()
        {
            agentGuiOptionLevel level = firstRowLevel;

            if (firstRowLevel == agentGuiOptionLevel.None || firstRowLevel == agentGuiOptionLevel.Unset)
                level = agentGuiOptionLevel.Normal;
            CaptureUtils.updateLabelIconFromLevel(m_catureStyle, SectionHeaderIconLbl, level, false);
            Color colorToUpdate = CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, level);
            // Black is taken to mean no color for this level, so the panels keep their current
            // background.
            if (colorToUpdate != Color.Black)
            {
                CaptureUtils.updatePnlBackColor(SectionHeaderPnl, colorToUpdate);
                CaptureUtils.updatePnlBackColor(InfoPnl, colorToUpdate);
            }
            // Only Critical switches the labels to the critical text color; every other level
            // restores the normal text color.
            setTextColors(level == agentGuiOptionLevel.Critical);
        }

        public void setProductDescription(string describtion)
        {
            if (AgentGuiSSLDescLbl.InvokeRequired)
            {
                AgentGuiSSLDescLbl.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate ()
                {
                    try
                    {

                        AgentGuiSSLDescLbl.Text = describtion;
                    }
                    catch { }
                });
            }
            else
            {
                AgentGuiSSLDescLbl.Text = describtion;
            }
        }

        /// <summary>
        /// An empty mode, the default, leaves OptionLbl unchanged. The text is set before the
        /// level, so it changes even when the level is rejected and false is returned.
        /// </summary>
        public bool setPolicyMode(agentGuiOptionLevel newLevel, string mode = "")
        {
            if (mode != "")
            {
                updateOptionLblText(mode);
            }
            return updateFirstRowOption(newLevel);
        }

        /// <summary>
        /// Prefixes the mode, so a mode of "X" shows "Policy Mode: X".
        /// </summary>
        private void updateOptionLblText(string mode)
        {
            if (OptionLbl.InvokeRequired)
            {
                if (OptionLbl.InvokeRequired)
                {
                    try
                    {
                        OptionLbl.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate ()
                        {
                            try
                            {
                                OptionLbl.Text = "Policy Mode: " + mode;
                            }
                            catch { }
                        });
                    }
                    catch { }
                }
            }
            else
            {
                OptionLbl.Text = "Policy Mode: " + mode;
            }
        }


        /// <summary>
        /// The icon update runs first. If CaptureUtils rejects the level, firstRowLevel and the
        /// header stay as they were, which keeps the row icon and the header colors in step.
        /// </summary>
        public bool updateFirstRowOption(agentGuiOptionLevel newLevel)
        {
            if (!CaptureUtils.updateLabelIconFromLevel(m_catureStyle, OptionIconLbl, newLevel, true))
                return false;
            firstRowLevel = newLevel;
            updateAgentSectionIcon();
            return true;
        }

        /// <summary>
        /// dateTS is shown as given after "Updated "; it is not parsed. Failures in either branch
        /// are ignored.
        /// </summary>
        public void updateDateTS(string dateTS)
        {
            try
            {
                if (lastUpdatedLbl.InvokeRequired)
                {
                    lastUpdatedLbl.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate ()
                    {
                        try
                        {
                            lastUpdatedLbl.Text = "Updated " + dateTS;
                        }
                        catch { }
                    });
                }
                else
                {
                    lastUpdatedLbl.Text = "Updated " + dateTS;
                }
            }
            catch { }
        }

        /// <summary>
        /// If a level was applied before Load, these calls put the header icon, header background
        /// and label colors back to normal styling.
        /// </summary>
        private void AgentGuiStatusSSLControl_Load(object sender, EventArgs e)
        {
            LoadSWChars();
            paintBackgrounds();
            setTextColors();
            setIconColors();
            setTextFonts();
        }

        #region Private Methods
        /// <summary>
        /// Both icons start at Normal no matter what firstRowLevel holds.
        /// </summary>
        private void LoadSWChars()
        {
            CaptureUtils.updateLabelIconFromLevel(m_catureStyle, OptionIconLbl, agentGuiOptionLevel.Normal, true);
            CaptureUtils.updateHeaderIcon(m_catureStyle, agentGuiOptionLevel.Normal, SectionHeaderIconLbl, SectionHeaderPnl);

        }

        /// <summary>
        /// Takes a hex code point, so "41" parses to 65 and becomes "A". An empty string returns
        /// without change, and non-hex input makes Int32.Parse throw.
        /// </summary>
        private void LoadSWChars(string unicodeHexChar, Label lbl)
        {
            if (unicodeHexChar == "")
                return;

            int decVal = Int32.Parse(unicodeHexChar, System.Globalization.NumberStyles.HexNumber);
            string value = Char.ConvertFromUtf32(decVal);

            if (lbl.InvokeRequired)
            {
                if (lbl != null)
                {
                    lbl.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate ()
                    {
                        lbl.Text = value;
                    });
                }
            }
            else
            {
                lbl.Text = value;
            }
        }

        private void paintBackgrounds()
        {
            this.BackColor = m_catureStyle.Base_Color_Light;
            SectionHeaderPnl.BackColor = m_catureStyle.Icon_Field_Normal;
        }

        /// <summary>
        /// Both icon labels get the critical text color whatever the current level is.
        /// </summary>
        private void setIconColors()
        {
            Color color = m_catureStyle.Text_Color_Critical;

            updateTextColor(SectionHeaderIconLbl, color);
            updateTextColor(OptionIconLbl, color);
        }

        private void setTextColors(bool isCritical = false)
        {
            Color color = isCritical == false ? m_catureStyle.Text_Color : m_catureStyle.Text_Color_Critical;

            updateTextColor(SectionHeaderLbl, color);
            updateTextColor(AgentGuiSSLDescLbl, color);
            updateTextColor(OptionLbl, color);
            updateTextColor(lastUpdatedLbl, color);
        }

        /// <summary>
        /// Skipped in the designer so that the designer fonts stay; at run time the style fonts
        /// replace them.
        /// </summary>
        private void setTextFonts()
        {
            if (DesignMode)
            {
                return;
            }

            SectionHeaderLbl.Font = m_catureStyle.Level_1_Menu_Item_Text_Font;
            SectionHeaderIconLbl.Font = m_catureStyle.Sliding_Menu_Icons_Font;
            AgentGuiSSLDescLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            OptionLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            OptionIconLbl.Font = m_catureStyle.Gui_Agent_Icons_Sm_Font;
            lastUpdatedLbl.Font = m_catureStyle.Agent_update_TS_Font;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets ForeColor on the label's own thread, posting the assignment when needed; exceptions
        /// are swallowed both here and inside the posted delegate.
        /// </summary>
        private void updateTextColor(Label lbl, Color clr)
        {
            try
            {
                if (lbl.InvokeRequired)
                {
                    if (lbl != null)
                    {
                        lbl.BeginInvoke((MethodInvoker)delegate ()
                        {
                            try
                            {
                                lbl.ForeColor = clr;
                            }
                            catch { }
                        });
                    }
                }
                else
                {
                    lbl.ForeColor = clr;
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
