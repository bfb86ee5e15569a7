/*
 * A wizard page that edits the target server connection, admin account and public folder options,
 * keeping them in sync with MigratorSettings.Instance. LoadSettings copies stored values into the
 * controls when Init runs. SaveSettings copies them back and persists them, and Next, Back, the
 * Test button and Action all call it first, so validation and the async operations see the values
 * just entered. The Test button and Action each start an async operation, disable the page, and
 * re-enable it in a completion handler that also unsubscribes itself. Action stores the retrieved
 * mail path in the settings and reports back through the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages.Base;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorConsole.Tools;
using Zaltavex.ExchangeMigratorDefs.Interfaces;
using Zaltavex.ExchangeMigratorDefs.Items;
using Zaltavex.ExchangeMigratorDefs.Enums;
using Zaltavex.ExchangeMigratorDefs.Utils;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.Com.Access;
using Zaltavex.ExchangeMigratorLib.Utils;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages
{
    public partial class PageTargetServer : PageActionBase, IPage
    {
        #region privates

        private bool m_isInitialized;
        /// <summary>
        /// Kept as a field so the completion handler can unsubscribe from the same instance it
        /// subscribed to.
        /// </summary>
        private ZaltaVexTestAsync m_zaltaVexTestAsync;
        /// <summary>
        /// Held between Action and its completion handler, which reads Success and MailPath from
        /// it.
        /// </summary>
        private ZaltaVexRetrieveValueAsync m_retrieveValue;

        #endregion

        #region initialization

        public PageTargetServer()
        {
            InitializeComponent();
            // Must follow InitializeComponent: it sets text on the designer's controls and fills
            // the public folders combo, whose item order (0 disabled, 1 single domain, 2 multiple
            // domains) SaveSettings and LoadSettings index into.
            Localize();
            m_isActionAvailable = true;
            m_actionMessage = "Retrieving mail path ...";
        }

        #endregion

        #region methods

        /// <summary>
        /// Copies every control into the settings singleton and persists it. Callers rely on this
        /// running before VerifyContent, which reads the public folders mode from the settings
        /// rather than from the combo.
        /// </summary>
        private void SaveSettings()
        {
            MigratorSettings.Instance.ZaltavexServerAdminDomain = tbZaltaVexServerAdminDomain.Text;
            MigratorSettings.Instance.ZaltavexServerAdminLoginWithEmail = cbZaltaVexServerAdminUseEmailAddress.Checked;
            MigratorSettings.Instance.ZaltavexServerAdminPassword = tbZaltaVexServerAdminPassword.Text;
            MigratorSettings.Instance.ZaltavexServerAdminUsername = tbZaltaVexServerAdminUsername.Text;
            MigratorSettings.Instance.ZaltavexServerControlPort = (int) nudZaltaVexServerPort.Value;
            MigratorSettings.Instance.ZaltavexServerLocation = tbZaltaVexServerLocation.Text;
            MigratorSettings.Instance.ZaltavexServerMailPath = tbZaltaVexServerMailPath.Text;
            MigratorSettings.Instance.ZaltavexServerAlwaysTrust = cbZaltaVexServerTrustCertificate.Checked;
            MigratorSettings.Instance.ExchangeSourcePublicFoldersAddress = tbExchangeSourcePublicFoldersAddress.Text;
            MigratorSettings.Instance.ZaltavexServerUseSsl = cbZaltaVexServerUseSsl.Checked;

            // Indexes match the items added in Localize. With no selection (index -1), the stored
            // mode is left unchanged.
            switch (comboZaltaVexServerPublicFolders.SelectedIndex)
            {
                case 0:
                    MigratorSettings.Instance.PublicFoldersMigration = PublicFoldersMigrationType.Disabled;
                    break;
                case 1:
                    MigratorSettings.Instance.PublicFoldersMigration = PublicFoldersMigrationType.SingleDomain;
                    break;
                case 2:
                    MigratorSettings.Instance.PublicFoldersMigration = PublicFoldersMigrationType.MultipleDomains;
                    break;
            }

            MigratorSettings.Instance.Save();

            // The trust flag saved above decides which of the two Validation calls runs on every
            // save.
            if (MigratorSettings.Instance.ZaltavexServerAlwaysTrust)
            {
                Validation.ReWireValidation();
            }
            else
            {
                Validation.UnWireValidation();
            }
        }

        /// <summary>
        /// Fills the controls from the settings, so anything typed but not saved is overwritten
        /// each time Init runs.
        /// </summary>
        private void LoadSettings()
        {
            tbZaltaVexServerAdminDomain.Text = MigratorSettings.Instance.ZaltavexServerAdminDomain;
            cbZaltaVexServerAdminUseEmailAddress.Checked = MigratorSettings.Instance.ZaltavexServerAdminLoginWithEmail;
            tbZaltaVexServerAdminPassword.Text = MigratorSettings.Instance.ZaltavexServerAdminPassword;
            tbZaltaVexServerAdminUsername.Text = MigratorSettings.Instance.ZaltavexServerAdminUsername;
            // The SSL box is loaded before the port: its CheckedChanged rewrites the port, so the
            // stored port must be set after it.
            cbZaltaVexServerUseSsl.Checked = MigratorSettings.Instance.ZaltavexServerUseSsl;
            nudZaltaVexServerPort.Value = MigratorSettings.Instance.ZaltavexServerControlPort;
            tbZaltaVexServerLocation.Text = MigratorSettings.Instance.ZaltavexServerLocation;
            tbZaltaVexServerMailPath.Text = MigratorSettings.Instance.ZaltavexServerMailPath;
            tbExchangeSourcePublicFoldersAddress.Text = MigratorSettings.Instance.ExchangeSourcePublicFoldersAddress;

            // When the Exchange server certificate is already trusted, the trust flag is forced on
            // in memory and the box is locked checked. It is persisted by the next SaveSettings.
            if (MigratorSettings.Instance.ExchangeServerTrustCertificate)
            {
                MigratorSettings.Instance.ZaltavexServerAlwaysTrust = true;
                cbZaltaVexServerTrustCertificate.Checked = true;
                cbZaltaVexServerTrustCertificate.Enabled = false;
            }
            else
            {
                cbZaltaVexServerTrustCertificate.Enabled = true;
                cbZaltaVexServerTrustCertificate.Checked = MigratorSettings.Instance.ZaltavexServerAlwaysTrust;
            }

            // Setting SelectedIndex raises OnZaltaVexServerPublicFoldersSelectedIndexChanged only
            // if the index actually changes, which toggles the dependent controls. An enum value
            // outside the three cases leaves the selection as it was.
            switch (MigratorSettings.Instance.PublicFoldersMigration)
            {
                case PublicFoldersMigrationType.Disabled:
                    comboZaltaVexServerPublicFolders.SelectedIndex = 0;
                    break;
                case PublicFoldersMigrationType.SingleDomain:
                    comboZaltaVexServerPublicFolders.SelectedIndex = 1;
                    break;
                case PublicFoldersMigrationType.MultipleDomains:
                    comboZaltaVexServerPublicFolders.SelectedIndex = 2;
                    break;
            }
        }

        private void Localize()
        {
            lbTargetServerCaption.Text = TextTranslator.Instance.GetText("TARGET_SERVER_HEADER");
            lbZaltaVexServerLocation.Text = Tools.Utils.Colon(TextTranslator.Instance.GetText("TARGET_SERVER_LOCATION"));
            cbZaltaVexServerUseSsl.Text = TextTranslator.Instance.GetText("TARGET_SERVER_USESSL");
            cbZaltaVexServerTrustCertificate.Text = TextTranslator.Instance.GetText("TARGET_SERVER_TRUSTCERTIFICATE");
            lbZaltaVexServerMailPath.Text = Tools.Utils.Colon(TextTranslator.Instance.GetText("TARGET_SERVER_MAIL_PATH"));
            lbZaltaVexServerAdminUsername.Text =
                Tools.Utils.Colon(TextTranslator.Instance.GetText("TARGET_SERVER_USERNAME"));
            lbZaltaVexServerAdminPassword.Text =
                Tools.Utils.Colon(TextTranslator.Instance.GetText("TARGET_SERVER_PASSWORD"));
            lbZaltaVexServerAdminDomain.Text = Tools.Utils.Colon(TextTranslator.Instance.GetText("TARGET_SERVER_DOMAIN"));
            cbZaltaVexServerAdminUseEmailAddress.Text = TextTranslator.Instance.GetText("TARGET_SERVER_LOGINWITHEMAIL");
            lbZaltaVexServerPublicFolders.Text =
                Tools.Utils.Colon(TextTranslator.Instance.GetText("TARGET_SERVER_PUBLICFOLDERS_DESCRIPTION"));
            // Cleared first so a repeat call cannot add the three entries twice and shift the
            // indexes.
            comboZaltaVexServerPublicFolders.Items.Clear();
            comboZaltaVexServerPublicFolders.Items.Add(TextTranslator.Instance.GetText("TARGET_SERVER_PUBLICFOLDERS_DISABLED"));
            comboZaltaVexServerPublicFolders.Items.Add(TextTranslator.Instance.GetText("TARGET_SERVER_PUBLICFOLDERS_ALLINONE"));
            comboZaltaVexServerPublicFolders.Items.Add(TextTranslator.Instance.GetText("TARGET_SERVER_PUBLICFOLDERS_ONEINONE"));
            lbExchangeSourcePublicFoldersAddress.Text =
                Tools.Utils.Colon(TextTranslator.Instance.GetText("TARGET_SERVER_PUBLICFOLDERS_SOURCEADDRESS"));

            gbZaltaVexServer.Text = TextTranslator.Instance.GetText("TARGET_SERVER_PROPERTIES");
            gbZaltaVexServerAdmin.Text = TextTranslator.Instance.GetText("TARGET_SERVER_ADMIN_ACCOUNT");
            gbPublicFolders.Text = TextTranslator.Instance.GetText("TARGET_SERVER_PUBLICFOLDERS");

            lbPublicFoldersTargetDomain.Text =
                Tools.Utils.Colon(TextTranslator.Instance.GetText("TARGET_SERVER_PUBLICFOLDERS_TARGET_DOMAIN"));
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Index 0 (disabled) greys out the target domain combo and source address box. Any other
        /// index, including -1, enables them.
        /// </summary>
        private void OnZaltaVexServerPublicFoldersSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboZaltaVexServerPublicFolders.SelectedIndex == 0)
            {
                comboPublicFoldersTargetDomain.Enabled = false;
                tbExchangeSourcePublicFoldersAddress.Enabled = false;
            }
            else
            {
                comboPublicFoldersTargetDomain.Enabled = true;
                tbExchangeSourcePublicFoldersAddress.Enabled = true;
            }
        }
        
        /// <summary>
        /// Writes straight to the settings on every selection change, not through SaveSettings.
        /// Init's reselection of the stored domain therefore writes the same value back.
        /// </summary>
        private void OnPublicFoldersTargetDomainSelectedIndexChanged(object sender, EventArgs e)
        {
            MigratorSettings.Instance.PublicFoldersTargetDomain = comboPublicFoldersTargetDomain.Items[comboPublicFoldersTargetDomain.SelectedIndex] as string;
        }

        /// <summary>
        /// The compound &amp;= evaluates every VerifyTextBox call even after one has failed, so
        /// each box is checked on every call. For example, with an empty password and an empty
        /// location, both are checked and the result is false.
        /// </summary>
        private bool VerifyContent()
        {
            bool result = true;

            result &= Tools.Utils.VerifyTextBox(tbZaltaVexServerAdminDomain);
            result &= Tools.Utils.VerifyTextBox(tbZaltaVexServerAdminPassword);
            result &= Tools.Utils.VerifyTextBox(tbZaltaVexServerAdminUsername);
            result &= Tools.Utils.VerifyTextBox(tbZaltaVexServerLocation);
            result &= Tools.Utils.VerifyTextBox(tbZaltaVexServerMailPath);

            // The source address is required only when public folder migration is on, judged by
            // the mode SaveSettings has just stored.
            if (MigratorSettings.Instance.PublicFoldersMigration != PublicFoldersMigrationType.Disabled)
            {
                result &= Tools.Utils.VerifyTextBox(tbExchangeSourcePublicFoldersAddress);
            }

            return result;
        }

        /// <summary>
        /// Wired to the five server and admin text boxes. Entering one resets its background to the
        /// normal window colour.
        /// </summary>
        private void OnTextBoxEnter(object sender, EventArgs e)
        {
            ((TextBox) sender).BackColor = System.Drawing.SystemColors.Window;
        }

        private void btnZaltaVexServerMailPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // Cancelling the dialog leaves the existing path untouched. The using block
                // disposes the dialog in both cases.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    tbZaltaVexServerMailPath.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Swaps the port between plain and SSL defaults. Checked: 80 becomes 443, and any other
        /// value becomes 32001. Unchecked: 443 becomes 80, and any other value becomes 32000. A
        /// custom port such as 5000 is therefore replaced on each toggle. This is why LoadSettings
        /// sets the stored port only after the box.
        /// </summary>
        private void cbZaltaVexServerUseSsl_CheckedChanged(object sender, EventArgs e)
        {
            int port = (int) nudZaltaVexServerPort.Value;

            if (cbZaltaVexServerUseSsl.Checked)
            {
                nudZaltaVexServerPort.Value = port == 80 ? 443 : 32001;
            }
            else
            {
                nudZaltaVexServerPort.Value = port == 443 ? 80 : 32000;
            }
        }

        #endregion

        private void OnBtnTestClick(object sender, EventArgs e)
        {
            // The operation is signalled before validation, so the else branch must end it to keep
            // calls to the parent paired.
            PageParent.OperationInProgress("ZaltaVex server test");
            // Saved before VerifyContent, which depends on the stored public folders mode.
            SaveSettings();
            if (this.VerifyContent())
            {
                // The page stays disabled until the test completes, which prevents a second test
                // or edits while one is running. If validation fails, the page stays enabled and
                // the operation signalled above is ended at once.
                this.Enabled = false;
                m_zaltaVexTestAsync = new ZaltaVexTestAsync();
                m_zaltaVexTestAsync.AsyncOperationCompleted += OnVerifySettingsAsyncOperationCompleted;
                m_zaltaVexTestAsync.BeginAsyncOperation();
            }
            else
            {
                PageParent.OperationEnded();
            }
        }

        /// <summary>
        /// Runs when the test finishes. Only the first error message is shown, even if several were
        /// reported.
        /// </summary>
        private void OnVerifySettingsAsyncOperationCompleted(object sender, AsyncOperationBase.AsyncOperationCompletedEventArgs e)
        {
            this.Enabled = true;
            m_zaltaVexTestAsync.AsyncOperationCompleted -= OnVerifySettingsAsyncOperationCompleted;
            string messageText = e.ErrorMessages.Count == 0 ? @"ZaltaVex server contacted, test succeeded" : string.Format(@"ZaltaVex server could not be contacted because: {0}", e.ErrorMessages[0]);
            // Ended before the modal message box opens, so the parent's in-progress state is
            // cleared while the dialog is still showing.
            PageParent.OperationEnded();
            using (FormCustomMessageBox formCustomMessageBox = new FormCustomMessageBox(messageText, CustomMessageBoxButtons.Ok))
            {
                formCustomMessageBox.ShowDialog();
            }
        }

        #region Implementation of IPage

        /// <summary>
        /// Set by the wizard host. OnBtnTestClick and the test completion handler call it without a
        /// null check, so it must be assigned before the Test button is used.
        /// </summary>
        public IPageParent PageParent { get; set; }

        public string BarPanelText
        {
            get { return TextTranslator.Instance.GetText("TARGET_MACHINE_BAR"); }
        }

        public string BarPanelIcon
        {
            get { return "target"; }
        }

        public string LeftButtonText
        {
            get { return TextTranslator.Instance.GetText("BTN_BACK"); }
        }

        public string RightButtonText
        {
            get { return TextTranslator.Instance.GetText("BTN_NEXT"); }
        }

        public bool IsLeftButton
        {
            get { return true; }
        }

        public bool IsRightButton
        {
            get { return true; }
        }

        public bool IsLastPage
        {
            get { return false; }
        }

        /// <summary>
        /// Saves even when validation fails, so invalid entries still reach the settings. Only the
        /// return value blocks moving forward.
        /// </summary>
        public bool Next()
        {
            SaveSettings();
            return VerifyContent();
        }

        /// <summary>
        /// Going back saves the entries but never validates them.
        /// </summary>
        public bool Back()
        {
            SaveSettings();
            return true;
        }

        /// <summary>
        /// The flag is set on the first call only, but LoadSettings and the domain list rebuild run
        /// on every call.
        /// </summary>
        public void Init()
        {
            if (!m_isInitialized)
            {
                m_isInitialized = true;
            }

            LoadSettings();

            // Rebuilt from FoundDomains each time. If that is null the combo stays empty with
            // nothing selected.
            comboPublicFoldersTargetDomain.Items.Clear();
            
            if (MigratorSettings.Instance.FoundDomains != null)
            {
                foreach (KeyValuePair<string, MigratedDomain> domain in MigratorSettings.Instance.FoundDomains)
                {
                    comboPublicFoldersTargetDomain.Items.Add(domain.Key);
                    
                    // Selects the entry just added when it matches the stored target domain. For
                    // example, with keys a, b, c and a stored value of b, the index becomes 1
                    // (Count 2 minus 1). With no match, nothing is selected.
                    if (MigratorSettings.Instance.PublicFoldersTargetDomain.Equals(domain.Key))
                    {
                        comboPublicFoldersTargetDomain.SelectedIndex = comboPublicFoldersTargetDomain.Items.Count - 1;
                    }
                }
            }

            // Covers the case where the mode combo was already at index 0, so its change handler
            // did not fire during LoadSettings and the domain combo could still be enabled.
            if (MigratorSettings.Instance.PublicFoldersMigration == PublicFoldersMigrationType.Disabled)
            {
                comboPublicFoldersTargetDomain.Enabled = false;
            }
        }

        /// <summary>
        /// Disables the page and saves first, so the retrieval is built from the values currently
        /// on screen via the settings. Control returns before the result arrives.
        /// </summary>
        public override void Action()
        {
            Enabled = false;
            SaveSettings();

            m_retrieveValue = new ZaltaVexRetrieveValueAsync(MigratorSettings.Instance.ZaltavexServerAdminUsername,
                MigratorSettings.Instance.ZaltavexServerAdminDomain, MigratorSettings.Instance.ZaltavexServerAdminPassword,
                MigratorSettings.Instance.ZaltavexServerAdminLoginWithEmail,
                MigratorSettings.Instance.ZaltavexServerLocation, MigratorSettings.Instance.ZaltavexServerControlPort,
                MigratorSettings.Instance.ZaltavexServerUseSsl);
            m_retrieveValue.AsyncOperationCompleted += OnRetrieveValueAsyncOperationCompleted;
            m_retrieveValue.BeginAsyncOperation();
        }

        /// <summary>
        /// Unsubscribes and re-enables the page before anything else. An error flag or a false
        /// Success shows the collected errors and leaves the retrieved mail path unchanged.
        /// </summary>
        private void OnRetrieveValueAsyncOperationCompleted(object sender,
            AsyncOperationBase.AsyncOperationCompletedEventArgs e)
        {
            m_retrieveValue.AsyncOperationCompleted -= OnRetrieveValueAsyncOperationCompleted;
            Enabled = true;

            if (e.ErrorOccured || !m_retrieveValue.Success)
            {
                using (FormCustomMessageBox formCustomMessageBox = new FormCustomMessageBox(
                    string.Format("{0}:\n\n{1}", TextTranslator.Instance.GetText("TARGET_SERVER_MAILPATH_RETRIEVE_ERROR"), e.ErrorsString),
                    CustomMessageBoxButtons.Ok))
                {
                    formCustomMessageBox.ShowDialog();
                }
            }
            else
            {
                // Stored separately from the mail path the user typed, which SaveSettings writes
                // to ZaltavexServerMailPath.
                MigratorSettings.Instance.ZaltavexServerRetrievedMailPath = m_retrieveValue.MailPath;

                m_isActionSuccessful = true;
            }

            // Reached on both success and failure, so the base class is told the action ended
            // either way. m_isActionSuccessful distinguishes the two outcomes.
            OnActionCompleted();
        }

        #endregion
    }
}
