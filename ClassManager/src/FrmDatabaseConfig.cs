/*
 * Runs database setup from a three-tab dialog, and every action goes through the shared LessonDb
 * object. The connection tab shows and resets the connection. The upgrade tab installs the sample
 * database, lists table problems and runs the generated upgrade statements. The advanced tab
 * switches batched SQL on or off. Handlers that change the database end in DatabaseChanged, which
 * fires the event and then redraws the status through ShowState. UpdateLocalizedText and ShowState
 * touch controls, so they can only work after InitializeComponent has created them.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ClassManager
{
	/// <summary>
	/// Sets up the database: chooses the data source, installs the sample database, creates a
	/// new database and brings the tables up to date. Raises Event_DatabaseConfig with 1 whenever
	/// the database changed, so the main window loads it again.
	/// </summary>
	public class FrmDatabaseConfig : FrmBaseMain
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageConnection;
		private System.Windows.Forms.TabPage tabPageUpgrade;
		private System.Windows.Forms.TabPage tabPageAdvanced;
		private System.Windows.Forms.GroupBox groupBoxConnection;
		private System.Windows.Forms.Label labelProvider;
		private System.Windows.Forms.Button buttonConnChange;
		private System.Windows.Forms.Button buttonConnReconnect;
		private System.Windows.Forms.Button buttonConnRefresh;
		private System.Windows.Forms.GroupBox groupBoxConnectString;
		private System.Windows.Forms.TextBox textBoxConnectString;
		private System.Windows.Forms.ContextMenu contextMenuConnectString;
		private System.Windows.Forms.MenuItem menuItemCopyToClipBoard;
		private System.Windows.Forms.GroupBox groupBoxStatus;
		private System.Windows.Forms.Label labelState;
		private System.Windows.Forms.Label labelReadOnly;
		private System.Windows.Forms.GroupBox groupBoxConfiguration;
		private System.Windows.Forms.Button buttonTestDatabase;
		private System.Windows.Forms.Button buttonConfigExecSQL;
		private System.Windows.Forms.Button buttonConfigViewTable;
		private System.Windows.Forms.Button buttonConfigViewSQL;
		private System.Windows.Forms.ListBox listBoxSQL;
		private System.Windows.Forms.GroupBox groupBoxAdvanceSettings;
		private System.Windows.Forms.GroupBox groupBoxSQLOptimizing;
		private System.Windows.Forms.CheckBox checkBoxUseBatchSQL;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonHelp;

		/// <summary>
		/// Both are the shared instances returned by GetInstance, so this form acts on the same
		/// database object and configuration as the rest of the program.
		/// </summary>
		private NCS_DataBase LessonDb = NCS_DataBase.GetInstance();
		private Configuration ZENDAVO_Config = Configuration.GetInstance();
		/// <summary>
		/// Set only while ShowState writes the checkbox from the stored setting. While it is set,
		/// checkBoxUseBatchSQL_CheckedChanged returns at once, so a refresh never tests batching or
		/// writes the configuration key.
		/// </summary>
		private bool gInRefresh;

		/// <summary>
		/// Fired with 1 by DatabaseChanged after a connection change, a sample install or an
		/// upgrade attempt.
		/// </summary>
		public event DatabaseConfig_DoEvent Event_DatabaseConfig;

		public FrmDatabaseConfig()
		{
			// Must run first, because the localizing and status code reads the controls it
			// creates.
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageConnection = new System.Windows.Forms.TabPage();
			this.tabPageUpgrade = new System.Windows.Forms.TabPage();
			this.tabPageAdvanced = new System.Windows.Forms.TabPage();
			this.groupBoxConnection = new System.Windows.Forms.GroupBox();
			this.labelProvider = new System.Windows.Forms.Label();
			this.buttonConnChange = new System.Windows.Forms.Button();
			this.buttonConnReconnect = new System.Windows.Forms.Button();
			this.buttonConnRefresh = new System.Windows.Forms.Button();
			this.groupBoxConnectString = new System.Windows.Forms.GroupBox();
			this.textBoxConnectString = new System.Windows.Forms.TextBox();
			this.contextMenuConnectString = new System.Windows.Forms.ContextMenu();
			this.menuItemCopyToClipBoard = new System.Windows.Forms.MenuItem();
			this.groupBoxStatus = new System.Windows.Forms.GroupBox();
			this.labelState = new System.Windows.Forms.Label();
			this.labelReadOnly = new System.Windows.Forms.Label();
			this.groupBoxConfiguration = new System.Windows.Forms.GroupBox();
			this.buttonTestDatabase = new System.Windows.Forms.Button();
			this.buttonConfigExecSQL = new System.Windows.Forms.Button();
			this.buttonConfigViewTable = new System.Windows.Forms.Button();
			this.buttonConfigViewSQL = new System.Windows.Forms.Button();
			this.listBoxSQL = new System.Windows.Forms.ListBox();
			this.groupBoxAdvanceSettings = new System.Windows.Forms.GroupBox();
			this.groupBoxSQLOptimizing = new System.Windows.Forms.GroupBox();
			this.checkBoxUseBatchSQL = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.tabPageConnection,
																					 this.tabPageUpgrade,
																					 this.tabPageAdvanced});
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.Size = new System.Drawing.Size(432, 280);
			this.tabControl.TabIndex = 0;
			// 
			// tabPageConnection
			// 
			this.tabPageConnection.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.groupBoxConnection,
																							this.groupBoxConnectString,
																							this.groupBoxStatus});
			this.tabPageConnection.Name = "tabPageConnection";
			// 
			// groupBoxConnection
			// 
			this.groupBoxConnection.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.labelProvider,
																							 this.buttonConnChange,
																							 this.buttonConnReconnect,
																							 this.buttonConnRefresh});
			this.groupBoxConnection.Location = new System.Drawing.Point(8, 8);
			this.groupBoxConnection.Name = "groupBoxConnection";
			this.groupBoxConnection.Size = new System.Drawing.Size(408, 80);
			// 
			// labelProvider
			// 
			this.labelProvider.Location = new System.Drawing.Point(8, 20);
			this.labelProvider.Name = "labelProvider";
			this.labelProvider.Size = new System.Drawing.Size(392, 20);
			// 
			// buttonConnChange
			// 
			this.buttonConnChange.Location = new System.Drawing.Point(8, 46);
			this.buttonConnChange.Name = "buttonConnChange";
			this.buttonConnChange.Size = new System.Drawing.Size(120, 24);
			this.buttonConnChange.TabIndex = 1;
			this.buttonConnChange.Click += new System.EventHandler(this.buttonConnChange_Click);
			// 
			// buttonConnReconnect
			// 
			this.buttonConnReconnect.Location = new System.Drawing.Point(144, 46);
			this.buttonConnReconnect.Name = "buttonConnReconnect";
			this.buttonConnReconnect.Size = new System.Drawing.Size(120, 24);
			this.buttonConnReconnect.TabIndex = 2;
			this.buttonConnReconnect.Click += new System.EventHandler(this.buttonConnReconnect_Click);
			// 
			// buttonConnRefresh
			// 
			this.buttonConnRefresh.Location = new System.Drawing.Point(280, 46);
			this.buttonConnRefresh.Name = "buttonConnRefresh";
			this.buttonConnRefresh.Size = new System.Drawing.Size(120, 24);
			this.buttonConnRefresh.TabIndex = 3;
			this.buttonConnRefresh.Click += new System.EventHandler(this.buttonConnRefresh_Click);
			// 
			// groupBoxConnectString
			// 
			this.groupBoxConnectString.Controls.Add(this.textBoxConnectString);
			this.groupBoxConnectString.Location = new System.Drawing.Point(8, 96);
			this.groupBoxConnectString.Name = "groupBoxConnectString";
			this.groupBoxConnectString.Size = new System.Drawing.Size(408, 72);
			// 
			// textBoxConnectString
			// 
			this.textBoxConnectString.ContextMenu = this.contextMenuConnectString;
			this.textBoxConnectString.Location = new System.Drawing.Point(8, 20);
			this.textBoxConnectString.Multiline = true;
			this.textBoxConnectString.Name = "textBoxConnectString";
			this.textBoxConnectString.ReadOnly = true;
			this.textBoxConnectString.Size = new System.Drawing.Size(392, 44);
			// 
			// contextMenuConnectString
			// 
			this.contextMenuConnectString.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									 this.menuItemCopyToClipBoard});
			// 
			// menuItemCopyToClipBoard
			// 
			this.menuItemCopyToClipBoard.Index = 0;
			this.menuItemCopyToClipBoard.Click += new System.EventHandler(this.menuItemCopyToClipBoard_Click);
			// 
			// groupBoxStatus
			// 
			this.groupBoxStatus.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.labelState,
																						 this.labelReadOnly});
			this.groupBoxStatus.Location = new System.Drawing.Point(8, 176);
			this.groupBoxStatus.Name = "groupBoxStatus";
			this.groupBoxStatus.Size = new System.Drawing.Size(408, 72);
			// 
			// labelState
			// 
			this.labelState.Location = new System.Drawing.Point(8, 20);
			this.labelState.Name = "labelState";
			this.labelState.Size = new System.Drawing.Size(392, 20);
			// 
			// labelReadOnly
			// 
			this.labelReadOnly.Location = new System.Drawing.Point(8, 44);
			this.labelReadOnly.Name = "labelReadOnly";
			this.labelReadOnly.Size = new System.Drawing.Size(392, 20);
			// 
			// tabPageUpgrade
			// 
			this.tabPageUpgrade.Controls.Add(this.groupBoxConfiguration);
			this.tabPageUpgrade.Name = "tabPageUpgrade";
			// 
			// groupBoxConfiguration
			// 
			this.groupBoxConfiguration.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.buttonTestDatabase,
																								this.buttonConfigExecSQL,
																								this.buttonConfigViewTable,
																								this.buttonConfigViewSQL,
																								this.listBoxSQL});
			this.groupBoxConfiguration.Location = new System.Drawing.Point(8, 8);
			this.groupBoxConfiguration.Name = "groupBoxConfiguration";
			this.groupBoxConfiguration.Size = new System.Drawing.Size(408, 240);
			// 
			// buttonTestDatabase
			// 
			this.buttonTestDatabase.Location = new System.Drawing.Point(8, 20);
			this.buttonTestDatabase.Name = "buttonTestDatabase";
			this.buttonTestDatabase.Size = new System.Drawing.Size(120, 24);
			this.buttonTestDatabase.TabIndex = 1;
			this.buttonTestDatabase.Click += new System.EventHandler(this.buttonTestDatabase_Click);
			// 
			// buttonConfigExecSQL
			// 
			this.buttonConfigExecSQL.Location = new System.Drawing.Point(8, 52);
			this.buttonConfigExecSQL.Name = "buttonConfigExecSQL";
			this.buttonConfigExecSQL.Size = new System.Drawing.Size(120, 24);
			this.buttonConfigExecSQL.TabIndex = 2;
			this.buttonConfigExecSQL.Click += new System.EventHandler(this.buttonConfigExecSQL_Click);
			// 
			// buttonConfigViewTable
			// 
			this.buttonConfigViewTable.Location = new System.Drawing.Point(8, 84);
			this.buttonConfigViewTable.Name = "buttonConfigViewTable";
			this.buttonConfigViewTable.Size = new System.Drawing.Size(120, 24);
			this.buttonConfigViewTable.TabIndex = 3;
			this.buttonConfigViewTable.Click += new System.EventHandler(this.buttonConfigViewTable_Click);
			// 
			// buttonConfigViewSQL
			// 
			this.buttonConfigViewSQL.Location = new System.Drawing.Point(8, 116);
			this.buttonConfigViewSQL.Name = "buttonConfigViewSQL";
			this.buttonConfigViewSQL.Size = new System.Drawing.Size(120, 24);
			this.buttonConfigViewSQL.TabIndex = 4;
			this.buttonConfigViewSQL.Click += new System.EventHandler(this.buttonConfigViewSQL_Click);
			// 
			// listBoxSQL
			// 
			this.listBoxSQL.HorizontalScrollbar = true;
			this.listBoxSQL.IntegralHeight = false;
			this.listBoxSQL.Location = new System.Drawing.Point(136, 20);
			this.listBoxSQL.Name = "listBoxSQL";
			this.listBoxSQL.Size = new System.Drawing.Size(264, 212);
			this.listBoxSQL.TabIndex = 5;
			// 
			// tabPageAdvanced
			// 
			this.tabPageAdvanced.Controls.Add(this.groupBoxAdvanceSettings);
			this.tabPageAdvanced.Name = "tabPageAdvanced";
			// 
			// groupBoxAdvanceSettings
			// 
			this.groupBoxAdvanceSettings.Controls.Add(this.groupBoxSQLOptimizing);
			this.groupBoxAdvanceSettings.Location = new System.Drawing.Point(8, 8);
			this.groupBoxAdvanceSettings.Name = "groupBoxAdvanceSettings";
			this.groupBoxAdvanceSettings.Size = new System.Drawing.Size(408, 96);
			// 
			// groupBoxSQLOptimizing
			// 
			this.groupBoxSQLOptimizing.Controls.Add(this.checkBoxUseBatchSQL);
			this.groupBoxSQLOptimizing.Location = new System.Drawing.Point(8, 20);
			this.groupBoxSQLOptimizing.Name = "groupBoxSQLOptimizing";
			this.groupBoxSQLOptimizing.Size = new System.Drawing.Size(392, 64);
			// 
			// checkBoxUseBatchSQL
			// 
			this.checkBoxUseBatchSQL.Location = new System.Drawing.Point(8, 24);
			this.checkBoxUseBatchSQL.Name = "checkBoxUseBatchSQL";
			this.checkBoxUseBatchSQL.Size = new System.Drawing.Size(376, 24);
			this.checkBoxUseBatchSQL.CheckedChanged += new System.EventHandler(this.checkBoxUseBatchSQL_CheckedChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(264, 296);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(360, 296);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(80, 24);
			this.buttonHelp.TabIndex = 2;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// FrmDatabaseConfig
			// 
			this.AcceptButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(448, 328);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tabControl,
																		  this.buttonOK,
																		  this.buttonHelp});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDatabaseConfig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override void UpdateLocalizedText()
		{
			Text = GetLocText("FrmDatabaseConfig_Caption");
			tabPageConnection.Text = GetLocText("FrmDatabaseConfig_TabConnection");
			tabPageUpgrade.Text = GetLocText("FrmDatabaseConfig_TabUpgrade");
			tabPageAdvanced.Text = GetLocText("FrmDatabaseConfig_tabPageAdvanced");
			groupBoxConnection.Text = GetLocText("FrmDatabaseConfig_groupBoxConnection");
			groupBoxStatus.Text = GetLocText("FrmDatabaseConfig_groupBoxStatus");
			groupBoxConfiguration.Text = GetLocText("FrmDatabaseConfig_groupBoxConfiguration");
			groupBoxAdvanceSettings.Text = GetLocText("FrmDatabaseConfig_groupBoxAdvanceSettings");
			groupBoxSQLOptimizing.Text = GetLocText("FrmDatabaseConfig_groupBoxSQLOptimizing");
			groupBoxConnectString.Text = GetLocText("FrmDatabaseConfig_groupBoxConnectString");
			menuItemCopyToClipBoard.Text = GetLocText("FrmDatabaseConfig_MenuCopyToClipBoard");
			checkBoxUseBatchSQL.Text = GetLocText("FrmDatabaseConfig_checkBoxUseBatchSQL");
			buttonConnChange.Text = GetLocText("FrmDatabaseConfig_buttonConnChange");
			buttonConnReconnect.Text = GetLocText("FrmDatabaseConfig_buttonConnReconnect");
			buttonConnRefresh.Text = GetLocText("FrmDatabaseConfig_buttonConnRefresh");
			buttonOK.Text = GetLocText("FrmDatabaseConfig_buttonOK");
			buttonHelp.Text = GetLocText("FrmDatabaseConfig_buttonHelp");
			buttonConfigExecSQL.Text = GetLocText("FrmDatabaseConfig_buttonConfigExecSQL");
			buttonConfigViewTable.Text = GetLocText("FrmDatabaseConfig_buttonConfigViewTable");
			buttonConfigViewSQL.Text = GetLocText("FrmDatabaseConfig_buttonConfigViewSQL");
			buttonTestDatabase.Text = GetLocText("FrmDatabaseConfig_buttonTestDatabase");
			// buttonHelp_Click reads this namespace and keyword back from helpProviderMain, so the
			// button and the help provider open the same topic.
			helpProviderMain.HelpNamespace = GetHelpNameSpace();
			helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProviderMain.SetHelpKeyword(this, "/Database_Management_NCMTOOL.htm");
			// The status labels are localized text too, so they are rebuilt after the captions.
			ShowState();
		}

		/// <summary>
		/// Each opening is a new window, which shows the state as it loads.
		/// </summary>
		public void DoInit()
		{
		}

		/// <summary>
		/// Shows the data source, the connection string, the connection state and whether the
		/// tables allow changes.
		/// </summary>
		private void ShowState()
		{
			bool IsProtected, IsBlank, IsReadOnly;
			// One call returns the state and three flags. The flags are only read when the state
			// is Open.
			ConnectionState State = LessonDb.GetConnectionState(out IsProtected, out IsBlank, out IsReadOnly);

			// The provider is shown only for an open connection. The connection string is shown in
			// every state, so a failing setting can still be read and copied.
			labelProvider.Text = State == ConnectionState.Open ? LessonDb.GetProvider() : "";
			textBoxConnectString.Text = LessonDb.GetConnectString();
			switch (State)
			{
				case ConnectionState.Open: labelState.Text = GetLocText("FrmDatabaseConfig_ShowStateReady"); break;
				case ConnectionState.Closed: labelState.Text = GetLocText("FrmDatabaseConfig_ShowStateClosed"); break;
				case ConnectionState.Broken: labelState.Text = GetLocText("FrmDatabaseConfig_ShowStateBroken"); break;
				case ConnectionState.Connecting: labelState.Text = GetLocText("FrmDatabaseConfig_ShowStateConnecting"); break;
				case ConnectionState.Executing: labelState.Text = GetLocText("FrmDatabaseConfig_ShowStateExecuting"); break;
				case ConnectionState.Fetching: labelState.Text = GetLocText("FrmDatabaseConfig_ShowStateFetching"); break;
				default: labelState.Text = GetLocText("FrmDatabaseConfig_ShowStateUnknown"); break;
			}
			// Protected takes precedence over read-only, which takes precedence over writable. Any
			// state other than Open clears the label.
			if (State != ConnectionState.Open)
				labelReadOnly.Text = "";
			else if (IsProtected)
				labelReadOnly.Text = GetLocText("FrmDatabaseConfig_ShowStateReadOnly3");
			else if (IsReadOnly)
				labelReadOnly.Text = GetLocText("FrmDatabaseConfig_ShowStateReadOnly4");
			else
				labelReadOnly.Text = GetLocText("FrmDatabaseConfig_ShowStateReadOnly5");

			// Assigning Checked raises CheckedChanged when the value differs, and the flag makes
			// that handler ignore this change made by code.
			gInRefresh = true;
			checkBoxUseBatchSQL.Checked = LessonDb.GetUseBatchSQL();
			gInRefresh = false;
		}

		/// <summary>
		/// Tells the main window to load the database again, which checks its tables.
		/// </summary>
		private void DatabaseChanged()
		{
			// Null means no handler is attached. The status is redrawn either way.
			if (Event_DatabaseConfig != null)
			{
				Event_DatabaseConfig(1);
			}
			ShowState();
		}

		private bool IsConnected()
		{
			// Any state other than Open counts as not connected, including Connecting or
			// Executing, and shows a message.
			if (LessonDb.GetConnectionState() != ConnectionState.Open)
			{
				MessageBox.Show(GetLocText("FrmDatabaseConfig_MesgConnectFirst"), GetLocText("FrmDatabaseConfig_MesgError"));
				return false;
			}
			return true;
		}

		private void buttonConnChange_Click(object sender, System.EventArgs e)
		{
			// The data source may only be chosen while the database is closed.
			LessonDb.CloseDB();
			LessonDb.PromptDataSource();
			// Connects once the prompt returns, so the status shown afterwards reflects whatever
			// source is configured then.
			LessonDb.ConnectDB();
			DatabaseChanged();
		}

		private void buttonConnReconnect_Click(object sender, System.EventArgs e)
		{
			// Closing first forces a new connection even if the current one still reports Open.
			LessonDb.CloseDB();
			LessonDb.ConnectDB();
			DatabaseChanged();
		}

		private void buttonConnRefresh_Click(object sender, System.EventArgs e)
		{
			ShowState();
		}

		private void menuItemCopyToClipBoard_Click(object sender, System.EventArgs e)
		{
			// Copies the text as last drawn by ShowState, not a fresh read of the connection
			// string.
			Clipboard.SetDataObject(textBoxConnectString.Text);
		}

		private void buttonTestDatabase_Click(object sender, System.EventArgs e)
		{
			// If the sample database is already in use, the install becomes a reinstall and needs
			// a Yes answer. The same flag is passed to CreateTestDB.
			bool Reinstall = LessonDb.UsingTestDatabase();
			if (Reinstall)
			{
				DialogResult Answer = MessageBox.Show(GetLocText("FrmDatabaseConfig_MesgTestDBReInstall") + "\n" +
					GetLocText("FrmDatabaseConfig_MesgTestDBReInstall2") + "\n\n" +
					GetLocText("FrmDatabaseConfig_MesgTestDBReInstall3"),
					GetLocText("FrmDatabaseConfig_Caption"), MessageBoxButtons.YesNo);
				if (Answer != DialogResult.Yes)
				{
					return;
				}
			}
			Cursor = Cursors.WaitCursor;
			LessonDb.CreateTestDB(Reinstall);
			Cursor = Cursors.Default;
			DatabaseChanged();
		}

		/// <summary>
		/// Brings the tables up to date. A blank database on a server that can create databases
		/// may instead be given a new database of its own.
		/// </summary>
		private void buttonConfigExecSQL_Click(object sender, System.EventArgs e)
		{
			// Checks run in this order: connected, not protected, the blank-database branch, then
			// statement generation.
			if (!IsConnected()) return;

			bool IsProtected, IsBlank, IsReadOnly;
			LessonDb.GetConnectionState(out IsProtected, out IsBlank, out IsReadOnly);
			if (IsProtected)
			{
				MessageBox.Show(GetLocText("FrmDatabaseConfig_MesgErrorReadOnly"), GetLocText("FrmDatabaseConfig_MesgError"));
				return;
			}
			// Only a blank database on a server that can create databases offers the dialog.
			// Cancelling ends here. Choosing NewDB sends the user through buttonConnChange_Click
			// to select the created database. Any other choice falls through and upgrades the
			// blank one.
			if (IsBlank && LessonDb.CanCreateDatabase())
			{
				FrmNewDatabase pFrmNewDatabase = new FrmNewDatabase();
				pFrmNewDatabase.ShowDialog(this);
				if (!pFrmNewDatabase.ReturnValueOK)
				{
					return;
				}
				if (pFrmNewDatabase.ReturnValue == FrmNewDatabase.ReturnValues.NewDB)
				{
					MessageBox.Show(GetLocText("FrmDatabaseConfig_MesgSelectCreated"), GetLocText("FrmDatabaseConfig_Caption"));
					buttonConnChange_Click(sender, e);
					return;
				}
			}

			ArrayList SQLList = new ArrayList(), IdxList = new ArrayList(), CleanUpList = new ArrayList();
			// A false return stops before the list box is cleared or anything runs.
			if (!LessonDb.GetSQLStatement(SQLList, IdxList, CleanUpList))
			{
				return;
			}
			Cursor = Cursors.WaitCursor;
			bool Success = true;
			listBoxSQL.Items.Clear();
			// The IdxList entries are queued after all SQLList entries and run in that order.
			SQLList.AddRange(IdxList);
			// Each statement is listed before it runs, so after a failure the last line shown is
			// the one that failed. The first failure stops the loop and skips the clean-up.
			foreach (string SQL in SQLList)
			{
				listBoxSQL.Items.Add(SQL);
				if (!LessonDb.ExecuteSQLStatement(SQL, true))
				{
					Success = false;
					break;
				}
			}
			if (Success)
			{
				// Clean-up runs only when every statement succeeded, and its result decides the
				// final message. For example, if three statements succeed but DoCleanUp returns
				// false, the error message is shown.
				Success = LessonDb.DoCleanUp(CleanUpList);
			}
			Cursor = Cursors.Default;
			// Runs on failure too, because statements executed before the failure may already have
			// changed the tables.
			DatabaseChanged();
			if (Success)
				MessageBox.Show(GetLocText("FrmDatabaseConfig_MesgDatabaseUpgraded"), GetLocText("FrmDatabaseConfig_Caption"));
			else
				MessageBox.Show(GetLocText("FrmDatabaseConfig_MesgErrorUpdatingDB"), GetLocText("FrmDatabaseConfig_MesgError"));
		}

		/// <summary>
		/// Lists what the table check finds missing or unknown.
		/// </summary>
		private void buttonConfigViewTable_Click(object sender, System.EventArgs e)
		{
			if (!IsConnected()) return;
			ArrayList ErrorList = new ArrayList();
			// The return value is not used, and only ErrorList is shown.
			LessonDb.CheckDatabase(ErrorList);
			ShowList(ErrorList);
		}

		/// <summary>
		/// Lists the statements that would bring the tables up to date, without running them.
		/// </summary>
		private void buttonConfigViewSQL_Click(object sender, System.EventArgs e)
		{
			if (!IsConnected()) return;
			ArrayList SQLList = new ArrayList(), IdxList = new ArrayList(), CleanUpList = new ArrayList();
			// Unlike the upgrade handler, the return value is not checked here, so whatever the
			// lists hold is shown. CleanUpList is filled but not listed.
			LessonDb.GetSQLStatement(SQLList, IdxList, CleanUpList);
			SQLList.AddRange(IdxList);
			ShowList(SQLList);
		}

		private void ShowList(ArrayList Lines)
		{
			// The lines stay in listBoxSQL after the view closes. The list box itself is handed to
			// the view as its source.
			listBoxSQL.Items.Clear();
			listBoxSQL.Items.AddRange(Lines.ToArray());
			FrmDatabaseConfigView pFrmDatabaseConfigView = new FrmDatabaseConfigView();
			pFrmDatabaseConfigView.DoInit(listBoxSQL);
			pFrmDatabaseConfigView.ShowDialog(this);
		}

		private void checkBoxUseBatchSQL_CheckedChanged(object sender, System.EventArgs e)
		{
			// A change made during ShowState's refresh, or while not connected, leaves the box
			// ticked as clicked but stores nothing.
			if (gInRefresh || LessonDb.GetConnectionState() != ConnectionState.Open) return;
			// Only switching batching on is tested. If the test fails, the user is warned, but the
			// setting is still applied and saved.
			if (checkBoxUseBatchSQL.Checked && !LessonDb.TestBatchSQL())
			{
				MessageBox.Show(GetLocText("FrmDatabaseConfig_MesgSQLBatchNotSafe"), GetLocText("FrmDatabaseConfig_Caption"));
			}
			LessonDb.SetUseBatchSQL(checkBoxUseBatchSQL.Checked);
			// Kept under the same key the main window reads at start.
			ZENDAVO_Config.WriteKey("BatchSQL_" + LessonDb.GetProviderString(), checkBoxUseBatchSQL.Checked ? "TRUE" : "FALSE");
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Uses the keyword set in UpdateLocalizedText and the namespace read back from
			// helpProviderMain.
			Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.Topic, helpProviderMain.GetHelpKeyword(this));
		}
	}
}
