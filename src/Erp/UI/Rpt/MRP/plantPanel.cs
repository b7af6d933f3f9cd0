/*
 * Panel with a plant grid bound to the PlantList table of its own PlantListDataSet, and a Plant...
 * button bound to JobLoadRestoreParam.plant. InitializeComponent wires the grid's InitializeLayout
 * event and the button's Click event to handlers with empty bodies, so neither event changes
 * anything. Dispose removes both handlers in one try and shows an error with the panel name if
 * that fails. It then disposes the component container when one is present.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Ice.Lib;
using Ice.Lib.Framework;

namespace Erp.UI.Rpt.MRP
{
   /// <summary>
	/// Summary description for plantPanel.
	/// </summary>
   public class plantPanel : EpiBasePanel
	{
		#region EpiControls
      // EpiUltraGrid Controls
		public EpiUltraGrid grdPlant;
	
      // EpiButton Controls
      private EpiButton btnPlantList;
		#endregion

      // EpiDataSet Controls
      private Erp.BO.PlantListDataSet plantListDataSet2;

		/// <summary>
		/// Stays null because InitializeComponent never assigns it, which is why Dispose checks for
		/// null first.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public plantPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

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
               this.btnPlantList.Click -= new System.EventHandler(this.btnPlantList_Click);
               this.grdPlant.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdPlant_InitializeLayout);
            }
            catch 
            {
               EpiMessageBox.Show(EpiString.GetString ("EventDeregError") + this.Name);
            }

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Design Code
		private void InitializeComponent()
		{
         Infragistics.Win.UltraWinGrid.UltraGridBand grdPlant_DisplayLayout_Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PlantList", -1);
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdPlant_DisplayLayout_Band0_Column1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdPlant_DisplayLayout_Band0_Column2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Plant");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdPlant_DisplayLayout_Band0_Column3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdPlant_DisplayLayout_Band0_Column4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
         Infragistics.Win.UltraWinGrid.UltraGridColumn grdPlant_DisplayLayout_Band0_Column5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
         this.grdPlant = new Ice.Lib.Framework.EpiUltraGrid();
         this.plantListDataSet2 = new Erp.BO.PlantListDataSet();
         this.btnPlantList = new Ice.Lib.Framework.EpiButton();
         ((System.ComponentModel.ISupportInitialize)(this.grdPlant)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.plantListDataSet2)).BeginInit();
         this.SuspendLayout();
         // 
         // grdPlant
         // 
         this.grdPlant.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.grdPlant.BaseCurrencyCols = new string[0];
         this.grdPlant.DataSource = this.plantListDataSet2.PlantList;
         this.grdPlant.DisabledColumns = new string[0];
         this.grdPlant.DisplayLayout.AddNewBox.Prompt = " ";
         grdPlant_DisplayLayout_Band0_Column1.Header.VisiblePosition = 0;
         grdPlant_DisplayLayout_Band0_Column2.Header.VisiblePosition = 1;
         grdPlant_DisplayLayout_Band0_Column3.Header.VisiblePosition = 2;
         grdPlant_DisplayLayout_Band0_Column4.Header.VisiblePosition = 3;
         grdPlant_DisplayLayout_Band0_Column5.Header.VisiblePosition = 4;
         grdPlant_DisplayLayout_Band0.Columns.AddRange(new object[] {
            grdPlant_DisplayLayout_Band0_Column1,
            grdPlant_DisplayLayout_Band0_Column2,
            grdPlant_DisplayLayout_Band0_Column3,
            grdPlant_DisplayLayout_Band0_Column4,
            grdPlant_DisplayLayout_Band0_Column5});
         this.grdPlant.DisplayLayout.BandsSerializer.Add(grdPlant_DisplayLayout_Band0);
         this.grdPlant.DisplayLayout.MaxBandDepth = 1;
         this.grdPlant.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
         this.grdPlant.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
         this.grdPlant.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
         this.grdPlant.DocCurrencyCols = new string[0];
         this.grdPlant.EpiBinding = "plantList";
         this.grdPlant.EpiGuid = "95690a4d-34cd-4af3-a06b-f756361fd9f6";
         this.grdPlant.Location = new System.Drawing.Point(8, 32);
         this.grdPlant.Name = "grdPlant";
         this.grdPlant.PreserveColSettings = new string[0];
         this.grdPlant.Size = new System.Drawing.Size(466, 256);
         this.grdPlant.TabIndex = 81;
         this.grdPlant.Text = "Plant List";
         this.grdPlant.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdPlant_InitializeLayout);
         // 
         // plantListDataSet2
         // 
         this.plantListDataSet2.DataSetName = "PlantListDataSet";
         this.plantListDataSet2.Locale = new System.Globalization.CultureInfo("en-US");
         this.plantListDataSet2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
         // 
         // btnPlantList
         // 
         this.btnPlantList.DBColumn = "plant";
         this.btnPlantList.EpiBinding = "JobLoadRestoreParam.plant";
         this.btnPlantList.EpiGuid = "5c738455-f83a-46ad-918e-8144cf8d1f5c";
         this.btnPlantList.Location = new System.Drawing.Point(8, 7);
         this.btnPlantList.Name = "btnPlantList";
         this.btnPlantList.Size = new System.Drawing.Size(96, 22);
         this.btnPlantList.TabIndex = 95;
         this.btnPlantList.Text = "Plant...";
         this.btnPlantList.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
         this.btnPlantList.Click += new System.EventHandler(this.btnPlantList_Click);
         // 
         // plantPanel
         // 
         this.Controls.Add(this.btnPlantList);
         this.Controls.Add(this.grdPlant);
         this.Name = "plantPanel";
         this.Size = new System.Drawing.Size(486, 296);
         this.Controls.SetChildIndex(this.grdPlant, 0);
         this.Controls.SetChildIndex(this.btnPlantList, 0);
         ((System.ComponentModel.ISupportInitialize)(this.grdPlant)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.plantListDataSet2)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

		}
		#endregion

		#region Event Handlers
		#endregion

      private void grdPlant_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
      {
      }

      private void btnPlantList_Click(object sender, System.EventArgs e)
      {
      }
   }
}
