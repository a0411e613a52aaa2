/*
 * A status card that shows a header, an agent description with a product line, and a table of
 * option rows, each a text label beside a level icon. Row levels are kept in firstRowLevel (row
 * 0), antiTamperingRowLevel (row 1) and m_optionRowLevels (rows added later). After each change,
 * updateAgentSectionIcon folds them into one level that sets the header icon, the panel
 * backgrounds, the text colour and the spinner image. Most label setters check InvokeRequired and,
 * off the UI thread, queue the write with BeginInvoke, so the change lands after the setter
 * returns. The constructor loads the localized text table, which the text setters then index by
 * key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObmeRen.Properties;
using Color = System.Drawing.Color;

namespace ObmeRen
{
    public partial class AgentGuiStatusControl : UserControl
    {
        /// <summary>
        /// Used only by the pending-reboot click handler; it must be set through setDashboardCpy
        /// before that handler can reach its last line.
        /// </summary>
        private Dashboard m_dashCpy = null;
        /// <summary>
        /// Shared style singleton supplying the fonts, colours and level icons used throughout.
        /// </summary>
        private CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;
        /// <summary>
        /// Levels of rows added by addNewOptionRow: index n holds table row n + 2, so removals must
        /// shift both the table and this list together.
        /// </summary>
        private List<agentGuiOptionLevel> m_optionRowLevels = new List<agentGuiOptionLevel>();
        /// <summary>
        /// Level of the policy-mode row; Unset until a row update stores one.
        /// </summary>
        private agentGuiOptionLevel firstRowLevel = agentGuiOptionLevel.Unset;
        private agentGuiOptionLevel antiTamperingRowLevel = agentGuiOptionLevel.Unset;
        /// <summary>
        /// When not Unset, replaces the computed level in updateAgentSectionIcon; setBackColor is
        /// the only writer.
        /// </summary>
        private agentGuiOptionLevel m_overrideColor = agentGuiOptionLevel.Unset;
        /// <summary>
        /// Decides whether updateSpinnerColor puts a spinner image on the product label or passes a
        /// null image.
        /// </summary>
        private bool m_showSpinner = true;
        /// <summary>
        /// Localized strings looked up by keys such as "policymode" and "antitamper"; null until
        /// InitTextTable runs in the constructor.
        /// </summary>
        private Hashtable m_textTable = null;
        /// <summary>
        /// Read by the pending-reboot click handler to decide whether to ask the dashboard for a
        /// reboot dialog.
        /// </summary>
        private DBHandler m_dbHandler = DBHandler.Instance;


        /// <summary>
        /// Listed in the designer's property grid; the constructor overwrites it with the localized
        /// "threatprotection" text, and the setter has no thread check, so it belongs on the UI
        /// thread.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string AgentHeaderText
        {
            get { return SectionHeaderLbl.Text; }
            set
            {
                SectionHeaderLbl.Text = value;
            }
        }

        /// <summary>
        /// Must run before anything indexes m_textTable, which is why the load sequence calls it
        /// ahead of setting the header text.
        /// </summary>
        private void InitTextTable()
        {
            m_textTable = LocalizationUtils.ReadResource("Dashboard");
        }


        /// <summary>
        /// Writes Visible directly on the UI thread, otherwise queues it with BeginInvoke; every
        /// exception on either path is swallowed, so a failed call leaves visibility unchanged
        /// without any signal.
        /// </summary>
        public void changeVisiblityOnAVControl(Control control, bool isVisible)
        {
            try
            {
                // A null control throws here, and the outer catch swallows it, so the call does
                // nothing.
                if (control.InvokeRequired)
                {
                    control?.BeginInvoke((MethodInvoker)delegate ()
                    {
                        try
                        {
                            control.Visible = isVisible;
                        }
                        catch (InvalidOperationException e)
                        {
                            Console.Write(e.Message);
                        }
                        catch { }
                        return;
                    });
                }
                else
                {
                    control.Visible = isVisible;
                }
            }
            catch { }
        }

        public void updateProtectVisable(bool show)
        {
            // Skips the marshalled call when the label already has the wanted state; the text and
            // icon label are toggled together. While the card is hidden, Visible reads false
            // whatever the label's own state, so nothing is skipped then.
            if (show != this.OptionLbl.Visible || !this.Visible)
            {
                changeVisiblityOnAVControl(OptionLbl, show);
                changeVisiblityOnAVControl(OptionIconLbl, show);
            }
        }

        /// <summary>
        /// Same skip rule as updateProtectVisable, applied to the anti-tamper text and icon pair of
        /// row 1.
        /// </summary>
        public void updateAntiTamperingVisable(bool show)
        {
            if (show != this.antiTamperLbl.Visible || !this.Visible)
            {
                changeVisiblityOnAVControl(antiTamperLbl, show);
                changeVisiblityOnAVControl(antiTamperingIconLbl, show);
            }
        }

        /// <summary>
        /// Replaces the designer's icon image; there is no thread check, so call it on the UI
        /// thread.
        /// </summary>
        public void loadGuiAgentImage(Image guiAgentImage)
        {
            this.AgentGuiIcon.Image = guiAgentImage;
        }

        /// <summary>
        /// Builds the controls, aligns the icon by screen DPI, applies text, colours and fonts,
        /// then hides both fixed option rows until a caller shows them.
        /// </summary>
        public AgentGuiStatusControl()
        {
            InitializeComponent();

            // Only DpiX is read: above CaptureClientStyle.HIGH_RES_MIN the icon sits left,
            // otherwise centred, and the Graphics is disposed once read.
            Graphics graphics = this.CreateGraphics();
            if (graphics.DpiX > CaptureClientStyle.HIGH_RES_MIN)
            {
                AgentGuiIcon.ImageAlign = ContentAlignment.MiddleLeft;
            }
            else
            {
                AgentGuiIcon.ImageAlign = ContentAlignment.MiddleCenter;
            }
            graphics.Dispose();
            AgentGuiStatusControl_Load();

            updateProtectVisable(false);
            updateAntiTamperingVisable(false);

        }

        /// <summary>
        /// Pass Unset to drop the override and go back to the level computed from the rows.
        /// </summary>
        public void setBackColor(agentGuiOptionLevel backColor)
        {
            m_overrideColor = backColor;
            updateAgentSectionIcon();
        }

        /// <summary>
        /// Finds the smallest level by numeric enum comparison over the added rows and the two
        /// fixed rows, then applies it; which level wins depends on the enum's numeric order.
        /// Example: no added rows, both fixed rows at Normal and no override gives Normal. With
        /// added rows the search starts from Unset instead of Normal.
        /// </summary>
        private void updateAgentSectionIcon()
        {
            agentGuiOptionLevel lowestOptionLevel = agentGuiOptionLevel.Normal;

            if (m_optionRowLevels.Count > 0)
            {
                // lowest is Unset
                lowestOptionLevel = agentGuiOptionLevel.Unset;

                foreach (agentGuiOptionLevel level in m_optionRowLevels)
                {
                    if (lowestOptionLevel > level)
                    {
                        lowestOptionLevel = level;
                    }
                }
            }

            if (lowestOptionLevel > firstRowLevel)
            {
                lowestOptionLevel = firstRowLevel;
            }

            if (lowestOptionLevel > antiTamperingRowLevel)
            {
                lowestOptionLevel = antiTamperingRowLevel;
            }

            //If section needs to be overrided
            if (m_overrideColor != agentGuiOptionLevel.Unset)
            {
                lowestOptionLevel = m_overrideColor;
            }

            CaptureUtils.updateLabelIconFromLevel(m_catureStyle,this.SectionHeaderIconLbl, lowestOptionLevel, false);

            Color clr = CaptureUtils.getColorFromAgentOptionLevel(m_catureStyle, lowestOptionLevel);

            // For Black the backgrounds keep whatever colour they had last.
            if (clr != Color.Black) //if not unset/Error
            {
                CaptureUtils.updatePnlBackColor(this.SectionHeaderPnl, clr);
                CaptureUtils.updatePnlBackColor(this.InfoPnl, clr);
            }

            // Only Critical switches the text to the critical colour; every other level uses the
            // normal text colour.
            setTextColors(lowestOptionLevel == agentGuiOptionLevel.Critical);

            updateSpinnerColor(lowestOptionLevel);
        }



        private void AgentGuiStatusControl_Resize(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Minor picks the warning spinner, Critical the critical one, any other level the normal
        /// one; with the spinner off a null image is passed.
        /// </summary>
        private void updateSpinnerColor(agentGuiOptionLevel lowestLevel = agentGuiOptionLevel.Normal)
        {
            Image img = null;
            if (m_showSpinner)
            {
                if (lowestLevel == agentGuiOptionLevel.Minor)
                {
                    img = Resources.warnSpinner16x16;
                }
                else if (lowestLevel == agentGuiOptionLevel.Critical)
                {
                    img = Resources.critSpinner_16x16;
                }
                else
                {
                    img = Resources.normalSpinner_16x16;
                }
            }

            CaptureUtils.updateLblImage(this.AgentGuiProductLbl, img);
        }
        
        /// <summary>
        /// Recomputes the whole section so the new spinner matches the current level instead of
        /// defaulting to Normal.
        /// </summary>
        public void turnOnSpinner()
        {
            m_showSpinner = true;
            updateAgentSectionIcon();
        }

        public void turnOffSpinner()
        {
            m_showSpinner = false;
            updateAgentSectionIcon();
        }
        /// <summary>
        /// The thread check reads the product label but the write goes to the description label;
        /// exceptions on the queued path are swallowed.
        /// </summary>
        public void setProductDescribtion(string describtion)
        {
            if (this.AgentGuiProductLbl.InvokeRequired)
            {
                this.AgentGuiProductLbl?.BeginInvoke((MethodInvoker)delegate ()
                {
                    try
                    {
                        this.AgentGuiDescLbl.Text = describtion;
                    }
                    catch { }
                    return;
                });
            }
            else
            {
                this.AgentGuiDescLbl.Text = describtion;
            }
        }

        public void setProductName(string name)
        {
            if (this.AgentGuiProductLbl.InvokeRequired)
            {
                this.AgentGuiProductLbl?.BeginInvoke((MethodInvoker)delegate ()
                {
                    _setProductName(name);
                    return;
                });
            }
            else
            {
                _setProductName(name);
            }
        }

        /// <summary>
        /// Hides the product label for an empty name and shows it otherwise, shrinking or growing
        /// the description panel by 46 px only on a change between empty and non-empty. Example:
        /// from a non-empty name to "" the panel goes 105 to 59; back to a non-empty name it
        /// returns to 105.
        /// </summary>
        private void _setProductName(string name)
        {
            // Taken before the write so that repeating an empty or non-empty name never resizes
            // the panel twice.
            bool wasEmpty = this.AgentGuiProductLbl.Text.Length == 0;
            this.AgentGuiProductLbl.Text = name;

            // Reads Text back rather than the argument, so a null name counts as empty, since
            // Label.Text returns an empty string for null.
            if (this.AgentGuiProductLbl.Text.Length == 0)
            {
                this.AgentGuiProductLbl.Visible = false;
                if (!wasEmpty)
                {
                    AgentGuiDescPnl.Height = AgentGuiDescPnl.Height - 46;
                }
            }
            else
            {
                this.AgentGuiProductLbl.Visible = true;
                if (wasEmpty)
                {
                    AgentGuiDescPnl.Height = AgentGuiDescPnl.Height + 46;
                }
            }
        }

        /// <summary>
        /// An empty mode keeps the current text; the level is applied to row 0 either way, and the
        /// result is that of updateRowOption.
        /// </summary>
        public bool setPolicyMode(agentGuiOptionLevel newLevel, String mode = "")
        {

            if (mode != "")
            {
                updateOptionLblText(mode);
            }

            return updateRowOption(0, newLevel);
        }

        /// <summary>
        /// Builds the localized prefix plus ": " plus the mode, e.g. mode "Protect" gives
        /// "&lt;policymode text&gt;: Protect"; a missing key gives a null prefix, so the text
        /// becomes ": Protect".
        /// </summary>
        private void updateOptionLblText(string mode)
        {
            if (OptionLbl.InvokeRequired)
            {
                try
                {
                    this.OptionLbl?.BeginInvoke((MethodInvoker)delegate ()
                    {
                        try
                        {
                            this.OptionLbl.Text = (string)m_textTable["policymode"] + ": " + mode;
                        }
                        catch { }
                        return;
                    });
                }
                catch { }
            }
            else
            {
                this.OptionLbl.Text = (string)m_textTable["policymode"] + ": " + mode;
            }
        }

        /// <summary>
        /// Same as setPolicyMode without touching the text.
        /// </summary>
        public bool updateFirstRowOption(agentGuiOptionLevel newLevel)
        {
            return updateRowOption(0, newLevel);
        }

        /// <summary>
        /// Row 1 counterpart of setPolicyMode, with the anti-tamper prefix.
        /// </summary>
        public bool updateAntiTamperingRow(agentGuiOptionLevel newLevel, string mode = "")
        {
            if (mode != "")
            {
                updateAntiTamperingLblText(mode);
            }
            return updateRowOption(1, newLevel);
        }

        private void updateAntiTamperingLblText(string mode)
        {
            // Compared on the calling thread, so an unchanged text never queues a write.
            if (((string)m_textTable["antitamper"] + ": " + mode) == this.antiTamperLbl.Text)
            {
                return;
            }

            if (antiTamperLbl.InvokeRequired)
            {
                try
                {
                    this.antiTamperLbl?.BeginInvoke((MethodInvoker)delegate ()
                    {
                        try
                        {
                            this.antiTamperLbl.Text = (string)m_textTable["antitamper"] + ": " + mode;
                        }
                        catch { }
                        return;
                    });
                }
                catch { }
            }
            else
            {
                this.antiTamperLbl.Text = (string)m_textTable["antitamper"] + ": " + mode;
            }
        }

        /// <summary>
        /// Valid rows run from 0 to m_optionRowLevels.Count + 1. Example: with two added rows, rows
        /// 0 to 3 pass and row 4 fails because 3 &lt; 4. Each cell must still hold a control. If
        /// the icon update fails, false is returned and no stored level changes.
        /// </summary>
        public bool updateRowOption(int row, agentGuiOptionLevel newLevel)
        {

            if (m_optionRowLevels.Count + 1 < row)
            {
                return false;
            }

            Control iconControlCol = AgentGuiOptionsIndicatorPnl.GetControlFromPosition(1, row);
            if (iconControlCol == null)
            {
                return false;
            }

            Control textControlCol = AgentGuiOptionsIndicatorPnl.GetControlFromPosition(0, row);
            if (textControlCol == null)
            {
                return false;
            }

            try
            {
                // A non-Label control in either cell makes the cast throw, and the catch turns
                // that into false.
                Label iconLbl = (Label)iconControlCol;
                Label txtLbl = (Label)textControlCol;

                // The font change that follows may be queued, but the level below is stored at
                // once on the calling thread.
                if (!CaptureUtils.updateLabelIconFromLevel(m_catureStyle, iconLbl, newLevel, true))
                {
                    return false;
                }

                updateLabelFont(txtLbl, newLevel);
            }
            catch (InvalidCastException)
            {
                return false;
            }

            // Row 0 maps to firstRowLevel, row 1 to antiTamperingRowLevel and row n to
            // m_optionRowLevels[n - 2].
            if (row > 1)
            {
                m_optionRowLevels[row - 2] = newLevel;
            }
            else if (row == 1)
            {
                antiTamperingRowLevel = newLevel;
            }
            else
            {
                firstRowLevel = newLevel;
            }
            updateAgentSectionIcon();

            return true;
        }

        /// <summary>
        /// None gets the regular section font and every other level gets bold, the same rule
        /// addNewOptionRow applies to new rows.
        /// </summary>
        public void _updateLabelFont(Label lbl, agentGuiOptionLevel level)
        {
            try
            {
                if (level == agentGuiOptionLevel.None)
                {
                    lbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
                }
                else
                {
                    lbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
                }
            }
            catch { }
        }

        public void updateLabelFont(Label lbl, agentGuiOptionLevel level)
        {
            if (lbl.InvokeRequired)
            {
                lbl.BeginInvoke((MethodInvoker)delegate ()
                {
                    _updateLabelFont(lbl, level);
                    return;
                });
            }
            else
            {
                _updateLabelFont(lbl, level);
            }
        }


        /// <summary>
        /// Writes the given text exactly, with no localized prefix, unlike updateOptionLblText.
        /// </summary>
        private void updatePolicyLblText(string str)
        {
            if (this.OptionLbl.Text == str)
            {
                return;
            }

            if (OptionLbl.InvokeRequired)
            {
                try
                {
                    this.OptionLbl?.BeginInvoke((MethodInvoker)delegate ()
                    {
                        try
                        {
                            this.OptionLbl.Text = str;
                        }
                        catch { }
                        return;
                    });
                }
                catch { }
            }
            else
            {
                this.OptionLbl.Text = str;
            }
        }

        /// <summary>
        /// The text is written, or queued, before the icon check, so on a false return the text may
        /// have changed while firstRowLevel has not.
        /// </summary>
        public bool setFirstRowOptionRow(string optionStr, agentGuiOptionLevel level)
        {
            updatePolicyLblText(optionStr);

            if (!CaptureUtils.updateLabelIconFromLevel(m_catureStyle, OptionIconLbl, level, true))
            {
                return false;
            }

            firstRowLevel = level;
            updateAgentSectionIcon();

            return true;
        }

        /// <summary>
        /// Normal shows the localized "enabled" text; any other level shows "disabled".
        /// </summary>
        public bool setAntiTamperingOptionRow(agentGuiOptionLevel level)
        {
            if (!CaptureUtils.updateLabelIconFromLevel(m_catureStyle, antiTamperingIconLbl, level, true))
            {
                return false;
            }

            String str = (string)m_textTable["enabled"];
            if (level != agentGuiOptionLevel.Normal)
            {
                str = (string)m_textTable["disabled"];
            }
            updateAntiTamperingLblText(str);
            antiTamperingRowLevel = level;
            updateAgentSectionIcon();

            return true;
        }

        /// <summary>
        /// Only added rows (index 2 and up) can be removed. Example: with three added rows (2 to
        /// 4), removing 3 disposes its two labels, moves row 4's labels to row 3 and drops
        /// m_optionRowLevels[1].
        /// </summary>
        public bool removeRowOption(int row)
        {
            if (AgentGuiOptionsIndicatorPnl.RowCount < row)
            {
                return false;
            }
            if (row < 2 || m_optionRowLevels.Count + 1 < row)
            {
                return false;
            }
            // Paired with the ResumeLayout at the end of updateRemoveRow, which runs later when
            // that step is queued.
            AgentGuiOptionsIndicatorPnl.SuspendLayout();
            Control controlCol0 = AgentGuiOptionsIndicatorPnl.GetControlFromPosition(0, row);
            Control controlCol1 = AgentGuiOptionsIndicatorPnl.GetControlFromPosition(1, row);
            if (controlCol0.InvokeRequired)
            {
                controlCol0.BeginInvoke((MethodInvoker)delegate ()
                {
                    updateRemoveControl(controlCol0);
                    return;
                });
            }
            else
            {
                updateRemoveControl(controlCol0);
            }

            if (controlCol1.InvokeRequired)
            {
                controlCol1.BeginInvoke((MethodInvoker)delegate ()
                {
                    updateRemoveControl(controlCol1);
                    return;
                });
            }
            else
            {
                updateRemoveControl(controlCol1);
            }

            if (AgentGuiOptionsIndicatorPnl.InvokeRequired)
            {
                AgentGuiOptionsIndicatorPnl.BeginInvoke((MethodInvoker)delegate ()
                {
                    updateRemoveRow(row);
                    return;
                });
            }
            else
            {
                updateRemoveRow(row);
            }

            return true;
        }

        /// <summary>
        /// Disposes the control after detaching it, so no reference to it may be used afterwards.
        /// </summary>
        private void updateRemoveControl(Control controlCol)
        {
            AgentGuiOptionsIndicatorPnl.Controls.Remove(controlCol);
            controlCol.Dispose();
        }

        /// <summary>
        /// Removes the row's style and lowers RowCount, keeping style indexes aligned with row
        /// numbers.
        /// </summary>
        private void updateRemoveRow(int row)
        {
            AgentGuiOptionsIndicatorPnl.RowStyles.RemoveAt(row);
            AgentGuiOptionsIndicatorPnl.RowCount = AgentGuiOptionsIndicatorPnl.RowCount - 1;
            // The rows below move up one, as their levels do in m_optionRowLevels.
            foreach (Control control in AgentGuiOptionsIndicatorPnl.Controls)
            {
                if (AgentGuiOptionsIndicatorPnl.GetRow(control) > row)
                {
                    AgentGuiOptionsIndicatorPnl.SetRow(control, AgentGuiOptionsIndicatorPnl.GetRow(control) - 1);
                }
            }
            AgentGuiOptionsIndicatorPnl.ResumeLayout();

            m_optionRowLevels.RemoveAt(row - 2);
            updateAgentSectionIcon();
        }

        /// <summary>
        /// Appends a 20 px row with a text label and an icon label, records its level and returns
        /// its row index, or -1 if the icon cannot be set. Example: a fresh control has RowCount 2,
        /// so the new row is 2 and its level goes to m_optionRowLevels[0]. There is no thread
        /// check, so call it on the UI thread.
        /// </summary>
        public int addNewOptionRow(string optionStr, agentGuiOptionLevel level)
        {
            Label txtLbl = new Label();
            txtLbl.Margin = new Padding(0);

            Label iconLbl = new Label();
            iconLbl.Margin = new Padding(0);

            if (level == agentGuiOptionLevel.None)
            {
                txtLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            }
            else
            {
                txtLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            }

            iconLbl.Font = m_catureStyle.Gui_Agent_Icons_Sm_Font;
            txtLbl.ForeColor = this.m_catureStyle.Text_Color;
            txtLbl.Text = optionStr;

            // Unset is accepted even when the icon update fails, so such a row is added without an
            // icon.
            if (!CaptureUtils.updateLabelIconFromLevel(m_catureStyle, iconLbl, level, true) && level != agentGuiOptionLevel.Unset)
            {
                return -1;
            }


            AgentGuiOptionsIndicatorPnl.RowCount = AgentGuiOptionsIndicatorPnl.RowCount + 1;
            AgentGuiOptionsIndicatorPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));


            iconLbl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            iconLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            txtLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            txtLbl.Dock = System.Windows.Forms.DockStyle.Top;

            int rowNum = AgentGuiOptionsIndicatorPnl.RowCount-1;


            AgentGuiOptionsIndicatorPnl.Controls.Add(txtLbl, 0, rowNum);
            AgentGuiOptionsIndicatorPnl.Controls.Add(iconLbl, 1, rowNum);

            m_optionRowLevels.Add(level);

            updateAgentSectionIcon();

            return rowNum;
        }

        /// <summary>
        /// Order matters: icons first, then the text table, colours and fonts, and the header text
        /// last because it reads m_textTable.
        /// </summary>
        private void AgentGuiStatusControl_Load()
        {
            LoadSWChars();
            InitTextTable();
            paintBackgrounds();
            setTextColors();
            setIconColors();
            setTextFonts();


            this.AgentHeaderText = (string)m_textTable["threatprotection"];
        }
        /// <summary>
        /// Starts both row icons and the header at Normal before any real level arrives.
        /// </summary>
        private void LoadSWChars()
        {
            CaptureUtils.updateLabelIconFromLevel(m_catureStyle, OptionIconLbl, agentGuiOptionLevel.Normal, true);
            CaptureUtils.updateLabelIconFromLevel(m_catureStyle, antiTamperingIconLbl, agentGuiOptionLevel.Normal, true);
            CaptureUtils.updateHeaderIcon(m_catureStyle, agentGuiOptionLevel.Normal, SectionHeaderIconLbl, SectionHeaderPnl);

        }

        /// <summary>
        /// Parses a hex string into a code point and shows that character. Example: "41" is 0x41 =
        /// 65, giving "A". An empty string returns early; non-hex input makes int.Parse throw
        /// FormatException.
        /// </summary>
        private void LoadSWChars(String unicodeHexChar, Label lbl)
        {
            if (unicodeHexChar == "")
            {
                return;
            }

            int this_unicode = int.Parse(unicodeHexChar, System.Globalization.NumberStyles.HexNumber);
            String symbol = Char.ConvertFromUtf32(this_unicode);

            if (lbl.InvokeRequired)
            {
                if (lbl != null)
                {
                    lbl?.BeginInvoke((MethodInvoker)delegate ()
                    {
                        lbl.Text = symbol;
                        return;
                    });
                    return;
                }
            }
            else
            {
                lbl.Text = symbol;
                return;
            }
        }


        /// <summary>
        /// The header colour set here is replaced whenever updateAgentSectionIcon finds a non-Black
        /// level colour.
        /// </summary>
        private void paintBackgrounds()
        {
            this.BackColor = m_catureStyle.Base_Color_Light;
            this.SectionHeaderPnl.BackColor = this.m_catureStyle.Icon_Field_Normal;
        }

        /// <summary>
        /// All three icon labels start in the critical text colour.
        /// </summary>
        private void setIconColors()
        {
            Color clr = this.m_catureStyle.Text_Color_Critical;
            updateTextColor(this.SectionHeaderIconLbl, clr);
            updateTextColor(this.OptionIconLbl, clr);
            updateTextColor(this.antiTamperingIconLbl, clr);
        }

        /// <summary>
        /// Applies one colour to all five text labels, so they always change together.
        /// </summary>
        private void setTextColors(bool isCritical = false)
        {
            Color clr = this.m_catureStyle.Text_Color;
            if(isCritical)
            {
                clr = m_catureStyle.Text_Color_Critical;
            }
            updateTextColor(this.SectionHeaderLbl, clr);
            updateTextColor(this.AgentGuiProductLbl, clr);
            updateTextColor(this.AgentGuiDescLbl, clr);
            updateTextColor(this.OptionLbl, clr);
            updateTextColor(this.antiTamperLbl, clr);
        }

        /// <summary>
        /// Skipped when LicenseManager reports design time, so the designer shows the fonts set in
        /// InitializeComponent.
        /// </summary>
        private void setTextFonts()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            this.SectionHeaderLbl.Font = this.m_catureStyle.Level_1_Menu_Item_Text_Font;
            this.SectionHeaderIconLbl.Font = this.m_catureStyle.Sliding_Menu_Icons_Font;
            this.AgentGuiDescLbl.Font = this.m_catureStyle.Agent_Gui_Section_Text_Font;
            this.AgentGuiProductLbl.Font = this.m_catureStyle.Agent_Gui_Section_Text_Font_Bold;

            this.OptionLbl.Font = this.m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            this.OptionIconLbl.Font = this.m_catureStyle.Gui_Agent_Icons_Sm_Font;
            this.antiTamperLbl.Font = this.m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            this.antiTamperingIconLbl.Font = this.m_catureStyle.Gui_Agent_Icons_Sm_Font;
        }

        /// <summary>
        /// Refresh repaints right away rather than waiting for the next paint; every exception is
        /// swallowed.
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
                                lbl.Refresh();
                            }
                            catch { }
                            return;
                        });
                    }
                }
                else
                {
                    lbl.ForeColor = clr;
                    lbl.Refresh();
                }
            }
            catch { }
        }

        public void setDashboardCpy(Dashboard dashCpy)
        {
            m_dashCpy = dashCpy;
        }

        /// <summary>
        /// Sets the localized "pendingreboot" text, then shows the label whose click event can open
        /// the reboot dialog.
        /// </summary>
        public void showPendingReboot()
        {
            this.ccImageAndTextLbl1.setLabelText((string)m_textTable["pendingreboot"]);
            CaptureUtils.changeVisiblityOnControl(this.ccImageAndTextLbl1, true);
        }

        public void hidePendingReboot()
        {
            CaptureUtils.changeVisiblityOnControl(this.ccImageAndTextLbl1, false);
        }

        /// <summary>
        /// Also makes the label visible, so its click event becomes active.
        /// </summary>
        public void updateUserAct(string[] userActs)
        {
            this.ccImageAndTextLbl1.setUserAct(userActs);
            CaptureUtils.changeVisiblityOnControl(this.ccImageAndTextLbl1, true);
        }

        private void ccImageAndTextLbl1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing while the label is hidden or the DB handler reports that no reboot is
        /// needed; otherwise it asks the dashboard to check and show its reboot dialog.
        /// </summary>
        private void ccImageAndTextLbl1_ccTextImageEvent(object sender, EventArgs e)
        {
            if (!ccImageAndTextLbl1.Visible)
            {
                return;
            }

            if (!m_dbHandler.isThreatProtectionRebootNeeded)
            {
                return;
            }
            m_dashCpy.checkAndShowRebootDialog(false, false, true);
        }
    }
}
