/*
 * Shows the web content filtering state: which controls are visible for the license level, the
 * agent's policy, filter, safe-search and last-update values, and a list of blocked sites. The
 * constructor builds and styles the designer layout, applies localized text, empties the item
 * table, and only then registers callbacks with DBHandler (config and agent changes) and
 * CFCEventDB (event lists). Event lists go through OnWCFDBChanged and handleWebEventDBChanged,
 * which marshals them to the GUI thread. _handleWebEventDBChanged then merges each row into
 * m_webThreatInfoDictionary by threatID, builds a WebThreatItmFrm only for IDs it has not seen,
 * keeps the newest 50 at the top, renumbers them and updates the count label. setFormCpy must be
 * called before the first new entry arrives, because that path calls
 * m_frm1Cpy.showMainDashboardFully().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace ObmeRen
{
    public partial class WebCFForm : UserControl
    {
        class itemInfo
        {
            public Control m_control { get; set; }
            public ThreatItem m_item { get; set; }

            public itemInfo() { }

        }

        /// <summary>
        /// Shared singletons: the config/agent store and the style source. The CFC event store is
        /// at the next-but-one field.
        /// </summary>
        private DBHandler m_DBHandler = DBHandler.Instance;
        private CaptureClientStyle m_captureStyle = CaptureClientStyle.Instance;
        private Dictionary<string, itemInfo> m_newEventList = new Dictionary<string, itemInfo>();
        private CFCEventDB m_CFCEventHandler = CFCEventDB.Instance;
        private Hashtable m_textTable;
        private WebThreatItmFrm m_webThreatItemFrm;
        /// <summary>
        /// Keyed by threatID. Holds the latest data for every web content filtering event seen so
        /// far, plus the viewTableRow recorded for it.
        /// </summary>
        private Dictionary<string, WebProtectionItemInfo> m_webThreatInfoDictionary = new Dictionary<string, WebProtectionItemInfo>();
        /// <summary>
        /// Passed to each new WebThreatItmFrm constructor, starting at 1. It goes up by one per
        /// created item and is not reset anywhere here, including after the list is cleared.
        /// </summary>
        private int m_webThreatCnt = 1;
        /// <summary>
        /// Guards the CFCEventDB callback so it is added at most once per
        /// setupWCFDBHandling/unregisterWCFDBHandling pair. The mutex below surrounds the
        /// add/remove and the flag update.
        /// </summary>
        private bool m_isWCFRegistered = false;
        private Mutex m_registerMtx = new Mutex();
        private Mutex m_listMtx = new Mutex();
        /// <summary>
        /// Layout constants. 390 is the list height used while it has five rows or fewer. 36 and 20
        /// are subtracted from the owner's width and height to get the form's minimum size. 40 is
        /// the display length limit for the policy name.
        /// </summary>
        private const int WEB_CF_ITEM_LIST_HEIGHT     = 390;
        private const int WEB_CF_FORM_WIDTH_ADJ       = 36;
        private const int WEB_CF_FORM_FOOTER_HEIGHT   = 20;
        private const int MAX_PATH_LEN = 40;
        private const int MAX_PATH_LEN_HALF = (MAX_PATH_LEN / 2) - 1; //19
        /// <summary>
        /// Untruncated policy name, saved before it is shortened for the label.
        /// </summary>
        private string m_fullWebCFPolicy = "";
        /// <summary>
        /// True once the list has been sized for more than five rows. updateSize uses it to skip
        /// work unless the row count crosses the five/six boundary.
        /// </summary>
        private bool m_bigSize            = false;
        private Form1 m_frm1Cpy           = null;

        /// <summary>
        /// The order matters. Text, colours and fonts are set on the designer controls first. The
        /// designer's single 120px row style is cleared so RowStyles stays one per item as
        /// updateNewEntry adds them. Callbacks are registered last, so no event reaches a
        /// half-built list.
        /// </summary>
        public WebCFForm()
        {
            InitializeComponent();
            paintBackgrounds();
            InitTextTable();
            setTextColors();             
            setTextFonts();
            setText();
            this.wcfItemsTbl.Controls.Clear();
            this.wcfItemsTbl.RowStyles.Clear();
            GC.Collect();
            setupDBHandling();
        }

        public void setFormCpy( Form1 frm1Cpy )
        {
            m_frm1Cpy = frm1Cpy;
        }

        /// <summary>
        /// Returns -1 when threatID is new and stores the given object itself; its viewTableRow is
        /// set afterwards by updateItemViewRow. For a known ID it copies the listed fields onto the
        /// stored entry and returns the stored viewTableRow. filterType and viewTableRow are not
        /// copied. Example: first call with ID "x" returns -1; a later call with "x" overwrites its
        /// URL, user and time and returns the row stored for "x".
        /// </summary>
        private int addUpdateNewWebThreatItem( WebProtectionItemInfo item )
        {
            if ( !this.m_webThreatInfoDictionary.ContainsKey( item.threatID ))
            {
                this.m_webThreatInfoDictionary[item.threatID] = item;
                return -1;
            }
            this.m_webThreatInfoDictionary[item.threatID].localTime    = item.localTime;
            this.m_webThreatInfoDictionary[item.threatID].policy       = item.policy;
            this.m_webThreatInfoDictionary[item.threatID].blockedReason               = item.blockedReason;
            this.m_webThreatInfoDictionary[item.threatID].fullUrl      = item.fullUrl;
            this.m_webThreatInfoDictionary[item.threatID].shortUrl     = item.shortUrl;
            this.m_webThreatInfoDictionary[item.threatID].user         = item.user;
            this.m_webThreatInfoDictionary[item.threatID].blocked      = item.blocked;
            this.m_webThreatInfoDictionary[item.threatID].overriden    = item.overriden;
            this.m_webThreatInfoDictionary[item.threatID].popupMsg     = item.popupMsg; 
            this.m_webThreatInfoDictionary[item.threatID].showPopupHTTP = item.showPopupHTTP; 
            this.m_webThreatInfoDictionary[item.threatID].showPopupMalware = item.showPopupMalware;
            this.m_webThreatInfoDictionary[item.threatID].path         = item.path;
            this.m_webThreatInfoDictionary[item.threatID].localTimeUint64 = item.localTimeUint64;
            
            return this.m_webThreatInfoDictionary[item.threatID].viewTableRow;
        }

        ////Code should be called from the GUI thread
        private void _handleWebEventDBChanged( List<WebProtectionItemInfo> data )
        {
            bool newItemAdded = false;
            // Works on a sorted copy, ascending by threatID. Each new entry is moved to child
            // index 0, so the last one inserted, the highest threatID of the batch, ends up on
            // top.
            foreach (WebProtectionItemInfo threatRow in new List<WebProtectionItemInfo>(data.OrderBy(obj => obj.threatID)))
            {
                // Rows of any other filter type are skipped entirely and are never stored in the
                // dictionary.
                if (threatRow.filterType != WebProtectionItemInfo.webFilteringType.WebContentFilterType) continue;
                // Only IDs not seen before create a control. A repeated ID just refreshes the
                // stored data, and its on-screen item is not rebuilt.
                if (addUpdateNewWebThreatItem(threatRow) == -1)
                {
                    this.m_webThreatItemFrm = new WebThreatItmFrm(this.m_webThreatCnt);
                    this.m_webThreatCnt++;

                    this.m_webThreatItemFrm.setThreatPath( threatRow.path );
                    this.m_webThreatItemFrm.setThreatTime( threatRow.localTime );
                    this.m_webThreatItemFrm.setThreatType( threatRow.blockedReason );
                    this.m_webThreatItemFrm.setUser( threatRow.user );
                    this.m_webThreatItemFrm.setIsWebCFItem( threatRow.filterType == WebProtectionItemInfo.webFilteringType.WebContentFilterType );
                    updateNewEntry(m_webThreatItemFrm);
                    // RowCount - 1 right after the add equals the number of items before this one.
                    // This is the value stored, even though updateNewEntry has already moved the
                    // control to index 0.
                    updateItemViewRow( threatRow.threatID, this.wcfItemsTbl.RowCount - 1);
                    CaptureUtils.updateControl(this.wcfItemsTbl);
                    updateSize();
                    newItemAdded = true;
                }
            }
            if ( newItemAdded == true )
            {
                this.m_frm1Cpy.showMainDashboardFully();
                // Caps the list at 50 items. Example: RowCount 53 removes indices 52, 51 and 50,
                // which are the oldest entries, since the newest sit at index 0. Their dictionary
                // entries remain, so a later event with one of those IDs only updates data and
                // adds no control.
                if(this.wcfItemsTbl.RowCount - 1 >= 50)
                {
                    for (int i = this.wcfItemsTbl.RowCount - 1; i != 49; i--)
                    {
                        Control l_ctrl = this.wcfItemsTbl.Controls[i];
                        this.wcfItemsTbl.Controls.RemoveAt(i);
                        RowStyle l_RowStyle = this.wcfItemsTbl.RowStyles[i];
                        this.wcfItemsTbl.RowStyles.RemoveAt(i);
                        ((WebThreatItmFrm)l_ctrl).Dispose();
                        l_ctrl.Dispose();
                    }

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
                // Renumbers every item from its child index, so the top item shows 1. A control
                // that is not a WebThreatItmFrm throws on the cast and is skipped by the empty
                // catch.
                foreach (Control l_control in this.wcfItemsTbl.Controls)
                {
                    int l_row = 1 + this.wcfItemsTbl.Controls.GetChildIndex(l_control);
                    try
                    {
                        ((WebThreatItmFrm)l_control).updateCountNum(l_row);
                    }
                    catch
                    {
                    }
                }

                int items;
                // Counts controls after pruning, so the message never reports more than 50.
                // Example in English: "Capture Client has blocked following 3 web sites:". Other
                // languages use the webcftext1 and webcftext2 resource entries.
                items = this.wcfItemsTbl.Controls.Count;
                string msgToShow;
                string msgToShow1;

                msgToShow = (LocalizationUtils.isEnglish()) ? "Capture Client has blocked following " : (string)this.m_textTable["webcftext1"];
                msgToShow1 = (LocalizationUtils.isEnglish()) ? " web sites" : (string)this.m_textTable["webcftext2"];

                try
                {
                    msgToShow += Convert.ToString(items) + msgToShow1 + ":";
                }
                catch { }
                CaptureUtils.UpdateControlText(msgToShow, this.webCFInfoLbl);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                
            }
        }
        /// <summary>
        /// Entry point for event lists that may arrive on a non-GUI thread. With InvokeRequired the
        /// work is queued by BeginInvoke and 0 is returned before it runs. Exceptions from queueing
        /// or from the handler are swallowed. The result is always 0.
        /// </summary>
        private int handleWebEventDBChanged( List<WebProtectionItemInfo> data)
        {
            if (this.wcfItemsTbl.InvokeRequired)
            {
                try
                {
                    this.wcfItemsTbl.BeginInvoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            _handleWebEventDBChanged(data);
                            data = null;
                        }
                        catch { }
                    }));
                }
                catch {  }
                return 0;
            }
            _handleWebEventDBChanged(data);
            data = null;
            return 0;
        }

        /// <summary>
        /// Returns false, changing nothing, when threatID has no entry.
        /// </summary>
        private bool updateItemViewRow( string threatID, int row )
        {
            if ( this.m_webThreatInfoDictionary.ContainsKey( threatID ))
            {
                this.m_webThreatInfoDictionary[threatID].viewTableRow = row;
                return true;
            }
            return false;
        }

        #region UI_HANDLING

        private void paintBackgrounds()
        {
            // Applies a white background through CaptureUtils, starting at this control.
            CaptureUtils.updateControlBackColor(this, Color.White);
        }

        private void setTextColors()
        {
            CaptureUtils.updateControlForeColor(sectionLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(ATPdscLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(wcfItemsTbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webCFInfoLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(atpLicLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webFilteringPolicyLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webFilteringFilterLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webFilteringLastUpdateLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webFilteringSafeSearchLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webFilteringPolicyTextLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webFilteringFilterTextLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webFilteringLastUpdateTextLbl, m_captureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(webFilteringSafeSearchTextLbl, m_captureStyle.Dark_Text_Color);
        }

        private void setTextFonts()
        {
            sectionLbl.Font = m_captureStyle.Section_header_Font;
            // Chained assignment: the four description/info controls share one font, the four
            // field captions get the bold variant, and the four value labels get the regular one.
            ATPdscLbl.Font = wcfItemsTbl.Font = webCFInfoLbl.Font = atpLicLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font;
            webFilteringPolicyLbl.Font = webFilteringFilterLbl.Font = webFilteringLastUpdateLbl.Font = webFilteringSafeSearchLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font_Bold;
            webFilteringPolicyTextLbl.Font = webFilteringFilterTextLbl.Font = webFilteringLastUpdateTextLbl.Font = webFilteringSafeSearchTextLbl.Font = m_captureStyle.Agent_Gui_Section_Text_Font;
        }

        #endregion UI_HANDLING

        #region LOCALIZATION_MEMBERS

        /**
          * Function name	: InitTextTable
          * Description	: Initializes the texttable for the currently selected language
          *                 For english (default language) its not needed to read the resource
          * Return type 	: void 
          */
        private void InitTextTable()
        {
            // m_textTable stays null for English. Every read of it in this class is preceded by an
            // isEnglish check that skips the lookup.
            if (!LocalizationUtils.isEnglish())
            {
                m_textTable = LocalizationUtils.ReadResource(this.Name);
            }
        }

        /**
          * Function name	: updateControlNames
          * Description	: Reads the localization from the resource file and updates te 
          *                  control texts propagating recusivelly to all the child controls.
          * Argument		: ControlCollection, normally pass the Form.Controls, the top collection
          * Return type 	: void 
          */
        private static void updateControlNames(WebCFForm form)
        {
            // Lookups use the control's name in lower case. Only direct children of the form are
            // visited here. Children of a TableLayoutPanel are handed to
            // LocalizationUtils.GetSubControls.
            Hashtable table = LocalizationUtils.ReadResource(form.Name);
            ControlCollection collection = form.Controls;

            try
            {
                foreach (Control c in collection)
                {
                    // Exact type comparison, so a top-level subclass of TableLayoutPanel would not
                    // be descended into.
                    if (c.GetType() == typeof(TableLayoutPanel))
                    {
                        LocalizationUtils.GetSubControls(c.Controls, table);
                    }
                    if (table.Contains(c.Name.ToLower()))
                    {
                        CaptureUtils.UpdateControlText(((string)table[c.Name.ToLower()]), c);
                    }
                }

                if (table.Contains(form.Name.ToLower()))
                {
                    form.Text = (string)table[form.Name.ToLower()];
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the loop, and the remaining controls keep their current
                // text.
                Console.WriteLine(ex.ToString());
            }
        }

        /**
         * Function name	: setText
         * Description	: Updates all the controls recursively based on the reasigned text
         * Return type 	: void 
         */
        #endregion LOCALIZATION_MEMBERS
        private void setText()
        {
            if (!LocalizationUtils.isEnglish())
            {
                updateControlNames(this);
            }
        }

        #region DBHANDLING
        /// <summary>
        /// Config and agent callbacks are added unconditionally on construction. The event callback
        /// goes through the flag-guarded method so it can later be removed and re-added.
        /// </summary>
        private void setupDBHandling()
        {
            m_DBHandler.addConfigChangeCB(OnConfigDBChnaged);
            m_DBHandler.addAgentChangeCB(OnAgentDBChanegd);
            setupWCFDBHandling();
        }

        /// <summary>
        /// Returns 1 when already registered and 0 after registering. handleConfigDBChanged calls
        /// it again whenever the license check passes, and the flag makes repeat calls no-ops.
        /// </summary>
        private int setupWCFDBHandling()
        {
            if ( this.m_isWCFRegistered == true )
                return 1;

            this.m_registerMtx.WaitOne();
            this.m_CFCEventHandler.addCFCEventChangeCB( OnWCFDBChanged );
            this.m_isWCFRegistered = true;
            this.m_registerMtx.ReleaseMutex();
            return 0;
        }

        private void unregisterWCFDBHandling()
        {
            if (this.m_isWCFRegistered == false)
                return;
            this.m_registerMtx.WaitOne();
            this.m_CFCEventHandler.removeCFCEventChangeCB(OnWCFDBChanged);
            this.m_isWCFRegistered = false;
            this.m_registerMtx.ReleaseMutex();
        }

        /// <summary>
        /// Exact, case-sensitive match on the four listed levels. Any other value, including empty
        /// or null, yields false.
        /// </summary>
        private bool getIsWCFOn()
        {
            string l_licLevel = m_DBHandler.licLevel;
            bool l_isON = false;
            if ((l_licLevel == "premium") || (l_licLevel == "premier") || (l_licLevel == "advanced") || (l_licLevel == "generic"))
            {
                l_isON = true;
            }
            return l_isON;
        }

        /// <summary>
        /// Adapts the handler to the int-returning callback signature expected by DBHandler; always
        /// returns 0.
        /// </summary>
        private int OnConfigDBChnaged(string changed)
        {
            handleConfigDBChanged(changed);
            return 0;
        }

        private int OnAgentDBChanegd(string changed)
        {
            handleAgentDBChanged(changed);
            return 0;
        }

        /// <summary>
        /// Unregisters first so no new events are added while the list is cleared. ToList takes a
        /// snapshot because disposing a WinForms control removes it from its parent's Controls
        /// collection during the loop. The dictionary and item counter are left as they are.
        /// </summary>
        private void removeWCFTable()
        {
            this.unregisterWCFDBHandling();
            foreach (Control l_ctrl in this.wcfItemsTbl.Controls.Cast<Control>().ToList())
            {
                l_ctrl.Dispose();
            }
            this.wcfItemsTbl.Controls.Clear();
            this.wcfItemsTbl.RowStyles.Clear();
            GC.Collect();
        }
        
        private void handleWCFTableRemoved()
        {
            // Callbacks may arrive off the GUI thread. Removal is then queued with BeginInvoke,
            // and errors in queueing or removal are swallowed.
            if (wcfItemsTbl.InvokeRequired)
            {
                try
                {
                    wcfItemsTbl.BeginInvoke(new MethodInvoker(() => {
                        try
                        {
                            removeWCFTable();
                        }
                        catch { }
                    }));
                }
                catch { }
            }
            else
            {
                removeWCFTable();
            }
        }
        
        private void handleConfigDBChanged(string changed)
        {
            // Visibility is split by license: the license notice and description show when the
            // feature is off; the list, the info label and the settings table show when it is on.
            var isWCFOn = getIsWCFOn();
            CaptureUtils.changeVisiblityOnControl(atpLicLbl, !isWCFOn);
            CaptureUtils.changeVisiblityOnControl(wcfItemsTbl, isWCFOn);
            CaptureUtils.changeVisiblityOnControl(webCFInfoLbl, isWCFOn);
            CaptureUtils.changeVisiblityOnControl(ATPdscLbl, !isWCFOn);
            CaptureUtils.changeVisiblityOnControl(wcfSettingsTbl, isWCFOn);

            // When off, the list is cleared and events stop. When on, event handling is registered
            // again, which does nothing if it is already registered.
            if ( isWCFOn == false )
            {
                handleWCFTableRemoved();
                return;
            }
            setupWCFDBHandling();
        }

        private void handleAgentDBChanged(string changed)
        {
            // Values are read from DBHandler on each agent change and pushed to the value labels.
            // Safe search is shown as a localized Enabled/Disabled string from a bool, and the
            // last-update value is shown as given.
            var policy     = m_DBHandler.cfcFPolicyName;
            var filter     = m_DBHandler.cfcFilterName;
            var enabled    = LocalizationUtils.isEnglish() ? "Enabled" : (string)m_textTable["enabled"];
            var disabled   = LocalizationUtils.isEnglish() ? "Disabled" : (string)m_textTable["disabled"];
            var safesearch = m_DBHandler.cfcSafeSearchEnabled ? enabled : disabled;
            var lastupdate = m_DBHandler.webCFCPolicyTS;

            m_fullWebCFPolicy = policy;
            // Only the displayed copy is shortened to MAX_PATH_LEN (40) by
            // CaptureUtils.ellipseString. The full name stays in m_fullWebCFPolicy.
            policy = CaptureUtils.ellipseString(policy, MAX_PATH_LEN);
            CaptureUtils.UpdateControlText(policy, webFilteringPolicyTextLbl);
            CaptureUtils.UpdateControlText(filter, webFilteringFilterTextLbl);
            CaptureUtils.UpdateControlText(safesearch, webFilteringSafeSearchTextLbl);
            CaptureUtils.UpdateControlText(lastupdate, webFilteringLastUpdateTextLbl);
        }

        /// <summary>
        /// CFCEventDB callback; forwards to the thread-marshalling handler and always returns 0.
        /// </summary>
        private int OnWCFDBChanged( List<WebProtectionItemInfo> data )
        {
            handleWebEventDBChanged( data );
            data = null; //mem management
            return 0;
        }

        #endregion DBHANDLING

        #region VIEW

        /**
         * Despcription: insert's a new item at the end of the rows
         **/
         private void updateNewEntry(WebThreatItmFrm newThreatEntry)
        {
            // Each item gets an absolute row of ATP_THREAT_ITEM_HEIGTH + 10, while the control's
            // height is capped at ATP_THREAT_ITEM_HEIGTH, leaving 10px between items.
            this.wcfItemsTbl.RowStyles.Add(new RowStyle(SizeType.Absolute, CaptureClientStyle.ATP_THREAT_ITEM_HEIGTH + 10));
            this.wcfItemsTbl.Controls.Add(newThreatEntry);
            // RowCount is kept equal to the number of item controls. The threshold checks in
            // updateSize and updateSz rely on this.
            this.wcfItemsTbl.RowCount = this.wcfItemsTbl.Controls.Count;
            Size newSize = new Size(newThreatEntry.MaximumSize.Width, CaptureClientStyle.ATP_THREAT_ITEM_HEIGTH);
            CaptureUtils.updateControlMaxSize(newThreatEntry, newSize);
            newThreatEntry.Dock = DockStyle.Fill;
            newThreatEntry.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.wcfItemsTbl.Controls.GetChildIndex(newThreatEntry);
            // Moving the control to child index 0 puts the newest entry first in the list.
            this.wcfItemsTbl.Controls.SetChildIndex(newThreatEntry, 0);
        }

        private void updateSize()
        {
            // Resizes only when crossing the boundary. Example: m_bigSize false with 3 rows
            // returns early; at 6 rows it resizes and sets m_bigSize. m_bigSize true with 8 rows
            // returns early; at 5 or fewer it resizes back. Parent must be a TableLayoutPanel.
            if ((this.m_bigSize && this.wcfItemsTbl.RowCount > 5) || (!this.m_bigSize && this.wcfItemsTbl.RowCount < 6))
                return;
            Size owner;
            TableLayoutPanel tlp = (this.Parent as TableLayoutPanel);
            if (this.wcfItemsTbl.RowCount > 0)
            {
                tlp.RowStyles[this.wcfItemsTbl.RowCount].SizeType = SizeType.Percent;
                tlp.RowStyles[this.wcfItemsTbl.RowCount].Height = 100;
                owner = tlp.Size;
            }
            else
            {
                owner = tlp.Size;
            }
            // The form takes the parent's size; its minimum size is that size less 36 wide and 20
            // high. That reduced size is also the starting size for the list.
            this.Size = owner;
            owner.Width -= WEB_CF_FORM_WIDTH_ADJ;
            owner.Height -= WEB_CF_FORM_FOOTER_HEIGHT;
            this.MinimumSize = owner;

            Size maxSize = owner;
            
            if ( this.wcfItemsTbl.RowCount > 5 )
            {
                // Fills the space below the list's top. Example: owner 840x538 gives 804x518, and
                // with Top 299 and Margin.Top 15, h = 518 - 299 + 15 = 234, so the list is fixed
                // at 804x234. A negative result is clamped to 0.
                int h = maxSize.Height - this.wcfItemsTbl.Top + this.wcfItemsTbl.Margin.Top;
                if(h < 0 || h > Int32.MaxValue)
                {
                    h = 0;
                }
                maxSize.Height = h;
                this.m_bigSize = true;
            }
            else
            {
                // With five rows or fewer the list has a fixed height of 390 and the form's width.
                maxSize.Height = WEB_CF_ITEM_LIST_HEIGHT;
                this.m_bigSize = false;
            }

            // Setting maximum, minimum and current size to the same value fixes the list's size,
            // so content beyond it is reached by scrolling.
            this.wcfItemsTbl.MaximumSize = maxSize;
            this.wcfItemsTbl.MinimumSize = maxSize;
            this.wcfItemsTbl.Size = maxSize;
            /* A trick required to show the vertical scroll allways when the dimension decreses in view mode. */
            this.wcfItemsTbl.HorizontalScroll.Maximum = 0;
            this.wcfItemsTbl.AutoScroll = false;
            this.wcfItemsTbl.HorizontalScroll.Visible = false;
            this.wcfItemsTbl.AutoScroll = true;
            // Right padding equal to the system scrollbar width keeps items from sitting under the
            // vertical scrollbar.
            int vscrollW = SystemInformation.VerticalScrollBarWidth;
            this.wcfItemsTbl.Padding = new Padding(0, 0, vscrollW, 0);
        }
        /// <summary>
        /// Public resize from an explicit size, with the same arithmetic as updateSize. It has no
        /// threshold check and does not change m_bigSize. Example: 840x538 gives a minimum of
        /// 804x518 and, at five rows or fewer, a list of 804x390.
        /// </summary>
        public void updateSz( Size newSz )
        {
            this.Size = newSz;
            newSz.Width -= WEB_CF_FORM_WIDTH_ADJ;
            newSz.Height -= WEB_CF_FORM_FOOTER_HEIGHT;
            this.MinimumSize = newSz;
            Size maxSize = newSz;

            if (this.wcfItemsTbl.RowCount > 5)
            {
                // Same formula as in updateSize: the reduced height minus the list's top plus its
                // top margin, clamped to 0 when negative.
                int h = maxSize.Height - this.wcfItemsTbl.Top + this.wcfItemsTbl.Margin.Top;
                if (h < 0 || h > Int32.MaxValue)
                {
                    h = 0;
                }
                maxSize.Height = h;
            }
            else
            {
                maxSize.Height = WEB_CF_ITEM_LIST_HEIGHT;
            }

            this.wcfItemsTbl.MaximumSize = maxSize;
            this.wcfItemsTbl.MinimumSize = maxSize;
            this.wcfItemsTbl.Size = maxSize;
            /* A trick required to show the vertical scroll allways when the dimension decreses in view mode. */
            this.wcfItemsTbl.HorizontalScroll.Maximum = 0;
            this.wcfItemsTbl.AutoScroll = false;
            this.wcfItemsTbl.HorizontalScroll.Visible = false;
            this.wcfItemsTbl.AutoScroll = true;
            int vscrollW = SystemInformation.VerticalScrollBarWidth;
            this.wcfItemsTbl.Padding = new Padding(0, 0, vscrollW, 0);
        }

        private void webFilteringPolicyTextLbl_MouseHover(object sender, EventArgs e)
        {
        }
        #endregion VIEW
    }
}
