/*
 * Shows the Capture ATP page of a Windows Forms client: a license notice or the policy settings,
 * plus a scrolling list of analyzed files. Callbacks registered on the DBHandler and
 * ThreatDBHandler singletons drive it. A config change reads the license level to decide whether
 * the list is shown and whether the ATP callback is registered. An agent change parses the policy
 * JSON into the four settings labels. Each ATP change merges a batch of ThreatATPInfo into a
 * dictionary keyed by threat ID and then adds or refreshes ATPItem rows. The dictionary stores,
 * for each threat, the row number used to find its control again, so entries and table rows must
 * be added and cleared together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Web.Script.Serialization;

using System.Threading;

namespace ObmeRen
{
    public class CaptureATPForm : UserControl
    {
        private CaptureClientStyle m_captureStyle = CaptureClientStyle.Instance;
        private ThreatDBHandler m_ThreatHandler = ThreatDBHandler.Instance;
        private DBHandler m_DBHandler = DBHandler.Instance;
        /// <summary>
        /// Holds the most recently created row control; each new threat replaces it here, while the
        /// table keeps the earlier ones.
        /// </summary>
        private ATPItem m_ATPItemFrm = null;
        /// <summary>
        /// True while OnATPDBChanged is registered with the threat handler; it keeps the callback
        /// registered at most once.
        /// </summary>
        private bool m_isATPRegistered = false;
        private IContainer components;
        /// <summary>
        /// Localized strings keyed by lowercase names; they are loaded only when the UI language is
        /// not English, so this stays null otherwise and is read only on non-English paths.
        /// </summary>
        private Hashtable m_textTable;
        /// <summary>
        /// Per-threat state keyed by threatID; viewTableRow holds the value of RowCount minus one
        /// at the moment that threat's row was added.
        /// </summary>
        private Dictionary<string, ThreatATPInfo> m_atpInfoDictionary = new Dictionary<string, ThreatATPInfo>();
        /// <summary>
        /// Guards the register and unregister steps together with m_isATPRegistered.
        /// </summary>
        private Mutex m_registerMtx = new Mutex();

        private System.Windows.Forms.Label ATPdscLbl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel topLinePnl;
        private System.Windows.Forms.Label sectionLbl;
        private System.Windows.Forms.Label atpLicLbl;
        private System.Windows.Forms.Label atpFilesLbl;
        private System.Windows.Forms.TableLayoutPanel atpItemsTbl;
        private ccTableLayout atpSettingsTbl;
        private System.Windows.Forms.Label CaptureATPSettingsLbl;
        private System.Windows.Forms.Label maliciousVerdictLbl;
        private System.Windows.Forms.Label notMaliciousVerdictLbl;
        private System.Windows.Forms.Label undeterminedVerdictLbl;
        private System.Windows.Forms.Label CaptureATPSettingsTextLbl;
        private System.Windows.Forms.Label maliciousVerdictTextLbl;
        private System.Windows.Forms.Label notMaliciousVerdictTextLbl;
        private System.Windows.Forms.Label undeterminedVerdictTextLbl;


        public CaptureATPForm()
        {
            // InitializeComponent must run first, since every later step reads the labels and
            // tables the designer creates.
            this.InitializeComponent();
            this.paintBackgrounds();
            this.InitTextTable();
            this.setTextColors();
            this.setTextFonts();
            this.setText();
            // Drops the designer's single placeholder row style so that each added item's RowStyle
            // lines up with its own row.
            this.atpItemsTbl.Controls.Clear();
            this.atpItemsTbl.RowStyles.Clear();

            GC.Collect();


            // Callbacks are registered only after the controls are styled and their text is set.
            this.setupDBHandling();

        }

        public class threatsClass
        {
            public bool enabled { get; set; }
            public string maliciousVerdict { get; set; }
            public string notMaliciousVerdict { get; set; }
            public string undeterminedVerdict { get; set; }
        }

        public class suspiciousClass
        {
            public bool enabled { get; set; }
            public string maliciousVerdict { get; set; }
            public string notMaliciousVerdict { get; set; }
            public string undeterminedVerdict { get; set; }
            public bool markAsBenign { get; set; }
            public bool markAsThreat { get; set; }
        }

        public class captureAtpClass
        {
            public threatsClass threats { get; set; }
            public suspiciousClass suspicious { get; set; }
        }

        public class agentPolicySettingsClass
        {
            public captureAtpClass captureAtp { get; set; }
        }

        /// <summary>
        /// Root of the class tree the policy JSON is deserialized into:
        /// agentPolicySettings.captureAtp holds a threats section and a suspicious section, and
        /// JavaScriptSerializer fills the properties whose names match the JSON keys.
        /// </summary>
        public class NGAVPolicy
        {
            public agentPolicySettingsClass agentPolicySettings { get; set; }
        }

        /// <summary>
        /// Returns -1 when the threat ID is new and stores the given object as the entry. Otherwise
        /// it copies the changed fields onto the stored entry and returns that entry's recorded
        /// viewTableRow. The stored object is kept, so a row number set by updateItemViewRow
        /// survives later updates.
        /// </summary>
        private int addUpdateNewATPItem(ThreatATPInfo item)
        {
            
            if (!m_atpInfoDictionary.ContainsKey(item.threatID))
            {
                m_atpInfoDictionary[item.threatID] =item;
                return -1;
                
            }

            m_atpInfoDictionary[item.threatID].isATP = item.isATP;
            m_atpInfoDictionary[item.threatID].filePath = item.filePath;
            m_atpInfoDictionary[item.threatID].localTime = item.localTime;
            m_atpInfoDictionary[item.threatID].action = item.action;
            m_atpInfoDictionary[item.threatID].lastDbRow = item.lastDbRow;
            m_atpInfoDictionary[item.threatID].isDone = item.isDone;
            m_atpInfoDictionary[item.threatID].isQuarantined = item.isQuarantined;
            m_atpInfoDictionary[item.threatID].isBlocked = item.isBlocked;

            return m_atpInfoDictionary[item.threatID].viewTableRow;

        }

        /// <summary>
        /// Records the row number for a threat after its control is added; it returns false and
        /// changes nothing when the ID has no entry.
        /// </summary>
        private bool updateItemViewRow(string threatID, int row)
        {
            if (m_atpInfoDictionary.ContainsKey(threatID))
            {
                m_atpInfoDictionary[threatID].viewTableRow = row;
                return true;
            }
            return false;
        }

        private void paintBackgrounds()
        {
            CaptureUtils.updateControlBackColor(this, Color.White);
        }

        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(this.sectionLbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.ATPdscLbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.atpItemsTbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.atpFilesLbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.atpLicLbl, this.m_captureStyle.Dark_Text_Color);

            CaptureUtils.updateControlForeColor(this.CaptureATPSettingsLbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.maliciousVerdictLbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.notMaliciousVerdictLbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.undeterminedVerdictLbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.CaptureATPSettingsTextLbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.maliciousVerdictTextLbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.notMaliciousVerdictTextLbl, this.m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(this.undeterminedVerdictTextLbl, this.m_captureStyle.Dark_Text_Color);
        }

        private void setTextFonts()
        {
            this.sectionLbl.Font = this.m_captureStyle.Section_header_Font;
            this.ATPdscLbl.Font = this.atpItemsTbl.Font = this.atpFilesLbl.Font = this.atpLicLbl.Font = this.m_captureStyle.Agent_Gui_Section_Text_Font;

            this.CaptureATPSettingsLbl.Font = this.maliciousVerdictLbl.Font = this.notMaliciousVerdictLbl.Font = this.undeterminedVerdictLbl.Font = this.m_captureStyle.Agent_Gui_Section_Text_Font_Bold;
            this.CaptureATPSettingsTextLbl.Font = this.maliciousVerdictTextLbl.Font = this.notMaliciousVerdictTextLbl.Font = this.undeterminedVerdictTextLbl.Font = this.m_captureStyle.Agent_Gui_Section_Text_Font;
        }

        /// <summary>
        /// Reads the resource table for the form's Name and sets the text of each top-level control
        /// whose lowercased Name is a key. Children of a TableLayoutPanel go to
        /// LocalizationUtils.GetSubControls, and the form's own Text is matched the same way. Any
        /// exception is written to the console, and the controls not yet reached keep their
        /// designer text.
        /// </summary>
        private static void updateControlNames(CaptureATPForm form)
        {
            Hashtable textTable = LocalizationUtils.ReadResource(form.Name);
            Control.ControlCollection allControls = form.Controls;
            try
            {
                foreach (Control c in allControls)
                {
                    // An exact type match, so only controls whose runtime type is TableLayoutPanel
                    // itself are descended into.
                    if (c.GetType() == typeof(TableLayoutPanel))
                    {
                        LocalizationUtils.GetSubControls(c.Controls, textTable);
                    }
                    if (textTable.Contains(c.Name.ToLower()))
                    {
                        CaptureUtils.UpdateControlText((string)textTable[c.Name.ToLower()], c);
                    }
                }
                if (textTable.Contains(form.Name.ToLower()))
                {
                    form.Text = (string)textTable[form.Name.ToLower()];
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// The table is kept for handleAgentDBChanged, which looks up the policy and verdict
        /// strings in it.
        /// </summary>
        private void InitTextTable()
        {
            if (!LocalizationUtils.isEnglish())
            {
                m_textTable = LocalizationUtils.ReadResource(this.Name);
            }
        }

        private void setText()
        {
            if (!LocalizationUtils.isEnglish())
            {
                updateControlNames(this);
            }
        }
        private void setupDBHandling()
        {
            // Config changes drive license visibility and ATP registration; agent changes drive
            // the policy labels.
            this.m_DBHandler.addConfigChangeCB(OnConfigDBChnaged);
            this.m_DBHandler.addAgentChangeCB(OnAgentDBChanegd);
            this.setupATPDBHandling();

        }

        /// <summary>
        /// Returns 1 and does nothing when already registered, and returns 0 after registering, so
        /// a caller can tell a fresh registration from a repeat.
        /// </summary>
        private int setupATPDBHandling()
        {
            if (this.m_isATPRegistered)
            {
                return 1;
            }
            // WaitOne and ReleaseMutex must run on the same thread, because a Mutex is owned by
            // the thread that acquired it.
            m_registerMtx.WaitOne();
            this.m_ThreatHandler.addATPChangeCB(OnATPDBChanged);
            this.m_isATPRegistered = true;
            m_registerMtx.ReleaseMutex();
            return 0;
        }

        private void unregisterATPDBHandling()
        {
            if (!this.m_isATPRegistered)
            {
                return;
            }
            m_registerMtx.WaitOne();
            this.m_ThreatHandler.removeATPChangeCB(OnATPDBChanged);
            this.m_isATPRegistered = false;
            m_registerMtx.ReleaseMutex();
            return;
        }

        /// <summary>
        /// Only the four listed license levels turn ATP on; any other value, null included, leaves
        /// it off.
        /// </summary>
        private bool getIsATPOn()
        {
            string licenseLevel = this.m_DBHandler.licLevel;
            bool isATPOn = false;

            switch (licenseLevel)
            {
                case "premium":
                case "premier":
                case "advanced":
                case "generic":
                    isATPOn = true;
                    break;

            }
            return isATPOn;
        }

        private int OnConfigDBChnaged(string changed)
        {
            this.handleConfigDBChanged(changed);
            return 0;
        }

        private int OnAgentDBChanegd(string changed)
        {
            this.handleAgentDBChanged(changed);
            return 0;
        }

        private void handleConfigDBChanged(string changed)
        {

            bool isATPOn = this.getIsATPOn();

            // The license notice and the description are shown exactly when the list, the file
            // count and the settings are hidden.
            CaptureUtils.changeVisiblityOnControl(this.atpLicLbl, !isATPOn);
            CaptureUtils.changeVisiblityOnControl(this.atpItemsTbl, isATPOn);
            CaptureUtils.changeVisiblityOnControl(this.atpFilesLbl, isATPOn);

            CaptureUtils.changeVisiblityOnControl(this.ATPdscLbl, !isATPOn);
            CaptureUtils.changeVisiblityOnControl(this.atpSettingsTbl, isATPOn);

            // With the feature off, ATP callbacks stop and the shown rows and their entries are
            // removed, so the update on the next registration lists every file again.
            if (!isATPOn)
            {
                this.unregisterATPDBHandling();
                this.m_atpInfoDictionary.Clear();
                // The collection is copied with ToList first, because disposing a control removes
                // it from the parent's Controls collection that is being walked.
                foreach (Control item in this.atpItemsTbl.Controls.Cast<Control>().ToList())
                {
                    item.Dispose();
                }
                this.atpItemsTbl.Controls.Clear();
                this.atpItemsTbl.RowStyles.Clear();
                GC.Collect();
                return;
            }

            if (setupATPDBHandling() == 0)
            {
                //  data ready, update now changed 
                // avoids locking if a change occured - we need to update first. 
                this.m_ThreatHandler.updateATPDB();
            }
        }

        /// <summary>
        /// Builds the four settings strings from CapATPPolicy, starting from defaults: not enabled,
        /// Kill &amp; Quarantine for malicious, and Detect for the other two verdicts. When the
        /// JSON parses and both the threats and suspicious sections exist, the policy line comes
        /// from the two enabled flags and all three verdicts come from the suspicious section. Raw
        /// verdict words are then mapped to display strings; for example, threats enabled and
        /// suspicious disabled gives Enabled for all threats.
        /// </summary>
        private void handleAgentDBChanged(string changed)
        {
            string capATP = this.m_DBHandler.CapATPPolicy;

            // On non-English systems these strings come from m_textTable, which InitTextTable
            // fills.
            string markAsThreat = LocalizationUtils.isEnglish() ? "Mark as Threat" : (string)m_textTable["markasthreat"];
            string markAsBenign = LocalizationUtils.isEnglish() ? "Mark as Benign" : (string)m_textTable["markasbenign"];
            string quarantine = LocalizationUtils.isEnglish() ? "Kill & Quarantine" : (string)m_textTable["killquarantine"];
            string detect = LocalizationUtils.isEnglish() ? "Detect (Alert only)" : (string)m_textTable["detectonly"];

            string policy = LocalizationUtils.isEnglish() ? "Not enabled in Threat Protection Policy" : (string)m_textTable["capturepolicy1"];
            string malviolation = quarantine;
            string notmalviolation = detect;
            string undetviolation = detect; 


            //Wrapped in try/catch in case the capATP parsing fails we don't get stuck and remain with default values
            try
            {
                //If the policy is BLANK or NULL do not attempt to parse the policy
                if (capATP != null && capATP != "")
                {
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    NGAVPolicy policies = (NGAVPolicy)serializer.Deserialize(capATP, typeof(NGAVPolicy));

                    if (policies != null && policies.agentPolicySettings != null)
                    {
                        captureAtpClass captureATP = policies.agentPolicySettings.captureAtp;


                        if (captureATP != null)
                        {
                            // If either section is missing, every label keeps its default.
                            if (captureATP.suspicious != null && captureATP.threats != null) 
                            {
                                //Set CapATP Policy Text
                                if (captureATP.suspicious.enabled && captureATP.threats.enabled)
                                {
                                    policy = LocalizationUtils.isEnglish() ? "Enabled for all threats && suspicious activity" : (string)m_textTable["capturepolicy2"];
                                }
                                else if (captureATP.threats.enabled)
                                {
                                    policy = LocalizationUtils.isEnglish() ? "Enabled for all threats" : (string)m_textTable["capturepolicy3"];
                                }
                                else if (captureATP.suspicious.enabled)
                                {
                                    policy = LocalizationUtils.isEnglish() ? "Enabled for all suspicious activity" : (string)m_textTable["capturepolicy4"];
                                }
                                else
                                {
                                    policy = LocalizationUtils.isEnglish() ? "Not enabled in Threat Protection policy" : (string)m_textTable["capturepolicy1"];
                                }

                                // The verdicts are read from the suspicious section even when only
                                // threats is enabled.
                                malviolation = captureATP.suspicious.maliciousVerdict;
                                notmalviolation = captureATP.suspicious.notMaliciousVerdict;
                                undetviolation = captureATP.suspicious.undeterminedVerdict;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse failure is logged, and the labels are still updated with the values set
                // before the exception.
                CCWinGuiDump.writeCrash(ex);
            }

            //translate policy options to readable strings
            policy = CaptureUtils.capitalizeFirstLetter(policy);
            malviolation = CaptureUtils.capitalizeFirstLetter(malviolation);
            notmalviolation = CaptureUtils.capitalizeFirstLetter(notmalviolation);
            undetviolation = CaptureUtils.capitalizeFirstLetter(undetviolation);

            // The comparisons expect the output of capitalizeFirstLetter, such as Markasthreat; a
            // value that matches no branch is shown as returned. The not-malicious verdict has no
            // Quarantine branch, so a raw quarantine value there is shown unmapped.
            if (notmalviolation == "Markasthreat")
            {
                notmalviolation = markAsThreat;
            }
            else if (notmalviolation == "Markasbenign")
            {
                notmalviolation = markAsBenign;
            }
            else if (notmalviolation == "Detect")
            {
                notmalviolation = detect;
            }

            if (malviolation == "Markasthreat")
            {
                malviolation = markAsThreat;
            }
            else if (malviolation == "Markasbenign")
            {
                malviolation = markAsBenign;
            }
            else if (malviolation == "Quarantine")
            {
                malviolation = quarantine;
            }
            else if (malviolation == "Detect")
            {
                malviolation = detect;
            }

            if (undetviolation == "Markasthreat")
            {
                undetviolation = markAsThreat;
            }
            else if (undetviolation == "Markasbenign")
            {
                undetviolation = markAsBenign;
            }
            else if (undetviolation == "Quarantine")
            {
                undetviolation = quarantine;
            }else if (undetviolation == "Detect")
            {
                undetviolation = detect;
            }

            //Put ATP settings on UI from policy
            CaptureUtils.UpdateControlText(policy, this.CaptureATPSettingsTextLbl);
            CaptureUtils.UpdateControlText(malviolation, this.maliciousVerdictTextLbl);
            CaptureUtils.UpdateControlText(notmalviolation, this.notMaliciousVerdictTextLbl);
            CaptureUtils.UpdateControlText(undetviolation, this.undeterminedVerdictTextLbl);
        }

        /// <summary>
        /// Returns 0 after handing the batch on.
        /// </summary>
        private int OnATPDBChanged(List<ThreatATPInfo> data)
        {
            this.updateATPEntries(data);
            return 0;
        }

        /// <summary>
        /// When called off the UI thread, the batch is posted with BeginInvoke, so this method
        /// returns before the table changes; exceptions from posting or from the update are
        /// dropped.
        /// </summary>
        private void updateATPEntries(List<ThreatATPInfo> data)
        {
            if (this.atpItemsTbl.InvokeRequired)
            {
                try
                {
                    this.atpItemsTbl.BeginInvoke((MethodInvoker)delegate () {
                        try
                        {
                            this.handleATPThreatsChanged(data);
                        }
                        catch
                        {
                            // Doesn't matter, this is atomatincally updated. 
                        }
                    });
                }
                catch
                {
                    // Doesn't matter, this is atomatincally updated. 
                }
            }
            else
            {
                this.handleATPThreatsChanged(data);
            }
        }
        /// <summary>
        /// Each item is merged into the dictionary first. A -1 result means a new threat, which
        /// gets a new ATPItem at the top of the table; otherwise the existing row's time and action
        /// are refreshed.
        /// </summary>
        private void handleATPThreatsChanged(List<ThreatATPInfo> data)
        {
            bool newItem = false;

            foreach (ThreatATPInfo item in data)
            {
                int viewRow = this.addUpdateNewATPItem(item);
                if (viewRow == -1)
                {
                    this.m_ATPItemFrm = new ATPItem();
                    this.m_ATPItemFrm.setATPItemPath(item.filePath);
                    this.m_ATPItemFrm.setATPItemTime(item.localTime);
                    this.m_ATPItemFrm.setATPItemType(item.action);
                    this.m_ATPItemFrm.setThreatID(item.threatID);
                    this.updateNewEntry(this.m_ATPItemFrm );
                    // RowCount equals Controls.Count after updateNewEntry, so the new threat is
                    // stored with the row count minus one: the first threat gets 0 and the third
                    // gets 2.
                    this.updateItemViewRow(item.threatID, atpItemsTbl.RowCount - 1);
                    CaptureUtils.updateControl(atpItemsTbl);
                    newItem = true;
                }
                else
                {
                    // Converts the stored row back to a child index, since every new item is moved
                    // to index 0. Example: with threats A, B and C added in that order (rows 0, 1
                    // and 2) and RowCount 3, A maps to 3 - 0 - 1 = 2, which is where it sits after
                    // B and C were inserted ahead of it.
                    int newIndex = this.atpItemsTbl.RowCount - viewRow - 1;
                    int count = this.atpItemsTbl.Controls.Count;
                    if (newIndex >= count)
                    {
                        return;
                    }

                    ATPItem updatedATPItem = (ATPItem)this.atpItemsTbl.Controls[newIndex];         
                    updatedATPItem.setATPItemTime(item.localTime);
                    updatedATPItem.setATPItemType(item.action);
                }
            }

            // Renumbering runs only when rows were added, since only then do the child indexes
            // shift.
            if (newItem)
            {
                // need to update if new item is added.  
                foreach (Control item in this.atpItemsTbl.Controls)
                {
                    // Numbers start at 1 for the newest item, which sits at child index 0.
                    int i = 1 + this.atpItemsTbl.Controls.GetChildIndex(item);
                    try
                    {
                        ((ATPItem)(item)).updateItemNumber(i);
                    }
                    catch
                    {
                    }
                }

                int cnt = this.atpItemsTbl.Controls.Count;
                // Update the number of threats in the title
                string txt = "Capture ATP has analyzed ";
                // One file takes the singular form; three rows, for example, give "Capture ATP has
                // analyzed 3 files:".
                if (cnt == 1)
                {
                    txt = txt + "1 file:";
                }
                else
                {
                    try { txt = txt + Convert.ToString(cnt) + " files:"; }
                    catch { }

                }


                CaptureUtils.UpdateControlText(txt, this.atpFilesLbl);
            }

        }

        /// <summary>
        /// Adds a row style and the control, then sets RowCount to the control count. It caps the
        /// control's height at ATP_THREAT_ITEM_HEIGTH while the row is 10 pixels taller, and moves
        /// the control to child index 0 so the newest threat appears first.
        /// </summary>
        private void updateNewEntry(ATPItem newThreatEntry)
        {
            this.atpItemsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, (CaptureClientStyle.ATP_THREAT_ITEM_HEIGTH + 10)));
            this.atpItemsTbl.Controls.Add(newThreatEntry);
            this.atpItemsTbl.RowCount = this.atpItemsTbl.Controls.Count;

            Size newThreatSz = new Size(newThreatEntry.MaximumSize.Width, CaptureClientStyle.ATP_THREAT_ITEM_HEIGTH);
            CaptureUtils.updateControlMaxSize(newThreatEntry, newThreatSz);

            newThreatEntry.Dock = DockStyle.Fill;
            newThreatEntry.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.atpItemsTbl.Controls.GetChildIndex(newThreatEntry);
            this.atpItemsTbl.Controls.SetChildIndex(newThreatEntry, 0);

        }

        /// <summary>
        /// Sets the control size, then a minimum size 36 pixels narrower and 20 pixels shorter, and
        /// sizes the list to the height left below its top edge and top margin. Example: 840x538
        /// gives a minimum of 804x518; with the table at Top 262 and a top margin of 15, its height
        /// becomes 518 - 277 = 241.
        /// </summary>
        public void updateSz(Size newSz)
        {
            this.Size = newSz;

            newSz.Width = newSz.Width - 36;
            newSz.Height = newSz.Height - 20;

            this.MinimumSize = newSz;
            
            Size sz = newSz;
            sz.Width = 0;// no maximum: int.MaxValue left Mono unable to repaint the list
            sz.Height = sz.Height - (this.atpItemsTbl.Top + this.atpItemsTbl.Margin.Top);// table size.
            this.atpItemsTbl.Size = sz;
            this.atpItemsTbl.MaximumSize = sz;

            int width = SystemInformation.VerticalScrollBarWidth;
            // Right padding of one scroll bar width keeps the vertical scroll bar from covering
            // the rows.
            this.atpItemsTbl.Padding = new Padding(0, 0, width, 0);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObmeRen.CaptureATPForm));
            this.ATPdscLbl = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.atpFilesLbl = new System.Windows.Forms.Label();
            this.topLinePnl = new System.Windows.Forms.Panel();
            this.sectionLbl = new System.Windows.Forms.Label();
            this.atpLicLbl = new System.Windows.Forms.Label();
            this.atpItemsTbl = new System.Windows.Forms.TableLayoutPanel();
            this.atpSettingsTbl = new ObmeRen.ccTableLayout();
            this.CaptureATPSettingsLbl = new System.Windows.Forms.Label();
            this.maliciousVerdictLbl = new System.Windows.Forms.Label();
            this.notMaliciousVerdictLbl = new System.Windows.Forms.Label();
            this.undeterminedVerdictLbl = new System.Windows.Forms.Label();
            this.CaptureATPSettingsTextLbl = new System.Windows.Forms.Label();
            this.maliciousVerdictTextLbl = new System.Windows.Forms.Label();
            this.notMaliciousVerdictTextLbl = new System.Windows.Forms.Label();
            this.undeterminedVerdictTextLbl = new System.Windows.Forms.Label();
            this.tableLayoutPanel3.SuspendLayout();
            this.atpSettingsTbl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ATPdscLbl
            // 
            this.ATPdscLbl.AutoSize = true;
            this.ATPdscLbl.Font = new System.Drawing.Font("Nunito ExtraLight", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ATPdscLbl.ForeColor = System.Drawing.Color.Black;
            this.ATPdscLbl.Location = new System.Drawing.Point(18, 96);
            this.ATPdscLbl.Margin = new System.Windows.Forms.Padding(2, 14, 0, 0);
            this.ATPdscLbl.Name = "ATPdscLbl";
            this.ATPdscLbl.Size = new System.Drawing.Size(777, 112);
            this.ATPdscLbl.TabIndex = 5;
            this.ATPdscLbl.Text = resources.GetString("ATPdscLbl.Text");
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.topLinePnl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.sectionLbl, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.ATPdscLbl, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.atpLicLbl, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.atpSettingsTbl, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.atpFilesLbl, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.atpItemsTbl, 0, 6);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(18);
            this.tableLayoutPanel3.RowCount = 8;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(840, 538);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // atpFilesLbl
            // 
            this.atpFilesLbl.AutoSize = true;
            this.atpFilesLbl.Location = new System.Drawing.Point(18, 435);
            this.atpFilesLbl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.atpFilesLbl.Name = "atpFilesLbl";
            this.atpFilesLbl.Size = new System.Drawing.Size(261, 17);
            this.atpFilesLbl.TabIndex = 0;
            this.atpFilesLbl.Text = "Capture ATP has not analyzed any files.";
            // 
            // topLinePnl
            // 
            this.topLinePnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.topLinePnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(120)))), ((int)(((byte)(26)))));
            this.topLinePnl.Location = new System.Drawing.Point(18, 33);
            this.topLinePnl.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.topLinePnl.MaximumSize = new System.Drawing.Size(9999999, 1);
            this.topLinePnl.MinimumSize = new System.Drawing.Size(0, 1);
            this.topLinePnl.Name = "topLinePnl";
            this.topLinePnl.Size = new System.Drawing.Size(804, 1);
            this.topLinePnl.TabIndex = 0;
            // 
            // sectionLbl
            // 
            this.sectionLbl.AutoSize = true;
            this.sectionLbl.Font = new System.Drawing.Font("Nunito ExtraLight", 16.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.sectionLbl.ForeColor = System.Drawing.Color.Black;
            this.sectionLbl.Location = new System.Drawing.Point(18, 23);
            this.sectionLbl.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.sectionLbl.Name = "sectionLbl";
            this.sectionLbl.Size = new System.Drawing.Size(125, 17);
            this.sectionLbl.TabIndex = 3;
            this.sectionLbl.Text = "CAPTURE ATP";
            // 
            // atpLicLbl
            // 
            this.atpLicLbl.AutoSize = true;
            this.atpLicLbl.Location = new System.Drawing.Point(20, 208);
            this.atpLicLbl.Name = "atpLicLbl";
            this.atpLicLbl.Size = new System.Drawing.Size(394, 17);
            this.atpLicLbl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.atpLicLbl.TabIndex = 6;
            this.atpLicLbl.Text = "Capture ATP requires a Capture Premier Protection or Capture Advanced Protection license";
            // 
            // atpItemsTbl
            // 
            this.atpItemsTbl.AutoScroll = true;
            this.atpItemsTbl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.atpItemsTbl.ColumnCount = 1;
            this.atpItemsTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.atpItemsTbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atpItemsTbl.Location = new System.Drawing.Point(18, 262);
            this.atpItemsTbl.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.atpItemsTbl.MaximumSize = new System.Drawing.Size(600, 620);
            this.atpItemsTbl.MinimumSize = new System.Drawing.Size(600, 620);
            this.atpItemsTbl.Name = "atpItemsTbl";
            this.atpItemsTbl.RowCount = 1;
            this.atpItemsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.atpItemsTbl.Size = new System.Drawing.Size(600, 620);
            this.atpItemsTbl.TabIndex = 8;
            // 
            // atpSettingsTbl
            // 
            this.atpSettingsTbl.ColumnCount = 2;
            this.atpSettingsTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.atpSettingsTbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.atpSettingsTbl.Controls.Add(this.CaptureATPSettingsLbl, 0, 0);
            this.atpSettingsTbl.Controls.Add(this.maliciousVerdictLbl, 0, 1);
            this.atpSettingsTbl.Controls.Add(this.notMaliciousVerdictLbl, 0, 2);
            this.atpSettingsTbl.Controls.Add(this.undeterminedVerdictLbl, 0, 3);
            this.atpSettingsTbl.Controls.Add(this.CaptureATPSettingsTextLbl, 1, 0);
            this.atpSettingsTbl.Controls.Add(this.maliciousVerdictTextLbl, 1, 1);
            this.atpSettingsTbl.Controls.Add(this.notMaliciousVerdictTextLbl, 1, 2);
            this.atpSettingsTbl.Controls.Add(this.undeterminedVerdictTextLbl, 1, 3);
            this.atpSettingsTbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atpSettingsTbl.Location = new System.Drawing.Point(18, 255);
            this.atpSettingsTbl.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.atpSettingsTbl.Name = "atpSettingsTbl";
            this.atpSettingsTbl.RowCount = 4;
            this.atpSettingsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.atpSettingsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.atpSettingsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.atpSettingsTbl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.atpSettingsTbl.Size = new System.Drawing.Size(804, 170);
            this.atpSettingsTbl.TabIndex = 9;
            // 
            // CaptureATPSettingsLbl
            // 
            this.CaptureATPSettingsLbl.AutoSize = true;
            this.CaptureATPSettingsLbl.Location = new System.Drawing.Point(0, 22);
            this.CaptureATPSettingsLbl.Margin = new System.Windows.Forms.Padding(0);
            this.CaptureATPSettingsLbl.Name = "CaptureATPSettingsLbl";
            this.CaptureATPSettingsLbl.Size = new System.Drawing.Size(89, 17);
            this.CaptureATPSettingsLbl.TabIndex = 0;
            this.CaptureATPSettingsLbl.Text = "Capture ATP";
            // 
            // maliciousVerdictLbl
            // 
            this.maliciousVerdictLbl.AutoSize = true;
            this.maliciousVerdictLbl.Location = new System.Drawing.Point(0, 61);
            this.maliciousVerdictLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.maliciousVerdictLbl.Name = "maliciousVerdictLbl";
            this.maliciousVerdictLbl.Size = new System.Drawing.Size(114, 17);
            this.maliciousVerdictLbl.TabIndex = 1;
            this.maliciousVerdictLbl.Text = "Malicious Verdict";
            // 
            // notMaliciousVerdictLbl
            // 
            this.notMaliciousVerdictLbl.AutoSize = true;
            this.notMaliciousVerdictLbl.Location = new System.Drawing.Point(0, 100);
            this.notMaliciousVerdictLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.notMaliciousVerdictLbl.Name = "notMaliciousVerdictLbl";
            this.notMaliciousVerdictLbl.Size = new System.Drawing.Size(140, 17);
            this.notMaliciousVerdictLbl.TabIndex = 2;
            this.notMaliciousVerdictLbl.Text = "Not Malicious Verdict";
            // 
            // undeterminedVerdictLbl
            // 
            this.undeterminedVerdictLbl.AutoSize = true;
            this.undeterminedVerdictLbl.Location = new System.Drawing.Point(0, 139);
            this.undeterminedVerdictLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.undeterminedVerdictLbl.Name = "undeterminedVerdictLbl";
            this.undeterminedVerdictLbl.Size = new System.Drawing.Size(145, 17);
            this.undeterminedVerdictLbl.TabIndex = 3;
            this.undeterminedVerdictLbl.Text = "Undetermined Verdict";
            // 
            // CaptureATPSettingsTextLbl
            // 
            this.CaptureATPSettingsTextLbl.AutoSize = true;
            this.CaptureATPSettingsTextLbl.Location = new System.Drawing.Point(200, 22);
            this.CaptureATPSettingsTextLbl.Margin = new System.Windows.Forms.Padding(0);
            this.CaptureATPSettingsTextLbl.Name = "CaptureATPSettingsTextLbl";
            this.CaptureATPSettingsTextLbl.Size = new System.Drawing.Size(255, 17);
            this.CaptureATPSettingsTextLbl.TabIndex = 4;
            this.CaptureATPSettingsTextLbl.Text = "Not enabled in Threat Protection Policy";
            // 
            // maliciousVerdictTextLbl
            // 
            this.maliciousVerdictTextLbl.AutoSize = true;
            this.maliciousVerdictTextLbl.Location = new System.Drawing.Point(200, 61);
            this.maliciousVerdictTextLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.maliciousVerdictTextLbl.Name = "maliciousVerdictTextLbl";
            this.maliciousVerdictTextLbl.Size = new System.Drawing.Size(114, 17);
            this.maliciousVerdictTextLbl.TabIndex = 5;
            this.maliciousVerdictTextLbl.Text = "Kill && Quarantine";
            // 
            // notMaliciousVerdictTextLbl
            // 
            this.notMaliciousVerdictTextLbl.AutoSize = true;
            this.notMaliciousVerdictTextLbl.Location = new System.Drawing.Point(200, 100);
            this.notMaliciousVerdictTextLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.notMaliciousVerdictTextLbl.Name = "notMaliciousVerdictTextLbl";
            this.notMaliciousVerdictTextLbl.Size = new System.Drawing.Size(130, 17);
            this.notMaliciousVerdictTextLbl.TabIndex = 6;
            this.notMaliciousVerdictTextLbl.Text = "Detect ( Alert only )";
            // 
            // undeterminedVerdictTextLbl
            // 
            this.undeterminedVerdictTextLbl.AutoSize = true;
            this.undeterminedVerdictTextLbl.Location = new System.Drawing.Point(200, 139);
            this.undeterminedVerdictTextLbl.Margin = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.undeterminedVerdictTextLbl.Name = "undeterminedVerdictTextLbl";
            this.undeterminedVerdictTextLbl.Size = new System.Drawing.Size(114, 17);
            this.undeterminedVerdictTextLbl.TabIndex = 7;
            this.undeterminedVerdictTextLbl.Text = "Kill && Quarantine";
            // 
            // CaptureATPForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Name = "CaptureATPForm";
            this.Size = new System.Drawing.Size(840, 538);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Padding = new System.Windows.Forms.Padding(5, 1, 2, 2);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.atpSettingsTbl.ResumeLayout(false);
            this.atpSettingsTbl.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }

}
