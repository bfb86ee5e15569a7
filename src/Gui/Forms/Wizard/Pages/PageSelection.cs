/*
 * Lets the user choose, domain by domain, which migration items move from a found list into a
 * selected list. Init builds one SelectableDomain for each entry in the settings' found domains,
 * and each holds a pair of two-column tables. Picking a domain in the combo binds both grids to
 * that domain's tables and restores the filter texts kept for it. The buttons and double-clicks
 * move rows between the two tables. Next and Back write every domain's selection to the settings
 * and the journal. When a migration is resumed, Init first restores the selection recorded in the
 * journal.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorConsole.Tools;
using Zaltavex.ExchangeMigratorDefs.Interfaces;
using Zaltavex.ExchangeMigratorDefs.Items;
using Zaltavex.ExchangeMigratorDefs.Items.Base;
using Zaltavex.ExchangeMigratorDefs.Items.Enums;
using Zaltavex.ExchangeMigratorDefs.Utils;
using Zaltavex.ExchangeMigratorJournal.Core;
using Zaltavex.ExchangeMigratorJournal.Settings;

#endregion

namespace
    Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages
{
    public class PageSelection :
        UserControl, IPage
    {
        public PageSelection()
        {
            // Must run before Localize, because the label and button fields stay null until the
            // designer code creates them.
            InitializeComponent();

            Localize();
        }

        private void Localize()
        {
            lbSelectionCaption.Text =
                TextTranslator.Instance.GetText( "SELECTION_HEADER" );
            lbSelectionDomain.Text =
                TextTranslator.Instance.GetText( "SELECTION_DOMAIN" ).Colon();
            lbFoundUsers.Text =
                TextTranslator.Instance.GetText( "SELECTION_FOUNDUSERS" );
            lbSelectedUsers.Text =
                TextTranslator.Instance.GetText( "SELECTION_SELECTEDUSERS" );
            btnAddUser.Text =
                TextTranslator.Instance.GetText( "BTN_ADD" );
            btnAddAllUsers.Text =
                TextTranslator.Instance.GetText( "BTN_ADD_ALL" );
            btnRemoveUser.Text =
                TextTranslator.Instance.GetText( "BTN_REMOVE" );
            btnRemoveAllUsers.Text =
                TextTranslator.Instance.GetText( "BTN_REMOVE_ALL" );
            lbFoundFilter.Text =
                TextTranslator.Instance.GetText(
                    "SELECTION_FILTER_FOUND" ).Colon();
            lbSelectedFilter.Text =
                TextTranslator.Instance.GetText(
                    "SELECTION_FILTER_SELECTED" ).Colon();
            cbCreateEmptyDomains.Text =
                TextTranslator.Instance.GetText( "SELECTION_CREATE_EMPTY_DOMAINS" );
        }

        /// <summary>
        /// Wraps the data in a fresh BindingSource so FilterUsers can later get it back through the
        /// grid's DataSource and set its Filter.
        /// </summary>
        private BindingSource BindDataSource( DataGridView view, object dataSource )
        {
            var source = new BindingSource();
            source.DataSource = dataSource;

            view.DataSource = source;
            return source;
        }

        private void OnFilterFoundUsersKeyUp( object sender, KeyEventArgs e )
        {
            // With no domain found, the combo index is -1 and there is no filter pair to keep.
            if ( comboSelectionDomain.SelectedIndex >= 0 )
            {
                // Item1 holds the found-list filter for the domain at this combo index, so the
                // text comes back when the user switches away and returns.
                m_filters[comboSelectionDomain.SelectedIndex].Item1 =
                    tbFilterFoundUsers.Text;
            }
            FilterFoundUsers();
        }

        private void OnFilterSelectedUsersKeyUp( object sender, KeyEventArgs e )
        {
            // With no domain found, the combo index is -1 and there is no filter pair to keep.
            if ( comboSelectionDomain.SelectedIndex >= 0 )
            {
                // Item2 holds the selected-list filter for the current domain.
                m_filters[comboSelectionDomain.SelectedIndex].Item2 =
                    tbFilterSelectedUsers.Text;
            }
            FilterSelectedUsers();
        }

        private void FilterFoundUsers()
        {
            FilterUsers( gridFoundUsers.DataSource as BindingSource,
                tbFilterFoundUsers.Text );
        }

        private void FilterSelectedUsers()
        {
            FilterUsers( gridSelectedUsers.DataSource as BindingSource,
                tbFilterSelectedUsers.Text );
        }

        private void FilterUsers( BindingSource bindingSource, string filter )
        {
            // Stays null until a domain has been selected and the grids bound, for example when no
            // domain was found.
            if ( bindingSource != null )
            {
                if ( !String.IsNullOrEmpty( filter ) )
                {
                    // Matches the text as a prefix, a suffix or anywhere inside the address;
                    // typing ab gives Address LIKE 'ab*' OR Address LIKE '*ab' OR Address LIKE
                    // '*ab*'.
                    bindingSource.Filter =
                        String.Format(
                            "Address LIKE '{0}*' OR Address LIKE '*{0}' OR Address LIKE '*{0}*'",
                            EscapeLikeValue( filter ) );
                }
                else
                {
                    bindingSource.Filter = String.Empty;
                }
            }
        }

        /// <summary>
        /// Makes user text literal inside a DataColumn LIKE expression: wildcard and bracket
        /// characters are wrapped in brackets, and a quote is doubled so it cannot end the string
        /// literal. For example, o'b* becomes o''b[*].
        /// </summary>
        private static string EscapeLikeValue( string value )
        {
            if ( value == null )
            {
                return null;
            }

            var builder = new StringBuilder( value.Length );
            foreach ( char c in value )
            {
                switch ( c )
                {
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        builder.Append( '[' ).Append( c ).Append( ']' );
                        break;
                    case '\'':
                        builder.Append( "''" );
                        break;
                    default:
                        builder.Append( c );
                        break;
                }
            }

            return builder.ToString();
        }

        private void InitializeDomains()
        {
            // Rebuilds from scratch so combo index i, m_filters key i and m_selectableDomains[i]
            // all refer to the same domain.
            comboSelectionDomain.Items.Clear();
            m_filters.Clear();

            if ( m_selectableDomains.Count > 0 )
            {
                int i = 0;
                foreach ( var domain in m_selectableDomains )
                {
                    comboSelectionDomain.Items.Add( domain.Name );
                    m_filters.Add( i++, new Zaltavex.ExchangeMigratorDefs.Utils.Tuple<string, string>( "", "" ) );
                }

                // Changing the index from -1 raises SelectedIndexChanged, and that handler binds
                // the grids for the first domain.
                comboSelectionDomain.SelectedIndex = 0;
            }
        }

        private void OnSelectionDomainSelectedIndexChanged( object sender, EventArgs e )
        {
            // Binding comes first; the new BindingSources carry no filter, so the saved texts are
            // re-applied to them below.
            SelectDomains();

            Zaltavex.ExchangeMigratorDefs.Utils.Tuple<string, string> filter = m_filters[comboSelectionDomain.SelectedIndex];

            tbFilterFoundUsers.Text = filter.Item1;
            tbFilterSelectedUsers.Text = filter.Item2;

            FilterFoundUsers();
            FilterSelectedUsers();
        }

        private void SelectDomains()
        {
            // Relies on the combo and m_selectableDomains having the same order, as
            // InitializeDomains builds them.
            SelectableDomain domain = m_selectableDomains[comboSelectionDomain.SelectedIndex];

            // The inline assignments keep the current domain's tables in the fields that the move
            // handlers pass to MoveUsers.
            BindDataSource( gridFoundUsers, m_foundUsersTable = domain.FoundUsersTable );
            BindDataSource( gridSelectedUsers, m_selectedUsersTable = domain.SelectedUsersTable );
        }

        private void MoveUsers( DataGridView sourceDataGrid, DataTable sourceTable, DataTable targetTable, bool all )
        {
            // Uses the grid's rows, not the table's, so a move acts only on rows the current
            // filter shows; Add all with filter ab moves only the matching addresses.
            if ( !all && sourceDataGrid.SelectedRows.Count > 0 ||
                all && sourceDataGrid.Rows.Count > 0 )
            {
                var toRemoveList = new List<DataRow>();
                System.Collections.IEnumerable rows;

                if ( all )
                {
                    rows = sourceDataGrid.Rows;
                }
                else
                {
                    rows = sourceDataGrid.SelectedRows;
                }

                foreach ( DataGridViewRow gridRow in rows )
                {
                    // Without wildcards, LIKE is an exact match on the escaped address, which maps
                    // the grid row back to its DataRow.
                    string filter = String.Format( "Address LIKE '{0}'",
                        EscapeLikeValue( gridRow.Cells[0].Value as string ) );
                    DataRow[] dataRows = sourceTable.Select( filter );
                    // Items may share a source address, so each grid row takes the first match
                    // that no earlier grid row has taken.
                    DataRow dataRow = Array.Find( dataRows, row => !toRemoveList.Contains( row ) );

                    // ImportRow copies the row into the other table; the original is removed only
                    // after the loop, because removing it now would change the grid rows still
                    // being enumerated.
                    targetTable.ImportRow( dataRow );
                    toRemoveList.Add( dataRow );
                }

                for ( int i = 0; i < toRemoveList.Count; i++ )
                {
                    sourceTable.Rows.Remove( toRemoveList[i] );
                }
            }
        }

        private void OnBtnAddUserClick( object sender, EventArgs e )
        {
            // Found to selected; the remove handlers pass the tables the other way round.
            MoveUsers( gridFoundUsers, m_foundUsersTable, m_selectedUsersTable, false );
        }

        private void OnBtnAddAllUsersClick( object sender, EventArgs e )
        {
            MoveUsers( gridFoundUsers, m_foundUsersTable, m_selectedUsersTable, true );
        }

        private void OnBtnRemoveUserClick( object sender, EventArgs e )
        {
            MoveUsers( gridSelectedUsers, m_selectedUsersTable, m_foundUsersTable, false );
        }

        private void OnBtnRemoveAllUsersClick( object sender, EventArgs e )
        {
            MoveUsers( gridSelectedUsers, m_selectedUsersTable, m_foundUsersTable, true );
        }

        private void OnFoundUsersDoubleClick( object sender, EventArgs e )
        {
            // A double-click acts like the single-item button, moving the highlighted rows.
            MoveUsers( gridFoundUsers, m_foundUsersTable, m_selectedUsersTable, false );
        }

        private void OnSelectedUsersDoubleClick( object sender, EventArgs e )
        {
            MoveUsers( gridSelectedUsers, m_selectedUsersTable, m_foundUsersTable, false );
        }

        private void SaveSettings()
        {
            foreach ( var domain in m_selectableDomains )
            {
                // domain.Name came from the settings key in Init, so this lookup finds the same
                // entry that the domain was built from.
                MigratorSettings.Instance.FoundDomains[domain.Name].SelectedItems =
                    domain.GetSelectedItems();
                // The journal keeps plain addresses, which LoadSettings matches against the
                // Address column when a migration is resumed.
                JournalOperator.Instance.SaveSelection( domain.Name,
                    domain.GetSelectedItemsStrings() );
            }

            MigratorSettings.Instance.CreateEmptyDomains = cbCreateEmptyDomains.Checked;

            // Runs after every domain has been written, so a single save stores all the selections
            // and the checkbox state.
            MigratorSettings.Instance.Save();
        }

        private void LoadSettings()
        {
            if ( !MigratorSettings.Instance.StartNewMigration )
            {
                foreach ( var domain in m_selectableDomains )
                {
                    List<string> selected = JournalOperator.Instance.LoadSelection( domain.Name );
                    var toRemove = new List<DataRow>();
                    // Matching rows are collected first and removed afterwards, because rows
                    // cannot be removed from a DataTable while a foreach walks them.
                    foreach ( DataRow row in domain.FoundUsersTable.Rows )
                    {
                        // Contains matches by address, so if two found rows share an address that
                        // the journal lists once, both rows move.
                        if ( selected.Contains( row["Address"] as string ) )
                        {
                            domain.SelectedUsersTable.ImportRow( row );
                            toRemove.Add( row );
                        }
                    }

                    for ( int i = 0; i < toRemove.Count; i++ )
                    {
                        domain.FoundUsersTable.Rows.Remove( toRemove[i] );
                    }
                }

                cbCreateEmptyDomains.Checked = MigratorSettings.Instance.CreateEmptyDomains;

                if ( m_selectableDomains.Count > 0 )
                {
                    // The combo was already set to 0 by InitializeDomains, so the grids are
                    // rebound directly instead of relying on the index-change event.
                    comboSelectionDomain.SelectedIndex = 0;
                    SelectDomains();
                }
            }
        }

        #region Public Properties and functions

        /// <summary>
        /// Per-domain state for the page: the found table starts with the domain's items and the
        /// selected table starts empty. Rows move between the two tables but are never created
        /// again.
        /// </summary>
        public class SelectableDomain
        {
            private string m_name;
            private MigratedDomain m_domain;

            private DataTable m_foundUsersTable;
            private DataTable m_selectedUsersTable;

            public DataTable FoundUsersTable
            {
                get
                {
                    return m_foundUsersTable;
                }
            }
            public DataTable SelectedUsersTable
            {
                get
                {
                    return m_selectedUsersTable;
                }
            }

            public string Name
            {
                get
                {
                    return m_name;
                }
            }
            public MigratedDomain Domain
            {
                get
                {
                    return m_domain;
                }
            }

            public SelectableDomain( string name, MigratedDomain domain )
            {
                m_name = name;
                m_domain = domain;

                m_foundUsersTable = CreateDataTable();
                m_selectedUsersTable = CreateDataTable();

                // Each row copies an item's source address; the Type column stays empty for any
                // type not named in the switch.
                foreach ( ItemBase item in m_domain.Items )
                {
                    //no archive mailbox
                    if ( item.Type != MigratedItemType.ArchiveMailbox )
                    {
                        DataRow row = m_foundUsersTable.NewRow();

                        row.BeginEdit();
                        row["Address"] = item.SourceAddress;
                        switch ( item.Type )
                        {
                            case MigratedItemType.DistributionGroup:
                                row["Type"] = "Distribution group";
                                break;
                            case MigratedItemType.Mailbox:
                                row["Type"] = "Mailbox";
                                break;
                            case MigratedItemType.Room:
                                row["Type"] = "Room";
                                break;
                            case MigratedItemType.Equipment:
                                row["Type"] = "Equipment";
                                break;
                        }
                        row.EndEdit();

                        m_foundUsersTable.Rows.Add( row );
                    }
                }
            }

            /// <summary>
            /// Maps selected addresses back to the domain's items. Rows with an empty address, or
            /// with an address that no item matches, are skipped. When several items share a source
            /// address, each row takes the first of them that no earlier row has taken.
            /// </summary>
            public List<ItemBase> GetSelectedItems()
            {
                var selectedItems = new List<ItemBase>();
                foreach ( DataRow row in m_selectedUsersTable.Rows )
                {
                    ItemBase foundItem;
                    // An empty Address cell holds DBNull, which the as cast turns into null, so
                    // the row is skipped below.
                    string address = row["Address"] as string;

                    if ( !String.IsNullOrEmpty( address ) )
                    {
                        foundItem = m_domain.Items.Find( item => item.SourceAddress == address &&
                                                                 !selectedItems.Contains( item ) );
                        if ( foundItem != null )
                        {
                            selectedItems.Add( foundItem );
                        }
                    }
                }

                return selectedItems;
            }

            /// <summary>
            /// Lists one address per selected row in table order, keeping duplicates, and gives
            /// null for a row without an address.
            /// </summary>
            public List<string> GetSelectedItemsStrings()
            {
                var selected = new List<string>();

                foreach ( DataRow row in m_selectedUsersTable.Rows )
                {
                    selected.Add( row["Address"] as string );
                }

                return selected;
            }

            /// <summary>
            /// Columns.Add with only a name creates string columns; Address is the column that
            /// filtering and row lookup depend on.
            /// </summary>
            private DataTable CreateDataTable()
            {
                DataTable table = new DataTable();

                table.BeginInit();

                table.Columns.Add( "Address" );
                table.Columns.Add( "Type" );

                table.EndInit();

                return table;
            }
        }

        #endregion

        #region IPage members

        public IPageParent PageParent
        {
            get
            {
                return m_pageParent;
            }
            set
            {
                m_pageParent = value;
            }
        }

        public string BarPanelText
        {
            get
            {
                return TextTranslator.Instance.GetText( "SELECTION_BAR" );
            }
        }
        public string BarPanelIcon
        {
            get
            {
                return "selection";
            }
        }

        public string LeftButtonText
        {
            get
            {
                return TextTranslator.Instance.GetText( "BTN_BACK" );
            }
        }

        public string RightButtonText
        {
            get
            {
                return TextTranslator.Instance.GetText( "BTN_NEXT" );
            }
        }

        public bool IsLeftButton
        {
            get
            {
                return true;
            }
        }
        public bool IsRightButton
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Both directions save the selection and always return true, so this page never stops
        /// navigation.
        /// </summary>
        public bool Next()
        {
            SaveSettings();

            return true;
        }
        public bool Back()
        {
            SaveSettings();

            return true;
        }

        public bool IsLastPage
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the domain list on every call, so tables built earlier and any rows moved in
        /// them are dropped.
        /// </summary>
        public void Init()
        {
            m_selectableDomains.Clear();

            if ( MigratorSettings.Instance.FoundDomains != null )
            {
                foreach ( var foundDomain in MigratorSettings.Instance.FoundDomains )
                {
                    MigratedDomain migratedDomain = foundDomain.Value;
                    m_selectableDomains.Add( new SelectableDomain( foundDomain.Key,
                        migratedDomain ) );

                    // Clears the stored selection now, because SaveSettings writes a new one when
                    // the user leaves the page.
                    migratedDomain.SelectedItems.Clear();
                }
            }

            // Must follow the loop, because the combo and the filter pairs are sized from
            // m_selectableDomains.
            InitializeDomains();

            if ( !MigratorSettings.Instance.StartNewMigration )
            {
                LoadSettings();
            }
        }

        #endregion

        #region Protected functions

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        /// <summary>
        /// Builds the control tree and wires the button clicks, grid double-clicks, filter KeyUp
        /// and combo change handlers. Its placeholder texts are replaced by Localize. The grids are
        /// read-only, select full rows and show no new-row line, so Rows and SelectedRows hold only
        /// data rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.btnRemoveUser = new Button();
            this.btnRemoveAllUsers = new Button();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.btnAddUser = new Button();
            this.btnAddAllUsers = new Button();
            this.gridFoundUsers = new DataGridView();
            this.gridSelectedUsers = new DataGridView();
            this.lbFoundUsers = new Label();
            this.lbSelectedUsers = new Label();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.tbFilterFoundUsers = new TextBox();
            this.lbFoundFilter = new Label();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.lbSelectedFilter = new Label();
            this.tbFilterSelectedUsers = new TextBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.lbSelectionDomain = new Label();
            this.comboSelectionDomain = new ComboBox();
            this.lbSelectionCaption = new Label();
            this.cbCreateEmptyDomains = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ( (ISupportInitialize)( this.gridFoundUsers ) ).BeginInit();
            ( (ISupportInitialize)( this.gridSelectedUsers ) ).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.Controls.Add( this.tableLayoutPanel2, 0, 2 );
            this.tableLayoutPanel1.Controls.Add( this.tableLayoutPanel5, 0, 1 );
            this.tableLayoutPanel1.Controls.Add( this.lbSelectionCaption, 0, 0 );
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point( 0, 0 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add( new RowStyle( SizeType.Absolute, 50F ) );
            this.tableLayoutPanel1.RowStyles.Add( new RowStyle( SizeType.Absolute, 30F ) );
            this.tableLayoutPanel1.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.Size = new System.Drawing.Size( 684, 527 );
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 50F ) );
            this.tableLayoutPanel2.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 50F ) );
            this.tableLayoutPanel2.Controls.Add( this.tableLayoutPanel3, 1, 3 );
            this.tableLayoutPanel2.Controls.Add( this.tableLayoutPanel4, 0, 3 );
            this.tableLayoutPanel2.Controls.Add( this.gridFoundUsers, 0, 2 );
            this.tableLayoutPanel2.Controls.Add( this.gridSelectedUsers, 1, 2 );
            this.tableLayoutPanel2.Controls.Add( this.lbFoundUsers, 0, 0 );
            this.tableLayoutPanel2.Controls.Add( this.lbSelectedUsers, 1, 0 );
            this.tableLayoutPanel2.Controls.Add( this.tableLayoutPanel6, 0, 1 );
            this.tableLayoutPanel2.Controls.Add( this.tableLayoutPanel7, 1, 1 );
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point( 3, 83 );
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add( new RowStyle( SizeType.Absolute, 25F ) );
            this.tableLayoutPanel2.RowStyles.Add( new RowStyle( SizeType.Absolute, 25F ) );
            this.tableLayoutPanel2.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel2.RowStyles.Add( new RowStyle( SizeType.Absolute, 35F ) );
            this.tableLayoutPanel2.Size = new System.Drawing.Size( 678, 441 );
            this.tableLayoutPanel2.TabIndex = 0;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 80F ) );
            this.tableLayoutPanel3.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 80F ) );
            this.tableLayoutPanel3.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel3.Controls.Add( this.btnRemoveUser, 0, 0 );
            this.tableLayoutPanel3.Controls.Add( this.btnRemoveAllUsers, 1, 0 );
            this.tableLayoutPanel3.Controls.Add( this.cbCreateEmptyDomains, 2, 0 );
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point( 339, 406 );
            this.tableLayoutPanel3.Margin = new Padding( 0 );
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel3.Size = new System.Drawing.Size( 339, 35 );
            this.tableLayoutPanel3.TabIndex = 0;
            this.btnRemoveUser.Dock = DockStyle.Top;
            this.btnRemoveUser.Location = new System.Drawing.Point( 3, 3 );
            this.btnRemoveUser.Name = "btnRemoveUser";
            this.btnRemoveUser.Size = new System.Drawing.Size( 74, 23 );
            this.btnRemoveUser.TabIndex = 0;
            this.btnRemoveUser.Text = "button3";
            this.btnRemoveUser.UseVisualStyleBackColor = true;
            this.btnRemoveUser.Click += new EventHandler( this.OnBtnRemoveUserClick );
            this.btnRemoveAllUsers.Dock = DockStyle.Top;
            this.btnRemoveAllUsers.Location = new System.Drawing.Point( 83, 3 );
            this.btnRemoveAllUsers.Name = "btnRemoveAllUsers";
            this.btnRemoveAllUsers.Size = new System.Drawing.Size( 74, 23 );
            this.btnRemoveAllUsers.TabIndex = 1;
            this.btnRemoveAllUsers.Text = "button4";
            this.btnRemoveAllUsers.UseVisualStyleBackColor = true;
            this.btnRemoveAllUsers.Click += new EventHandler( this.OnBtnRemoveAllUsersClick );
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 80F ) );
            this.tableLayoutPanel4.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 80F ) );
            this.tableLayoutPanel4.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel4.Controls.Add( this.btnAddUser, 0, 0 );
            this.tableLayoutPanel4.Controls.Add( this.btnAddAllUsers, 1, 0 );
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point( 0, 406 );
            this.tableLayoutPanel4.Margin = new Padding( 0 );
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel4.Size = new System.Drawing.Size( 339, 35 );
            this.tableLayoutPanel4.TabIndex = 1;
            this.btnAddUser.Dock = DockStyle.Top;
            this.btnAddUser.Location = new System.Drawing.Point( 3, 3 );
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size( 74, 23 );
            this.btnAddUser.TabIndex = 0;
            this.btnAddUser.Text = "button1";
            this.btnAddUser.UseVisualStyleBackColor = true;
            this.btnAddUser.Click += new EventHandler( this.OnBtnAddUserClick );
            this.btnAddAllUsers.Dock = DockStyle.Top;
            this.btnAddAllUsers.Location = new System.Drawing.Point( 83, 3 );
            this.btnAddAllUsers.Name = "btnAddAllUsers";
            this.btnAddAllUsers.Size = new System.Drawing.Size( 74, 23 );
            this.btnAddAllUsers.TabIndex = 1;
            this.btnAddAllUsers.Text = "button2";
            this.btnAddAllUsers.UseVisualStyleBackColor = true;
            this.btnAddAllUsers.Click += new EventHandler( this.OnBtnAddAllUsersClick );
            this.gridFoundUsers.AllowUserToAddRows = false;
            this.gridFoundUsers.AllowUserToDeleteRows = false;
            this.gridFoundUsers.AllowUserToResizeRows = false;
            this.gridFoundUsers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridFoundUsers.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridFoundUsers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFoundUsers.Dock = DockStyle.Fill;
            this.gridFoundUsers.Location = new System.Drawing.Point( 3, 53 );
            this.gridFoundUsers.Name = "gridFoundUsers";
            this.gridFoundUsers.ReadOnly = true;
            this.gridFoundUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridFoundUsers.Size = new System.Drawing.Size( 333, 350 );
            this.gridFoundUsers.TabIndex = 2;
            this.gridFoundUsers.DoubleClick += new EventHandler( this.OnFoundUsersDoubleClick );
            this.gridSelectedUsers.AllowUserToAddRows = false;
            this.gridSelectedUsers.AllowUserToDeleteRows = false;
            this.gridSelectedUsers.AllowUserToResizeRows = false;
            this.gridSelectedUsers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSelectedUsers.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridSelectedUsers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSelectedUsers.Dock = DockStyle.Fill;
            this.gridSelectedUsers.Location = new System.Drawing.Point( 342, 53 );
            this.gridSelectedUsers.Name = "gridSelectedUsers";
            this.gridSelectedUsers.ReadOnly = true;
            this.gridSelectedUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridSelectedUsers.Size = new System.Drawing.Size( 333, 350 );
            this.gridSelectedUsers.TabIndex = 3;
            this.gridSelectedUsers.DoubleClick += new EventHandler( this.OnSelectedUsersDoubleClick );
            this.lbFoundUsers.AutoSize = true;
            this.lbFoundUsers.Location = new System.Drawing.Point( 3, 3 );
            this.lbFoundUsers.Margin = new Padding( 3 );
            this.lbFoundUsers.Name = "lbFoundUsers";
            this.lbFoundUsers.Size = new System.Drawing.Size( 35, 13 );
            this.lbFoundUsers.TabIndex = 4;
            this.lbFoundUsers.Text = "label1";
            this.lbSelectedUsers.AutoSize = true;
            this.lbSelectedUsers.Location = new System.Drawing.Point( 342, 3 );
            this.lbSelectedUsers.Margin = new Padding( 3 );
            this.lbSelectedUsers.Name = "lbSelectedUsers";
            this.lbSelectedUsers.Size = new System.Drawing.Size( 35, 13 );
            this.lbSelectedUsers.TabIndex = 5;
            this.lbSelectedUsers.Text = "label2";
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 50F ) );
            this.tableLayoutPanel6.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel6.Controls.Add( this.tbFilterFoundUsers, 1, 0 );
            this.tableLayoutPanel6.Controls.Add( this.lbFoundFilter, 0, 0 );
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point( 0, 25 );
            this.tableLayoutPanel6.Margin = new Padding( 0 );
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel6.Size = new System.Drawing.Size( 339, 25 );
            this.tableLayoutPanel6.TabIndex = 7;
            this.tbFilterFoundUsers.Dock = DockStyle.Top;
            this.tbFilterFoundUsers.Location = new System.Drawing.Point( 53, 3 );
            this.tbFilterFoundUsers.Name = "tbFilterFoundUsers";
            this.tbFilterFoundUsers.Size = new System.Drawing.Size( 283, 20 );
            this.tbFilterFoundUsers.TabIndex = 6;
            this.tbFilterFoundUsers.KeyUp += new KeyEventHandler( this.OnFilterFoundUsersKeyUp );
            this.lbFoundFilter.AutoSize = true;
            this.lbFoundFilter.Location = new System.Drawing.Point( 3, 3 );
            this.lbFoundFilter.Margin = new Padding( 3 );
            this.lbFoundFilter.Name = "lbFoundFilter";
            this.lbFoundFilter.Size = new System.Drawing.Size( 35, 13 );
            this.lbFoundFilter.TabIndex = 7;
            this.lbFoundFilter.Text = "label1";
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 50F ) );
            this.tableLayoutPanel7.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel7.Controls.Add( this.lbSelectedFilter, 0, 0 );
            this.tableLayoutPanel7.Controls.Add( this.tbFilterSelectedUsers, 1, 0 );
            this.tableLayoutPanel7.Dock = DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point( 339, 25 );
            this.tableLayoutPanel7.Margin = new Padding( 0 );
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel7.Size = new System.Drawing.Size( 339, 25 );
            this.tableLayoutPanel7.TabIndex = 8;
            this.lbSelectedFilter.AutoSize = true;
            this.lbSelectedFilter.Location = new System.Drawing.Point( 3, 3 );
            this.lbSelectedFilter.Margin = new Padding( 3 );
            this.lbSelectedFilter.Name = "lbSelectedFilter";
            this.lbSelectedFilter.Size = new System.Drawing.Size( 35, 13 );
            this.lbSelectedFilter.TabIndex = 0;
            this.lbSelectedFilter.Text = "label2";
            this.tbFilterSelectedUsers.Dock = DockStyle.Top;
            this.tbFilterSelectedUsers.Location = new System.Drawing.Point( 53, 3 );
            this.tbFilterSelectedUsers.Name = "tbFilterSelectedUsers";
            this.tbFilterSelectedUsers.Size = new System.Drawing.Size( 283, 20 );
            this.tbFilterSelectedUsers.TabIndex = 1;
            this.tbFilterSelectedUsers.KeyUp += new KeyEventHandler( this.OnFilterSelectedUsersKeyUp );
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 50F ) );
            this.tableLayoutPanel5.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 50F ) );
            this.tableLayoutPanel5.Controls.Add( this.lbSelectionDomain, 0, 0 );
            this.tableLayoutPanel5.Controls.Add( this.comboSelectionDomain, 1, 0 );
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point( 0, 50 );
            this.tableLayoutPanel5.Margin = new Padding( 0 );
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
            this.tableLayoutPanel5.RowStyles.Add( new RowStyle( SizeType.Absolute, 30F ) );
            this.tableLayoutPanel5.Size = new System.Drawing.Size( 684, 30 );
            this.tableLayoutPanel5.TabIndex = 1;
            this.lbSelectionDomain.AutoSize = true;
            this.lbSelectionDomain.Location = new System.Drawing.Point( 3, 3 );
            this.lbSelectionDomain.Margin = new Padding( 3 );
            this.lbSelectionDomain.Name = "lbSelectionDomain";
            this.lbSelectionDomain.Size = new System.Drawing.Size( 35, 13 );
            this.lbSelectionDomain.TabIndex = 0;
            this.lbSelectionDomain.Text = "label1";
            this.comboSelectionDomain.Dock = DockStyle.Top;
            this.comboSelectionDomain.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSelectionDomain.FormattingEnabled = true;
            this.comboSelectionDomain.Location = new System.Drawing.Point( 345, 3 );
            this.comboSelectionDomain.Name = "comboSelectionDomain";
            this.comboSelectionDomain.Size = new System.Drawing.Size( 336, 21 );
            this.comboSelectionDomain.TabIndex = 1;
            this.comboSelectionDomain.SelectedIndexChanged += new EventHandler( this.OnSelectionDomainSelectedIndexChanged );
            this.lbSelectionCaption.AutoSize = true;
            this.lbSelectionCaption.Location = new System.Drawing.Point( 3, 3 );
            this.lbSelectionCaption.Margin = new Padding( 3 );
            this.lbSelectionCaption.Name = "lbSelectionCaption";
            this.lbSelectionCaption.Size = new System.Drawing.Size( 35, 13 );
            this.lbSelectionCaption.TabIndex = 2;
            this.lbSelectionCaption.Text = "label2";
            this.cbCreateEmptyDomains.Anchor = ( (AnchorStyles)( ( AnchorStyles.Top | AnchorStyles.Right ) ) );
            this.cbCreateEmptyDomains.AutoSize = true;
            this.cbCreateEmptyDomains.Location = new System.Drawing.Point( 256, 6 );
            this.cbCreateEmptyDomains.Margin = new Padding( 3, 6, 3, 3 );
            this.cbCreateEmptyDomains.Name = "cbCreateEmptyDomains";
            this.cbCreateEmptyDomains.Size = new System.Drawing.Size( 80, 17 );
            this.cbCreateEmptyDomains.TabIndex = 2;
            this.cbCreateEmptyDomains.Text = "checkBox1";
            this.cbCreateEmptyDomains.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add( this.tableLayoutPanel1 );
            this.Name = "PageSelection";
            this.Size = new System.Drawing.Size( 684, 527 );
            this.tableLayoutPanel1.ResumeLayout( false );
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout( false );
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout( false );
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout( false );
            ( (ISupportInitialize)( this.gridFoundUsers ) ).EndInit();
            ( (ISupportInitialize)( this.gridSelectedUsers ) ).EndInit();
            this.tableLayoutPanel6.ResumeLayout( false );
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout( false );
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout( false );
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout( false );
        }

        /// <summary>
        /// Tables of the domain currently shown, set by SelectDomains; moves act only on these.
        /// </summary>
        private DataTable m_foundUsersTable;
        private DataTable m_selectedUsersTable;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Button btnAddUser;
        private Button btnAddAllUsers;
        private DataGridView gridFoundUsers;
        private DataGridView gridSelectedUsers;
        private Button btnRemoveUser;
        private Button btnRemoveAllUsers;
        private TableLayoutPanel tableLayoutPanel5;
        private Label lbSelectionDomain;
        private ComboBox comboSelectionDomain;
        private Label lbSelectionCaption;
        private Label lbFoundUsers;
        private Label lbSelectedUsers;
        private TextBox tbFilterFoundUsers;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lbFoundFilter;
        private TableLayoutPanel tableLayoutPanel7;
        private Label lbSelectedFilter;
        private TextBox tbFilterSelectedUsers;
        private CheckBox cbCreateEmptyDomains;


        private List<SelectableDomain> m_selectableDomains = new List<SelectableDomain>();
        /// <summary>
        /// Keyed by combo index; Item1 is the found-list filter text and Item2 the selected-list
        /// filter text.
        /// </summary>
        private Dictionary<int, Zaltavex.ExchangeMigratorDefs.Utils.Tuple<string, string>> m_filters =
            new Dictionary<int, Zaltavex.ExchangeMigratorDefs.Utils.Tuple<string, string>>();

        private IPageParent m_pageParent;

        /// <summary>
        /// Stays null unless the designer adds components, which is why Dispose checks for it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
