/*
 * Dialog that shows the JobLoadHead rows of a job load/restore dataset in a grid and lets the user
 * add or delete them. Add and Delete clicks go to the shared Transaction's formOnButtonClick. A
 * false result or any exception is shown in an exception box instead of being passed on. After the
 * form loads and after each Add or Delete click, dispCount refreshes the row-count label from the
 * grid. Only the transaction constructor stores the transaction and wires the two buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Ice.Lib.Framework;
using Erp.UI;
using Ice.Core;
using Ice.Lib;

namespace Erp.UI.Proc.JobLoadRestore
{
	/// <summary>
	/// Description of JobLoadHeadForm.
	/// </summary>
	public class JobLoadHeadForm : Ice.Lib.Framework.EpiBaseForm
	{
		private System.Data.DataTable dtMoveTypes;
		private System.Data.DataTable dtLoadLevel;
		
		/// <summary>
		/// Set only by the transaction constructor; both button handlers call it, and Dispose
		/// clears it.
		/// </summary>
		private Transaction trans;


        #region EpiControls
        // EpiButton Controls
        private Ice.Lib.Framework.EpiButton btnOK;
        private Ice.Lib.Framework.EpiButton btnAdd;
        private Ice.Lib.Framework.EpiButton btnCancel;
        private Ice.Lib.Framework.EpiButton btnDelete;
        #endregion

        private Erp.Proc.JobLoadRestoreDataSet jobLoadRestoreDataSet2;
        private Ice.Lib.Framework.EpiUltraGrid grdLoad;

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
      private EpiLabel lblCount;
      private EpiLabel lblCountText;


      #region Constructors

		/// <summary>
		/// Builds the controls only: no transaction is stored and the Add and Delete clicks are not
		/// wired.
		/// </summary>
		public JobLoadHeadForm(Ice.Lib.Framework.Win2WebArgs args)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		public JobLoadHeadForm(Ice.Lib.Framework.EpiTransaction iTrans):base(iTrans)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// An explicit cast, so an EpiTransaction of any other type throws InvalidCastException
			// here.
			trans = (Transaction)iTrans;
			dtMoveTypes = new System.Data.DataTable();
			dtLoadLevel = new System.Data.DataTable();

         this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
         this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
		}
		#endregion


      #region Event Handlers
      	
      private void btnDelete_Click(object sender, System.EventArgs e)
      {
			try
			{
				// A false result is turned into a UIException so it reaches the same exception box
				// as a thrown error.
				if(!trans.formOnButtonClick(this.btnDelete.EpiBinding))
				{
					throw new UIException();
				}
			}
			catch(System.Exception ex)
			{
				Ice.Lib.ExceptionBox.Show(ex);
			}
			// Runs whether or not the delete succeeded, so the label is recounted after every
			// click.
			dispCount();
      }

      private void btnAdd_Click(object sender, System.EventArgs e)
      {
			try
			{
				if(trans.formOnButtonClick("JobLoadHead.Add"))
				{
					// Assumes the added row is the grid's last row and moves focus to that row's
					// JobNum cell.
					this.setDetailGridFocus("JobNum",this.grdLoad);
				}
				else
				{
					throw new UIException();
				}
			}
			catch(System.Exception ex)
			{
				Ice.Lib.ExceptionBox.Show(ex);
			}
			
			dispCount();
      }
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Deregister Event Handlers
				try
				{
               this.btnDelete.Click -= new System.EventHandler(this.btnDelete_Click);
               this.btnAdd.Click -= new System.EventHandler(this.btnAdd_Click);
				}
				catch 
				{
					EpiMessageBox.Show(EpiString.GetString ("EventDeregError") + this.Name);
				}
				// A separate try, so a failure removing the button handlers does not skip removing
				// the Load handler.
				try
				{
               this.Load -= new System.EventHandler(this.JobLoadHeadForm_Load);
				}
				catch 
				{
					EpiMessageBox.Show(EpiString.GetString ("EventDeregError") + this.Name);
				}
				trans = null;
			}
			
			base.Dispose( disposing );
		}
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobLoadHeadForm));
         Infragistics.Win.UltraWinGrid.UltraGridBand grdLoad_DisplayLayout_Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("JobLoadHead", -1);
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdLoad_DisplayLayout_Band0_Column1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DueDate");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdLoad_DisplayLayout_Band0_Column2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobNum");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdLoad_DisplayLayout_Band0_Column3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartDescription");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdLoad_DisplayLayout_Band0_Column4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartNum");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdLoad_DisplayLayout_Band0_Column5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Plant");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdLoad_DisplayLayout_Band0_Column6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StartDate");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdLoad_DisplayLayout_Band0_Column7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdLoad_DisplayLayout_Band0_Column8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         this.btnOK = new Ice.Lib.Framework.EpiButton();
         this.btnAdd = new Ice.Lib.Framework.EpiButton();
         this.btnCancel = new Ice.Lib.Framework.EpiButton();
         this.btnDelete = new Ice.Lib.Framework.EpiButton();
         this.grdLoad = new Ice.Lib.Framework.EpiUltraGrid();
         this.jobLoadRestoreDataSet2 = new Erp.Proc.JobLoadRestoreDataSet();
         this.lblCount = new Ice.Lib.Framework.EpiLabel();
         this.lblCountText = new Ice.Lib.Framework.EpiLabel();
         ((System.ComponentModel.ISupportInitialize)(this.grdLoad)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.jobLoadRestoreDataSet2)).BeginInit();
         this.SuspendLayout();
         // 
         // btnOK
         // 
         this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
         this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btnOK.EpiGuid = "59284d20-1f13-4f73-9162-e47038dbc42a";
         this.btnOK.Location = new System.Drawing.Point(455, 407);
         this.btnOK.Name = "btnOK";
         this.btnOK.Size = new System.Drawing.Size(96, 28);
         this.btnOK.TabIndex = 182;
         resources.ApplyResources(this.btnOK, "btnOK");
         // 
         // btnAdd
         // 
         this.btnAdd.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
         this.btnAdd.EpiGuid = "ea66550f-b79a-4e3a-aa99-59f1ba495c9c";
         this.btnAdd.Location = new System.Drawing.Point(22, 407);
         this.btnAdd.Name = "btnAdd";
         this.btnAdd.Size = new System.Drawing.Size(96, 28);
         this.btnAdd.TabIndex = 183;
         resources.ApplyResources(this.btnAdd, "btnAdd");
         // 
         // btnCancel
         // 
         this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.EpiGuid = "0b4df1ae-deb7-4681-aed3-3cfa017f5293";
         this.btnCancel.Location = new System.Drawing.Point(567, 407);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(96, 28);
         this.btnCancel.TabIndex = 184;
         resources.ApplyResources(this.btnCancel, "btnCancel");
         // 
         // btnDelete
         // 
         this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
         this.btnDelete.DBColumn = "Delete";
         this.btnDelete.EpiBinding = "JobLoadHead.Delete";
         this.btnDelete.EpiGuid = "1c989694-0f2e-4c38-bc71-3f3746fa6355";
         this.btnDelete.Location = new System.Drawing.Point(133, 407);
         this.btnDelete.Name = "btnDelete";
         this.btnDelete.Size = new System.Drawing.Size(96, 28);
         this.btnDelete.TabIndex = 185;
         resources.ApplyResources(this.btnDelete, "btnDelete");
         // 
         // grdLoad
         // 
         this.grdLoad.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
         this.grdLoad.BaseCurrencyCols = new string[0];
         this.grdLoad.Cursor = System.Windows.Forms.Cursors.Arrow;
         this.grdLoad.DataMember = "JobLoadHead";
         this.grdLoad.DataSource = this.jobLoadRestoreDataSet2;
         this.grdLoad.DisabledColumns = new string[0];
         grdLoad_DisplayLayout_Band0_Column1.Header.VisiblePosition = 2;
         grdLoad_DisplayLayout_Band0_Column1.Width = 93;
         grdLoad_DisplayLayout_Band0_Column2.Header.VisiblePosition = 1;
         grdLoad_DisplayLayout_Band0_Column2.Width = 104;
         grdLoad_DisplayLayout_Band0_Column3.Header.VisiblePosition = 4;
         grdLoad_DisplayLayout_Band0_Column3.Width = 128;
         grdLoad_DisplayLayout_Band0_Column4.Header.VisiblePosition = 3;
         grdLoad_DisplayLayout_Band0_Column4.Width = 102;
         grdLoad_DisplayLayout_Band0_Column5.Header.VisiblePosition = 5;
         grdLoad_DisplayLayout_Band0_Column5.Width = 114;
         grdLoad_DisplayLayout_Band0_Column6.Header.VisiblePosition = 0;
         grdLoad_DisplayLayout_Band0_Column6.Width = 79;
         grdLoad_DisplayLayout_Band0_Column7.Header.VisiblePosition = 6;
         grdLoad_DisplayLayout_Band0_Column7.Hidden = true;
         grdLoad_DisplayLayout_Band0_Column7.Width = 84;
         grdLoad_DisplayLayout_Band0_Column8.Header.VisiblePosition = 7;
         grdLoad_DisplayLayout_Band0_Column8.Hidden = true;
         grdLoad_DisplayLayout_Band0.Columns.AddRange(new object[] {
            grdLoad_DisplayLayout_Band0_Column1,
            grdLoad_DisplayLayout_Band0_Column2,
            grdLoad_DisplayLayout_Band0_Column3,
            grdLoad_DisplayLayout_Band0_Column4,
            grdLoad_DisplayLayout_Band0_Column5,
            grdLoad_DisplayLayout_Band0_Column6,
            grdLoad_DisplayLayout_Band0_Column7,
            grdLoad_DisplayLayout_Band0_Column8});
         this.grdLoad.DisplayLayout.BandsSerializer.Add(grdLoad_DisplayLayout_Band0);
         this.grdLoad.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         this.grdLoad.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
         this.grdLoad.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         this.grdLoad.DisplayLayout.MaxBandDepth = 1;
         this.grdLoad.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
         this.grdLoad.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
         this.grdLoad.DisplayLayout.Override.CellPadding = 0;
         this.grdLoad.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
         this.grdLoad.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
         this.grdLoad.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
         this.grdLoad.DocCurrencyCols = new string[0];
         this.grdLoad.EpiBinding = "JobLoadHead";
         this.grdLoad.EpiGuid = "ce19e017-6b3e-49df-8677-fc707ffc27ba";
         this.grdLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.grdLoad.Location = new System.Drawing.Point(22, 24);
         this.grdLoad.Name = "grdLoad";
         this.grdLoad.PreserveColSettings = new string[0];
         this.grdLoad.Size = new System.Drawing.Size(641, 363);
         this.grdLoad.TabIndex = 181;
         resources.ApplyResources(this.grdLoad, "grdLoad");
         // 
         // jobLoadRestoreDataSet2
         // 
         this.jobLoadRestoreDataSet2.DataSetName = "JobLoadRestoreDataSet";
         this.jobLoadRestoreDataSet2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
         // 
         // lblCount
         // 
         this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         resources.ApplyResources(appearance7, "appearance1");
         this.lblCount.Appearance = appearance7;
         this.lblCount.EpiGuid = "2e6b5158-27e7-4bdf-bddd-bd183cd8797c";
         this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.lblCount.Location = new System.Drawing.Point(86, 0);
         this.lblCount.Name = "lblCount";
         this.lblCount.Size = new System.Drawing.Size(43, 18);
         this.lblCount.TabIndex = 186;
         resources.ApplyResources(this.lblCount, "lblCount");
         // 
         // lblCountText
         // 
         this.lblCountText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         resources.ApplyResources(appearance2, "appearance2");
         this.lblCountText.Appearance = appearance2;
         this.lblCountText.EpiGuid = "87430b73-7935-4078-a0b7-8b1eed1d5f8a";
         this.lblCountText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.lblCountText.Location = new System.Drawing.Point(22, 0);
         this.lblCountText.Name = "lblCountText";
         this.lblCountText.Size = new System.Drawing.Size(58, 18);
         this.lblCountText.TabIndex = 187;
         resources.ApplyResources(this.lblCountText, "lblCountText");
         // 
         // JobLoadHeadForm
         // 
         this.ClientSize = new System.Drawing.Size(690, 447);
         this.Controls.Add(this.lblCountText);
         this.Controls.Add(this.lblCount);
         this.Controls.Add(this.btnDelete);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.btnAdd);
         this.Controls.Add(this.btnOK);
         this.Controls.Add(this.grdLoad);
         this.EpiGuid = "7c07a4d8-2aea-42b8-ab4f-b867a4bcb479";
         this.Name = "JobLoadHeadForm";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         resources.ApplyResources(this, "$this");
         this.Load += new System.EventHandler(this.JobLoadHeadForm_Load);
         ((System.ComponentModel.ISupportInitialize)(this.grdLoad)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.jobLoadRestoreDataSet2)).EndInit();
         this.ResumeLayout(false);

		}
		
      #endregion

      private void JobLoadHeadForm_Load(object sender, System.EventArgs e)
      {
			dispCount();
      }
		#region Methods
	
		private void setDetailGridFocus(string fieldName,Infragistics.Win.UltraWinGrid.UltraGrid grid)
		{
			grid.Focus();
			// Indexes Rows.Count-1, so the grid must hold at least one row or the index is out of
			// range.
			grid.Rows[grid.Rows.Count-1].Cells[fieldName].Activate();
			//set to edit mode.
			grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
			// Follows the enter-edit action, so the cell ends up active but not left in edit mode.
			grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
		}

		private void dispCount()
		{
			//Recount grdLoad Rows
			lblCount.Text = this.grdLoad.Rows.Count.ToString();
		}
		#endregion

   }
}
