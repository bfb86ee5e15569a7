/*
 * A wizard page that gathers the source Exchange server location, version, administrator
 * credentials and impersonation type, plus the Active Directory (LDAP) location, credentials and
 * bind flags, and keeps them in the shared MigratorSettings singleton. Init fills the controls
 * from MigratorSettings through LoadSettings. Next, Back, Action and both test buttons call
 * SaveSettings before their own work, so the settings object matches the controls at every page
 * transition. The LDAP test and the page Action each start an asynchronous operation and disable
 * the page; their completion handlers re-enable it and unsubscribe themselves. Combo selections
 * map to ExchangeVersion and ConnectingIdType by index, so the item order added in Localize must
 * match the switches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.DirectoryServices;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorConsole.Tools;
using Zaltavex.ExchangeMigratorDefs.Interfaces;
using Zaltavex.ExchangeMigratorDefs.Utils;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.DirectoryService;
using Zaltavex.ExchangeMigratorLib.Utils;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages.Base;
using Microsoft.Exchange.WebServices.Data;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages {
    /// <summary>
    /// Wizard page that acts both as a plain page, with navigation through Next and Back, and as an
    /// action page whose Action runs an asynchronous directory lookup.
    /// </summary>
    public class PageSourceServer : PageActionBase, IPage, IPageAction {
        public PageSourceServer() {
            // Localize must run after InitializeComponent because it writes into controls that
            // InitializeComponent creates. It also fills the combo boxes, which LoadSettings later
            // selects by index.
            InitializeComponent();
            Localize();
        }

        #region Localize

        /// <summary>
        /// Localizes text in the form
        /// </summary>
        private void Localize() {
            // Each caption comes from TextTranslator by key and replaces the designer placeholder
            // text such as "label1". The use-domain checkbox and the impersonation Test button are
            // not set here, so they keep their designer text.
            lbSourceServerCaption.Text = TextTranslator.Instance.GetText("SOURCE_SERVER_HEADER");
            lbExchangeAdminDomain.Text = Utils.Colon(TextTranslator.Instance.GetText("SOURCE_SERVER_EXCHANGESERVER_DOMAIN"));
            lbExchangeAdminImpersonification.Text = Utils.Colon(TextTranslator.Instance.GetText("SOURCE_SERVER_EXCHANGESERVER_IMPERSONIFICATION"));
            lbExchangeAdminPassword.Text = Utils.Colon(TextTranslator.Instance.GetText("SOURCE_SERVER_EXCHANGESERVER_ADMINPASSWORD"));
            lbExchangeAdminUsername.Text = Utils.Colon(TextTranslator.Instance.GetText("SOURCE_SERVER_EXCHANGESERVER_ADMINUSERNAME"));
            cbExchangeServerUseStandardPath.Text = TextTranslator.Instance.GetText("SOURCE_SERVER_EXCHANGESERVER_USESTANDARDPATH");
            cbExchangeServerAlwaysTrust.Text = TextTranslator.Instance.GetText("SOURCE_SERVER_EXCHANGESERVER_CERTIFICATE");
            cbExchangeServerUseSsl.Text = TextTranslator.Instance.GetText("SOURCE_SERVER_EXCHANGESERVER_USESSL");
            lbExchangeServerLocation.Text = Utils.Colon(TextTranslator.Instance.GetText("SOURCE_SERVER_EXCHANGESERVER_LOCATION"));
            lbExchangeServerVersion.Text = Utils.Colon(TextTranslator.Instance.GetText("SOURCE_SERVER_EXCHANGESERVER_VERSION"));
            lbLdapAdminPassword.Text = Utils.Colon(TextTranslator.Instance.GetText("SOURCE_SERVER_LDAP_PASSWORD"));
            lbLdapAdminUsername.Text = Utils.Colon(TextTranslator.Instance.GetText("SOURCE_SERVER_LDAP_USERNAME"));
            lbLdapLocation.Text = Utils.Colon(TextTranslator.Instance.GetText("SOURCE_SERVER_LDAP_LOCATION"));
            lbLdapFlags.Text = Utils.Colon(TextTranslator.Instance.GetText("SOURCE_SERVER_LDAP_FLAGS"));
            btnLdapTest.Text = TextTranslator.Instance.GetText("SOURCE_SERVER_LDAP_TEST");
            gbDirectoryService.Text = TextTranslator.Instance.GetText("SOURCE_SERVER_GB_DIRECTORY_SERVICE");
            gbExchangeAdministrator.Text = TextTranslator.Instance.GetText("SOURCE_SERVER_GB_EXCHANGESERVER_ADMINISTRATOR");
            gbExchangeLocation.Text = TextTranslator.Instance.GetText("SOURCE_SERVER_GB_EXCHANGESERVER_LOCATION");
            btnMakeEwsLink.Text = TextTranslator.Instance.GetText("SOURCE_SERVER_EXCHANGESERVER_MAKEEWSLINK");

            #region Combos

            // The position of each entry is significant: SaveSettings and LoadSettings map indices
            // 0 to 4 to ExchangeVersion values in this exact order. Inserting or reordering items
            // shifts that mapping.
            comboExchangeServerVersion.Items.AddRange(new object[] { 
                "Microsoft Exchange 2007 (SP1)", 
                "Microsoft Exchange 2010", 
                "Microsoft Exchange 2010 (SP1)", 
                "Microsoft Exchange 2010 (SP2)",
                "Microsoft Exchange 2013" });

            // Indices 0, 1 and 2 map to ConnectingIdType SmtpAddress, PrincipalName and SID in
            // SaveSettings and LoadSettings, so this order must stay in step with those switches.
            comboExchangeAdminImpersonification.Items.AddRange(new object[]{
                "SMTP Address",
                "User Principal Name",
                "SID"});
            
            #endregion
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// The LDAP bind flags held by the page between loading and saving. They are changed only
        /// through the flags dialog and LoadSettings, and they reach MigratorSettings only when
        /// SaveSettings runs.
        /// </summary>
        private AuthenticationTypes m_ldapAuthenticationTypes;
        /// <summary>
        /// When user hits ldap test button, this method is called
        /// It tries to connect to ldap server to verify credentials
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnLdapTestClick(object sender, EventArgs e) {
            // If VerifyLdap fails, no operation starts, so OperationEnded is called here instead of
            // in the completion handler.
            PageParent.OperationInProgress("LDAP test");
            // Settings are persisted before validation, so the typed values are kept even when
            // VerifyLdap rejects them.
            SaveSettings();
            if (VerifyLdap()) {
                // The page stays disabled until OnVerifySettingsAsyncOperationCompleted sets
                // Enabled back to true, which blocks a second test from starting while one is
                // running.
                this.Enabled = false;
                m_ldapVerifySettings = new LdapVerifySettingsAsync();
                m_ldapVerifySettings.AsyncOperationCompleted +=
                    OnVerifySettingsAsyncOperationCompleted;
                m_ldapVerifySettings.BeginAsyncOperation();
            } else {
                PageParent.OperationEnded();
            }
        }

        /// <summary>
        /// The LDAP test currently running. Each click replaces it with a new instance.
        /// </summary>
        private LdapVerifySettingsAsync m_ldapVerifySettings;

        /// <summary>
        /// When used clicks ldap test button, we start async operation
        /// This method is called when async operation is completed
        /// we alse show result to the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnVerifySettingsAsyncOperationCompleted(object sender, AsyncOperationBase.AsyncOperationCompletedEventArgs e) {
            this.Enabled = true;
            // Detaching the handler means the finished operation no longer holds a reference to
            // this page. A later click subscribes a fresh instance.
            m_ldapVerifySettings.AsyncOperationCompleted -=
                    OnVerifySettingsAsyncOperationCompleted;
            // An empty ErrorMessages list counts as success. Otherwise only the first message is
            // shown, even when several were reported.
            string message = e.ErrorMessages.Count == 0
                                 ? "Active Directory server contacted, test succeeded"
                                 : string.Format(
                                     "Active Directory server could not be contacted because: {0}",
                                     e.ErrorMessages[0]);
            // The parent's in-progress state is cleared before the modal result box opens, not
            // after the user dismisses it.
            PageParent.OperationEnded();
            using (FormCustomMessageBox fcm = new FormCustomMessageBox(message, CustomMessageBoxButtons.Ok)) {
                fcm.ShowDialog();
            }
        }

        /// <summary>
        /// This method is called when user clicks ldap flags button
        /// Form allowing to set flags for connection to Active Directory is open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnSetLdapFlags(object sender, EventArgs e) {
            // The dialog starts from the current flags. Its LdapAuthenticationTypes value is read
            // back however the dialog was closed.
            using (FormAdFlags formAdFlags = new FormAdFlags(m_ldapAuthenticationTypes)) {
                formAdFlags.ShowDialog();
                m_ldapAuthenticationTypes = formAdFlags.LdapAuthenticationTypes;
                // This refreshes the summary label at once. The new flags are stored only when
                // SaveSettings runs later.
                SetFlags();
            }
        }

        /// <summary>
        /// Sets flags that were chosen for connection to Active Directory server
        /// </summary>
        private void SetFlags() {
            // The label is rebuilt from m_ldapAuthenticationTypes by testing each flag with a
            // bitwise AND and collecting a fixed name for every flag that is set.
            lbLdapSetFlags.Text = string.Empty;
            List<string> selectedOptions = new List<string>();
            if ((m_ldapAuthenticationTypes & AuthenticationTypes.Anonymous) == AuthenticationTypes.Anonymous) {
                selectedOptions.Add("Anonymous");
            }
            if ((m_ldapAuthenticationTypes & AuthenticationTypes.Delegation) == AuthenticationTypes.Delegation) {
                selectedOptions.Add("Delegation");
            }
            if ((m_ldapAuthenticationTypes & AuthenticationTypes.Encryption) == AuthenticationTypes.Encryption) {
                selectedOptions.Add("Encryption");
            }
            if ((m_ldapAuthenticationTypes & AuthenticationTypes.FastBind) == AuthenticationTypes.FastBind) {
                selectedOptions.Add("FastBind");
            }
            if ((m_ldapAuthenticationTypes & AuthenticationTypes.ReadonlyServer) == AuthenticationTypes.ReadonlyServer) {
                selectedOptions.Add("ReadOnly");
            }
            if ((m_ldapAuthenticationTypes & AuthenticationTypes.Sealing) == AuthenticationTypes.Sealing) {
                selectedOptions.Add("Sealing");
            }
            if ((m_ldapAuthenticationTypes & AuthenticationTypes.Secure) == AuthenticationTypes.Secure) {
                selectedOptions.Add("Secure");
            }
            if ((m_ldapAuthenticationTypes & AuthenticationTypes.Encryption) == AuthenticationTypes.Encryption) {
                selectedOptions.Add("Ssl");
            }
            if ((m_ldapAuthenticationTypes & AuthenticationTypes.ServerBind) == AuthenticationTypes.ServerBind) {
                selectedOptions.Add("ServerBind");
            }
            if ((m_ldapAuthenticationTypes & AuthenticationTypes.Signing) == AuthenticationTypes.Signing) {
                selectedOptions.Add("Signing");
            }
            // The names are joined with " | " and a line break is inserted once the running length
            // passes 50. Worked example with Anonymous, Delegation, FastBind, ReadOnly, Sealing,
            // Secure and Signing: the lengths reach 12, 25, 36, 47 with separators, then Sealing
            // brings the total to 54, so "\n" is appended and the count resets. Secure and Signing
            // follow on the second line, giving "Anonymous | Delegation | FastBind | ReadOnly |
            // Sealing\nSecure | Signing".
            string text = string.Empty;
            int length = 0;
            int count = 0;
            foreach (string option in selectedOptions) {
                count++;
                text += option;
                length += option.Length;
                // After a line break no separator is added, so the last name on a line ends
                // without " | ". If the final name itself pushes the length past 50, the text ends
                // with "\n".
                if(length > 50) {
                    text += "\n";
                    length = 0;
                }
                else {
                    // The separator is added after every name except the last. Its 3 characters
                    // count toward the 50-character wrap limit.
                    if(selectedOptions.Count != 1 && count != selectedOptions.Count) {
                        text += " | ";
                        length += 3;
                    }
                }
            }
            lbLdapSetFlags.Text = text;
        }

        /// <summary>
        /// Save all needed settings
        /// </summary>
        private void SaveSettings() {
            // Every control value is copied into MigratorSettings, then Save persists them
            // together, so partial edits are never saved on their own.
            MigratorSettings.Instance.ExchangeServerLocation = tbExchangeServerLocation.Text;
            MigratorSettings.Instance.ExchangeServerAdminUsername = tbExchangeAdminUsername.Text;
            MigratorSettings.Instance.ExchangeServerAdminPassword = tbExchangeAdminPassword.Text;
            MigratorSettings.Instance.ExchangeServerAdminDomain = tbExchangeAdminDomain.Text;
            MigratorSettings.Instance.ExchangeServerTrustCertificate =
                cbExchangeServerAlwaysTrust.Checked;
            MigratorSettings.Instance.ExchangeServerUseDomainForLogin =
                cbExchangeServerUseDomainForLogin.Checked;
            MigratorSettings.Instance.ExchangeServerUseSsl = cbExchangeServerUseSsl.Checked;
            MigratorSettings.Instance.ExchangeServerUseStandardPath =
                cbExchangeServerUseStandardPath.Checked;
            // When no version is selected (SelectedIndex -1), no case matches and the previously
            // stored version is kept unchanged.
            switch (comboExchangeServerVersion.SelectedIndex) {
                case 0:
                    MigratorSettings.Instance.ExchangeServerVersion =
                        ExchangeVersion.Exchange2007_SP1;
                    break;
                case 1:
                    MigratorSettings.Instance.ExchangeServerVersion =
                        ExchangeVersion.Exchange2010;
                    break;
                case 2:
                    MigratorSettings.Instance.ExchangeServerVersion =
                        ExchangeVersion.Exchange2010_SP1;
                    break;
                case 3:
                    MigratorSettings.Instance.ExchangeServerVersion =
                        ExchangeVersion.Exchange2010_SP2;
                    break;
                case 4:
                    MigratorSettings.Instance.ExchangeServerVersion =
                        ExchangeVersion.Exchange2013;
                    break;
            }
            // As with the version, no impersonation selection leaves the stored ConnectingIdType
            // untouched.
            switch (comboExchangeAdminImpersonification.SelectedIndex) {
                case 0:
                    MigratorSettings.Instance.ExchangeServerImpersonificationType =
                        ConnectingIdType.SmtpAddress;
                    break;
                case 1:
                    MigratorSettings.Instance.ExchangeServerImpersonificationType =
                        ConnectingIdType.PrincipalName;
                    break;
                case 2:
                    MigratorSettings.Instance.ExchangeServerImpersonificationType =
                        ConnectingIdType.SID;
                    break;
            }
            MigratorSettings.Instance.LdapLocation = tbLdapLocation.Text;
            MigratorSettings.Instance.LdapUsername = tbLdapAdminUsername.Text;
            MigratorSettings.Instance.LdapPassword = tbLdapAdminPassword.Text;
            MigratorSettings.Instance.LdapAuthenticationTypes = m_ldapAuthenticationTypes;

            MigratorSettings.Instance.Save();

            // The choice between ReWireValidation and UnWireValidation follows the
            // trust-certificate flag just saved, so it is re-applied every time settings are
            // saved.
            if (MigratorSettings.Instance.ExchangeServerTrustCertificate) {
                Validation.ReWireValidation();
            } else {
                Validation.UnWireValidation();
            }
        }

        /// <summary>
        /// Load all needed settings, so user doesn't have to write it everytime
        /// </summary>
        private void LoadSettings() {
            // This is the inverse of SaveSettings. Init calls it each time the page is entered, so
            // the controls show whatever was last saved.
            tbExchangeServerLocation.Text = MigratorSettings.Instance.ExchangeServerLocation;
            tbExchangeAdminUsername.Text = MigratorSettings.Instance.ExchangeServerAdminUsername;
            tbExchangeAdminPassword.Text = MigratorSettings.Instance.ExchangeServerAdminPassword;
            tbExchangeAdminDomain.Text = MigratorSettings.Instance.ExchangeServerAdminDomain;
            cbExchangeServerAlwaysTrust.Checked = MigratorSettings.Instance.ExchangeServerTrustCertificate;
            cbExchangeServerUseDomainForLogin.Checked = MigratorSettings.Instance.ExchangeServerUseDomainForLogin;
            cbExchangeServerUseSsl.Checked = MigratorSettings.Instance.ExchangeServerUseSsl;
            cbExchangeServerUseStandardPath.Checked = MigratorSettings.Instance.ExchangeServerUseStandardPath;
            // A stored version outside these five cases selects nothing. The combo then keeps its
            // previous index, which is -1 on the first load.
            switch (MigratorSettings.Instance.ExchangeServerVersion) {
                case ExchangeVersion.Exchange2007_SP1:
                    comboExchangeServerVersion.SelectedIndex = 0;
                    break;
                case ExchangeVersion.Exchange2010:
                    comboExchangeServerVersion.SelectedIndex = 1;
                    break;
                case ExchangeVersion.Exchange2010_SP1:
                    comboExchangeServerVersion.SelectedIndex = 2;
                    break;
                case ExchangeVersion.Exchange2010_SP2:
                    comboExchangeServerVersion.SelectedIndex = 3;
                    break;
                case ExchangeVersion.Exchange2013:
                    comboExchangeServerVersion.SelectedIndex = 4;
                    break;
            }
            switch(MigratorSettings.Instance.ExchangeServerImpersonificationType) {
                case ConnectingIdType.SmtpAddress:
                    comboExchangeAdminImpersonification.SelectedIndex = 0;
                    break;
                case ConnectingIdType.PrincipalName:
                    comboExchangeAdminImpersonification.SelectedIndex = 1;
                    break;
                case ConnectingIdType.SID:
                    comboExchangeAdminImpersonification.SelectedIndex = 2;
                    break;
            }
            tbLdapLocation.Text = MigratorSettings.Instance.LdapLocation;
            tbLdapAdminUsername.Text = MigratorSettings.Instance.LdapUsername;
            tbLdapAdminPassword.Text = MigratorSettings.Instance.LdapPassword;
            m_ldapAuthenticationTypes = MigratorSettings.Instance.LdapAuthenticationTypes;
            // Called last, after m_ldapAuthenticationTypes has been loaded, so the flags label
            // matches the stored value.
            SetFlags();
        }

        /// <summary>
        /// This method is called when users clicks test button for exchange impersonification
        /// before calling test form, settings are verified.
        /// Finally, we call form FormTestImpersonification
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnTestExchangeImpersonificationClick(object sender, EventArgs e) {
            // Settings are saved first so the values checked below are the ones persisted.
            // FormTestImpersonification opens only when every required Exchange field passes.
            SaveSettings();
            if(VerifyExchange()) {
                using(FormTestImpersonification ftm = new FormTestImpersonification()) {
                    ftm.ShowDialog();
                }
            }
        }
        #endregion

        #region Validation

        /// <summary>
        /// Verifies exchange textboxes
        /// </summary>
        /// <returns></returns>
        private bool VerifyExchange() {
            // &= is used instead of && so VerifyTextBox runs on every box, even after an earlier
            // one has failed.
            bool valid = true;
            valid &= Utils.VerifyTextBox(tbExchangeAdminPassword);
            valid &= Utils.VerifyTextBox(tbExchangeAdminUsername);
            valid &= Utils.VerifyTextBox(tbExchangeServerLocation);
            // The domain box is required only when "use domain in login" is checked. Otherwise an
            // empty domain is accepted.
            if(cbExchangeServerUseDomainForLogin.Checked) {
                valid &= Utils.VerifyTextBox(tbExchangeAdminDomain);
            }
            return valid;
        }

        /// <summary>
        /// Verifies ldap textboxes
        /// </summary>
        /// <returns></returns>
        private bool VerifyLdap() {
            // Like VerifyExchange, every LDAP box is checked and the result is false if any one
            // fails.
            bool valid = true;
            valid &= Utils.VerifyTextBox(tbLdapAdminPassword);
            valid &= Utils.VerifyTextBox(tbLdapAdminUsername);
            valid &= Utils.VerifyTextBox(tbLdapLocation);
            return valid;
        }

        /// <summary>
        /// Verifies all textboxes
        /// </summary>
        /// <returns></returns>
        private bool VerifyContent() {
            // Both groups are always checked, so failing Exchange fields do not stop the LDAP
            // fields from being checked too.
            bool valid = true;
            valid &= VerifyExchange();
            valid &= VerifyLdap();
            return valid;
        }
        #endregion

        /// <summary>
        /// This method is called when any textbox gets focus; it resets its background color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextBoxEnter(object sender, EventArgs e) {
            ((TextBox)sender).BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// This method is called when async operation is completed
        /// When async operation is completed, we know that we can finish this page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLdapFindUsersAndDomainsAsyncOperationCompleted(object sender, AsyncOperationBase.AsyncOperationCompletedEventArgs e) {
            // This runs when the directory lookup started by Action finishes, and it undoes the
            // disabling done there.
            this.Enabled = true;
            m_ldapFindUsersAndDomains.AsyncOperationCompleted -= OnLdapFindUsersAndDomainsAsyncOperationCompleted;
            // The action counts as successful only when the operation reports no error. On
            // failure, the combined ErrorsString is shown before completion is signalled.
            m_isActionSuccessful = !e.ErrorOccured;
            if(!m_isActionSuccessful) {
                using(FormCustomMessageBox fcm = new FormCustomMessageBox(e.ErrorsString, CustomMessageBoxButtons.Ok)) {
                    fcm.ShowDialog();
                }
            }
            // This is called on both success and failure, after the error box (if any) has been
            // closed.
            OnActionCompleted();
        }

        /// <summary>
        /// The directory lookup started by Action. A new instance is created on every call.
        /// </summary>
        private LdapFindUsersAndDomains m_ldapFindUsersAndDomains;

        /// <summary>
        /// This method is called when user clicks button make ews link.
        /// it checks textbox for exchange location and tries to make ews link
        /// if it can, it sets it in textbox. if the textbox is empty, it is verified instead
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnMakeEwsLinkClick(object sender, EventArgs e) {
            // Worked example: "host" gets a trailing slash, becoming "host/", and then has
            // "EWS/exchange.asmx" appended, giving "host/EWS/exchange.asmx". Text that already
            // ends in "asmx" is left as it is.
            string url = tbExchangeServerLocation.Text;
            if(!string.IsNullOrEmpty(url)) {
                if(!url.EndsWith("asmx")) {
                    if(!url.EndsWith("/")) {
                        url = string.Format("{0}/", url);
                    }
                    if(!url.ToUpperInvariant().EndsWith("EWS/EXCHANGE.ASMX")) {
                        url = string.Format("{0}EWS/exchange.asmx", url);
                    }
                }
                tbExchangeServerLocation.Text = url;
            } else {
                // On an empty box nothing is built. The box is only passed to VerifyTextBox so the
                // empty field is flagged.
                Utils.VerifyTextBox(tbExchangeServerLocation);
            }
        }
        #region IPage, IPageAction

        /// <summary>
        /// Set by the owning wizard. OnBtnLdapTestClick calls OperationInProgress and
        /// OperationEnded through it, so it must be assigned before that button is used.
        /// </summary>
        private IPageParent m_pageParent;

        public IPageParent PageParent {
            get { return m_pageParent; }
            set { m_pageParent = value; }
        }

        /// <summary>
        /// These values drive the wizard's bar text and icon and its Back/Next buttons. Both
        /// buttons are always shown, and this page is never the last one.
        /// </summary>
        public string BarPanelText { get { return TextTranslator.Instance.GetText("SOURCE_MACHINE_BAR"); } }
        
        public string BarPanelIcon { get { return "source"; } }

        public string LeftButtonText { get { return TextTranslator.Instance.GetText("BTN_BACK"); } }

        public string RightButtonText { get { return TextTranslator.Instance.GetText("BTN_NEXT"); } }

        public bool IsLastPage { get { return false; } }

        public bool IsLeftButton { get { return true; } }

        public bool IsRightButton { get { return true; } }

        /// <summary>
        /// When user clicks right button, we save all needed settings and verify content of textboxes
        /// </summary>
        /// <returns></returns>
        public bool Next() {
            // Settings are saved even when validation fails, so the user's input survives.
            // Navigation forward proceeds only when VerifyContent returns true.
            SaveSettings();
            return VerifyContent();
        }
        
        public bool Back() {
            // Going back saves without validating, so partly filled fields are kept and never
            // block leaving the page.
            SaveSettings();
            return true;
        }

        /// <summary>
        /// Ensures the action message is set only on the first Init. Later calls still reload
        /// settings and re-enable the action.
        /// </summary>
        private bool m_isInitialized;

        /// <summary>
        /// This function is called when user is moving between the pages using left and right buttons.
        /// When page is initialized, we load all needed settings
        /// </summary>
        public void Init() {
            // The controls are reloaded on every entry to the page, and m_isActionAvailable is set
            // to true each time.
            LoadSettings();
            if(!m_isInitialized) {
                m_actionMessage = "Contacting Directory Service ...";
                m_isInitialized = true; 
            }
            m_isActionAvailable = true;
        }

        /// <summary>
        /// This method is called when user clicks right button
        /// It starts async operation
        /// </summary>
        public void Action() {
            // The page is disabled before saving and starting the lookup. Only
            // OnLdapFindUsersAndDomainsAsyncOperationCompleted enables it again.
            this.Enabled = false;
            SaveSettings();
            m_ldapFindUsersAndDomains = new LdapFindUsersAndDomains();
            m_ldapFindUsersAndDomains.AsyncOperationCompleted += OnLdapFindUsersAndDomainsAsyncOperationCompleted;
            m_ldapFindUsersAndDomains.BeginAsyncOperation();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Owns the tooltip created in InitializeComponent, so Dispose releases it along with the
        /// page.
        /// </summary>
        private IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private Label lbSourceServerCaption;
        private GroupBox gbExchangeLocation;
        private GroupBox gbExchangeAdministrator;
        private GroupBox gbDirectoryService;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Label lbExchangeServerLocation;
        private Label lbExchangeServerVersion;
        private Label lbExchangeAdminUsername;
        private Label lbExchangeAdminPassword;
        private Label lbExchangeAdminDomain;
        private Label lbLdapLocation;
        private Label lbLdapAdminUsername;
        private Label lbLdapAdminPassword;
        private ComboBox comboExchangeServerVersion;
        private CheckBox cbExchangeServerAlwaysTrust;
        private TextBox tbExchangeServerLocation;
        private TextBox tbExchangeAdminUsername;
        private TextBox tbExchangeAdminPassword;
        private TextBox tbExchangeAdminDomain;
        private TextBox tbLdapLocation;
        private TextBox tbLdapAdminUsername;
        private TextBox tbLdapAdminPassword;
        private ComboBox comboExchangeAdminImpersonification;
        private Label lbExchangeAdminImpersonification;
        private Button btnLdapTest;
        private TableLayoutPanel tableLayoutPanel5;
        private CheckBox cbExchangeServerUseSsl;
        private Label lbLdapFlags;
        private CheckBox cbExchangeServerUseDomainForLogin;
        private TableLayoutPanel tableLayoutPanel6;
        private Button btnLdapSetFlags;
        private Label lbLdapSetFlags;
        private Button btnTestExchangeImpersonification;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label1;
        private ToolTip toolTipSourceServer;
        private CheckBox cbExchangeServerUseStandardPath;
        private Button btnMakeEwsLink;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Components are disposed only on an explicit Dispose, not on finalization. The base
            // class then releases the controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageSourceServer));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbSourceServerCaption = new Label();
            this.gbExchangeLocation = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.lbExchangeServerLocation = new Label();
            this.lbExchangeServerVersion = new Label();
            this.comboExchangeServerVersion = new ComboBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.cbExchangeServerAlwaysTrust = new CheckBox();
            this.cbExchangeServerUseStandardPath = new CheckBox();
            this.cbExchangeServerUseSsl = new CheckBox();
            this.tbExchangeServerLocation = new TextBox();
            this.btnMakeEwsLink = new Button();
            this.gbExchangeAdministrator = new GroupBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.lbExchangeAdminUsername = new Label();
            this.lbExchangeAdminPassword = new Label();
            this.lbExchangeAdminDomain = new Label();
            this.tbExchangeAdminUsername = new TextBox();
            this.tbExchangeAdminPassword = new TextBox();
            this.tbExchangeAdminDomain = new TextBox();
            this.lbExchangeAdminImpersonification = new Label();
            this.comboExchangeAdminImpersonification = new ComboBox();
            this.cbExchangeServerUseDomainForLogin = new CheckBox();
            this.btnTestExchangeImpersonification = new Button();
            this.gbDirectoryService = new GroupBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.lbLdapLocation = new Label();
            this.lbLdapAdminUsername = new Label();
            this.lbLdapAdminPassword = new Label();
            this.tbLdapAdminUsername = new TextBox();
            this.tbLdapAdminPassword = new TextBox();
            this.btnLdapTest = new Button();
            this.lbLdapFlags = new Label();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.btnLdapSetFlags = new Button();
            this.lbLdapSetFlags = new Label();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.label1 = new Label();
            this.tbLdapLocation = new TextBox();
            this.toolTipSourceServer = new ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.gbExchangeLocation.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gbExchangeAdministrator.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbDirectoryService.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbSourceServerCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbExchangeLocation, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbExchangeAdministrator, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbDirectoryService, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 24.20637F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 37.89682F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 37.89682F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(684, 527);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbSourceServerCaption
            // 
            this.lbSourceServerCaption.AutoSize = true;
            this.lbSourceServerCaption.Location = new System.Drawing.Point(3, 3);
            this.lbSourceServerCaption.Margin = new Padding(3);
            this.lbSourceServerCaption.Name = "lbSourceServerCaption";
            this.lbSourceServerCaption.Size = new System.Drawing.Size(35, 13);
            this.lbSourceServerCaption.TabIndex = 0;
            this.lbSourceServerCaption.Text = "label1";
            // 
            // gbExchangeLocation
            // 
            this.gbExchangeLocation.Controls.Add(this.tableLayoutPanel2);
            this.gbExchangeLocation.Dock = DockStyle.Fill;
            this.gbExchangeLocation.Location = new System.Drawing.Point(3, 53);
            this.gbExchangeLocation.Name = "gbExchangeLocation";
            this.gbExchangeLocation.Size = new System.Drawing.Size(678, 109);
            this.gbExchangeLocation.TabIndex = 1;
            this.gbExchangeLocation.TabStop = false;
            this.gbExchangeLocation.Text = "groupBox1";
            this.toolTipSourceServer.SetToolTip(this.gbExchangeLocation, "Exchange server EWS location.\r\n\r\nExample: https://hostname/EWS/exchange.asmx\r\n\r\nIf you mark standard path checkbox,\r\nthen all you need is to put hostname or IP address.");
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.lbExchangeServerLocation, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbExchangeServerVersion, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboExchangeServerVersion, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tbExchangeServerLocation, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnMakeEwsLink, 0, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(672, 90);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lbExchangeServerLocation
            // 
            this.lbExchangeServerLocation.AutoSize = true;
            this.lbExchangeServerLocation.Location = new System.Drawing.Point(3, 3);
            this.lbExchangeServerLocation.Margin = new Padding(3);
            this.lbExchangeServerLocation.Name = "lbExchangeServerLocation";
            this.lbExchangeServerLocation.Size = new System.Drawing.Size(35, 13);
            this.lbExchangeServerLocation.TabIndex = 0;
            this.lbExchangeServerLocation.Text = "label2";
            // 
            // lbExchangeServerVersion
            // 
            this.lbExchangeServerVersion.AutoSize = true;
            this.lbExchangeServerVersion.Location = new System.Drawing.Point(3, 33);
            this.lbExchangeServerVersion.Margin = new Padding(3);
            this.lbExchangeServerVersion.Name = "lbExchangeServerVersion";
            this.lbExchangeServerVersion.Size = new System.Drawing.Size(35, 13);
            this.lbExchangeServerVersion.TabIndex = 1;
            this.lbExchangeServerVersion.Text = "label3";
            // 
            // comboExchangeServerVersion
            // 
            this.comboExchangeServerVersion.Dock = DockStyle.Top;
            this.comboExchangeServerVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboExchangeServerVersion.FormattingEnabled = true;
            this.comboExchangeServerVersion.Location = new System.Drawing.Point(339, 33);
            this.comboExchangeServerVersion.Name = "comboExchangeServerVersion";
            this.comboExchangeServerVersion.Size = new System.Drawing.Size(330, 21);
            this.comboExchangeServerVersion.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel5.Controls.Add(this.cbExchangeServerAlwaysTrust, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cbExchangeServerUseStandardPath, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.cbExchangeServerUseSsl, 1, 0);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(339, 63);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(330, 24);
            this.tableLayoutPanel5.TabIndex = 6;
            // 
            // cbExchangeServerAlwaysTrust
            // 
            this.cbExchangeServerAlwaysTrust.AutoSize = true;
            this.cbExchangeServerAlwaysTrust.Location = new System.Drawing.Point(3, 3);
            this.cbExchangeServerAlwaysTrust.Name = "cbExchangeServerAlwaysTrust";
            this.cbExchangeServerAlwaysTrust.Size = new System.Drawing.Size(80, 17);
            this.cbExchangeServerAlwaysTrust.TabIndex = 2;
            this.cbExchangeServerAlwaysTrust.Text = "checkBox1";
            this.cbExchangeServerAlwaysTrust.UseVisualStyleBackColor = true;
            // 
            // cbExchangeServerUseStandardPath
            // 
            this.cbExchangeServerUseStandardPath.AutoSize = true;
            this.cbExchangeServerUseStandardPath.Location = new System.Drawing.Point(200, 3);
            this.cbExchangeServerUseStandardPath.Name = "cbExchangeServerUseStandardPath";
            this.cbExchangeServerUseStandardPath.Size = new System.Drawing.Size(80, 17);
            this.cbExchangeServerUseStandardPath.TabIndex = 4;
            this.cbExchangeServerUseStandardPath.Text = "checkBox1";
            this.cbExchangeServerUseStandardPath.UseVisualStyleBackColor = true;
            // 
            // cbExchangeServerUseSsl
            // 
            this.cbExchangeServerUseSsl.AutoSize = true;
            this.cbExchangeServerUseSsl.Checked = true;
            this.cbExchangeServerUseSsl.CheckState = CheckState.Checked;
            this.cbExchangeServerUseSsl.Location = new System.Drawing.Point(118, 3);
            this.cbExchangeServerUseSsl.Name = "cbExchangeServerUseSsl";
            this.cbExchangeServerUseSsl.Size = new System.Drawing.Size(76, 17);
            this.cbExchangeServerUseSsl.TabIndex = 3;
            this.cbExchangeServerUseSsl.Text = "checkBox1";
            this.cbExchangeServerUseSsl.UseVisualStyleBackColor = true;
            // 
            // tbExchangeServerLocation
            // 
            this.tbExchangeServerLocation.BackColor = System.Drawing.SystemColors.Window;
            this.tbExchangeServerLocation.Dock = DockStyle.Top;
            this.tbExchangeServerLocation.Location = new System.Drawing.Point(339, 3);
            this.tbExchangeServerLocation.Name = "tbExchangeServerLocation";
            this.tbExchangeServerLocation.Size = new System.Drawing.Size(330, 20);
            this.tbExchangeServerLocation.TabIndex = 0;
            this.tbExchangeServerLocation.Enter += new EventHandler(this.OnTextBoxEnter);
            // 
            // btnMakeEwsLink
            // 
            this.btnMakeEwsLink.Anchor = AnchorStyles.Right;
            this.btnMakeEwsLink.Location = new System.Drawing.Point(216, 64);
            this.btnMakeEwsLink.Name = "btnMakeEwsLink";
            this.btnMakeEwsLink.Size = new System.Drawing.Size(117, 22);
            this.btnMakeEwsLink.TabIndex = 5;
            this.btnMakeEwsLink.UseVisualStyleBackColor = true;
            this.btnMakeEwsLink.Click += new EventHandler(this.OnBtnMakeEwsLinkClick);
            // 
            // gbExchangeAdministrator
            // 
            this.gbExchangeAdministrator.Controls.Add(this.tableLayoutPanel3);
            this.gbExchangeAdministrator.Dock = DockStyle.Fill;
            this.gbExchangeAdministrator.Location = new System.Drawing.Point(3, 168);
            this.gbExchangeAdministrator.Name = "gbExchangeAdministrator";
            this.gbExchangeAdministrator.Size = new System.Drawing.Size(678, 174);
            this.gbExchangeAdministrator.TabIndex = 2;
            this.gbExchangeAdministrator.TabStop = false;
            this.gbExchangeAdministrator.Text = "groupBox2";
            this.toolTipSourceServer.SetToolTip(this.gbExchangeAdministrator, resources.GetString("gbExchangeAdministrator.ToolTip"));
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.lbExchangeAdminUsername, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbExchangeAdminPassword, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbExchangeAdminDomain, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tbExchangeAdminUsername, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tbExchangeAdminPassword, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbExchangeAdminDomain, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbExchangeAdminImpersonification, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.comboExchangeAdminImpersonification, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.cbExchangeServerUseDomainForLogin, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.btnTestExchangeImpersonification, 1, 5);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(672, 155);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // lbExchangeAdminUsername
            // 
            this.lbExchangeAdminUsername.AutoSize = true;
            this.lbExchangeAdminUsername.Location = new System.Drawing.Point(3, 3);
            this.lbExchangeAdminUsername.Margin = new Padding(3);
            this.lbExchangeAdminUsername.Name = "lbExchangeAdminUsername";
            this.lbExchangeAdminUsername.Size = new System.Drawing.Size(35, 13);
            this.lbExchangeAdminUsername.TabIndex = 0;
            this.lbExchangeAdminUsername.Text = "label5";
            // 
            // lbExchangeAdminPassword
            // 
            this.lbExchangeAdminPassword.AutoSize = true;
            this.lbExchangeAdminPassword.Location = new System.Drawing.Point(3, 28);
            this.lbExchangeAdminPassword.Margin = new Padding(3);
            this.lbExchangeAdminPassword.Name = "lbExchangeAdminPassword";
            this.lbExchangeAdminPassword.Size = new System.Drawing.Size(35, 13);
            this.lbExchangeAdminPassword.TabIndex = 1;
            this.lbExchangeAdminPassword.Text = "label6";
            // 
            // lbExchangeAdminDomain
            // 
            this.lbExchangeAdminDomain.AutoSize = true;
            this.lbExchangeAdminDomain.Location = new System.Drawing.Point(3, 53);
            this.lbExchangeAdminDomain.Margin = new Padding(3);
            this.lbExchangeAdminDomain.Name = "lbExchangeAdminDomain";
            this.lbExchangeAdminDomain.Size = new System.Drawing.Size(35, 13);
            this.lbExchangeAdminDomain.TabIndex = 2;
            this.lbExchangeAdminDomain.Text = "label7";
            // 
            // tbExchangeAdminUsername
            // 
            this.tbExchangeAdminUsername.Dock = DockStyle.Top;
            this.tbExchangeAdminUsername.Location = new System.Drawing.Point(339, 3);
            this.tbExchangeAdminUsername.Name = "tbExchangeAdminUsername";
            this.tbExchangeAdminUsername.Size = new System.Drawing.Size(330, 20);
            this.tbExchangeAdminUsername.TabIndex = 5;
            this.tbExchangeAdminUsername.Enter += new EventHandler(this.OnTextBoxEnter);
            // 
            // tbExchangeAdminPassword
            // 
            this.tbExchangeAdminPassword.Dock = DockStyle.Top;
            this.tbExchangeAdminPassword.Location = new System.Drawing.Point(339, 28);
            this.tbExchangeAdminPassword.Name = "tbExchangeAdminPassword";
            this.tbExchangeAdminPassword.PasswordChar = '*';
            this.tbExchangeAdminPassword.Size = new System.Drawing.Size(330, 20);
            this.tbExchangeAdminPassword.TabIndex = 6;
            this.tbExchangeAdminPassword.Enter += new EventHandler(this.OnTextBoxEnter);
            // 
            // tbExchangeAdminDomain
            // 
            this.tbExchangeAdminDomain.Dock = DockStyle.Top;
            this.tbExchangeAdminDomain.Location = new System.Drawing.Point(339, 53);
            this.tbExchangeAdminDomain.Name = "tbExchangeAdminDomain";
            this.tbExchangeAdminDomain.Size = new System.Drawing.Size(330, 20);
            this.tbExchangeAdminDomain.TabIndex = 7;
            this.tbExchangeAdminDomain.Enter += new EventHandler(this.OnTextBoxEnter);
            // 
            // lbExchangeAdminImpersonification
            // 
            this.lbExchangeAdminImpersonification.AutoSize = true;
            this.lbExchangeAdminImpersonification.Location = new System.Drawing.Point(3, 103);
            this.lbExchangeAdminImpersonification.Margin = new Padding(3);
            this.lbExchangeAdminImpersonification.Name = "lbExchangeAdminImpersonification";
            this.lbExchangeAdminImpersonification.Size = new System.Drawing.Size(35, 13);
            this.lbExchangeAdminImpersonification.TabIndex = 7;
            this.lbExchangeAdminImpersonification.Text = "label1";
            // 
            // comboExchangeAdminImpersonification
            // 
            this.comboExchangeAdminImpersonification.Dock = DockStyle.Top;
            this.comboExchangeAdminImpersonification.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboExchangeAdminImpersonification.FormattingEnabled = true;
            this.comboExchangeAdminImpersonification.Location = new System.Drawing.Point(339, 103);
            this.comboExchangeAdminImpersonification.Name = "comboExchangeAdminImpersonification";
            this.comboExchangeAdminImpersonification.Size = new System.Drawing.Size(330, 21);
            this.comboExchangeAdminImpersonification.TabIndex = 9;
            // 
            // cbExchangeServerUseDomainForLogin
            // 
            this.cbExchangeServerUseDomainForLogin.AutoSize = true;
            this.cbExchangeServerUseDomainForLogin.Location = new System.Drawing.Point(339, 78);
            this.cbExchangeServerUseDomainForLogin.Name = "cbExchangeServerUseDomainForLogin";
            this.cbExchangeServerUseDomainForLogin.Size = new System.Drawing.Size(118, 17);
            this.cbExchangeServerUseDomainForLogin.TabIndex = 8;
            this.cbExchangeServerUseDomainForLogin.Text = "Use domain in login";
            this.cbExchangeServerUseDomainForLogin.UseVisualStyleBackColor = true;
            // 
            // btnTestExchangeImpersonification
            // 
            this.btnTestExchangeImpersonification.Anchor = AnchorStyles.Right;
            this.btnTestExchangeImpersonification.Location = new System.Drawing.Point(594, 129);
            this.btnTestExchangeImpersonification.Name = "btnTestExchangeImpersonification";
            this.btnTestExchangeImpersonification.Size = new System.Drawing.Size(75, 22);
            this.btnTestExchangeImpersonification.TabIndex = 10;
            this.btnTestExchangeImpersonification.Text = "Test";
            this.btnTestExchangeImpersonification.UseVisualStyleBackColor = true;
            this.btnTestExchangeImpersonification.Click += new EventHandler(this.OnBtnTestExchangeImpersonificationClick);
            // 
            // gbDirectoryService
            // 
            this.gbDirectoryService.Controls.Add(this.tableLayoutPanel4);
            this.gbDirectoryService.Dock = DockStyle.Fill;
            this.gbDirectoryService.Location = new System.Drawing.Point(3, 348);
            this.gbDirectoryService.Name = "gbDirectoryService";
            this.gbDirectoryService.Size = new System.Drawing.Size(678, 176);
            this.gbDirectoryService.TabIndex = 3;
            this.gbDirectoryService.TabStop = false;
            this.gbDirectoryService.Text = "groupBox3";
            this.toolTipSourceServer.SetToolTip(this.gbDirectoryService, "Active directory account with the permission\r\nto list the users from the server.\r\n\r\nOnce all accounts are loaded this account is no \r\nlonger required.");
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.lbLdapLocation, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbLdapAdminUsername, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbLdapAdminPassword, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tbLdapAdminUsername, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.tbLdapAdminPassword, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.btnLdapTest, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.lbLdapFlags, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 1, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 31.57895F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 16.84211F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 16.84211F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 16.84211F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 17.89474F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(672, 157);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // lbLdapLocation
            // 
            this.lbLdapLocation.AutoSize = true;
            this.lbLdapLocation.Location = new System.Drawing.Point(3, 3);
            this.lbLdapLocation.Margin = new Padding(3);
            this.lbLdapLocation.Name = "lbLdapLocation";
            this.lbLdapLocation.Size = new System.Drawing.Size(35, 13);
            this.lbLdapLocation.TabIndex = 0;
            this.lbLdapLocation.Text = "label8";
            // 
            // lbLdapAdminUsername
            // 
            this.lbLdapAdminUsername.AutoSize = true;
            this.lbLdapAdminUsername.Location = new System.Drawing.Point(3, 52);
            this.lbLdapAdminUsername.Margin = new Padding(3);
            this.lbLdapAdminUsername.Name = "lbLdapAdminUsername";
            this.lbLdapAdminUsername.Size = new System.Drawing.Size(35, 13);
            this.lbLdapAdminUsername.TabIndex = 1;
            this.lbLdapAdminUsername.Text = "label9";
            // 
            // lbLdapAdminPassword
            // 
            this.lbLdapAdminPassword.AutoSize = true;
            this.lbLdapAdminPassword.Location = new System.Drawing.Point(3, 78);
            this.lbLdapAdminPassword.Margin = new Padding(3);
            this.lbLdapAdminPassword.Name = "lbLdapAdminPassword";
            this.lbLdapAdminPassword.Size = new System.Drawing.Size(41, 13);
            this.lbLdapAdminPassword.TabIndex = 2;
            this.lbLdapAdminPassword.Text = "label10";
            // 
            // tbLdapAdminUsername
            // 
            this.tbLdapAdminUsername.Dock = DockStyle.Top;
            this.tbLdapAdminUsername.Location = new System.Drawing.Point(339, 52);
            this.tbLdapAdminUsername.Name = "tbLdapAdminUsername";
            this.tbLdapAdminUsername.Size = new System.Drawing.Size(330, 20);
            this.tbLdapAdminUsername.TabIndex = 12;
            this.tbLdapAdminUsername.Enter += new EventHandler(this.OnTextBoxEnter);
            // 
            // tbLdapAdminPassword
            // 
            this.tbLdapAdminPassword.Dock = DockStyle.Top;
            this.tbLdapAdminPassword.Location = new System.Drawing.Point(339, 78);
            this.tbLdapAdminPassword.Name = "tbLdapAdminPassword";
            this.tbLdapAdminPassword.PasswordChar = '*';
            this.tbLdapAdminPassword.Size = new System.Drawing.Size(330, 20);
            this.tbLdapAdminPassword.TabIndex = 13;
            this.tbLdapAdminPassword.Enter += new EventHandler(this.OnTextBoxEnter);
            // 
            // btnLdapTest
            // 
            this.btnLdapTest.Anchor = AnchorStyles.Right;
            this.btnLdapTest.Location = new System.Drawing.Point(594, 131);
            this.btnLdapTest.Name = "btnLdapTest";
            this.btnLdapTest.Size = new System.Drawing.Size(75, 22);
            this.btnLdapTest.TabIndex = 15;
            this.btnLdapTest.Text = "button1";
            this.btnLdapTest.UseVisualStyleBackColor = true;
            this.btnLdapTest.Click += new EventHandler(this.OnBtnLdapTestClick);
            // 
            // lbLdapFlags
            // 
            this.lbLdapFlags.AutoSize = true;
            this.lbLdapFlags.Location = new System.Drawing.Point(3, 104);
            this.lbLdapFlags.Margin = new Padding(3);
            this.lbLdapFlags.Name = "lbLdapFlags";
            this.lbLdapFlags.Size = new System.Drawing.Size(35, 13);
            this.lbLdapFlags.TabIndex = 10;
            this.lbLdapFlags.Text = "label1";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.Controls.Add(this.btnLdapSetFlags, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.lbLdapSetFlags, 0, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(336, 101);
            this.tableLayoutPanel6.Margin = new Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(336, 26);
            this.tableLayoutPanel6.TabIndex = 11;
            // 
            // btnLdapSetFlags
            // 
            this.btnLdapSetFlags.Location = new System.Drawing.Point(309, 3);
            this.btnLdapSetFlags.Name = "btnLdapSetFlags";
            this.btnLdapSetFlags.Size = new System.Drawing.Size(24, 20);
            this.btnLdapSetFlags.TabIndex = 14;
            this.btnLdapSetFlags.TabStop = false;
            this.btnLdapSetFlags.Text = "...";
            this.btnLdapSetFlags.UseVisualStyleBackColor = true;
            this.btnLdapSetFlags.Click += new EventHandler(this.OnBtnSetLdapFlags);
            // 
            // lbLdapSetFlags
            // 
            this.lbLdapSetFlags.AutoSize = true;
            this.lbLdapSetFlags.Location = new System.Drawing.Point(3, 3);
            this.lbLdapSetFlags.Margin = new Padding(3);
            this.lbLdapSetFlags.Name = "lbLdapSetFlags";
            this.lbLdapSetFlags.Size = new System.Drawing.Size(35, 13);
            this.lbLdapSetFlags.TabIndex = 1;
            this.lbLdapSetFlags.Text = "label1";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tbLdapLocation, 1, 0);
            this.tableLayoutPanel7.Dock = DockStyle.Top;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(336, 0);
            this.tableLayoutPanel7.Margin = new Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(336, 25);
            this.tableLayoutPanel7.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Margin = new Padding(3, 6, 0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "LDAP://";
            // 
            // tbLdapLocation
            // 
            this.tbLdapLocation.Dock = DockStyle.Top;
            this.tbLdapLocation.Location = new System.Drawing.Point(58, 3);
            this.tbLdapLocation.Name = "tbLdapLocation";
            this.tbLdapLocation.Size = new System.Drawing.Size(275, 20);
            this.tbLdapLocation.TabIndex = 11;
            this.tbLdapLocation.Enter += new EventHandler(this.OnTextBoxEnter);
            // 
            // PageSourceServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageSourceServer";
            this.Size = new System.Drawing.Size(684, 527);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbExchangeLocation.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.gbExchangeAdministrator.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbDirectoryService.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
