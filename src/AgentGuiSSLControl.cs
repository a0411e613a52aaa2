/*
 * Runs a status panel for SSL certificate enforcement: a colored header, a description line, a
 * product line with a level icon, and an "updated" timestamp. The constructor reads localized
 * strings from the "Dashboard" resource table and styles every label from the shared
 * CaptureClientStyle instance. Public setters may be called from any thread: each checks
 * InvokeRequired and, when needed, posts the change to the UI thread with BeginInvoke.
 * setPolicyMode turns an option level into an icon and background color through the CaptureUtils
 * helpers. A click on the description label is passed on to the main form given by setMainFrmCpy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using static ObmeRen.CaptureUtils;

namespace ObmeRen
{
    public partial class AgentGuiSSLControl : UserControl
    {
        /// <summary>
        /// Stays null until setMainFrmCpy is called; until then, clicks on the description label do
        /// nothing.
        /// </summary>
        private Form1 m_mainFrmCpy;
        #region private component extender properties
        /// <summary>
        /// Holds localized strings by key. setText and updateDatTS read it, so it must be filled
        /// before either runs.
        /// </summary>
        private Hashtable m_textTable;
        #endregion

        #region local configurable fields
        private CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;
        /// <summary>
        /// Option-row levels combined by updateAgentSectionIcon; an empty list makes the section
        /// start at Normal.
        /// </summary>
        private List<agentGuiOptionLevel> m_optionRowLevels = new List<agentGuiOptionLevel>();
        private agentGuiOptionLevel firstRowLevel = agentGuiOptionLevel.Unset;
        #endregion
        #region private getters
        private void InitTextTable() { m_textTable = LocalizationUtils.ReadResource("Dashboard"); }
        private void updateAgentSectionIcon()
        {
            // Finds the lowest enum value among the row levels, then lowers it further to
            // firstRowLevel if that is lower. With an empty list the result is Normal, or
            // firstRowLevel if that is lower.
            agentGuiOptionLevel l_sectionLevel = agentGuiOptionLevel.Normal;
            if (m_optionRowLevels.Count > 0)
            {
                l_sectionLevel = agentGuiOptionLevel.Unset;
                foreach (agentGuiOptionLevel level in m_optionRowLevels)
                {
                    if (l_sectionLevel > level)
                    {
                        l_sectionLevel = level;
                    }
                }
            }

            if (l_sectionLevel > firstRowLevel)
            {
                l_sectionLevel = firstRowLevel;
            }
            updateLabelIconFromLevel(m_catureStyle, SectionHeaderIconLbl, l_sectionLevel, false);
            Color sectionBackColor = getColorFromAgentOptionLevel(m_catureStyle, l_sectionLevel);
            // Black is taken to mean "no color for this level", so the panels keep their current
            // background.
            if (sectionBackColor != Color.Black)
            {
                updatePnlBackColor(SectionHeaderPnl, sectionBackColor);
                updatePnlBackColor(InfoPnl, sectionBackColor);
            }

            // Text turns to the critical color only when the combined level is exactly Critical.
            setTextColors((l_sectionLevel == agentGuiOptionLevel.Critical));
        }
        public bool setPolicyMode(agentGuiOptionLevel newLevel, string mode = "")
        {
            // An empty mode keeps the current product text; only the icon and colors change.
            if(mode != "")
            {
                setProductLabel(mode);
            }
            updateLabelIconFromLevel(m_catureStyle, OptIconLbl, newLevel, true);
            Color backgroundColor = getColorFromAgentOptionLevel(m_catureStyle, newLevel);
            updatePnlBackColor(InfoPnl, backgroundColor);
            updateHeaderIcon(m_catureStyle, newLevel, SectionHeaderIconLbl, SectionHeaderPnl);
            // Always returns true; callers cannot use the result to detect failure.
            return true;
        }
        #endregion
        #region public setters
        public void setProductLabel(string productText)
        {
            if (this.AgentGuiProductLbl.InvokeRequired)
            {
                // BeginInvoke does not wait, so the method returns before the text changes. Any
                // exception inside the delegate is swallowed.
                this.AgentGuiProductLbl.BeginInvoke((MethodInvoker)delegate ()
                {
                    try
                    {
                        AgentGuiProductLbl.Text = productText;
                    }
                    catch { }
                }
                );
                return;
            }
            AgentGuiProductLbl.Text = productText;
        }
        public void setProductDescription(string describtion)
        {
            if (this.AgentGuiDescLbl.InvokeRequired)
            {
                this.AgentGuiDescLbl.BeginInvoke((MethodInvoker)delegate ()
                {
                    try
                    {
                        AgentGuiDescLbl.Text = describtion;
                    }
                    catch { }
                }
                );
                return;
            }
            AgentGuiDescLbl.Text = describtion;
        }
        /// <summary>
        /// Adds the localized "updated" text and two spaces before the timestamp: with dateTS
        /// "10:15am" the label shows that word, two spaces, then "10:15am". A missing key casts to
        /// null, which concatenation treats as empty.
        /// </summary>
        public void updateDatTS(string dateTS)
        {
            try
            {
                if (this.lastDATUpdatedLbl.InvokeRequired)
                {
                    this.lastDATUpdatedLbl.BeginInvoke((MethodInvoker)delegate ()
                    {
                        try
                        {
                            lastDATUpdatedLbl.Text = (string)m_textTable["updated"] + "  " + dateTS;
                        }
                        catch { }
                    }
                    );

                }
                else
                {
                    lastDATUpdatedLbl.Text = (string)m_textTable["updated"] + "  " + dateTS;
                }
            }
            catch { }

        }
        public void _updateLabelFont(Label lbl, agentGuiOptionLevel level)
        {
            try
            {
                // The None level gets the regular section font; every other level gets the bold
                // one.
                if(level == agentGuiOptionLevel.None)
                {
                    lbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
                    return;
                }
                lbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            }
            catch { }
        }
        /// <summary>
        /// Wrapper that runs _updateLabelFont on the label's UI thread.
        /// </summary>
        public void updateLabelFont(Label lbl, agentGuiOptionLevel level)
        {
            if (lbl.InvokeRequired)
            {
                lbl.BeginInvoke((MethodInvoker)delegate ()
                {
                    _updateLabelFont(lbl, level);
                }
                );
                return;
            }
            _updateLabelFont(lbl, level);
        }
        /// <summary>
        /// No thread check here, so call it only from the UI thread.
        /// </summary>
        public void loadGuiAgentImage(Image guiAgentImage) { AgentGuiIcon.Image = guiAgentImage; }
        #endregion
        #region constructor
        public AgentGuiSSLControl()
        {
            // Order matters: InitTextTable must run before setText, which reads m_textTable.
            // setTextFonts runs last and replaces the fonts set by the designer.
            InitializeComponent();
            LoadSWChars();
            InitTextTable();
            paintBackgrounds();
            setText();
            setTextColors();
            setIconColors();
            setTextFonts();
        }
        private void AgentGuiSSLControl_Load(object sender, EventArgs e)
        {

        }
        #endregion
        #region private updaters
        /*
         * Sets the header and option icons to the normal level
         * */
        private void LoadSWChars()
        {
            // Sets the starting state for both icons, before any policy level is known.
            updateHeaderIcon(m_catureStyle, agentGuiOptionLevel.Normal, SectionHeaderIconLbl, SectionHeaderPnl);
            updateLabelIconFromLevel(m_catureStyle, OptIconLbl, agentGuiOptionLevel.Normal, true);
        }
        /*
         * Parses the Hex and Loads the Icon into the label passed in
         * */
        private void LoadSWChars(string unicodeHexChar, Label lbl)
        {
            if (unicodeHexChar == "")
            {
                return;
            }
            // Reads the string as a hexadecimal code point, then turns it into a string. For
            // example, "41" parses to 65 and becomes "A". Code points above 0xFFFF become a
            // two-char surrogate pair. Text that is not hex makes int.Parse throw.
            int fontval = int.Parse(unicodeHexChar, System.Globalization.NumberStyles.HexNumber);
            string symbol = char.ConvertFromUtf32(fontval);
            if (lbl.InvokeRequired)
            {
                if (lbl != null)
                {
                    lbl.BeginInvoke((MethodInvoker)delegate () { lbl.Text = symbol; });
                }
            }
            else
            {
                lbl.Text = symbol;
            }
        }
        private void paintBackgrounds()
        {
            // Replaces the designer's background colors with the ones from the shared style.
            this.BackColor = m_catureStyle.Base_Color_Light;
            this.SectionHeaderPnl.BackColor = m_catureStyle.Icon_Field_Normal;
        }
        /*
         * Sets the colors of the Icons that have the colored Backgrounds in color
         * */
        private void setIconColors()
        {

            // Both icon labels sit on colored panels, so they use the critical text color whatever
            // the current level is.
            Color textColor = this.m_catureStyle.Text_Color_Critical;
            this.updateTextColor(SectionHeaderIconLbl, textColor);
            this.updateTextColor(OptIconLbl, textColor);

        }
        private void setText()
        {
            SectionHeaderLbl.Text = (string)this.m_textTable["trustedcertificates"];
            AgentGuiDescLbl.Text = (string)this.m_textTable["soniccatrusted"];
            // Builds the product line from two resource entries joined by ": ".
            AgentGuiProductLbl.Text = (string)this.m_textTable["sslcertificateenforcement"] + ": " + (string)this.m_textTable["active"];
        }
        private void setTextColors(bool isCritical = false)
        {
            // The default call uses the normal text color; updateAgentSectionIcon passes true for
            // the Critical level.
            Color textColor = m_catureStyle.Text_Color;
            if (isCritical)
            {
                textColor = m_catureStyle.Text_Color_Critical;
            }

            this.updateTextColor(SectionHeaderLbl, textColor);
            this.updateTextColor(AgentGuiDescLbl, textColor);
            this.updateTextColor(AgentGuiProductLbl, textColor);
            this.updateTextColor(lastDATUpdatedLbl, textColor);
        }
        private void setTextFonts()
        {
            this.SectionHeaderLbl.Font = m_catureStyle.Level_1_Menu_Item_Text_Font;
            this.SectionHeaderIconLbl.Font = m_catureStyle.Sliding_Menu_Icons_Font;
            AgentGuiDescLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            lastDATUpdatedLbl.Font = m_catureStyle.Agent_update_TS_Font;
            AgentGuiProductLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            // The option icon gets the small icon font so that it fits the 25-pixel column set by
            // the designer.
            OptIconLbl.Font = m_catureStyle.Gui_Agent_Icons_Sm_Font;
        }
        #endregion
        #region common private methods
        private void updateTextColor(Label lbl, Color clr)
        {
            try
            {
                // Same pattern as the other setters: post to the UI thread when needed, and
                // swallow any exception.
                if (lbl.InvokeRequired)
                {
                    if (lbl != null)
                    {
                        lbl.BeginInvoke((MethodInvoker)delegate () {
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
            catch { }
        }
        #endregion
        private void AgentGuiOptionsIndicatorPnl_Paint(object sender, PaintEventArgs e)
        {

        }
        private void handleCertLblClicked()
        {
            // Only forwards the click when a main form has been set by setMainFrmCpy.
            if(m_mainFrmCpy != null)
            {
                m_mainFrmCpy.handleTrustedCertClicked();
            }
                
        }
        public void setMainFrmCpy(Form1 frm1)
        {
            m_mainFrmCpy = frm1;
        }

        private void AgentGuiDescLbl_Click(object sender, EventArgs e)
        {
            handleCertLblClicked();
        }
    }
}
