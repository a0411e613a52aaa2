/*
 * A user control showing a status icon beside a text label, with the text taken from a fixed
 * English map or from the localized "Extensions" resource table. The constructor builds the child
 * controls, loads that table and then applies defaults, so the table exists before any lookup.
 * setUserAct turns status keys into a multi-line message. Clicks on any part of the control are
 * forwarded through one public event.
 */
using ObmeRen.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen
{
    public partial class ccImageAndTextLbl : UserControl
    {
        CaptureClientStyle m_captureStyle = CaptureClientStyle.Instance;
        /// <summary>
        /// Localized strings keyed like userActMap; they are read only when the UI language is not
        /// English.
        /// </summary>
        Hashtable m_textTable;

        /// <summary>
        /// Known status keys with their English messages; the keys are lowercase so that trimmed,
        /// lowercased input can match them exactly.
        /// </summary>
        Dictionary<string, string> userActMap = new Dictionary<string, string>()
            {
                { "reboot_needed", "Pending Reboot!" },
                { "threat_reboot_needed", "Restart is required to complete threat mitigation." },
                { "incompatible_os", "The device's OS is incompatible." },
                { "unprotected", "The device is unprotected." },
                { "upgrade_needed", "The Threat Protection agent is incompatible with OS version." },
            };

        public ccImageAndTextLbl()
        {
            InitializeComponent();
            InitTextTable();
            defaults();
        }

        void InitTextTable()
        {
            m_textTable = LocalizationUtils.ReadResource("Extensions");
        }

        public void defaults()
        {
            // English uses the literal text; other languages read the "reboot_needed" entry from
            // the resource table.
            string rebootMsg = (LocalizationUtils.isEnglish()? "Pending Reboot!" : (string)m_textTable["reboot_needed"]);
            setLabelText(rebootMsg);
            setLabelFont(m_captureStyle.Agent_Gui_Section_Text_Font_Bold);
            setImage(Resources.Status_Major_Icon_16x16);
            setLabelFontColor(m_captureStyle.Text_Color);
        }

        /// <summary>
        /// Builds one message with a line per recognised key, in input order. For example, ["
        /// Reboot_Needed ", "unprotected"] gives "Pending Reboot!\nThe device is unprotected.".
        /// Unknown keys are skipped, a repeated key adds its line again, and if nothing matches,
        /// the label keeps its current text.
        /// </summary>
        public void setUserAct(string[] userActs)
        {
            string msg = "";
            
            foreach (string userAct in userActs) {
                // Only spaces are trimmed, not tabs; lowercasing lets padded or mixed-case input
                // still match.
                var tmp = userAct.TrimEnd(' ');
                tmp = tmp.TrimStart(' ');
                tmp = tmp.ToLower();
                foreach (KeyValuePair<string, string> pair in userActMap)
                {
                    if (pair.Key == tmp)
                    {
                         
                        // The separator goes before every message except the first, so there is no
                        // trailing newline.
                        if (msg.Length > 0)
                        {
                            msg += "\n";
                        }
                        if (LocalizationUtils.isEnglish())
                        {
                            msg += pair.Value;
                        }
                        else
                        {
                            msg += (string)m_textTable[tmp];
                        }
                    }
                }
            }
            if (msg.Length > 0)
            {
                setLabelText(msg);
            }
        }

        public void setLabelText( string newText) { CaptureUtils.UpdateControlText(newText, this.txtLbl); }
        public void setLabelFont( Font newFont) { txtLbl.Font = newFont; }
        public void setLabelFontColor( Color newColor) { CaptureUtils.updateControlForeColor( txtLbl, newColor); }
        public void setImage( Image newImage) { CaptureUtils.updateLblImage( iconLbl, newImage); }

        public delegate void ccTextImageClicked(object sender, EventArgs e);
        public event ccTextImageClicked ccTextImageEvent;

        /// <summary>
        /// Both parts, the panel and the control itself all end here. The original sender is passed
        /// on, so subscribers see which part was clicked; with no subscribers nothing happens.
        /// </summary>
        private void handleClicked( object sender, EventArgs e) {
            if (ccTextImageEvent != null) { ccTextImageEvent( sender, e); }
        }

        private void txtLbl_Click(object sender, EventArgs e) { handleClicked( sender, e); }
        private void tableLayoutPanel1_Click(object sender, EventArgs e) { handleClicked( sender, e); }
        private void iconLbl_Click(object sender, EventArgs e) { handleClicked( sender, e); }
        private void ccImageAndTextLbl_Click(object sender, EventArgs e) { handleClicked( sender, e); }
    }
}
