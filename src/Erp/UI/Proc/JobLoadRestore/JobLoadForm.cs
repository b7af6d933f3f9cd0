/*
 * Hosts a single docked main panel and passes toolbar, grid and close actions to a Transaction
 * that holds the report parameters. The constructor links the transaction to this form and its
 * status panel, then subscribes to ReportParmsView notifications; Dispose removes that
 * subscription. OnFormLoaded checks access and, depending on the launch options, loads parameters
 * from an agent schedule or from a process task definition. SetDisplay binds the schedule combo
 * and then notifies the parameter view, which runs the handler that sets the plant filter text.
 * Grid insert and delete requests are cancelled and redone through the transaction, so rows are
 * only created or removed there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Ice.Lib.Framework;
using Ice.Lib.Report;
using System.ComponentModel;
using Ice.UI.FormFunctions;
using Ice.Lib.Searches;

namespace Erp.UI.Proc.JobLoadRestore
{
    /// <summary>
    /// Form derived from EpiBaseForm; its handlers use the trans field set by the EpiTransaction
    /// constructor.
    /// </summary>
    public class JobLoadForm : EpiBaseForm
    {

        #region Variable Declarations (Non-Progress Vars)
        private Ice.Lib.Framework.EpiRetrievalSequencer retrieverSet;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar baseStatusBar;
        private Ice.Lib.Framework.EpiUltraComboPlus navControl;
        private UltraToolbarsManager baseToolbarsManager;
        private Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager;
        private IContainer components;
        /// <summary>
        /// Set only in the EpiTransaction constructor from the passed-in transaction; nearly every
        /// handler below reads it.
        /// </summary>
        private Transaction trans;
        private DataTable dtSortBy;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _JobLoadForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _JobLoadForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _JobLoadForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _JobLoadForm_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _JobLoadFormUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _JobLoadFormUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _JobLoadFormUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _JobLoadFormUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _JobLoadFormAutoHideControl;
        private DataTable dtTokenDate;
        private MainPanel mainPanel1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;

        #endregion Variable Declarations (Non-Progress Vars)

        #region Contructors
        /// <summary>
        /// Constructor for EpiBaseDialog - Logs and Maintenance must use this constructor 
        /// </summary>
        public JobLoadForm(Ice.Lib.Framework.Win2WebArgs args)
        {
            InitializeComponent();

        }
        /// <summary>
        /// Creates the form for the given transaction.
        /// </summary>
        /// <param name="iTrans"></param>
        public JobLoadForm(EpiTransaction iTrans)
            : base(iTrans)
        {
            //
            // Required by the Windows Form Designer 
            //
            InitializeComponent();
            // The cast throws InvalidCastException if the caller passes an EpiTransaction that is
            // not this module's Transaction.
            this.trans = (Transaction)iTrans;
            this.trans.ParentForm = this;
            // "sbpStatus" must match the key given to ultraStatusPanel1 in InitializeComponent, or
            // this lookup finds no panel.
            this.trans.StatusPanel = this.baseStatusBar.Panels["sbpStatus"];
            // Runs after InitializeComponent because the toolbars manager must already exist.
            base.SetupToolbarImages(baseToolbarsManager);
            this.retrieverSet = new EpiRetrievalSequencer(this.trans);
            this.dtSortBy = new DataTable();
            dtTokenDate = new DataTable();

            // Starting text shown until the first parameter-view notification runs
            // ReportParmsView_EpiViewNotification.
            this.mainPanel1.detailPanel1.txtPlantfilter.Text = EpiString.GetString("AllSelected");
            // Paired with the matching removal in Dispose; a change to one must be made to the
            // other.
            this.trans.ReportParmsView.EpiViewNotification += new EpiViewNotification(this.ReportParmsView_EpiViewNotification);
            
        }
        #endregion Contructors

        #region IDispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Removal failures show a message naming the form instead of throwing, so
                    // components are still disposed and base.Dispose still runs.
                    this.Load -= new System.EventHandler(this.ReportForm_Load);
                    this.trans.ReportParmsView.EpiViewNotification -= new EpiViewNotification(this.ReportParmsView_EpiViewNotification);
                }
                catch
                {
                    Ice.Lib.EpiMessageBox.Show( EpiString.GetString("EventDeregError")+this.Name );
                }


                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion IDisposable


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// </summary>
       private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Ice.Lib.Framework.EpiStyleSettings epistylesettings1 = new Ice.Lib.Framework.EpiStyleSettings();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobLoadForm));
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerateTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Navigation Toolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerateTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("logoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerateTool");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("945c8600-7014-45ba-b044-09f87162d981"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("a874039c-ae50-46d1-9b8e-a710427ba818"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("945c8600-7014-45ba-b044-09f87162d981"), -1);
            this.navControl = new Ice.Lib.Framework.EpiUltraComboPlus();
            this.mainPanel1 = new Erp.UI.Proc.JobLoadRestore.MainPanel();
            this.baseStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.baseToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._JobLoadForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._JobLoadForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._JobLoadForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._JobLoadForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._JobLoadFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._JobLoadFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._JobLoadFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._JobLoadFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._JobLoadFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navControl
            // 
            this.navControl.ChangesRows = true;
            this.navControl.EpiGuid = "cb27bd11-f6d2-44a0-8686-16db4b4cd048";
            epistylesettings1.ApplyToChildren = true;
            epistylesettings1.StyleSetCategory = "EpiUltraComboPlus";
            this.navControl.EpiStyleSettings = epistylesettings1;
            this.navControl.Location = new System.Drawing.Point(10000, 10000);
            this.navControl.Name = "navControl";
            this.navControl.Size = new System.Drawing.Size(287, 24);
            this.navControl.TabIndex = 36;
            this.navControl.TabStop = false;
            this.navControl.Visible = false;
            // 
            // mainPanel1
            // 
            this.mainPanel1.AutoScroll = true;
            this.mainPanel1.EpiGuid = "dfc94580-53fd-4d90-82dd-61b331d517f6";
            this.mainPanel1.EpiSelectedSheet = "detailPanel1";
            this.mainPanel1.Location = new System.Drawing.Point(0, 18);
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Size = new System.Drawing.Size(530, 419);
            this.mainPanel1.TabIndex = 41;
            // 
            // baseStatusBar
            // 
            this.baseStatusBar.Location = new System.Drawing.Point(0, 502);
            this.baseStatusBar.Name = "baseStatusBar";
            ultraStatusPanel1.Key = "sbpStatus";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
            ultraStatusPanel2.Key = "sbpCompany";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            resources.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
            ultraStatusPanel3.Key = "sbpDate";
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
            resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
            ultraStatusPanel4.Key = "sbpTime";
            ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
            resources.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
            this.baseStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4});
            this.baseStatusBar.Size = new System.Drawing.Size(530, 20);
            this.baseStatusBar.TabIndex = 0;
            // 
            // baseToolbarsManager
            // 
            this.baseToolbarsManager.DesignerFlags = 1;
            this.baseToolbarsManager.DockWithinContainer = this;
            this.baseToolbarsManager.DockWithinContainerBaseType = typeof(Ice.Lib.Framework.EpiBaseForm);
            this.baseToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4,
            popupMenuTool5,
            popupMenuTool6});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.FloatingSize = new System.Drawing.Size(210, 22);
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            ultraToolbar3.DockedColumn = 1;
            ultraToolbar3.DockedRow = 1;
            ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
            this.baseToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
            popupMenuTool7.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool7.SharedPropsInternal, "popupMenuTool7.SharedPropsInternal");
            popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            popupMenuTool7.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool8.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool8.SharedPropsInternal, "popupMenuTool8.SharedPropsInternal");
            buttonTool11.InstanceProps.IsFirstInGroup = true;
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13});
            popupMenuTool8.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool9.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool9.SharedPropsInternal, "popupMenuTool9.SharedPropsInternal");
            popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14});
            popupMenuTool9.ForceApplyResources = "SharedPropsInternal";
            appearance1.Image = 0;
            buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = 0;
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool15.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
            buttonTool15.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = 2;
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = 2;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool16.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool16.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = 3;
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = 3;
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(buttonTool17.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            buttonTool17.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
            buttonTool17.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool18.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool18.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = 4;
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = 4;
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool19.SharedPropsInternal, "buttonTool19.SharedPropsInternal");
            buttonTool19.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            buttonTool19.ForceApplyResources = "SharedPropsInternal";
            appearance9.Image = 5;
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = 5;
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            resources.ApplyResources(buttonTool20.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool20.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            buttonTool20.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = 6;
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = 6;
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool21.SharedPropsInternal");
            buttonTool21.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            buttonTool21.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool22.ForceApplyResources = "SharedPropsInternal";
            appearance13.Image = 8;
            buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = 8;
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool23.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
            buttonTool23.ForceApplyResources = "SharedPropsInternal";
            appearance15.Image = 7;
            buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.Image = 7;
            buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool24.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
            buttonTool24.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
            buttonTool24.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool10.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool10.SharedPropsInternal, "popupMenuTool10.SharedPropsInternal");
            stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29});
            popupMenuTool10.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool30.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            buttonTool30.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            buttonTool31.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool32.SharedPropsInternal, "buttonTool32.SharedPropsInternal");
            buttonTool32.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool33.SharedPropsInternal, "buttonTool33.SharedPropsInternal");
            buttonTool33.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool34.SharedPropsInternal, "buttonTool34.SharedPropsInternal");
            buttonTool34.ForceApplyResources = "SharedPropsInternal";
            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            buttonTool35.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool35.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            resources.ApplyResources(buttonTool36.SharedPropsInternal, "buttonTool36.SharedPropsInternal");
            buttonTool36.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool11.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            controlContainerTool1.ControlName = "navControl";
            resources.ApplyResources(controlContainerTool1.SharedPropsInternal, "controlContainerTool1.SharedPropsInternal");
            controlContainerTool1.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool12.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool12.SharedPropsInternal, "popupMenuTool12.SharedPropsInternal");
            popupMenuTool12.SharedPropsInternal.Visible = false;
            popupMenuTool12.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool13.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool13.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
            popupMenuTool13.SharedPropsInternal.Visible = false;
            popupMenuTool13.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool14.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool14.SharedPropsInternal, "popupMenuTool14.SharedPropsInternal");
            popupMenuTool14.SharedPropsInternal.Visible = false;
            popupMenuTool14.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool15.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            popupMenuTool15.SharedPropsInternal.Visible = false;
            resources.ApplyResources(buttonTool37.SharedPropsInternal, "buttonTool37.SharedPropsInternal");
            buttonTool37.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            buttonTool37.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool38.SharedPropsInternal, "buttonTool38.SharedPropsInternal");
            buttonTool38.ForceApplyResources = "SharedPropsInternal";
            this.baseToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool7,
            popupMenuTool8,
            popupMenuTool9,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            popupMenuTool10,
            buttonTool30,
            stateButtonTool2,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            popupMenuTool11,
            controlContainerTool1,
            popupMenuTool12,
            popupMenuTool13,
            popupMenuTool14,
            popupMenuTool15,
            buttonTool37,
            buttonTool38});
            // 
            // _JobLoadForm_Toolbars_Dock_Area_Left
            // 
            this._JobLoadForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._JobLoadForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._JobLoadForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._JobLoadForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._JobLoadForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 46);
            this._JobLoadForm_Toolbars_Dock_Area_Left.Name = "_JobLoadForm_Toolbars_Dock_Area_Left";
            this._JobLoadForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 456);
            this._JobLoadForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _JobLoadForm_Toolbars_Dock_Area_Right
            // 
            this._JobLoadForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._JobLoadForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._JobLoadForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._JobLoadForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._JobLoadForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(530, 46);
            this._JobLoadForm_Toolbars_Dock_Area_Right.Name = "_JobLoadForm_Toolbars_Dock_Area_Right";
            this._JobLoadForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 456);
            this._JobLoadForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _JobLoadForm_Toolbars_Dock_Area_Top
            // 
            this._JobLoadForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._JobLoadForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._JobLoadForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._JobLoadForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._JobLoadForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._JobLoadForm_Toolbars_Dock_Area_Top.Name = "_JobLoadForm_Toolbars_Dock_Area_Top";
            this._JobLoadForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(530, 46);
            this._JobLoadForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _JobLoadForm_Toolbars_Dock_Area_Bottom
            // 
            this._JobLoadForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._JobLoadForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._JobLoadForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._JobLoadForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._JobLoadForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 502);
            this._JobLoadForm_Toolbars_Dock_Area_Bottom.Name = "_JobLoadForm_Toolbars_Dock_Area_Bottom";
            this._JobLoadForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(530, 0);
            this._JobLoadForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.baseToolbarsManager;
            // 
            // baseDockManager
            // 
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.mainPanel1;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(64, 88, 144, 112);
            dockableControlPane1.Size = new System.Drawing.Size(520, 419);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(530, 437);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.baseDockManager.HostControl = this;
            this.baseDockManager.ShowCloseButton = false;
            // 
            // _JobLoadFormUnpinnedTabAreaLeft
            // 
            this._JobLoadFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._JobLoadFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._JobLoadFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 46);
            this._JobLoadFormUnpinnedTabAreaLeft.Name = "_JobLoadFormUnpinnedTabAreaLeft";
            this._JobLoadFormUnpinnedTabAreaLeft.Owner = this.baseDockManager;
            this._JobLoadFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 456);
            this._JobLoadFormUnpinnedTabAreaLeft.TabIndex = 6;
            // 
            // _JobLoadFormUnpinnedTabAreaRight
            // 
            this._JobLoadFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._JobLoadFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._JobLoadFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(530, 46);
            this._JobLoadFormUnpinnedTabAreaRight.Name = "_JobLoadFormUnpinnedTabAreaRight";
            this._JobLoadFormUnpinnedTabAreaRight.Owner = this.baseDockManager;
            this._JobLoadFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 456);
            this._JobLoadFormUnpinnedTabAreaRight.TabIndex = 7;
            // 
            // _JobLoadFormUnpinnedTabAreaTop
            // 
            this._JobLoadFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._JobLoadFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._JobLoadFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 46);
            this._JobLoadFormUnpinnedTabAreaTop.Name = "_JobLoadFormUnpinnedTabAreaTop";
            this._JobLoadFormUnpinnedTabAreaTop.Owner = this.baseDockManager;
            this._JobLoadFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(530, 0);
            this._JobLoadFormUnpinnedTabAreaTop.TabIndex = 8;
            // 
            // _JobLoadFormUnpinnedTabAreaBottom
            // 
            this._JobLoadFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._JobLoadFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._JobLoadFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 502);
            this._JobLoadFormUnpinnedTabAreaBottom.Name = "_JobLoadFormUnpinnedTabAreaBottom";
            this._JobLoadFormUnpinnedTabAreaBottom.Owner = this.baseDockManager;
            this._JobLoadFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(530, 0);
            this._JobLoadFormUnpinnedTabAreaBottom.TabIndex = 9;
            // 
            // _JobLoadFormAutoHideControl
            // 
            this._JobLoadFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._JobLoadFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._JobLoadFormAutoHideControl.Name = "_JobLoadFormAutoHideControl";
            this._JobLoadFormAutoHideControl.Owner = this.baseDockManager;
            this._JobLoadFormAutoHideControl.TabIndex = 10;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Top;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 46);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(530, 442);
            this.windowDockingArea1.TabIndex = 42;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.mainPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(530, 437);
            this.dockableWindow1.TabIndex = 47;
            // 
            // JobLoadForm
            // 
            this.ClientSize = new System.Drawing.Size(530, 522);
            this.Controls.Add(this._JobLoadFormAutoHideControl);
            this.Controls.Add(this.navControl);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._JobLoadFormUnpinnedTabAreaTop);
            this.Controls.Add(this._JobLoadFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._JobLoadFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._JobLoadFormUnpinnedTabAreaRight);
            this.Controls.Add(this._JobLoadForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._JobLoadForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._JobLoadForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._JobLoadForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.baseStatusBar);
            this.EpiGuid = "2dcd1674-5e34-4d98-b493-c75747027376";
            this.Name = "JobLoadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]

        static public void Main()
        {
        }
        #region Section for methods which may call Progress Procedures or other AppServer operations. 


        protected override void OnFormLoaded()
        {
            // Access is checked before any parameters are loaded from an agent or task.
            this.trans.ValidateAccess();

            

            if (LaunchFormOpts != null && LaunchFormOpts is Ice.UI.FormFunctions.ReportArgs)
            {
                Ice.UI.FormFunctions.ReportArgs rpArg = (Ice.UI.FormFunctions.ReportArgs)this.LaunchFormOpts;

                // ReportArgs supplies an agent ID, schedule number and task number (fields used as
                // named), and the parameters stored for that scheduled task are loaded.
                this.trans.GetParamsFromAgent(rpArg.agentID, rpArg.angetSchedNum, rpArg.agentTaskNum);
            }

            //+ -- Task Agent Run Section -- --+//
            if (LaunchFormOpts != null && LaunchFormOpts is Ice.UI.FormFunctions.ProcessArgs)
            {
                Ice.UI.FormFunctions.ProcessArgs prArg = (Ice.UI.FormFunctions.ProcessArgs)this.LaunchFormOpts;

                // ProcessArgs identifies a process task by company, system code, process ID and
                // task number, and that task's parameter definition is loaded.
                this.trans.GetParamTaskDef(prArg.processCompany, prArg.processSystemCode, prArg.processID, prArg.taskNum);
            }
            //+ -- Task Agent Run Section -- --+//

            base.OnFormLoaded();

        }


        private void GetNew()
        {
        }

        protected override void OnClickNew(string newButtonText)
        {
        }
        protected override void OnClickNew()
        {
            try
            {
                // Only the "customer" and "part" sheets add a record; any other sheet does
                // nothing.
                var key = Ice.Lib.Framework.FormFunctions.GetActiveSheetKey(this.mainPanel1);
                switch (key)
                {
                    case "customer":
                        this.trans.GetNewRecord("customerList");
                        break;
                    case "part":
                        this.trans.GetNewRecord("partList");
                        break;
                    default:
                        break;               
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so a failed add leaves the form
                // open.
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

        private void UpdateData()
        {
        }

        private void beforeRowInsert (object sender, Infragistics.Win.UltraWinGrid.BeforeRowInsertEventArgs e)
        {
            // Cancelling stops the grid from adding its own row; the new row comes from the
            // transaction instead.
            e.Cancel = true;
            string aBind = "";

            // The event is recorded before GetNewRecord so the transaction handles the new record
            // as an add click.
            this.trans.SetCurrentEvent(TransactionEvent.AddClick);

            // The sender must be an EpiUltraGrid, or the cast throws. A grid bound to "partList"
            // calls GetNewRecord("partList"); an empty binding adds nothing.
            aBind = ((EpiUltraGrid)(sender)).EpiBinding;
            if (aBind.Length > 0)
                this.trans.GetNewRecord(aBind);
        }

        private void grid_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // The grid's own delete is cancelled so that the transaction alone removes the current
            // record.
            e.Cancel = true;
            this.trans.Delete();
        }

        private void grid_AfterRowsDeleted(object sender, System.EventArgs e)
        {
            // Re-notifying the parameter view after a delete runs
            // ReportParmsView_EpiViewNotification again, which updates the plant filter text.
            this.trans.ReportParmsView.Notify(new EpiNotifyArgs(this, trans.ReportParmsView.Row, trans.ReportParmsView.Column));
        }



        private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape on a grid goes to the same Undo that the toolbar Undo button uses.
            if (e.KeyCode == Keys.Escape)
            {
                Undo();                
            }
        }
        
        private void Undo()
        {
        }

        protected override void OnClickUndo()
        {
            this.Undo();
        }
        protected override void OnClickSave()
        {
            try
            {
                // Any exception from saving is swallowed, so a save never shows an error box.
                this.UpdateData();
            }
            catch { }
        }
        protected override void OnClickDelete()
        {
            try
            {
                this.trans.Delete();
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }
        protected override void OnClickClear()
        {
            try
            {
                // Clear asks the transaction for fresh parameters; on failure the exception box is
                // shown.
                this.trans.GetNewParameters();
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }


        private void SetupCombos()
        {
            //  schedule list
            this.mainPanel1.detailPanel1.cboSchedule.DataSource = this.trans.Schedules;  //  bind to datasource
            // Users see SchedDesc, while the selected value stored is AgentSchedNum.
            this.mainPanel1.detailPanel1.cboSchedule.DisplayMember = "SchedDesc";  //  configure member field of the above table as the display member
            this.mainPanel1.detailPanel1.cboSchedule.ValueMember = "AgentSchedNum";   
            // Restricts the dropdown's shown columns to SchedDesc.
            this.mainPanel1.detailPanel1.cboSchedule.SetColumnFilter(new string[] {"SchedDesc"});

            // This notification runs ReportParmsView_EpiViewNotification, so the plant filter text
            // is refreshed whenever the display is set.
            this.trans.ReportParmsView.Notify(new EpiNotifyArgs(this, trans.ReportParmsView.Row, trans.ReportParmsView.Column));  //  populate the fields on the report parameter sheet


        }

        /// <summary>
        /// Called when the display changes
        /// Sets up the combos
        /// </summary>
        protected override void SetDisplay()
        {
            base.SetDisplay();
            // Runs after base.SetDisplay so the combos are bound after the base display setup.
            SetupCombos();
        }


        private void ReportParmsView_EpiViewNotification(EpiDataView view, EpiNotifyArgs args)
        {
            // The checks run in order, and the second overrides the first. If plantList has 3 rows
            // and all are selected, the text ends as "AllSelected". If it has rows but not all are
            // selected, the text is "SomeSelected". If it has no rows and allRecordsSelected is
            // false, the text is left unchanged.
            if (this.trans.EpiDataViews["plantList"].dataView.Count > 0)
            {
                this.mainPanel1.detailPanel1.txtPlantfilter.Text = EpiString.GetString("SomeSelected");
            }
           if (this.trans.allRecordsSelected())
           {
               this.mainPanel1.detailPanel1.txtPlantfilter.Text = EpiString.GetString("AllSelected");
           }
        }
        
        /// <summary>
        /// Overrides the OnClosing method of the base and sets the close event on the transaction.
        /// A business object error cancels the close.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {

            // The close event is set before base.OnClosing so the transaction handles what follows
            // as a close.
            this.trans.SetCurrentEvent(TransactionEvent.CloseClick);

            try
            {
                base.OnClosing(e);
            }
            catch (Ice.Common.BusinessObjectException)
            {
                // Only a BusinessObjectException cancels the close; other exceptions pass on to
                // the caller.
                e.Cancel = true; //Abort the Close
            }
        }

        /// <summary>
        /// Load Form events. Here you can resize the report tool bar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportForm_Load(object sender, System.EventArgs e)
        {
            // Print and preview are hidden after the report toolbar is adjusted; the keys must
            // match the tool names created in InitializeComponent.
            Ice.Lib.Report.EpiReportFunctions.AdjustReportToolBar(this.baseToolbarsManager);
            this.baseToolbarsManager.Tools["PrintTool"].SharedProps.Visible = false;
            this.baseToolbarsManager.Tools["PrintPreviewTool"].SharedProps.Visible = false;
        }



        protected override void OnClickMiscTool(string ToolKey)
        {
            switch (ToolKey)
            {
                case "GenerateTool":                    
                    // The Generate toolbar button runs the process right away rather than
                    // scheduling it.
                    trans.RunDirect("Generate");
                    break;
                case "ProcessTool":
                    
                    // "ProcessTool" saves the parameters as a process task rather than running
                    // them.
                    trans.SaveProcessTask();

                    break;
                default:
                    break;
            }
            // base.OnClickMiscTool runs for every key, including the two handled above.
            base.OnClickMiscTool(ToolKey);
        }

        #endregion Section for methods which may call Progress Procedures or other AppServer operations.

    }
}
