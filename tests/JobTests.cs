using System;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Xunit;

/// <summary>
/// One test a job, each started the way a user starts the screen.
/// </summary>
public class JobTests
{
   [Fact]
   public void OpensWithTheServiceDefaults()
   {
      bool ran = Screen.Run(form =>
      {
         Assert.Equal("Job Load Restore", form.Text);
         Assert.Equal(DateTime.Today, form.Find<EpiTokenDate>("tdFromDate").Controls.OfType<DateTimePicker>().Single().Value.Date);
         Assert.Equal(DateTime.Today.AddDays(90), form.Find<EpiTokenDate>("tdToDate").Controls.OfType<DateTimePicker>().Single().Value.Date);
         Assert.Equal(1m, form.Find<EpiNumericEditor>("eneNumSchedulers").Value);
         Assert.False(form.Find<EpiCheckBox>("chkEditList").Checked);
         Assert.Equal("Now", form.Find<EpiUltraCombo>("cboSchedule").Text);
         Assert.Equal("All Selected", form.Find<EpiTextBox>("txtPlantfilter").Text);
         Assert.Equal("", form.Find<EpiTextBox>("txtUserID").Text);
         Assert.Equal(new[] { "Detail", "Plant" }, Screen.Tabs(form).TabPages.Cast<TabPage>().Select(t => t.Text));
      });
      Assert.True(ran);
   }

   [Fact]
   public void ClosesAtLoadWithoutSchedulingAccess()
   {
      Assert.False(Screen.Run(form => { }, "clerk"));
   }

   [Fact]
   public void PlantSearchFillsThePlantListAndFilter()
   {
      Screen.Run(form =>
      {
         Screen.When("Search", search =>
         {
            DataGridView grid = search.Find<DataGridView>("grdResults");
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(r => "MAIN EAST".Contains(r.Cells["Plant"].Value.ToString())))
               row.Selected = true;
            search.Find<Button>("btnOK").PerformClick();
         });
         Screen.Tabs(form).SelectedIndex = 1;
         form.Find<EpiButton>("btnPlantList").PerformClick();
         Assert.Equal(2, form.Find<EpiUltraGrid>("grdPlant").Rows.Count);
         Assert.Equal("Some Selected", form.Find<EpiTextBox>("txtPlantfilter").Text);
         Assert.Equal("EAST~MAIN", Screen.Param(form)["Plant"]);
      });
   }
}
