/*
 * Shows the trusted certificates and the SSL policy they come from, and refreshes the display
 * whenever the shared DBHandler reports an agent change. The constructor styles and localizes the
 * designer controls, then registers handleAgentsDBChanged as the change callback. Each callback
 * fills the summary labels. It rebuilds the certificate list only when certificates are present
 * and either the list was never built or the policy ID or last-update text has changed. A rebuild
 * parses the policy JSON into the nested item classes, classifies each certificate and adds one
 * CertItemFrm row per certificate to certTable, marshalling to the UI thread when needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

using System.Web.Script.Serialization;

namespace ObmeRen
{

    public partial class TrustedCertFrm : UserControl
    {
        /// <summary>
        /// Holds the issuer's CN, which is read only for the "Issued by" text of a certificate that
        /// is neither self-signed nor a CA.
        /// </summary>
        public class issuerItem
        {
            public string CN { get; set; }
        }
        /// <summary>
        /// One certificate from the policy JSON: validTo is epoch time for
        /// CaptureUtils.FromEpochTime, issuerStr and subjectStr are compared to detect
        /// self-signing, and pemData is parsed as a certificate.
        /// </summary>
        public class certificatesItem
        {
            public issuerItem issuer { get; set; }

            public Int64 validTo { get; set; }
            public string name { get; set; }
            public string issuerStr { get; set; }
            public string subjectStr { get; set; }
            public string pemData { get; set; }
        }
        /// <summary>
        /// JavaScriptSerializer fills these classes by property name, so renaming a property
        /// changes which JSON key it reads.
        /// </summary>
        public class agentPolicySettingsItem
        {
            public List<certificatesItem> certificates { get; set; }
        }
        public class SSLPolicy
        {
            public agentPolicySettingsItem agentPolicySettings { get; set; }
        }
        /// <summary>
        /// Refers to the most recently built row; each loop pass in _updateCerts replaces it.
        /// </summary>
        private CertItemFrm m_certItemFrm = null;


        private CaptureClientStyle m_catureStyle = CaptureClientStyle.Instance;
        /// <summary>
        /// Stays null while the UI is English; every lookup into it is guarded by
        /// LocalizationUtils.isEnglish().
        /// </summary>
        private Hashtable m_textTable = null;
        private DBHandler m_dbHandler = DBHandler.Instance;
        private bool m_certListInited = false;
        private const int MAX_PATH_LEN = 40;
        /// <summary>
        /// Works out to 40 / 2 - 1 = 19.
        /// </summary>
        private const int MAX_PATH_LEN_HALF = MAX_PATH_LEN / 2 - 1;

        /// <summary>
        /// Holds the policy name before truncation, so the hover tooltip can show all of it.
        /// </summary>
        string m_fullCertPolicy;
        /// <summary>
        /// Starts empty, and is compared with each new policy ID and timestamp to decide whether
        /// the list must be rebuilt.
        /// </summary>
        string m_oldCertPolicyID = "";
        string m_oldCertPolicyTS = "";

        public TrustedCertFrm()
        {
            InitializeComponent();
            paintBackgrounds();
            // The text table must be loaded before setupDBHandling registers the callback, because
            // the callback reads m_textTable for non-English text.
            InitTextTable();
            setTextColors();
            setTextFonts();
            setText();
            setupDBHandling();

        }
        private void setupDBHandling()
        {
            m_dbHandler.addAgentChangeCB(handleAgentsDBChanged);
        }
        private int handleAgentsDBChanged(string change)
        {
            string certName = m_dbHandler.certName;
            bool certsPresent = true;
            // IndexOf > 0 means a colon at position 0 does not count as a list. For example,
            // "a:b:c" splits into 3 pieces and shows "3 trusted certificates".
            if (certName.IndexOf(":") > 0) // if there's more than one, we get a delimited string, so we count the number of delimeters
            {
                certName = certName.Split(':').Length.ToString() + " " + (LocalizationUtils.isEnglish() ? "trusted certificates" : (string)m_textTable["trustedcertificates"]);
            }
            string des = "No trusted certificates";
            // An empty value or "N/A" means no certificates: the label shows "None" and certTable
            // is hidden.
            if ((certName == "") || (certName == "N/A"))
            {
                certName = "None";
                certsPresent = false;
                des = LocalizationUtils.isEnglish() ? "No trusted certificates" : (string)m_textTable["nocerts"];


            }
            else
            {
                des = LocalizationUtils.isEnglish() ? "Capture Client allows your PC to trust the following certificates: " : (string)m_textTable["allowcerts"] + ": ";
            }
            CaptureUtils.UpdateControlText(des, desLbl);
            CaptureUtils.UpdateControlText(certName, trustedCertsLbl);

            CaptureUtils.changeVisiblityOnControl(certTable, certsPresent);

            string certPolicy = m_dbHandler.SSLPolicyName;
            if ((certPolicy == "") || (certPolicy == "N/A"))
            {
                certPolicy = "None";
            }

            m_fullCertPolicy = certPolicy;
            // Cuts the display text to MAX_PATH_LEN (40) characters; policyLbl_MouseHover shows
            // the full name from m_fullCertPolicy.
            certPolicy = CaptureUtils.ellipseString(certPolicy, MAX_PATH_LEN);

            CaptureUtils.UpdateControlText(certPolicy, policyLbl);

            string certPolicyLast = m_dbHandler.sslPolicyLastUpdate;
            CaptureUtils.UpdateControlText(certPolicyLast, policyUpdateLbl);


            string certPolicyID = m_dbHandler.sslPolicyID;

            bool certsChanged = false;

            // On the first call m_certListInited is false, so the list is always built once if
            // certificates exist.
            if (!m_certListInited || m_oldCertPolicyID != certPolicyID || m_oldCertPolicyTS != certPolicyLast)
            {
                certsChanged = true;
            }
            if (certsChanged && certsPresent)
            {
                string certPolicyList = m_dbHandler.SSLPolicy;
                // An empty policy string skips the rebuild, but the ID and timestamp below are
                // still recorded, so the same policy is not tried again until one of them changes.
                if (certPolicyList.Length > 0)
                    updateCerts(certPolicyList);


                m_certListInited = true;
                m_oldCertPolicyID = certPolicyID;
                m_oldCertPolicyTS = certPolicyLast;
            }

            return 0;
        }

        private bool isSelfSigned(certificatesItem cert)
        {
            // An exact string match between issuer and subject counts as self-signed.
            return (cert.issuerStr == cert.subjectStr);
        }
        private bool isCertAuthority(certificatesItem cert)
        {
            bool ret = false;
            // X509Certificate2 receives the ASCII bytes of the PEM text; a parse failure throws
            // into the catch in _updateCerts.
            X509Certificate2 certificate = new X509Certificate2(Encoding.ASCII.GetBytes(cert.pemData));
            X509ExtensionEnumerator enumerator = certificate.Extensions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                X509Extension e = enumerator.Current;
                // The extension matching this OID is cast to X509BasicConstraintsExtension. Only a
                // CertificateAuthority flag that is true makes the result true.
                if (e.Oid.Value == "2.5.29.19")
                {
                    if (((X509BasicConstraintsExtension)e).CertificateAuthority)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Off the UI thread, BeginInvoke queues the rebuild and returns at once. Exceptions inside
        /// the queued rebuild are discarded.
        /// </summary>
        private void updateCerts(string certPolicy)
        {
            if (certTable.InvokeRequired)
            {
                try
                {
                    certTable.BeginInvoke((MethodInvoker)delegate ()
                    {

                        try
                        {
                            _updateCerts(certPolicy);
                        }
                        catch (Exception e)
                        {

                        }
                    });
                }
                catch (Exception e)
                {
                    // background thread tried acting on controls, will occur as the program closes
                    // if the background thread was registered by another class, and still tries to update
                    // controls which are in a different form
                }
            }
            else
            {
                _updateCerts(certPolicy);
            }

        }
        private void _updateCerts(string certPolicy)
        {
            try
            {
                var serializer = new JavaScriptSerializer();
                agentPolicySettingsItem asi = serializer.Deserialize<SSLPolicy>(certPolicy).agentPolicySettings;
                // The loop relies on Dispose removing each child from certTable.Controls;
                // otherwise Controls[0] would never change.
                while (certTable.Controls.Count > 0)
                {
                    certTable.Controls[0].Dispose();
                }
                certTable.Controls.Clear();
                // Removes the designer's row styles, so each row added by _addCertEntry gets
                // exactly one AutoSize style.
                certTable.RowStyles.Clear();
                System.GC.Collect();

                foreach (certificatesItem i in asi.certificates)
                {
                    m_certItemFrm = new CertItemFrm();
                    m_certItemFrm.setCertName(i.name);
                    string validTo = LocalizationUtils.isEnglish() ? "Expires" : (string)m_textTable["expires"];
                    DateTime time = CaptureUtils.FromEpochTime(i.validTo);
                    // Formats as 12-hour time with AM/PM, then abbreviated month, day and
                    // four-digit year.
                    validTo = validTo + " " + time.ToString("hh:mm:ss tt MMM dd, yyyy");
                    m_certItemFrm.setExpireLbl(validTo);

                    // Self-signed and CA gives "Root certificate authority"; self-signed alone
                    // gives "Self-signed root"; CA alone gives "Intermediate"; neither gives the
                    // issuer CN. The row image depends only on self-signing.
                    bool isRootCert = isSelfSigned(i);
                    bool isCA = isCertAuthority(i);
                    string tt = "";
                    if (isRootCert)
                    {
                        if (isCA)
                        {
                            tt = "Root certificate authority";
                        }
                        else
                        {
                            tt = "Self-signed root certificate";
                        }
                    }
                    else if (isCA)
                    {
                        tt = "Intermediate certificate authority";
                    }
                    else
                    {
                        tt = "Issued by " + i.issuer.CN;
                    }
                    m_certItemFrm.setCertTypeLbl(tt);
                    m_certItemFrm.updateCertImage(isRootCert);


                    addCertEntry(m_certItemFrm);
                }
            }
            catch (Exception e)
            {
                // Any failure stops the loop. Rows already added stay, and the old rows have
                // already been disposed.
                Console.WriteLine("Failed to parse certificate information.");
                CCWinGuiDump.writeCrash(e);
            }
        }
        /// <summary>
        /// Setting RowCount to the number of controls keeps one table row for each certificate
        /// entry.
        /// </summary>
        private void _addCertEntry(CertItemFrm newCertEntry)
        {
            certTable.Controls.Add(newCertEntry);
            certTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            certTable.RowCount = certTable.Controls.Count;
            newCertEntry.Dock = DockStyle.Fill;
            newCertEntry.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
        /// <summary>
        /// Uses the same marshalling as updateCerts. When _updateCerts already runs on the UI
        /// thread, the entry is added directly.
        /// </summary>
        private void addCertEntry(CertItemFrm newCertEntry)
        {
            if (certTable.InvokeRequired)
            {
                try
                {
                    certTable.BeginInvoke((MethodInvoker)delegate ()
                    {

                        try
                        {
                            _addCertEntry(newCertEntry);
                        }
                        catch (Exception e)
                        {

                        }
                    });
                }
                catch (Exception e)
                {
                    // background thread tried acting on controls, will occur as the program closes
                    // if the background thread was registered by another class, and still tries to update
                    // controls which are in a different form
                }
            }
            else
            {
                _addCertEntry(newCertEntry);
            }

        }


        private void paintBackgrounds()
        {
            // Sets the whole control's background to white.
            CaptureUtils.updateControlBackColor(this, Color.White);
        }
        private void setTextColors()
        {
            // labels
            CaptureUtils.updateControlForeColor(sectionLbl, m_catureStyle.Dark_Text_Color);
            // Every label uses the same dark text color from the shared style instance.
            CaptureUtils.updateControlForeColor(trustedCertsTxtLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(policyUpdateTxtLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(policyTxtLbl, m_catureStyle.Dark_Text_Color);

            CaptureUtils.updateControlForeColor(trustedCertsLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(policyUpdateLbl, m_catureStyle.Dark_Text_Color);
            CaptureUtils.updateControlForeColor(policyLbl, m_catureStyle.Dark_Text_Color);


            CaptureUtils.updateControlForeColor(desLbl, m_catureStyle.Dark_Text_Color);


        }
        private void setTextFonts()
        {
            // Section header font
            sectionLbl.Font = m_catureStyle.Section_header_Font;

            // The caption labels on the left use the bold section font; the value labels and the
            // description use the regular one.
            trustedCertsTxtLbl.Font =
            policyUpdateTxtLbl.Font =
                policyTxtLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font_Bold;

            trustedCertsLbl.Font =
            policyUpdateLbl.Font =
                policyLbl.Font =
                    desLbl.Font = m_catureStyle.Agent_Gui_Section_Text_Font;


        }
        private void InitTextTable()
        {
            if (!LocalizationUtils.isEnglish())
            {
                // The control's Name selects the resource table; in English the table is left
                // null.
                m_textTable = LocalizationUtils.ReadResource(Name);
            }
        }
        private static void updateControlNames(TrustedCertFrm form)
        {
            // Resource keys are control names in lower case. Only direct children and
            // TableLayoutPanel contents, through GetSubControls, are translated.
            Hashtable ht = LocalizationUtils.ReadResource(form.Name);

            Control.ControlCollection collection = form.Controls;
            try
            {
                foreach (Control cc in collection)
                {
                    if (cc.GetType() == typeof(TableLayoutPanel))
                    {
                        LocalizationUtils.GetSubControls(cc.Controls, ht);
                    }
                    if (ht.Contains(cc.Name.ToLower()))
                    {

                        // A control is retitled only when its lower-cased name has a key; other
                        // controls keep their designer text.
                        cc.Text = (string)ht[cc.Name.ToLower()];
                    }
                }
                if (ht.Contains(form.Name.ToLower()))
                {

                    form.Text = (string)ht[form.Name.ToLower()];
                }
            }
            catch (Exception e)
            {
                // A lookup or cast failure is printed, and any remaining controls are left
                // untranslated.
                Console.WriteLine(e.ToString());
            }

        }

        private void setText()
        {
            if (!LocalizationUtils.isEnglish())
            {
                // control names
                updateControlNames(this);
            }
        }

        public void updateSz(Size newSz)
        {
            this.Size = newSz;
            // With a size of 709x600, the minimum becomes 673x580. With the designer's certTable
            // Top of 224 plus a top margin of 20, the list's maximum height is 580 - 244 = 336.
            newSz.Width -= 36;
            newSz.Height -= 20;
            this.MinimumSize = newSz;
            Size szMax = newSz;
            szMax.Width = 0;// no maximum: int.MaxValue left Mono unable to repaint the list
            szMax.Height = szMax.Height - (certTable.Top + certTable.Margin.Top);
            certTable.Size = szMax;
            certTable.MaximumSize = szMax;

            int vsPad = SystemInformation.VerticalScrollBarWidth;
            // Reserves the system's vertical scrollbar width on the right, so the scrollbar does
            // not cover the certificate rows.
            certTable.Padding = new Padding(0, 0, vsPad, 0);

        }

        private void policyLbl_MouseHover(object sender, EventArgs e)
        {
            // Shows the untruncated policy name saved by handleAgentsDBChanged.
            toolTip1.Show(m_fullCertPolicy, policyLbl);
        }
    }
}
