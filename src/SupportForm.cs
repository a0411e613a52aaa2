/*
 * A UserControl that shows an about-and-support page: product name, assembly version, an agreement
 * link, a support message taken from the config database, and a button that starts a diagnostic
 * report. The constructor builds the controls and then styles, localizes, subscribes and fills
 * them in a fixed order. InitTextTable must run before setText and setVersion, because both read
 * m_textTable for non-English labels. After setupDB, each config-change notification from
 * DBHandler goes through OnConfigDBChnaged into handleConfigDBChanged. That method strips
 * paragraph tags from the message and sizes the label and its scroll panel. Browser document
 * updates run on a separate STA thread and are marshalled back to the browser control when needed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;


using System.Web;
using System.Drawing.Text;
using ObmeRen.Properties;
using Application = System.Windows.Forms.Application;

namespace ObmeRen
{
    public class SupportForm : UserControl
    {
        /// <summary>
        /// Style singleton used for fonts. As a field initializer it is set before the constructor
        /// body, so InitializeComponent can already read its fonts for customerMsgLbl.
        /// </summary>
        private CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance; // Singleton class

        /// <summary>
        /// Supplies customSupportInfo and the registration point for config-change callbacks.
        /// </summary>
        private DBHandler                       m_DBHandler = DBHandler.Instance;
        
        /// <summary>
        /// Null until setFormCpy is called; swIconLbl_Click checks for that.
        /// </summary>
        private Form1                           m_frm1Cpy;
        /// <summary>
        /// Localized strings keyed by lowercase control name, loaded by InitTextTable.
        /// </summary>
        private Hashtable                       m_textTable = null;
        /// <summary>
        /// Thread from the most recent updateBrowserDocText call.
        /// </summary>
        private Thread                          browserThread = null;

        /// <summary>
        /// Last message applied. It starts as a single space, so an empty message from the database
        /// still differs on the first notification: "" != " " sets the label to "" and runs the
        /// sizing logic.
        /// </summary>
        private string                          g_customMsg = " ";

        public SupportForm()
        {
            this.InitializeComponent();
            supportMsgBr.DocumentCompleted += SupportMsgBr_DocumentCompleted;
            paintBackgrounds();

            InitTextTable();
            setTextColors();
            setTextFonts();
            setText();
            // Until the first notification arrives, customerMsgLbl keeps the empty text set in
            // InitializeComponent.
            setupDB();
            setVersion();
        }

        private void SupportMsgBr_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // This method is called after the internally hosted web browser object has completed loading a web page
        }

        private void setupDB()
        {
            m_DBHandler.addConfigChangeCB(OnConfigDBChnaged);
        }

        /// <summary>
        /// Adapter for the callback signature DBHandler expects; it always returns 0 after handling
        /// the change.
        /// </summary>
        private int OnConfigDBChnaged(string changed)
        {
            handleConfigDBChanged(changed);
            return 0;
        }

        private void handleConfigDBChanged(string changed)
        {
            // A null message is turned into "", so the comparison and Length below never see null.
            string msg = m_DBHandler.customSupportInfo;

            if ((null == msg) || (msg == ""))
            {
                msg = "";
            }

            // A repeated notification with the same text does nothing, so the label is not
            // re-measured or resized.
            if (g_customMsg != msg)
            {
                g_customMsg = msg;

                // Example: "<p>Hi</p>" has length 9, so the first branch gives Substring(3, 2) =
                // "Hi". The length 7 guard keeps the opening and closing tags from overlapping;
                // "<p></p>" becomes "".
                int msgLen = msg.Length;

                // Get rid of any <p> formatting on the customer message if it has it
                if (msgLen >= 7 && msg.StartsWith("<p>") && msg.EndsWith("</p>"))
                {
                    // Remove the first 3 characters and the last 4
                    customerMsgLbl.Text = msg.Substring(3, msgLen - 7);
                }
                else if (msgLen >= 3 && msg.StartsWith("<p>"))
                {
                    // Remove the first 3 characters
                    customerMsgLbl.Text = msg.Substring(3, msgLen - 3);
                }
                else if (msgLen >= 4 && msg.EndsWith("</p>"))
                {
                    // Remove the last 4 characters
                    customerMsgLbl.Text = msg.Substring(0, msgLen - 4);
                }
                else
                {
                    customerMsgLbl.Text = msg;
                }


                // Measures the wrapped text at the label's current width with no height limit.
                Size msgSize = TextRenderer.MeasureText(customerMsgLbl.Text, customerMsgLbl.Font, new Size(customerMsgLbl.Width, int.MaxValue), TextFormatFlags.WordBreak);
                // Number of text lines, found by dividing by the height of one line of "A".
                // Example: a measured height of 70 with a line height of 15 gives ceil(4.67) = 5.
                int lblHightRequired = (int)Math.Ceiling((double)msgSize.Height / (double)(TextRenderer.MeasureText("A", customerMsgLbl.Font).Height));
                
                // Horizontal scrolling is turned off and AutoScroll reset before choosing a mode,
                // so a previous long message does not leave scrolling on.
                customerMsgPanel.HorizontalScroll.Maximum = 0;
                customerMsgPanel.AutoScroll = false;
                // More than four lines, either already shown or now needed, switches to a
                // scrolling panel with the label at twice the measured height. Otherwise the label
                // gets a fixed height of 196 and no scrollbars.
                if (customerMsgLbl.Height > ((TextRenderer.MeasureText("A", customerMsgLbl.Font).Height * 4))  || (lblHightRequired > 4))
                {
                    customerMsgLbl.Height = msgSize.Height * 2;
                    customerMsgPanel.AutoScroll = true;
                    customerMsgPanel.VerticalScroll.Visible = true;
                    customerMsgPanel.HorizontalScroll.Visible = false;
                }
                else
                {
                    customerMsgLbl.Height = 196;
                    customerMsgPanel.VerticalScroll.Visible = false;
                    customerMsgPanel.HorizontalScroll.Visible = false;
                }
            }
        }

        /// <summary>
        /// Assigns only on change, so the same document is not reloaded.
        /// </summary>
        private void updateBrowserHTML(string newDocText)
        {
            if (supportMsgBr.DocumentText != newDocText)
            {
                supportMsgBr.DocumentText = newDocText;
            }
        }

        private void updateBrowserDocText(string newDocText)
        {
            // Join(0) returns at once without waiting. The old thread is only dereferenced, not
            // stopped.
            if (browserThread != null)
            {
                browserThread.Join(0);
                browserThread = null;
            }

            browserThread = new Thread(
                () =>
                {
                    // When called from a non-UI thread, the update is posted to the browser's own
                    // thread with BeginInvoke. Exceptions inside the posted update are swallowed,
                    // and failures to post are written to the console.
                    if (supportMsgBr.InvokeRequired == true)
                    {
                        try
                        {
                            supportMsgBr.BeginInvoke(new MethodInvoker(() =>
                            {
                                try{ 
                                    updateBrowserHTML(newDocText);
                                }
                                catch { }
                                
                            }));
                        }
                        catch (Exception uiread)
                        {
                            // console
                            Console.WriteLine(@"Failed to update browser error " + uiread.ToString());
                        }
                    }
                    else
                    {
                        updateBrowserHTML(newDocText);
                    }
                    // Starts a message loop on this worker thread, which keeps the thread running
                    // after the update.
                    System.Windows.Forms.Application.Run();
                });

            // The apartment state must be set before Start; setting it afterwards throws.
            browserThread.SetApartmentState(ApartmentState.STA);
            browserThread.Start();
        }


        /// <summary>
        /// Gives the control access to the owning form for the about dialog.
        /// </summary>
        public void setFormCpy(Form1 frm1Cpy)
        {
            this.m_frm1Cpy = frm1Cpy;
        }

        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, Color.White);
        }

        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor( AboutLbl                  , CaptureClientStyle.Instance.Dark_Text_Color);
            CaptureUtils.updateControlForeColor( supportLbl                , CaptureClientStyle.Instance.Dark_Text_Color);
            CaptureUtils.updateControlForeColor( CCProductNameLbl          , CaptureClientStyle.Instance.Dark_Text_Color);
            CaptureUtils.updateControlForeColor( VersionLbl                , CaptureClientStyle.Instance.Dark_Text_Color);
            CaptureUtils.updateControlForeColor( TSRTxtLbl                 , CaptureClientStyle.Instance.Dark_Text_Color);
        }

        private void setTextFonts()
        {
            AboutLbl.Font = m_catureStyle.Section_header_Font;
            supportLbl.Font = m_catureStyle.Section_header_Font;
            CCProductNameLbl.Font = m_catureStyle.Agent_Gui_App_Name_Text_Font_Bold;
            VersionLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            TSRTxtLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
        }

        // ----- language support -----

        private void InitTextTable()
        {
            // The resource is looked up by this control's Name, "SupportForm", which
            // InitializeComponent sets, so this must run after it.
            m_textTable = LocalizationUtils.ReadResource(Name);            
        }

        /// <summary>
        /// Walks only the direct children. Here the only one is mainTbl, a TableLayoutPanel, so
        /// nested labels are translated through LocalizationUtils.GetSubControls. Any exception is
        /// logged, and controls not yet reached keep their text.
        /// </summary>
        private static void updateControlNames(SupportForm form, Hashtable table)
        {
            var collection = form.Controls;
            try
            {
                foreach (Control control in collection)
                {
                    if (control.GetType() == typeof(TableLayoutPanel))
                    {
                        LocalizationUtils.GetSubControls(control.Controls, table);
                    }
                    // Keys are matched in lowercase, so table entries must be lowercase control
                    // names.
                    if (table.Contains(control.Name.ToLower()))
                    {
                        control.Text = (string)table[control.Name.ToLower()];
                    }
                }
                if (table.Contains(form.Name.ToLower()))
                {
                    form.Text = (string)table[form.Name.ToLower()];
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        private void setText()
        {
            // English keeps the designer texts; other languages replace them from the table.
            if (! LocalizationUtils.isEnglish())
            {
                updateControlNames(this, m_textTable);

                string msg = "sendReportBtn";
                // The button's caption is set through setBtnText with the key "sendreportbtn".
                sendReportBtn.setBtnText((String)m_textTable[msg.ToLower()]);
            }
        }

        // ----- Event handlers -----

        private void OnlineHlpBtn_ccBtnEvent(object sender, EventArgs e)
        {
            // Only Japanese maps to "ja"; every other language, including other non-English ones,
            // falls back to "en_US".
            string language = LocalizationUtils.isJapanese() ? "ja" : "en_US";

            // The help URL carries the full four-part assembly version and the language code.
            string url = "https://help.pritavio.com/help.php?p=CaptureClient&os=WINDOWS&r=" +
                    typeof(Program).Assembly.GetName().Version.ToString() + "&l=" + language;
            Process.Start(url);
        }

        private void sendReportBtn_ccBtnEvent(object sender, EventArgs e)
        {
            CaptureUtils.startTSR();
        }

        public void setVersion()
        {
            CaptureUtils.UpdateControlText((LocalizationUtils.isEnglish() ? "Version " : (string)m_textTable["versionlbl"] + " ") + 
                                                    typeof(Program).Assembly.GetName().Version.Major.ToString() + "." +
                                                    typeof(Program).Assembly.GetName().Version.Minor.ToString() + "." + 
                                                    typeof(Program).Assembly.GetName().Version.Build.ToString() +
                                                    " (" + typeof(Program).Assembly.GetName().Version.Revision.ToString() + ")", 
                                VersionLbl);
        }

        private void swIconLbl_Click(object sender, EventArgs e)
        {
            if (m_frm1Cpy != null)
            {
                // Does nothing if no owning form was given through setFormCpy.
                m_frm1Cpy.showAboutFrm();
            }
        }

        private void eulaLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the agreement page through the shell with the "open" verb.
            CaptureUtils.useShellExecuteWrapper("open", "https://www.pritavio.com/legal/end-user-product-agreements");
        }

#region Designer Code

        ///// <summary> 
        ///// Clean up any resources being used.
        ///// </summary>
        ///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here; child controls are handled
            // by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.topLinePnl = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.swIconLbl = new System.Windows.Forms.Panel();
            this.CCProductNameLbl = new System.Windows.Forms.Label();
            this.VersionLbl = new System.Windows.Forms.Label();
            this.mainTbl = new System.Windows.Forms.TableLayoutPanel();
            this.AboutLbl = new System.Windows.Forms.Label();
            this.eulaLbl = new System.Windows.Forms.LinkLabel();
            this.bottomLinePnl = new System.Windows.Forms.Panel();
            this.supportLbl = new System.Windows.Forms.Label();
            this.customerMsgLbl = new System.Windows.Forms.Label();
            this.customerMsgPanel = new System.Windows.Forms.TableLayoutPanel();
            this.TSRTxtLbl = new System.Windows.Forms.Label();
            this.sendReportBtn = new ObmeRen.CaptureClientBtn();
            this.supportMsgBr = new System.Windows.Forms.WebBrowser();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.mainTbl.SuspendLayout();
            this.SuspendLayout();
            // 
            // topLinePnl
            // 
            this.topLinePnl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.topLinePnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topLinePnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(120)))), ((int)(((byte)(26)))));
            this.topLinePnl.Location = new System.Drawing.Point(0, 0);
            this.topLinePnl.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.topLinePnl.MaximumSize = new System.Drawing.Size(9999999, 1);
            this.topLinePnl.MinimumSize = new System.Drawing.Size(0, 1);
            this.topLinePnl.Name = "topLinePnl";
            this.topLinePnl.Size = new System.Drawing.Size(549, 1);
            this.topLinePnl.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.CCProductNameLbl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.VersionLbl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.eulaLbl, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 27);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(559, 150);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.swIconLbl, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(559, 64);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // customerMsgPanel
            // 
            this.customerMsgPanel.HorizontalScroll.Maximum = 0;
            this.customerMsgPanel.VerticalScroll.Visible = true;
            this.customerMsgPanel.Size = new System.Drawing.Size(559, 98);
            this.customerMsgPanel.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.customerMsgPanel.Controls.Add(this.customerMsgLbl);
            this.customerMsgPanel.Location = new System.Drawing.Point(0, 0);
            this.customerMsgPanel.Margin = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.customerMsgPanel.Name = "customerMsgPanel";
            // 
            // swIconLbl
            // 
            this.swIconLbl.BackgroundImage = global::ObmeRen.Properties.Resources.Icon_64x64;
            this.swIconLbl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.swIconLbl.Location = new System.Drawing.Point(247, 0);
            this.swIconLbl.Margin = new System.Windows.Forms.Padding(0);
            this.swIconLbl.MaximumSize = new System.Drawing.Size(64, 64);
            this.swIconLbl.MinimumSize = new System.Drawing.Size(64, 64);
            this.swIconLbl.Name = "swIconLbl";
            this.swIconLbl.Size = new System.Drawing.Size(64, 64);
            this.swIconLbl.TabIndex = 0;
            this.swIconLbl.Click += new System.EventHandler(this.swIconLbl_Click);
            // 
            // CCProductNameLbl
            // 
            this.CCProductNameLbl.AutoSize = true;
            this.CCProductNameLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.CCProductNameLbl.ForeColor = System.Drawing.Color.Black;
            this.CCProductNameLbl.Location = new System.Drawing.Point(0, 69);
            this.CCProductNameLbl.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.CCProductNameLbl.Name = "CCProductNameLbl";
            this.CCProductNameLbl.Size = new System.Drawing.Size(559, 13);
            this.CCProductNameLbl.TabIndex = 1;
            this.CCProductNameLbl.Text = "PritaVio Capture Client™";
            this.CCProductNameLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // VersionLbl
            // 
            this.VersionLbl.AutoSize = true;
            this.VersionLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VersionLbl.ForeColor = System.Drawing.Color.Black;
            this.VersionLbl.Location = new System.Drawing.Point(0, 87);
            this.VersionLbl.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.VersionLbl.Name = "VersionLbl";
            this.VersionLbl.Size = new System.Drawing.Size(559, 53);
            this.VersionLbl.TabIndex = 2;
            this.VersionLbl.Text = "Version 1.5.0 (150)";
            this.VersionLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // eulaLbl
            // 
            this.eulaLbl.AutoSize = true;
            this.eulaLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.eulaLbl.Location = new System.Drawing.Point(3, 55);
            this.eulaLbl.Name = "eulaLbl";
            this.eulaLbl.Size = new System.Drawing.Size(290, 15);
            this.eulaLbl.TabIndex = 1;
            this.eulaLbl.TabStop = true;
            this.eulaLbl.Text = "End User Product Agreement";
            this.eulaLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.eulaLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.eulaLbl_LinkClicked);
            // 
            // mainTbl
            // 
            this.mainTbl.ColumnCount = 1;
            this.mainTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTbl.Controls.Add(this.topLinePnl, 0, 0);
            this.mainTbl.Controls.Add(this.AboutLbl, 0, 1);
            this.mainTbl.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.mainTbl.Controls.Add(this.bottomLinePnl, 0, 3);
            this.mainTbl.Controls.Add(this.supportLbl, 0, 4);
            this.mainTbl.Controls.Add(this.TSRTxtLbl, 0, 8);
            this.mainTbl.Controls.Add(this.sendReportBtn, 0, 9);
            this.mainTbl.Controls.Add(this.customerMsgPanel, 0, 5);
            this.mainTbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTbl.Location = new System.Drawing.Point(23, 19);
            this.mainTbl.Margin = new System.Windows.Forms.Padding(0);
            this.mainTbl.Name = "mainTbl";
            this.mainTbl.RowCount = 11;
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.mainTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTbl.Size = new System.Drawing.Size(559, 613);
            this.mainTbl.TabIndex = 3;
            // 
            // AboutLbl
            // 
            this.AboutLbl.AutoSize = true;
            this.AboutLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.AboutLbl.ForeColor = System.Drawing.Color.Black;
            this.AboutLbl.Location = new System.Drawing.Point(0, 7);
            this.AboutLbl.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.AboutLbl.Name = "AboutLbl";
            this.AboutLbl.Size = new System.Drawing.Size(67, 20);
            this.AboutLbl.TabIndex = 3;
            this.AboutLbl.Text = "ABOUT";
            // 
            // bottomLinePnl
            // 
            this.bottomLinePnl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.bottomLinePnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(120)))), ((int)(((byte)(26)))));
            this.bottomLinePnl.Location = new System.Drawing.Point(0, 180);
            this.bottomLinePnl.Margin = new System.Windows.Forms.Padding(0, 13, 10, 0);
            this.bottomLinePnl.MaximumSize = new System.Drawing.Size(9999999, 1);
            this.bottomLinePnl.MinimumSize = new System.Drawing.Size(0, 1);
            this.bottomLinePnl.Name = "bottomLinePnl";
            this.bottomLinePnl.Size = new System.Drawing.Size(549, 1);
            this.bottomLinePnl.TabIndex = 4;
            // 
            // supportLbl
            // 
            this.supportLbl.AutoSize = true;
            this.supportLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.supportLbl.ForeColor = System.Drawing.Color.Black;
            this.supportLbl.Location = new System.Drawing.Point(0, 190);
            this.supportLbl.Margin = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.supportLbl.Name = "supportLbl";
            this.supportLbl.Size = new System.Drawing.Size(89, 20);
            this.supportLbl.TabIndex = 5;
            this.supportLbl.Text = "SUPPORT";
            // 
            // customerMsgLbl
            // 
            this.customerMsgLbl.AutoSize = true;
            this.customerMsgLbl.ForeColor = System.Drawing.Color.Black;
            this.customerMsgLbl.Location = new System.Drawing.Point(0, 200);
            this.customerMsgLbl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.customerMsgLbl.Name = "customerMsgLbl";
            this.customerMsgLbl.MaximumSize = new System.Drawing.Size(customerMsgPanel.Width - 30, 0);
            this.customerMsgLbl.TabIndex = 6;
            this.customerMsgLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;
            this.customerMsgLbl.Text = "";
            // 
            // TSRTxtLbl
            // 
            this.TSRTxtLbl.AutoSize = true;
            this.TSRTxtLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.TSRTxtLbl.ForeColor = System.Drawing.Color.Black;
            this.TSRTxtLbl.Location = new System.Drawing.Point(0, 300);
            this.TSRTxtLbl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.TSRTxtLbl.Name = "TSRTxtLbl";
            this.TSRTxtLbl.Size = new System.Drawing.Size(559, 39);
            this.TSRTxtLbl.TabIndex = 8;
            this.TSRTxtLbl.Text = "If requested by PritaVio technical support, a diagnostic report can be sent to\r" +
    "\nPritaVio. This report will help PritaVio diagnose any issue you may be\r\nexpe" +
    "riencing.";
            // 
            // sendReportBtn
            // 
            this.sendReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sendReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.sendReportBtn.buttonText = "Send Report";
            this.sendReportBtn.ForeColor = System.Drawing.Color.Transparent;
            this.sendReportBtn.Location = new System.Drawing.Point(0, 372);
            this.sendReportBtn.Margin = new System.Windows.Forms.Padding(0, 33, 0, 0);
            this.sendReportBtn.MaximumSize = new System.Drawing.Size(140, 33);
            this.sendReportBtn.MinimumSize = new System.Drawing.Size(140, 33);
            this.sendReportBtn.Name = "sendReportBtn";
            this.sendReportBtn.Size = new System.Drawing.Size(140, 33);
            this.sendReportBtn.TabIndex = 9;
            this.sendReportBtn.ccBtnEvent += new ObmeRen.CaptureClientBtn.ccBtnClickedDel(this.sendReportBtn_ccBtnEvent);
            // 
            // supportMsgBr
            // 
            this.supportMsgBr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.supportMsgBr.Location = new System.Drawing.Point(0, 210);
            this.supportMsgBr.Margin = new System.Windows.Forms.Padding(0);
            this.supportMsgBr.MinimumSize = new System.Drawing.Size(20, 20);
            this.supportMsgBr.Name = "supportMsgBr";
            this.supportMsgBr.ScrollBarsEnabled = false;
            this.supportMsgBr.Size = new System.Drawing.Size(559, 60);
            this.supportMsgBr.TabIndex = 10;
            // 
            // SupportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainTbl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(600, 650);
            this.Name = "SupportForm";
            this.Padding = new System.Windows.Forms.Padding(23, 19, 18, 18);
            this.Size = new System.Drawing.Size(600, 650);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.mainTbl.ResumeLayout(false);
            this.mainTbl.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel topLinePnl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel mainTbl;
        private System.Windows.Forms.Label AboutLbl;
        private System.Windows.Forms.Label CCProductNameLbl;
        private System.Windows.Forms.Label VersionLbl;
        private System.Windows.Forms.Panel bottomLinePnl;
        private System.Windows.Forms.Label supportLbl;
        private System.Windows.Forms.Label customerMsgLbl;
        private System.Windows.Forms.TableLayoutPanel customerMsgPanel;
        private System.Windows.Forms.Label TSRTxtLbl;
        private ObmeRen.CaptureClientBtn sendReportBtn;
        private System.Windows.Forms.Panel swIconLbl;
        private System.Windows.Forms.LinkLabel eulaLbl;
        private System.Windows.Forms.WebBrowser supportMsgBr;
#endregion

    }
}
