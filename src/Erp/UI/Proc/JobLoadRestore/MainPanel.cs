/*
 * Builds a screen for a job load restore process and the transaction that drives it. MainPanel
 * docks a detail panel and a plant selection panel as tabs in one dock area. Transaction binds
 * parameter, job and plant views, attaches column handlers and row rules, and passes submit, agent
 * and task calls to JobLoadRestoreAdapter. When OverRideJobList is set, each submission first
 * rebuilds the job queue through a dialog and packs it into the JobList1..3 parameters. Plant
 * choices go back and forth between the plant list view and the "~"-joined Plant parameter through
 * LookupPlant and allRecordsSelected.
 */
namespace Erp.UI.Proc.JobLoadRestore
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Erp.Adapters;
    using Erp.BO;
    using Erp.UI;
    using Ice.Lib;
    using Ice.Lib.ExtendedProps;
    using Ice.Lib.Framework;
    using Ice.Lib.Searches;
    using Ice.UI.FormFunctions;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinGrid;
    using Erp.UI.Rpt.MRP;
    
    
    /// <summary>
    /// Job Load Restore
    /// </summary>
    public class MainPanel : EpiDockManagerPanel
    {
        /// <summary>
        /// Public so code outside the panel can reach the detail tab; the other docked controls
        /// stay private.
        /// </summary>
        public DetailPanel detailPanel1;
        private Erp.UI.Rpt.MRP.plantPanel plantPanel1;
        private WindowDockingArea windowDockingArea1;
        private DockableWindow dockableWindow1;
        private DockableWindow dockableWindow2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        
        public MainPanel()
        {
            // EpiSelectedSheet names detailPanel1, so it must run after InitializeComponent has
            // created and named that panel.
            this.InitializeComponent();
            this.EpiSelectedSheet = "detailPanel1";
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only created by the designer when needed, so it may be null here.
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("a1cb05ab-a990-4e10-b835-dc071dfc9bf7"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("a483d462-83b0-4130-b9f5-a9952c452b4f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("a1cb05ab-a990-4e10-b835-dc071dfc9bf7"), -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("999a0b64-c011-47fe-adbb-ec1d65e3be2e"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("a1cb05ab-a990-4e10-b835-dc071dfc9bf7"), -1);
            this.detailPanel1 = new Erp.UI.Proc.JobLoadRestore.DetailPanel();
            this.plantPanel1 = new Erp.UI.Rpt.MRP.plantPanel();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseDockManager
            // 
            this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Bottom;
            this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
            this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.detailPanel1;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(248, 56, 64, 72);
            dockableControlPane1.Size = new System.Drawing.Size(504, 384);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockableControlPane2.Control = this.plantPanel1;
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(248, 160, 72, 80);
            dockableControlPane2.Size = new System.Drawing.Size(504, 384);
            resources.ApplyResources(dockableControlPane2, "dockableControlPane2");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableControlPane2});
            dockAreaPane1.Size = new System.Drawing.Size(504, 416);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(100, 100);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.baseDockManager.UseDefaultContextMenus = true;
            // 
            // detailPanel1
            // 
            this.detailPanel1.AutoScroll = true;
            this.detailPanel1.EpiGuid = "a315b3ef-3ceb-4901-9911-72b75a9c1636";
            this.detailPanel1.Location = new System.Drawing.Point(0, 2);
            this.detailPanel1.Name = "detailPanel1";
            this.detailPanel1.Size = new System.Drawing.Size(504, 390);
            this.detailPanel1.TabDockManager = this.baseDockManager;
            this.detailPanel1.TabIndex = 15;
            // 
            // plantPanel1
            // 
            this.plantPanel1.EpiGuid = "59d8732d-d1e3-4958-942b-502c8fb87d97";
            this.plantPanel1.Location = new System.Drawing.Point(0, 2);
            this.plantPanel1.Name = "plantPanel1";
            this.plantPanel1.Size = new System.Drawing.Size(504, 382);
            this.plantPanel1.TabIndex = 25;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Controls.Add(this.dockableWindow2);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(504, 416);
            this.windowDockingArea1.TabIndex = 26;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.detailPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 24);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(504, 392);
            this.dockableWindow1.TabIndex = 27;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.plantPanel1);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 24);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.baseDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(504, 384);
            this.dockableWindow2.TabIndex = 28;
            // 
            // MainPanel
            // 
            this.Controls.Add(this.windowDockingArea1);
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(504, 416);
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    
    /// <summary>
    /// Job Load Restore
    /// </summary>
    public class Transaction : EpiProcedureTrans
    {
        
        /// <summary>
        /// Runs the process itself: parameters, the JobLoadHead job buffer, submission and job
        /// number checks.
        /// </summary>
        private Erp.Adapters.JobLoadRestoreAdapter adapter;
        /// <summary>
        /// Used only to fetch the full plant list in allRecordsSelected.
        /// </summary>
        private Erp.Adapters.PlantAdapter plantAdapter;
        /// <summary>
        /// Used only for the access check in ValidateAccess.
        /// </summary>
        private Erp.Adapters.SchedulingBoardAdapter schedBoardAdapter;
        private JobLoadForm parentForm;
        /// <summary>
        /// Bound to adapter.ProcData.JobLoadHead in TransactionLoad; holds the jobs shown in the
        /// queue dialog.
        /// </summary>
        private EpiDataView JobLoadHeadView = new EpiDataView();
        private EpiDataView plantListView = new EpiDataView();
        /// <summary>
        /// Client-side plant selection, filled by LookupPlant and emptied by clearFilters.
        /// </summary>
        private PlantListDataSet dsPlantList = new PlantListDataSet();
        
        public Transaction(object Sender) : 
                base(Sender)
        {
        }
        
        /// <summary>
        /// Loads all required information for the transaction.
        /// </summary>
        public override void TransactionLoad()
        {
            // Adapters are created before PreTransactionLoad, views are bound to their tables
            // before BOConnect, and handlers are attached only after both, as the tables they hook
            // come from adapter.ProcData.
            adapter = new Erp.Adapters.JobLoadRestoreAdapter(this);
            plantAdapter = new Erp.Adapters.PlantAdapter(this);
            schedBoardAdapter = new Erp.Adapters.SchedulingBoardAdapter(this);
            PreTransactionLoad(this);
            // Marks Plant as the key of PlantList; LookupPlant reads PrimaryKey[0] to skip that
            // column when copying values.
            base.setTableKey(dsPlantList.PlantList,"Plant");
            this.loadEpiDataView(this.plantListView, "plantList", dsPlantList.PlantList, false);
            this.loadEpiDataView(this.ReportParmsView, "JobLoadRestoreParam", adapter.ProcData.JobLoadRestoreParam, false);
            this.loadEpiDataView(this.JobLoadHeadView, "JobLoadHead", adapter.ProcData.JobLoadHead, false);
            adapter.BOConnect();
            plantAdapter.BOConnect();
            schedBoardAdapter.BOConnect();
            adapter.ProcData.JobLoadRestoreParam.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.ReportParms_ColumnChanged);
            adapter.ProcData.JobLoadHead.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.ReportParms_ColumnChanged);
            adapter.ProcData.JobLoadHead.ColumnChanging += new System.Data.DataColumnChangeEventHandler(this.JobLoadHead_ColumnChanging);
            // Default parameters are loaded before row rules are added, and all JobLoadHead
            // columns except JobNum are locked, so JobNum is the only editable job field.
            this.GetNewParameters();
            this.setupRowRules();
            foreach (System.Data.DataColumn c in this.JobLoadHeadView.dataView.Table.Columns)
            {
                if (c.ColumnName != "JobNum")
                {
                    this.JobLoadHeadView.SetCurrentRowPropertyManually(c.ColumnName, SettingStyle.Locked);
                }
            }
        }
        
        /// <summary>
        /// Owner window for the job queue dialog opened in preSubmit; if it is never set the dialog
        /// has no owner.
        /// </summary>
        public JobLoadForm ParentForm
        {
            get
            {
                return this.parentForm;
            }
            set
            {
                this.parentForm = value;
            }
        }
        
        private void setupRowRules()
        {
            // Locks RecurringTask while AgentSchedNum is 0, i.e. no agent schedule is chosen.
            Ice.Lib.ExtendedProps.RowRule r = new Ice.Lib.ExtendedProps.RowRule("AgentSchedNum", RuleCondition.Equal, 0);
            r.AddAction(RuleAction.AddControlSettings(this, "JobLoadRestoreParam.RecurringTask", SettingStyle.Locked));
            this.ReportParmsView.AddRowRule(r);
            // Locks the schedule choice once a positive AgentTaskNum exists.
            Ice.Lib.ExtendedProps.RowRule r1 = new Ice.Lib.ExtendedProps.RowRule("AgentTaskNum", RuleCondition.GreaterThan, 0);
            r1.AddAction(RuleAction.AddControlSettings(this, "JobLoadRestoreParam.AgentSchedNum", SettingStyle.Locked));
            this.ReportParmsView.AddRowRule(r1);
            // JobNum stays editable only on rows with RowMod "A"; formOnButtonClick sets "A" on
            // new rows and ReportParms_ColumnChanged clears it after a JobNum is entered, which
            // locks it.
            Ice.Lib.ExtendedProps.RowRule r2 = new Ice.Lib.ExtendedProps.RowRule("RowMod", RuleCondition.NotEqual, "A");
            r2.AddAction(RuleAction.AddControlSettings(this, "JobLoadHead.JobNum", SettingStyle.Locked));
            this.JobLoadHeadView.AddRowRule(r2);
        }
        
        protected override void OnButtonClick(string EpiBinding)
        {
            if ((EpiBinding == "ReportParam.Submit"))
            {
                this.RunDirect("Submit");
            }
            else if ((EpiBinding == "JobLoadRestoreParam.plant"))
            {
                // Opens the plant search; the results replace the whole plant selection.
                this.LookupPlant(true, "", "");
            }
        }
        
        /// <summary>
        /// Handles add and delete for the job queue grid. Any exception is caught and only reported
        /// by returning false, so callers must check the result.
        /// </summary>
        public bool formOnButtonClick(string EpiBinding)
        {
            bool ReturnStatus = true;
            try
            {
                switch (EpiBinding)
                {
                    case "JobLoadHead.Add":
                        // Unsorted, so the row AddNewJobLoadHead appends is the last in the view.
                        this.JobLoadHeadView.dataView.Sort = "";
                        this.adapter.AddNewJobLoadHead();
                        // Marks the appended row as new so the RowMod rule leaves JobNum open.
                        this.JobLoadHeadView.dataView[(this.JobLoadHeadView.dataView.Count - 1)]["RowMod"] = "A";
                        this.JobLoadHeadView.Notify(new EpiNotifyArgs(this, (this.JobLoadHeadView.dataView.Count - 1), EpiTransaction.NotifyType.Initialize));
                        break;
                    case "JobLoadHead.Delete":
                        // Row is the current index; a negative value means no current row, and
                        // only the Delete notification is sent.
                        int row = this.JobLoadHeadView.Row;
                        if ((row >= 0))
                        {
                            this.JobLoadHeadView.dataView.Delete(row);
                            // After the delete the same index is kept if a later row still sits
                            // there, else it moves to the last row. Example: three rows, delete
                            // index 2 leaves two rows, 2 < 1 fails, and Row becomes 1.
                            if ((row < (this.JobLoadHeadView.dataView.Count - 1)))
                            {
                                this.JobLoadHeadView.Row = row;
                            }
                            else if ((this.JobLoadHeadView.dataView.Count > 0))
                            {
                                this.JobLoadHeadView.Row = (this.JobLoadHeadView.dataView.Count - 1);
                            }
                        }
                        this.JobLoadHeadView.Notify(new EpiNotifyArgs(this, this.JobLoadHeadView.Row, EpiTransaction.NotifyType.Delete));
                        break;
                }
            }
            catch (Exception)
            {
                ReturnStatus = false;
            }
            return ReturnStatus;
        }
        
        protected override string adapterGetTokenList(string tokenDataType)
        {
            return this.adapter.GetTokenList(tokenDataType);
        }
        
        /// <summary>
        /// preSubmit rebuilds the job lists when OverRideJobList is set and returns false only if
        /// the job dialog is cancelled.
        /// </summary>
        protected override void adapterRunDirect()
        {
            // A cancelled job dialog stops the run, as it stops the agent submission.
            if (this.preSubmit())
            {
                this.adapter.RunDirect();
            }
        }
        
        protected override void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            if (this.preSubmit())
            {
                this.adapter.SubmitToAgent(agentID, agentSchedNum, agentTaskNum);
            }
        }
        
        protected override void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            this.adapter.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
            // loadParms reads row 0 of the parameters, so it is skipped when the agent returned
            // none.
            if ((this.ReportParmsView.dataView.Count > 0))
            {
                this.loadParms();
            }
        }
        
        protected override void adapterClearDataSets()
        {
            try
            {
                // Errors are shown to the user here and not thrown further.
                this.adapter.clearData();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        
        /// <summary>
        /// Only acts when OverRideJobList is true; otherwise it returns true and leaves JobList1..3
        /// untouched. The job buffer and all three lists are emptied before GetSortRecords, so no
        /// job from an earlier run leaks into the new queue.
        /// </summary>
        private bool preSubmit()
        {
            bool returnValue = true;
            if (Convert.ToBoolean(this.ReportParmsView.dataView[0]["OverRideJobList"]) == true)
            {
                this.adapter.ProcData.JobLoadHead.Clear();
                this.ReportParmsView.dataView[0]["JobList1"] = "";
                this.ReportParmsView.dataView[0]["JobList2"] = "";
                this.ReportParmsView.dataView[0]["JobList3"] = "";
                this.adapter.GetSortRecords();
                // Validate that there are 3 queue records or less
                if ((this.checkJobList() == false))
                {
                    EpiString.DialogInfo DI = EpiString.GetDialogInfo("JobListWarning");
                    EpiMessageBox.Show(DI.Message, DI.Title, DI.Buttons, DI.Icon);
                }
                else
                {
                    JobLoadHeadForm jobLoadHeadForm = new JobLoadHeadForm(this);
                    // The dialog is given this transaction and can edit JobLoadHead; the job lists
                    // are written only after OK.
                    if ((jobLoadHeadForm.ShowDialog(this.parentForm) == System.Windows.Forms.DialogResult.OK))
                    {
                        this.createJobList();
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Joins every JobNum in StartDate order with "~", e.g. jobs 1001, 1002 and 1003 give
        /// "1001~1002~1003", splits the result with EpiChunk and stores chunk n in JobListn. The
        /// parameter row offers three slots, so a queue of more than three chunks writes none and
        /// shows a message.
        /// </summary>
        private void createJobList()
        {
            // Load the JobList parms with the jobs from the JobLoadHead Buffer
            this.JobLoadHeadView.dataView.Sort = "StartDate";
            // Create the Job Queue
            string jobListString = "";
            for (int i = 0; (i < this.JobLoadHeadView.dataView.Count); i++)
            {
                if ((jobListString == string.Empty))
                {
                    jobListString = this.JobLoadHeadView.dataView[i]["JobNum"].ToString();
                }
                else
                {
                    jobListString = (jobListString + ("~" + this.JobLoadHeadView.dataView[i]["JobNum"].ToString()));
                }
            }
            // Convert the long job list string to chunk lists
            Queue chunkQueue = EpiChunk.StringToChunkQueue(jobListString);
            int num = 1;
            string chunkString = "";
            // preSubmit runs checkJobList first, so this branch is normally taken.
            if ((chunkQueue.Count <= 3))
            {
                foreach (object chunk in chunkQueue)
                {
                    chunkString = chunk.ToString();
                    switch (num)
                    {
                        case 1:
                            this.ReportParmsView.dataView[0]["JobList1"] = chunkString;
                            break;
                        case 2:
                            this.ReportParmsView.dataView[0]["JobList2"] = chunkString;
                            break;
                        case 3:
                            this.ReportParmsView.dataView[0]["JobList3"] = chunkString;
                            break;
                    }
                    num++;
                }
            }
            else
            {
                EpiMessageBox.Show("No prioritizing available");
            }
        }
        
        /// <summary>
        /// Builds the same "~"-joined string as createJobList, without sorting, since order does
        /// not change the chunk count, and reports whether it fits in three chunks. An empty buffer
        /// gives an empty string, and the result depends on how EpiChunk handles it.
        /// </summary>
        private bool checkJobList()
        {
            bool returnValue = false;
            // Load the JobList parms with the jobs from the JobLoadHead Buffer
            // Create the Job Queue
            string jobListString = "";
            for (int i = 0; (i < this.JobLoadHeadView.dataView.Count); i++)
            {
                if ((jobListString == string.Empty))
                {
                    jobListString = this.JobLoadHeadView.dataView[i]["JobNum"].ToString();
                }
                else
                {
                    jobListString = (jobListString + ("~" + this.JobLoadHeadView.dataView[i]["JobNum"].ToString()));
                }
            }
            // Convert the long job list string to chunk lists
            Queue chunkQueue = EpiChunk.StringToChunkQueue(jobListString);
            if ((chunkQueue.Count <= 3))
            {
                returnValue = true;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns true when the selected plant list has as many rows as the full plant list, and
        /// then clears Plant, which stands for every plant. Otherwise it writes the selected plants
        /// into Plant joined by "~", for example "MAIN~EAST".
        /// </summary>
        public bool allRecordsSelected()
        {
            bool returnValue = false;
            bool morePages = false;
            string plantListString = "";
            Erp.BO.PlantListDataSet allDS = new Erp.BO.PlantListDataSet();
            Ice.Lib.Searches.SearchOptions options = new Ice.Lib.Searches.SearchOptions(Ice.Lib.Searches.SearchMode.All);
            // Only row counts are compared below, not plant codes.
            options.PageSize = 0;
            options.AbsolutePage = 0;
            allDS = ((Erp.BO.PlantListDataSet)(this.plantAdapter.GetList(options, out morePages)));
            if ((allDS.PlantList.Rows.Count == this.plantListView.dataView.Table.Rows.Count))
            {
                returnValue = true;
                this.ReportParmsView.dataView[0]["Plant"] = "";
            }
            else
            {
                // Reads by index from dataView but bounds by Table.Rows.Count, which agree as long
                // as the view shows every row of the table.
                for (int i = 0; (i < this.plantListView.dataView.Table.Rows.Count); i++)
                {
                    if ((plantListString == string.Empty))
                    {
                        plantListString = this.plantListView.dataView[i]["Plant"].ToString();
                    }
                    else
                    {
                        plantListString = (plantListString + ("~" + this.plantListView.dataView[i]["Plant"].ToString()));
                    }
                }
                this.ReportParmsView.dataView[0]["Plant"] = plantListString;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Three modes: showSearch opens the search form; tableID looks up one plant; loadString is
        /// a "~" list from the Plant parameter. With none of them it returns true at once without a
        /// lookup. Returns hasRow as set by listLookup; errors are shown and not thrown.
        /// </summary>
        private bool LookupPlant(bool showSearch, string tableID, string loadString)
        {
            System.Data.DataSet resultsDs;
            bool hasRow = false;
            bool lookupForSave = false;
            string whereClause = "";
            try
            {
                if (((showSearch == false) 
                            && ((tableID.Length == 0) 
                            && (loadString.Length == 0))))
                {
                    return true;
                }
                if ((showSearch == false))
                {
                    if ((tableID.Length > 0))
                    {
                        // Single quotes are doubled so the code can sit inside the quoted literal
                        // of the where clause.
                        whereClause = ("Plant = \'" + (tableID.Replace("\'", "\'\'") + " \'"));
                    }
                    else
                    {
                        // The list becomes an IN clause, e.g. "MAIN~EAST" gives Plant in
                        // ('MAIN','EAST'). lookupForSave makes the result replace the whole
                        // selection, as a search would.
                        loadString = loadString.Replace("\'", "\'\'").Replace("~", "\',\'");
                        whereClause = ("Plant in (\'" + (loadString + "\')"));
                        lookupForSave = true;
                    }
                }
                resultsDs = Ice.UI.FormFunctions.SearchFunctions.listLookup(this, "PlantAdapter", out hasRow, showSearch, whereClause, true);
                if (hasRow)
                {
                    if ((showSearch | lookupForSave))
                    {
                        // this will happen if the search window was presented
                        this.TranBeginEdit();
                        // The old selection is cleared before the merge, so results replace rather
                        // than add to the chosen plants.
                        this.dsPlantList.Clear();
                        // ...then clear out any selected records the user might have
                        dsPlantList.Merge(resultsDs, true, System.Data.MissingSchemaAction.Ignore);
                        // ...and load the newly selected records
                        this.TranEndEdit(this.plantListView.dataView[(this.plantListView.dataView.Count - 1)]);
                        this.plantListView.Notify(new EpiNotifyArgs(this, (this.plantListView.dataView.Count - 1), EpiTransaction.NotifyType.Any));
                        this.ReportParmsView.Notify(new EpiNotifyArgs(this, this.ReportParmsView.Row, this.ReportParmsView.Column));
                    }
                    else if (this.plantListView.HasRow)
                    {
                        // the user typed the table id in manually
                        this.TranBeginEdit();
                        // Typed-in case: copies the looked-up values into the current plant row,
                        // skipping the key column so the row keeps its identity, and taking only
                        // columns PlantList also has.
                        foreach (System.Data.DataColumn column in resultsDs.Tables[0].Columns)
                        {
                            if ((this.dsPlantList.PlantList.Columns.Contains(column.ColumnName) && (column.ColumnName != this.dsPlantList.PlantList.PrimaryKey[0].ColumnName)))
                            {
                                this.plantListView.dataView[this.plantListView.Row][column.ColumnName] = resultsDs.Tables[0].Rows[0][column.ColumnName];
                            }
                        }
                        this.TranEndEdit(this.plantListView.dataView[this.plantListView.Row]);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
            return hasRow;
        }
        
        protected override bool adapterGetNewParameters()
        {
            // re-init the queue/prioritize filtering parms
            this.clearFilters();
            // Emptying the plant list first keeps a plant selection from the previous run from
            // surviving the new default parameters.
            return this.adapter.GetNewParameters();
        }
        
        private void LookupTable_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs ea)
        {
            string tableName = ea.Column.Table.TableName;
            if ((tableName == "PlantList"))
            {
            }
        }
        
        /// <summary>
        /// Shared by both JobLoadRestoreParam and JobLoadHead. The row edit is ended first so
        /// values are committed before row rules re-run on the notification.
        /// </summary>
        private void ReportParms_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs ea)
        {
            ea.Row.EndEdit();
            switch (ea.Column.ColumnName)
            {
                case "AgentSchedNum":
                    long agentSchedNum = Convert.ToInt64(ea.ProposedValue);
                    // Re-notifying makes the AgentSchedNum rule re-evaluate and lock or unlock
                    // RecurringTask.
                    this.ReportParmsView.Notify(new EpiNotifyArgs(this, this.ReportParmsView.Row, this.ReportParmsView.Column));
                    break;
                case "IssuedComplete":
                    break;
                case "JobNum":
                    // Clearing RowMod drops the "A" mark, so the row rule locks JobNum once a
                    // value has been accepted. The bound check guards against a current index past
                    // the end of the view.
                    if ((this.JobLoadHeadView.Row < this.JobLoadHeadView.dataView.Count))
                    {
                        this.JobLoadHeadView.dataView[this.JobLoadHeadView.Row]["RowMod"] = "";
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Throwing UIException from ColumnChanging stops the proposed value from being stored, so
        /// a rejected job number leaves the cell unchanged.
        /// </summary>
        private void JobLoadHead_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs ea)
        {
            string columnName = ea.Column.ColumnName;
            switch (columnName)
            {
                case "JobNum":
                    // Validate that the Job number is unique
                    this.JobLoadHeadView.dataView.Sort = "JobNum";
                    int result = this.JobLoadHeadView.dataView.Find(ea.ProposedValue);
                    this.JobLoadHeadView.dataView.Sort = "";
                    // A match on any row, the edited row's old value included, counts as a
                    // duplicate.
                    if ((result >= 0))
                    {
                        EpiString.DialogInfo DI = EpiString.GetDialogInfo("JobNumExists");
                        EpiMessageBox.Show(DI.Message, DI.Title, DI.Buttons, DI.Icon);
                        throw new UIException();
                    }
                    // Validate the Job Number
                    if ((this.adapter.ValidJobNum(ea.ProposedValue.ToString()) == false))
                    {
                        throw new UIException();
                    }
                    break;
            }
        }
        
        private void clearFilters()
        {
            this.dsPlantList.Clear();
        }
        
        /// <summary>
        /// Rebuilds the plant selection from the saved Plant string of parameter row 0, which must
        /// exist, after parameters come from an agent or a task definition.
        /// </summary>
        public void loadParms()
        {
            this.clearFilters();
            this.LookupPlant(false, "", this.ReportParmsView.dataView[0]["Plant"].ToString());
        }

        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Delegates compare by target and method, so the new instances here remove the
                    // handlers attached in TransactionLoad. A failure is only reported, and base
                    // disposal still runs.
                    this.adapter.ProcData.JobLoadRestoreParam.ColumnChanged -= new DataColumnChangeEventHandler(this.ReportParms_ColumnChanged);
                    this.adapter.ProcData.JobLoadHead.ColumnChanged -= new DataColumnChangeEventHandler(this.ReportParms_ColumnChanged);
                    this.adapter.ProcData.JobLoadHead.ColumnChanging -= new DataColumnChangeEventHandler(this.JobLoadHead_ColumnChanging);
                }
                catch
                {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + base.Name);
                }
            }
            base.Dispose(disposing);
        }

        protected override void adapterGetParamTaskDef()
        {
            this.adapter.GetParamTaskDef();
            this.loadParms();
        }

        protected override void adapterSaveProcessTask()
        {
            // Runs the job queue step before saving, so a saved task carries the same JobList1..3
            // values a submission would.
            this.preSubmit();
            this.adapter.SaveProcessTask();
        }

        public void ValidateAccess()
        {
            // The form is closed when the user has no access through the scheduling board adapter.
            if (!this.schedBoardAdapter.ValidateAccess())
                this.EpiBaseForm.Close();
        }
    }
}
