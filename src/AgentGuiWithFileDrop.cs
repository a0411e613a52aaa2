namespace ObmeRen
{
    using System;
    using System.Drawing;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;

    using static CaptureUtils;

    /// <summary>
    /// Displays the Agent part of the GUI control.
    /// </summary>
    public partial class AgentGuiWithFileDrop : UserControl
    {
        private CaptureClientStyle         m_catureStyle        = CaptureClientStyle.Instance;
        /// <summary>
        /// Entry n holds the level of table row n + 1. Row 0 is the designer row, and its level
        /// lives in firstRowLevel instead.
        /// </summary>
        private List<agentGuiOptionLevel>  m_optionRowLevels    = new List<agentGuiOptionLevel>();          // Track levels of options in the GUI.
        private agentGuiOptionLevel        firstRowLevel        = agentGuiOptionLevel.Unset;                // First option level, if it is less than rowOptions, this should take precedence for the dragDropWindow section header
        private bool                       m_validData;
        private string                     m_dragFileName       = "";
        private string                     m_lastFile           = "";
        private int                        m_lastX              = 0;
        private int                        m_lastY              = 0;

        /// <summary>
        /// Create the AgentGui control
        /// </summary>
        public AgentGuiWithFileDrop()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Helper function that sets the section header icon based on what the max priority is of any displayed items.
        /// </summary>
        private void updateAgentSectionIcon()
        {
            // With no extra rows the scan is skipped, so Normal is the starting point and
            // firstRowLevel alone can raise the severity.
            agentGuiOptionLevel maxPriority = agentGuiOptionLevel.Normal;                       // Any options that are added later are usually using Normal priority unless there is a bug
                                                                                                // but use the lowest priority, SECURE if there are no options.

            if (m_optionRowLevels.Count > 0)
            {
                maxPriority = agentGuiOptionLevel.Unset;                                        // Start comparing with unset           
                foreach (agentGuiOptionLevel level in m_optionRowLevels)                        // Find any items which are above the max
                {
                    // The smallest enum value wins, so the comparison treats lower members as more
                    // severe and Unset has to compare above every real level for the scan to start
                    // correctly.
                    if (maxPriority > level)
                        maxPriority = level;
                }
            }

            // The designer row is compared last, so a more severe first row still decides the
            // header.
            if (maxPriority>firstRowLevel)                                                      // Finally, check the original row level which is stored separately     
            {
                maxPriority = firstRowLevel;
            }

            updateHeaderIcon(m_catureStyle, maxPriority, SectionHeaderIconLbl, SectionHeaderPnl);
        }

        /// <summary>
        /// This can be called at any time, it will also set the icon with updateAgentIcon based on a graded priority level for all
        /// sections.
        /// </summary>
        /// <param name="optionStr"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public bool setFirstRowOptionRow(string optionStr, agentGuiOptionLevel level)
        {
            OptionLbl.Text = optionStr;                                                    // Set level 

            // The text has already been replaced, so a false return still leaves the new text
            // shown.
            if (!updateLabelIconFromLevel(m_catureStyle, OptionIconLbl, level))
                return false;

            // Only the first call records the level. Later calls change the text and icon but
            // leave firstRowLevel as it was.
            if (firstRowLevel == agentGuiOptionLevel.Unset)                                 // Only set the original level if it's not already been set
                firstRowLevel = level;

            updateAgentSectionIcon();
            return true;
        }


        /// <summary>
        /// This can be called at any time, it will also set the icon with updateAgentIcon based on a graded priority level for all
        /// sections.
        /// </summary>
        /// <param name="newLevel"></param>
        /// <returns></returns>
        public bool updateFirstRowOption(agentGuiOptionLevel newLevel)
        {
          return updateRowOption(0, newLevel);
        }


        /// <summary>
        /// Update the item in the specified row to the level, there must be an OptionIconLbl for the specified row or it will return False
        /// </summary>
        /// <param name="row"></param>
        /// <param name="newLevel"></param>
        /// <returns></returns>
        public bool updateRowOption(int row, agentGuiOptionLevel newLevel)
        {
            // With two extra rows (Count 2), rows 0 to 2 pass this check and row 3 is rejected.
            if (m_optionRowLevels.Count<row)
                return false;

            Control controlCol1 = AgentGuiOptionsIndicatorPnl.GetControlFromPosition(1, row);            // Find the control in the table index the icon.
            if (controlCol1 == null)
                return false;

            Control controlCol0 = AgentGuiOptionsIndicatorPnl.GetControlFromPosition(0, row);            // Find the control in the table index the icon.
            if (controlCol0 == null)
                return false;

            try
            {
                // A control in either column that is not a Label makes the method return false,
                // with no tracking change.
                Label optionIconLbl = (Label)controlCol1;
                Label optionLbl = (Label)controlCol0;

                if (!updateLabelIconFromLevel(m_catureStyle, optionIconLbl, newLevel))          // Update icon
                    return false;

                updateLabelFont(optionLbl, newLevel);                                           // Change font weight
            }
            catch(InvalidCastException castException)
            {
                return false;
            }

            // Row 0 maps to firstRowLevel and row n maps to m_optionRowLevels[n - 1]. The tracking
            // data and the header change only after both labels were updated.
            if (row > 0)
                m_optionRowLevels[row - 1] = newLevel;                                        // Update tracking list
            else
                firstRowLevel = newLevel;

            updateAgentSectionIcon();
            return true;
        }


        /// <summary>
        /// Remove row from list and update tracking list and update icon section
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public bool removeRowOption(int row)
        {
            if (AgentGuiOptionsIndicatorPnl.RowCount < row)                                                     // Check table can support row given
                return false;

            if (row < 1 || m_optionRowLevels.Count < row)                                                       // Check the row is an added row, tracked in the list
                return false;

            // This is paired with the ResumeLayout in updateRemoveRow. When that call is posted
            // through BeginInvoke, layout stays suspended until the posted delegate runs.
            AgentGuiOptionsIndicatorPnl.SuspendLayout();

            Control controlCol0 = AgentGuiOptionsIndicatorPnl.GetControlFromPosition(0, row);                  // Find the controls in the table to destroy.
            Control controlCol1 = AgentGuiOptionsIndicatorPnl.GetControlFromPosition(1, row);

            if (controlCol0.InvokeRequired)
            {
                controlCol0.BeginInvoke(new MethodInvoker(delegate
                {
                    updateRemoveControl(controlCol0);
                }));
            }
            else
            {
                updateRemoveControl(controlCol0);
            }

            if (controlCol1.InvokeRequired)
            {
                controlCol1.BeginInvoke(new MethodInvoker(delegate
                {
                    updateRemoveControl(controlCol1);
                }));
            }
            else
            {
                updateRemoveControl(controlCol1);
            }

            if (AgentGuiOptionsIndicatorPnl.InvokeRequired)
            {
                AgentGuiOptionsIndicatorPnl.BeginInvoke(new MethodInvoker(delegate
                {
                    updateRemoveRow(row);
                }));
            }
            else
            {
                updateRemoveRow(row);
            }

            return true;
        }

        /// <summary>
        /// The control is removed from the table before it is disposed, so the panel holds no
        /// disposed child.
        /// </summary>
        private void updateRemoveControl(Control controlCol)
        {
            AgentGuiOptionsIndicatorPnl.Controls.Remove(controlCol);
            controlCol.Dispose();
        }

        private void updateRemoveRow(int row)
        {
            // The row style is removed after its controls, so the row is empty when it goes.
            AgentGuiOptionsIndicatorPnl.RowStyles.RemoveAt(row);
            AgentGuiOptionsIndicatorPnl.RowCount--;
            foreach (Control control in AgentGuiOptionsIndicatorPnl.Controls)                 // Move the rows below up one, as their levels move in the list
                if (AgentGuiOptionsIndicatorPnl.GetRow(control) > row)
                    AgentGuiOptionsIndicatorPnl.SetRow(control, AgentGuiOptionsIndicatorPnl.GetRow(control) - 1);
            AgentGuiOptionsIndicatorPnl.ResumeLayout();

            // Row must be 1 or more here, because row 0 has no entry in the tracking list.
            m_optionRowLevels.RemoveAt(row - 1);

            updateAgentSectionIcon();
        }

        /// <summary>
        /// Adds a new option row to the table.
        /// </summary>
        /// <param name="optionStr">The text shown for the option</param>
        /// <param name="level">The level that decides the icon and the font of the row</param>
        /// <returns>the row index of the just created row or -1 for a failure</returns>
        public int addNewOptionRow(string optionStr, agentGuiOptionLevel level)
        {
            Label labelTextCol = new Label
            {
                Margin = new Padding(0)
            };

            Label labelIconCol = new Label
            {
                Margin = new Padding(0)
            };

            // None gets the regular font and every other level gets bold, the same rule as
            // updateLabelFont.
            if (level == agentGuiOptionLevel.None)
                labelTextCol.Font = m_catureStyle.Agent_Gui_Section_Text_Font;                  // Intentionally not getting Agent_Gui_Section_Point from style (it's 9.5f)
            else
                labelTextCol.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;


            labelIconCol.Font = m_catureStyle.Gui_Agent_Icons_Font;
            labelTextCol.ForeColor = m_catureStyle.Text_Color;

            labelTextCol.Text = optionStr;

            // Unset is accepted even when no icon can be set for it. Any other level that fails
            // returns -1 before the table is touched.
            if (!updateLabelIconFromLevel(m_catureStyle, labelIconCol, level) && (level != agentGuiOptionLevel.Unset))
                 return -1;

            AgentGuiOptionsIndicatorPnl.RowCount += 1;

            // Added rows are a fixed 35 px high, unlike the designer row.
            AgentGuiOptionsIndicatorPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 35)); // Add a new row of 35px

            labelIconCol.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelIconCol.TextAlign = ContentAlignment.MiddleRight;

            labelTextCol.TextAlign = ContentAlignment.MiddleLeft;
            labelTextCol.Dock = DockStyle.Top;

            // After the increment, a table with only the designer row (RowCount 1) becomes
            // RowCount 2 and gives rowNum 1. That row is tracked at list index 0, matching the row
            // - 1 mapping.
            int rowNum = AgentGuiOptionsIndicatorPnl.RowCount - 1;                              // Get index of the new row

            AgentGuiOptionsIndicatorPnl.Controls.Add(labelTextCol, 0, rowNum);                  // Add to the left column first
            AgentGuiOptionsIndicatorPnl.Controls.Add(labelIconCol, 1, rowNum);                  // Add to the right column second
            m_optionRowLevels.Add(level);                                                       // Track row levels for the color of the header icon 

            updateAgentSectionIcon();                                                           // Update the "check" mark at top of the agent panel


            // This index is what updateRowOption and removeRowOption expect.
            return rowNum;
        }




        /// <summary>
        /// Update the bold text or not of the status text
        /// </summary>
        /// <param name="lbl"></param>
        /// <param name="level"></param>
        public void updateLabelFont(Label lbl, agentGuiOptionLevel level)
        {
            if (lbl.InvokeRequired)
            {
                lbl.BeginInvoke(new MethodInvoker(delegate
                {
                    if (level == agentGuiOptionLevel.None)
                        lbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
                    else
                        lbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;

                }));
            }
            else
            {

                if (level == agentGuiOptionLevel.None)
                    lbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
                else
                    lbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            }
        }



        /// <summary>
        /// When load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AgentGuiWithFileDrop_Load(object sender, EventArgs e)
        {
            this.setTextFonts();
            // This runs on Load and resets both icons to Normal, even if a level was set before
            // the control loaded. The tracked levels are not changed.
            this.LoadSWChars();
            this.paintBackgrounds();
            this.setTextColors();
        }



        /// <summary>
        /// Set the background colors
        /// </summary>
        private void paintBackgrounds()
        {
            this.BackColor                          = m_catureStyle.Base_Color_Light;
            // Normal is shown until a level is set. updateAgentSectionIcon replaces it on the next
            // row change.
            this.SectionHeaderPnl.BackColor           = m_catureStyle.Icon_Field_Normal;            // Assume green is proper since we have no data yet.
        }



        /// <summary>
        /// Set the text colors
        /// </summary>
        private void setTextColors()
        {
            SectionHeaderLbl.ForeColor              = m_catureStyle.Text_Color;
            SectionHeaderIconLbl.ForeColor          = m_catureStyle.Section_Icon_Color;

            FileUploadLbl.ForeColor                 = m_catureStyle.Text_Color;
            OptionLbl.ForeColor                     = m_catureStyle.Text_Color;
            OptionIconLbl.ForeColor                 = m_catureStyle.Icon_Field_Normal;
        }



        /// <summary>
        /// Set the text fonts
        /// </summary>
        private void setTextFonts()
        {
            // The style fonts are applied only at run time.
            if (DesignMode)                                                                     // If in designer mode - don't set this
                return;

            SectionHeaderLbl.Font           = m_catureStyle.Level_1_Menu_Item_Text_Font;
            SectionHeaderIconLbl.Font       = m_catureStyle.Sliding_Menu_Icons_Font;

            FileUploadLbl.Font              = m_catureStyle.Level_2_Menu_Item_Text_Font;

            OptionLbl.Font                  = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;
            OptionIconLbl.Font              = m_catureStyle.Gui_Agent_Icons_Font;
        }

        /// <summary>
        /// Load the Capture Client Char[] arrays with the necessary special font Char(s).
        /// </summary>
        private void LoadSWChars()
        {
            updateLabelIconFromLevel(m_catureStyle,OptionIconLbl, agentGuiOptionLevel.Normal);
            updateHeaderIcon(m_catureStyle, agentGuiOptionLevel.Normal, SectionHeaderIconLbl, SectionHeaderPnl);
        }


        private void UploadIconLbl_DragEnter(object sender, DragEventArgs e)
        {
            string myfilename = String.Empty;
            m_validData = GetFileName(out myfilename, e);

            if (m_validData)
            {
                // On the first enter with a new file name, Effect is left unset here, and Copy is
                // only granted by the next DragOver with a changed position.
                if (myfilename != m_lastFile)
                {
                    m_lastFile = myfilename;
                }
                else
                {
                    e.Effect = DragDropEffects.Copy;
                }
                

            }
            else
                e.Effect = DragDropEffects.None;

        }

        private bool GetFileName(out string fileName, DragEventArgs e)
        {
            bool ret_val = false;
            fileName = String.Empty;
            
            // A file name is accepted only if the source allows Copy and the "FileName" data is an
            // array holding exactly one non-empty string. Dragging several files is therefore
            // rejected.
            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                Array inputData = e.Data.GetData("FileName") as Array;
                if (inputData != null && inputData.Length == 1)
                {
                    if (inputData.GetValue(0) is String)
                    {
                        string myfilename = ((string[])inputData)[0];
                        if (myfilename.Length > 0)
                        {
                            fileName = myfilename;
                            ret_val = true;
                        }

                    }

                }

            }

            return ret_val;
        }

        private void UploadIconLbl_DragLeave(object sender, EventArgs e)
        {
            // Clearing m_lastFile makes re-entry with the same file count as a new drag.
            m_dragFileName = "";
            m_lastFile = "";
            m_validData = false;
        }

        private void UploadIconLbl_DragDrop(object sender, DragEventArgs e)
        {
            if (m_validData)
            {
                // m_lastFile is the name accepted by GetFileName during DragEnter. It is consumed
                // here so a second drop needs a fresh DragEnter.
                m_dragFileName = m_lastFile;
                m_lastFile = "";
                m_validData = false;
               
                MessageBox.Show("File '" + m_dragFileName + "' droped.");
            }
        }

        private void AgentGuiWithFileDrop_Layout(object sender, LayoutEventArgs e)
        {
            // This runs on every layout pass and overrides the 160 px height set in the designer,
            // so any height set for row 0 elsewhere is lost.
            AgentGuiOptionsIndicatorPnl.RowStyles[0].Height = 55;
        }

        private void UploadIconLbl_DragOver(object sender, DragEventArgs e)
        {
            if (m_validData)
            {
                // e.X and e.Y are screen coordinates. Copy is set only when the pointer has moved
                // since the previous DragOver.
                if ((e.X != m_lastX)|| (e.Y != m_lastY))
                {
                    e.Effect = DragDropEffects.Copy;
                    m_lastX = e.X;
                    m_lastY = e.Y;
                }
            }

        }
    }
}
