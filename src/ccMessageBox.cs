/*
 * A topmost message form with an icon area, a message label and up to four buttons (Yes, No,
 * Cancel, OK) whose visibility and captions the caller sets. The icon area shows either an image
 * or a glyph drawn as text in a styled font, and each setter clears one form before applying the
 * other. Pressing any button closes the form, stores the matching DialogResult for getMsgResult
 * and then calls the optional callback set by setCBFunc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeRen
{
    public partial class ccMessageBox : Form
    {
        CaptureClientStyle m_captureStyle = CaptureClientStyle.Instance;

        /// <summary>
        /// Result of the last button press; it stays DialogResult.None until a button is clicked.
        /// </summary>
        DialogResult m_res;
        /// <summary>
        /// Optional callback run after a button closes the form; its int return value is ignored.
        /// </summary>
        Func<int> m_cb;

        private void updateIcon(Icon newIcon)
        {
            if (Icon == newIcon) { return; }
            // Calls from other threads are marshalled to the UI thread with Invoke. Any exception
            // from the call or the assignment is swallowed, so a failed update just leaves the old
            // icon.
            if (this.InvokeRequired) {
                try { this.Invoke(new MethodInvoker(delegate() { try { this.Icon = newIcon; } catch { } })); }
                catch { }
            }
            else {
                Icon = newIcon;
            }
        }

        public ccMessageBox()
        {
            // InitializeComponent must come first because the style methods below touch the labels
            // it creates.
            InitializeComponent();
            TopLevel = true;
            paintBackgrounds();
            setTextColors();
            setTextFonts();
            Icon = Properties.Resources.appicon;
        }

        void setTextColors()
        {
            CaptureUtils.updateControlForeColor(msgIconLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(msgLbl, m_captureStyle.Dark_Text_Color);
        }
        
        void setTextFonts()
        {
            msgIconLbl.Font = m_captureStyle.Lg_threat_icon_font;
            msgLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font;
        }

        void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, Color.White);
        }

        public void setTitleBarIcon(Icon newIcon) { updateIcon(newIcon); }
        public void setImageAsImage(Image newImage) { 
            // Clears any glyph text so it does not draw over the image.
            CaptureUtils.UpdateControlText("", this.msgIconLbl);
            CaptureUtils.updateLblImage(msgIconLbl, newImage); 
        }
        public void setImageAsText(string swIconText, Color iconTextColor) {
            // Removes any image so only the text glyph shows.
            CaptureUtils.updateLblImage(msgIconLbl, null);
            CaptureUtils.UpdateControlText( swIconText, msgIconLbl);
            CaptureUtils.updateControlForeColor( msgIconLbl, iconTextColor); 
        }
        public void setImageAsUnicode(string unicode, Color iconTextColor)
        {
            CaptureUtils.updateLblImage(msgIconLbl, null);
            CaptureUtils.LoadSWChars( unicode, this.msgIconLbl);
            CaptureUtils.updateControlForeColor(msgIconLbl, iconTextColor);
        }

        public void setTitleText(string title) { 
            CaptureUtils.UpdateControlText(title, this); 
        }
        public void setMsgText(string msg) { 
            CaptureUtils.UpdateControlText(msg, msgLbl); 
        }
        
        public void setBtnText( string textYes, string textNo, string textCancel, string textOK) {
            yesBtn.buttonText = textYes; noBtn.buttonText = textNo; cancelBtn.buttonText = textCancel; okBtn.buttonText = textOK;
        }

        public DialogResult getMsgResult() { return m_res; }
        public void setCBFunc( Func<int> cb) { m_cb = cb; }

        /// <summary>
        /// m_res is stored before the callback runs, so the callback can read the final result
        /// through getMsgResult.
        /// </summary>
        private void handleButtonClicked( DialogResult buttonRes) { this.Close();  m_res = buttonRes;
            if (m_cb != null) { m_cb.Invoke(); }
        }

        public bool setButtons(bool showYes, bool showNo, bool showCancel, bool showOK = true)
        {
            // Rejects the all-hidden combination and returns false without touching any button, so
            // the previous visibility stays.
            if (!showOK && !showCancel && !showYes && !showNo) { return false; }
            
            CaptureUtils.changeVisiblityOnControl( noBtn, showNo);
            CaptureUtils.changeVisiblityOnControl( yesBtn, showYes);
            CaptureUtils.changeVisiblityOnControl( okBtn, showOK);
            CaptureUtils.changeVisiblityOnControl( cancelBtn, showCancel);

            return true;
        }
        
        void okBtn_Click( object sender, EventArgs e) { handleButtonClicked(DialogResult.OK);}
        void cancelBtn_Click( object sender, EventArgs e) { handleButtonClicked(DialogResult.Cancel); }
        void yesBtn_ccBtnEvent( object sender, EventArgs e) { handleButtonClicked(DialogResult.Yes); }
        void noBtn_ccBtnEvent( object sender, EventArgs e) { handleButtonClicked(DialogResult.No); }
    }
}
