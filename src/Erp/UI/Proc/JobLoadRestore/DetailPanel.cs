/*
 * Builds a panel of Ice.Lib.Framework controls in four group boxes, most bound through EpiBinding
 * to columns of the JobLoadRestoreParam view. The groups hold a date range with a job-list
 * override and a scheduler count, the last run date, time and user, and a schedule with a
 * recurring flag and a note. A read-only site filter box sits in the fourth group. The constructor
 * creates everything through InitializeComponent, and Dispose releases the container created
 * there.
 */
using System;
using Ice.Lib.Framework;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Searches;
using Ice.UI.FormFunctions;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ice;
using Ice.Core;

namespace Erp.UI.Proc.JobLoadRestore
{
public class DetailPanel : Ice.Lib.Framework.EpiBasePanel
    {
#region EpiDesigner ErpMembers


        private Ice.Lib.Framework.EpiGroupBox grpSchedule;
        private Ice.Lib.Framework.EpiLabel lblRecurring;
        private Ice.Lib.Framework.EpiLabel lblSchedule;
        private Ice.Lib.Framework.EpiCheckBox chkRecurring;
        private Ice.Lib.Framework.EpiGroupBox grpDates;
        private Ice.Lib.Framework.EpiLabel lblFromDate;
        private Ice.Lib.Framework.EpiLabel lblEditList;
        private Ice.Lib.Framework.EpiCheckBox chkEditList;
        private Ice.Lib.Framework.EpiGroupBox grpLastRun;
        private Ice.Lib.Framework.EpiLabel lblLastRunDate;
        private Ice.Lib.Framework.EpiLabel lblUserID;
        private Ice.Lib.Framework.EpiTextBox txtUserID;
        private Ice.Lib.Framework.EpiDateTimeEditor dtLastRunDate;
        private Ice.Lib.Framework.EpiLabel lblUserDesc;
        public Ice.Lib.Framework.EpiTextBox txtUserDesc;
        private Ice.Lib.Framework.EpiGroupBox grpSite;
private Ice.Lib.Framework.EpiBoundLabel lblPlantfilter;
/// <summary>
/// Unlike the other inputs it has no EpiBinding and is read-only, and internal access lets other
/// classes in the assembly reach it.
/// </summary>
internal Ice.Lib.Framework.EpiTextBox txtPlantfilter;
private Ice.Lib.Framework.EpiLabel lblToDate;
public Ice.Lib.Framework.EpiUltraCombo cboSchedule;
        /// <summary>
        /// DBColumn is null; the control binds both EndDate and EndDateToken.
        /// </summary>
        private Ice.Lib.Framework.EpiTokenDate tdToDate;
        private Ice.Lib.Framework.EpiTokenDate tdFromDate;
        private Ice.Lib.Framework.EpiLabel lblLastRunTime;
/// <summary>
/// Zero counts as null, and the mask "h:mm tt" uses a 12-hour clock.
/// </summary>
private Ice.Lib.Framework.EpiTimeEditor teLastRunTime;
        private Ice.Lib.Framework.EpiLabel lblNumSchedulers;
        /// <summary>
        /// The mask allows an optional minus and up to 15 digits, and the value may be null.
        /// </summary>
        private Ice.Lib.Framework.EpiNumericEditor eneNumSchedulers;
        #endregion
        private System.ComponentModel.IContainer components = null;

        public DetailPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        ///// <summary> 
        ///// Clean up any resources being used.
        ///// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not on the finalizer path.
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
        this.grpSchedule = new Ice.Lib.Framework.EpiGroupBox();
            this.lblUserDesc = new Ice.Lib.Framework.EpiLabel();
            this.txtUserDesc = new Ice.Lib.Framework.EpiTextBox();
            this.lblRecurring = new Ice.Lib.Framework.EpiLabel();
            this.cboSchedule = new Ice.Lib.Framework.EpiUltraCombo();
            this.chkRecurring = new Ice.Lib.Framework.EpiCheckBox();
            this.lblSchedule = new Ice.Lib.Framework.EpiLabel();
            this.grpDates = new Ice.Lib.Framework.EpiGroupBox();
            this.eneNumSchedulers = new Ice.Lib.Framework.EpiNumericEditor();
            this.lblNumSchedulers = new Ice.Lib.Framework.EpiLabel();
            this.tdToDate = new Ice.Lib.Framework.EpiTokenDate();
            this.tdFromDate = new Ice.Lib.Framework.EpiTokenDate();
            this.lblToDate = new Ice.Lib.Framework.EpiLabel();
            this.chkEditList = new Ice.Lib.Framework.EpiCheckBox();
            this.lblEditList = new Ice.Lib.Framework.EpiLabel();
            this.lblFromDate = new Ice.Lib.Framework.EpiLabel();
            this.grpLastRun = new Ice.Lib.Framework.EpiGroupBox();
            this.teLastRunTime = new Ice.Lib.Framework.EpiTimeEditor();
            this.lblLastRunTime = new Ice.Lib.Framework.EpiLabel();
            this.dtLastRunDate = new Ice.Lib.Framework.EpiDateTimeEditor();
            this.txtUserID = new Ice.Lib.Framework.EpiTextBox();
            this.lblUserID = new Ice.Lib.Framework.EpiLabel();
            this.lblLastRunDate = new Ice.Lib.Framework.EpiLabel();
            this.grpSite = new Ice.Lib.Framework.EpiGroupBox();
            this.lblPlantfilter = new Ice.Lib.Framework.EpiBoundLabel();
            this.txtPlantfilter = new Ice.Lib.Framework.EpiTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grpSchedule)).BeginInit();
            this.grpSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecurring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDates)).BeginInit();
            this.grpDates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eneNumSchedulers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEditList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLastRun)).BeginInit();
            this.grpLastRun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teLastRunTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastRunDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSite)).BeginInit();
            this.grpSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlantfilter)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSchedule
            // 
            this.grpSchedule.Controls.Add(this.lblUserDesc);
            this.grpSchedule.Controls.Add(this.txtUserDesc);
            this.grpSchedule.Controls.Add(this.lblRecurring);
            this.grpSchedule.Controls.Add(this.cboSchedule);
            this.grpSchedule.Controls.Add(this.chkRecurring);
            this.grpSchedule.Controls.Add(this.lblSchedule);
            this.grpSchedule.EpiGuid = "e67f0198-2fbc-49a8-b06b-515bb0ce3b1a";
            this.grpSchedule.Location = new System.Drawing.Point(16, 239);
            this.grpSchedule.Name = "grpSchedule";
            this.grpSchedule.Size = new System.Drawing.Size(486, 70);
            this.grpSchedule.TabIndex = 12;
            // 
            // lblUserDesc
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.lblUserDesc.Appearance = appearance1;
            this.lblUserDesc.EpiGuid = "6319797d-ee42-484c-abde-ab3972baddb4";
            this.lblUserDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblUserDesc.Location = new System.Drawing.Point(8, 40);
            this.lblUserDesc.Name = "lblUserDesc";
            this.lblUserDesc.Size = new System.Drawing.Size(144, 20);
            this.lblUserDesc.TabIndex = 108;
            resources.ApplyResources(this.lblUserDesc, "lblUserDesc");
            // 
            // txtUserDesc
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.txtUserDesc.Appearance = appearance2;
            this.txtUserDesc.AutoSize = false;
            this.txtUserDesc.DBColumn = "TaskNote";
            this.txtUserDesc.EpiBinding = "JobLoadRestoreParam.TaskNote";
            this.txtUserDesc.EpiGuid = "7284ebe5-7501-4006-a81a-9d7452920b2b";
            this.txtUserDesc.EpiLabel = "lblUserDesc";
            this.txtUserDesc.Location = new System.Drawing.Point(152, 40);
            this.txtUserDesc.Name = "txtUserDesc";
            this.txtUserDesc.Size = new System.Drawing.Size(300, 20);
            this.txtUserDesc.TabIndex = 109;
            // 
            // lblRecurring
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.lblRecurring.Appearance = appearance3;
            this.lblRecurring.EpiGuid = "099ce141-2b23-49ec-9b1d-35ce8f9e49cf";
            this.lblRecurring.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecurring.Location = new System.Drawing.Point(360, 16);
            this.lblRecurring.Name = "lblRecurring";
            this.lblRecurring.Size = new System.Drawing.Size(80, 16);
            this.lblRecurring.TabIndex = 1;
            resources.ApplyResources(this.lblRecurring, "lblRecurring");
            // 
            // cboSchedule
            // 
            this.cboSchedule.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cboSchedule.DBColumn = "AgentSchedNum";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboSchedule.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cboSchedule.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.cboSchedule.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cboSchedule.EpiBinding = "JobLoadRestoreParam.AgentSchedNum";
            this.cboSchedule.EpiGuid = "220d8763-69a8-4def-a1d7-97c7b6eda68c";
            this.cboSchedule.EpiLabel = "lblSchedule";
            this.cboSchedule.Location = new System.Drawing.Point(152, 16);
            this.cboSchedule.Name = "cboSchedule";
            this.cboSchedule.RetrieveOnActivate = false;
            this.cboSchedule.Size = new System.Drawing.Size(184, 22);
            this.cboSchedule.TabIndex = 0;
            // 
            // chkRecurring
            // 
            this.chkRecurring.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkRecurring.DBColumn = "RecurringTask";
            this.chkRecurring.EpiBinding = "JobLoadRestoreParam.RecurringTask";
            this.chkRecurring.EpiGuid = "d9e6f1b1-f581-418a-ab73-15e7fffe25c9";
            this.chkRecurring.EpiLabel = "lblRecurring";
            this.chkRecurring.Location = new System.Drawing.Point(344, 16);
            this.chkRecurring.Name = "chkRecurring";
            this.chkRecurring.Size = new System.Drawing.Size(16, 16);
            this.chkRecurring.TabIndex = 100;
            // 
            // lblSchedule
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.lblSchedule.Appearance = appearance4;
            this.lblSchedule.EpiGuid = "8ae323e9-7a82-44e0-96bb-88938eeabf05";
            this.lblSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSchedule.Location = new System.Drawing.Point(64, 16);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new System.Drawing.Size(88, 20);
            this.lblSchedule.TabIndex = 102;
            resources.ApplyResources(this.lblSchedule, "lblSchedule");
            // 
            // grpDates
            // 
            this.grpDates.Controls.Add(this.eneNumSchedulers);
            this.grpDates.Controls.Add(this.lblNumSchedulers);
            this.grpDates.Controls.Add(this.tdToDate);
            this.grpDates.Controls.Add(this.tdFromDate);
            this.grpDates.Controls.Add(this.lblToDate);
            this.grpDates.Controls.Add(this.chkEditList);
            this.grpDates.Controls.Add(this.lblEditList);
            this.grpDates.Controls.Add(this.lblFromDate);
            this.grpDates.EpiGuid = "50313409-62e0-4cd4-8f84-097de65dd5de";
            this.grpDates.Location = new System.Drawing.Point(16, 8);
            this.grpDates.Name = "grpDates";
            this.grpDates.Size = new System.Drawing.Size(488, 122);
            this.grpDates.TabIndex = 0;
            resources.ApplyResources(this.grpDates, "grpDates");
            // 
            // eneNumSchedulers
            // 
            this.eneNumSchedulers.AlwaysInEditMode = true;
            appearance5.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.eneNumSchedulers.Appearance = appearance5;
            this.eneNumSchedulers.DBColumn = "NumSchedulers";
            this.eneNumSchedulers.EpiBinding = "JobLoadRestoreParam.NumSchedulers";
            this.eneNumSchedulers.EpiGuid = "ce125af7-98b9-4cf6-902a-18a7caac1988";
            this.eneNumSchedulers.EpiLabel = "lblNumSchedulers";
            this.eneNumSchedulers.Location = new System.Drawing.Point(224, 89);
            this.eneNumSchedulers.MaskInput = "-nnnnnnnnnnnnnnn";
            this.eneNumSchedulers.Name = "eneNumSchedulers";
            this.eneNumSchedulers.Nullable = true;
            this.eneNumSchedulers.PromptChar = ' ';
            this.eneNumSchedulers.Size = new System.Drawing.Size(37, 21);
            this.eneNumSchedulers.TabIndex = 13;
            // 
            // lblNumSchedulers
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.lblNumSchedulers.Appearance = appearance6;
            this.lblNumSchedulers.EpiGuid = "7164966d-a49d-4e27-a4eb-113ba86f7b67";
            this.lblNumSchedulers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblNumSchedulers.Location = new System.Drawing.Point(10, 89);
            this.lblNumSchedulers.Name = "lblNumSchedulers";
            this.lblNumSchedulers.Size = new System.Drawing.Size(214, 20);
            this.lblNumSchedulers.TabIndex = 12;
            resources.ApplyResources(this.lblNumSchedulers, "lblNumSchedulers");
            // 
            // tdToDate
            // 
            this.tdToDate.BackColor = System.Drawing.Color.Transparent;
            this.tdToDate.DBColumn = null;
            this.tdToDate.EpiBinding = "JobLoadRestoreParam.EndDate";
            this.tdToDate.EpiBindingToken = "JobLoadRestoreParam.EndDateToken";
            this.tdToDate.EpiGuid = "cf2c98d4-b2ca-4ae7-b715-d3f551b7cb48";
            this.tdToDate.EpiLabel = "lblToDate";
            this.tdToDate.IsBackgroundTransparent = true;
            this.tdToDate.Location = new System.Drawing.Point(224, 43);
            this.tdToDate.Name = "tdToDate";
            this.tdToDate.Size = new System.Drawing.Size(208, 21);
            this.tdToDate.TabIndex = 11;
            // 
            // tdFromDate
            // 
            this.tdFromDate.BackColor = System.Drawing.Color.Transparent;
            this.tdFromDate.DBColumn = null;
            this.tdFromDate.EpiBinding = "JobLoadRestoreParam.StartDate";
            this.tdFromDate.EpiBindingToken = "JobLoadRestoreParam.StartDateToken";
            this.tdFromDate.EpiGuid = "3d29fdce-9a9f-40a4-915a-14f9f14aafb4";
            this.tdFromDate.EpiLabel = "lblFromDate";
            this.tdFromDate.IsBackgroundTransparent = true;
            this.tdFromDate.Location = new System.Drawing.Point(224, 20);
            this.tdFromDate.Name = "tdFromDate";
            this.tdFromDate.Size = new System.Drawing.Size(208, 21);
            this.tdFromDate.TabIndex = 10;
            // 
            // lblToDate
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.lblToDate.Appearance = appearance7;
            this.lblToDate.EpiGuid = "d89fb73f-7ad0-43a7-be43-88c72d58c000";
            this.lblToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblToDate.Location = new System.Drawing.Point(96, 44);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(128, 20);
            this.lblToDate.TabIndex = 6;
            resources.ApplyResources(this.lblToDate, "lblToDate");
            // 
            // chkEditList
            // 
            this.chkEditList.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkEditList.DBColumn = "OverRideJobList";
            this.chkEditList.EpiBinding = "JobLoadRestoreParam.OverRideJobList";
            this.chkEditList.EpiGuid = "e67aba0f-9621-4ce2-9b7c-251f3dea0513";
            this.chkEditList.EpiLabel = "lblEditList";
            this.chkEditList.Location = new System.Drawing.Point(224, 67);
            this.chkEditList.Name = "chkEditList";
            this.chkEditList.Size = new System.Drawing.Size(24, 24);
            this.chkEditList.TabIndex = 5;
            // 
            // lblEditList
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this.lblEditList.Appearance = appearance8;
            this.lblEditList.EpiGuid = "77a8336d-e47b-48a1-a935-437374d036ad";
            this.lblEditList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblEditList.Location = new System.Drawing.Point(48, 67);
            this.lblEditList.Name = "lblEditList";
            this.lblEditList.Size = new System.Drawing.Size(176, 20);
            this.lblEditList.TabIndex = 4;
            resources.ApplyResources(this.lblEditList, "lblEditList");
            // 
            // lblFromDate
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this.lblFromDate.Appearance = appearance9;
            this.lblFromDate.EpiGuid = "d98bd4cd-204a-45c0-9bfd-df47196aa1de";
            this.lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFromDate.Location = new System.Drawing.Point(96, 20);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(128, 20);
            this.lblFromDate.TabIndex = 7;
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            // 
            // grpLastRun
            // 
            this.grpLastRun.Controls.Add(this.teLastRunTime);
            this.grpLastRun.Controls.Add(this.lblLastRunTime);
            this.grpLastRun.Controls.Add(this.dtLastRunDate);
            this.grpLastRun.Controls.Add(this.txtUserID);
            this.grpLastRun.Controls.Add(this.lblUserID);
            this.grpLastRun.Controls.Add(this.lblLastRunDate);
            this.grpLastRun.EpiGuid = "69100160-5c77-487e-b9f9-3ee87fb2f194";
            this.grpLastRun.Location = new System.Drawing.Point(16, 136);
            this.grpLastRun.Name = "grpLastRun";
            this.grpLastRun.Size = new System.Drawing.Size(486, 97);
            this.grpLastRun.TabIndex = 11;
            resources.ApplyResources(this.grpLastRun, "grpLastRun");
            // 
            // teLastRunTime
            // 
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.teLastRunTime.Appearance = appearance10;
            this.teLastRunTime.DashboardCondition = Ice.Lib.Framework.DashboardCondition.None;
            this.teLastRunTime.DashboardHonorNull = false;
            this.teLastRunTime.DashboardPrompt = false;
            this.teLastRunTime.DBColumn = "LastRunTime";
            this.teLastRunTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.teLastRunTime.EpiBinding = "JobLoadRestoreParam.LastRunTime";
            this.teLastRunTime.EpiGuid = "dda5d36c-f050-4254-a20a-4144f999d605";
            this.teLastRunTime.EpiLabel = "lblLastRunTime";
            this.teLastRunTime.EpiTreatZeroAsNull = true;
            this.teLastRunTime.FormatString = "t";
            this.teLastRunTime.Location = new System.Drawing.Point(176, 42);
            this.teLastRunTime.MaskInput = "h:mm tt";
            this.teLastRunTime.Name = "teLastRunTime";
            this.teLastRunTime.PromptChar = ' ';
            this.teLastRunTime.Size = new System.Drawing.Size(120, 21);
            this.teLastRunTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.teLastRunTime.StartupProps = null;
            this.teLastRunTime.TabIndex = 16;
            this.teLastRunTime.Use24HourClock = false;
            // 
            // lblLastRunTime
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this.lblLastRunTime.Appearance = appearance11;
            this.lblLastRunTime.EpiGuid = "67f7e3e7-b750-450d-8129-3dba84e1d574";
            this.lblLastRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblLastRunTime.Location = new System.Drawing.Point(56, 42);
            this.lblLastRunTime.Name = "lblLastRunTime";
            this.lblLastRunTime.Size = new System.Drawing.Size(120, 20);
            this.lblLastRunTime.TabIndex = 15;
            resources.ApplyResources(this.lblLastRunTime, "lblLastRunTime");
            // 
            // dtLastRunDate
            // 
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dtLastRunDate.Appearance = appearance12;
            this.dtLastRunDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtLastRunDate.DateTime = new System.DateTime(2005, 6, 28, 0, 0, 0, 0);
            this.dtLastRunDate.DBColumn = "LastRunDate";
            this.dtLastRunDate.EpiBinding = "JobLoadRestoreParam.LastRunDate";
            this.dtLastRunDate.EpiGuid = "cc5c6612-fd08-41d8-980e-cd752affc11b";
            this.dtLastRunDate.EpiLabel = "lblLastRunDate";
            this.dtLastRunDate.Location = new System.Drawing.Point(176, 16);
            this.dtLastRunDate.Name = "dtLastRunDate";
            this.dtLastRunDate.Size = new System.Drawing.Size(120, 21);
            this.dtLastRunDate.TabIndex = 0;
            this.dtLastRunDate.Value = new System.DateTime(2005, 6, 28, 0, 0, 0, 0);
            // 
            // txtUserID
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this.txtUserID.Appearance = appearance13;
            this.txtUserID.AutoSize = false;
            this.txtUserID.DBColumn = "LastRunUserID";
            this.txtUserID.EpiBinding = "JobLoadRestoreParam.LastRunUserID";
            this.txtUserID.EpiGuid = "f10037ab-f146-46b6-9fda-c68e5de7a114";
            this.txtUserID.EpiLabel = "lblUserID";
            this.txtUserID.Location = new System.Drawing.Point(176, 69);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(120, 20);
            this.txtUserID.TabIndex = 2;
            resources.ApplyResources(this.txtUserID, "txtUserID");
            // 
            // lblUserID
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this.lblUserID.Appearance = appearance14;
            this.lblUserID.EpiGuid = "12272335-51cc-46e6-ba4a-e6845dae08cf";
            this.lblUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblUserID.Location = new System.Drawing.Point(48, 69);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(128, 20);
            this.lblUserID.TabIndex = 14;
            resources.ApplyResources(this.lblUserID, "lblUserID");
            // 
            // lblLastRunDate
            // 
            resources.ApplyResources(appearance15, "appearance15");
            this.lblLastRunDate.Appearance = appearance15;
            this.lblLastRunDate.EpiGuid = "c32d6087-2407-465c-9efa-2f83c8e0b34e";
            this.lblLastRunDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblLastRunDate.Location = new System.Drawing.Point(48, 16);
            this.lblLastRunDate.Name = "lblLastRunDate";
            this.lblLastRunDate.Size = new System.Drawing.Size(128, 20);
            this.lblLastRunDate.TabIndex = 12;
            resources.ApplyResources(this.lblLastRunDate, "lblLastRunDate");
            // 
            // grpSite
            // 
            this.grpSite.Controls.Add(this.lblPlantfilter);
            this.grpSite.Controls.Add(this.txtPlantfilter);
            this.grpSite.EpiGuid = "5e90b07d-a5af-4771-adcd-99e3557ba9fd";
            this.grpSite.Location = new System.Drawing.Point(16, 315);
            this.grpSite.Name = "grpSite";
            this.grpSite.Size = new System.Drawing.Size(486, 66);
            this.grpSite.TabIndex = 13;
            resources.ApplyResources(this.grpSite, "grpSite");
            // 
            // lblPlantfilter
            // 
            resources.ApplyResources(appearance16, "appearance16");
            this.lblPlantfilter.Appearance = appearance16;
            this.lblPlantfilter.DBColumn = null;
            this.lblPlantfilter.EpiGuid = "42e29fc3-79f9-4351-9fdf-cc6e42272d0c";
            this.lblPlantfilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPlantfilter.Location = new System.Drawing.Point(36, 30);
            this.lblPlantfilter.Name = "lblPlantfilter";
            this.lblPlantfilter.Size = new System.Drawing.Size(120, 20);
            this.lblPlantfilter.TabIndex = 1;
            resources.ApplyResources(this.lblPlantfilter, "lblPlantfilter");
            // 
            // txtPlantfilter
            // 
            resources.ApplyResources(appearance17, "appearance17");
            this.txtPlantfilter.Appearance = appearance17;
            this.txtPlantfilter.AutoSize = false;
            this.txtPlantfilter.EpiGuid = "1587d2b8-4161-400f-ad6f-d78d74af5a08";
            this.txtPlantfilter.EpiLabel = "lblPlantfilter";
            this.txtPlantfilter.Location = new System.Drawing.Point(162, 30);
            this.txtPlantfilter.Name = "txtPlantfilter";
            this.txtPlantfilter.ReadOnly = true;
            this.txtPlantfilter.Size = new System.Drawing.Size(228, 20);
            this.txtPlantfilter.TabIndex = 0;
            // 
            // DetailPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.grpSite);
            this.Controls.Add(this.grpSchedule);
            this.Controls.Add(this.grpDates);
            this.Controls.Add(this.grpLastRun);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(510, 391);
            this.Controls.SetChildIndex(this.grpLastRun, 0);
            this.Controls.SetChildIndex(this.grpDates, 0);
            this.Controls.SetChildIndex(this.grpSchedule, 0);
            this.Controls.SetChildIndex(this.grpSite, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpSchedule)).EndInit();
            this.grpSchedule.ResumeLayout(false);
            this.grpSchedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecurring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDates)).EndInit();
            this.grpDates.ResumeLayout(false);
            this.grpDates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eneNumSchedulers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEditList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLastRun)).EndInit();
            this.grpLastRun.ResumeLayout(false);
            this.grpLastRun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teLastRunTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastRunDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSite)).EndInit();
            this.grpSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPlantfilter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
