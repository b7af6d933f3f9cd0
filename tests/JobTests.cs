/*
 * Drives the Job Load Restore screen end to end and checks both the form and the store file that
 * the in-process services write. Each test gives Screen.Run a lambda that runs once the form is
 * visible, after which the form is closed; modal dialogs the lambda opens are answered by
 * Screen.When. Store results such as restored jobs and tasks are read back from the file with
 * Screen.Rows or Screen.Restored after Run returns.
 */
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
   /// <summary>
   /// xUnit builds a new instance for every test, so each test gets its own store path; until a
   /// service saves, Store.Open reads the seed instead, so every test starts from seed data.
   /// </summary>
   public JobTests()
   {
      Screen.NewStore();
   }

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
      // ValidateAccess needs a Users row for the session user with SchedulingAccess true; for
      // clerk the screen closes during load, the lambda never runs and Run returns false.
      Assert.False(Screen.Run(form => { }, "clerk"));
   }

   [Fact]
   public void PlantSearchFillsThePlantListAndFilter()
   {
      Screen.Run(form =>
      {
         Screen.PickPlants(form, "MAIN", "EAST");
         Assert.Equal(2, form.Find<EpiUltraGrid>("grdPlant").Rows.Count);
         Assert.Equal("Some Selected", form.Find<EpiTextBox>("txtPlantfilter").Text);
         // The Plant parameter holds the picked plants joined by ~, which OpenJobs splits to
         // filter jobs; EAST leads here although MAIN was passed first.
         Assert.Equal("EAST~MAIN", Screen.Param(form)["Plant"]);
      });
   }

   [Fact]
   public void GenerateRestoresTheLoadOfTheOpenJobsInRange()
   {
      Screen.Run(form =>
      {
         Screen.SetDates(form, new DateTime(2026, 12, 1), new DateTime(2027, 1, 31));
         Screen.Click(form, "GenerateTool");
         Assert.Equal("planner", form.Find<EpiTextBox>("txtUserID").Text);
      });
      // Restored orders jobs by the LoadSeq the run assigned, so this checks both which open jobs
      // fell in the range and that OpenJobs numbered them by start date.
      Assert.Equal(new[] { "J1001", "J1002", "J1004", "J1005", "J1006", "J1007" }, Screen.Restored());
   }

   [Fact]
   public void EditedJobListComesFirstInStartDateOrder()
   {
      Screen.Run(form =>
      {
         Screen.SetDates(form, new DateTime(2027, 1, 1), new DateTime(2027, 1, 31));
         form.Find<EpiCheckBox>("chkEditList").Checked = true;
         // This is registered after the box is checked, so the dialog must open after that
         // assignment returns; a modal dialog shown inside the Checked change would never be
         // answered.
         Screen.When("Job List", dialog =>
         {
            EpiUltraGrid grid = dialog.Find<EpiUltraGrid>("grdLoad");
            Assert.Equal("3", dialog.Find<EpiLabel>("lblCount").Text);
            grid.Rows[1].Cells["JobNum"].Activate();
            dialog.Find<EpiButton>("btnDelete").PerformClick();
            dialog.Find<EpiButton>("btnAdd").PerformClick();
            Screen.Type(grid, "J1002");
            Assert.Equal("3", dialog.Find<EpiLabel>("lblCount").Text);
            Assert.Equal("Door hinge", ((DataGridView)grid).Rows[2].Cells["PartDescription"].Value);
            dialog.Find<EpiButton>("btnOK").PerformClick();
         });
         Screen.Click(form, "GenerateTool");
         Assert.Equal("J1002~J1005~J1007", Screen.Param(form)["JobList1"]);
      });
      // Run puts the listed jobs first in list order, then the open jobs in range; Distinct keeps
      // a job's first place, so a listed job also in range is numbered once, and J1006, not
      // listed, comes after the list.
      Assert.Equal(new[] { "J1002", "J1005", "J1007", "J1006" }, Screen.Restored());
   }

   [Fact]
   public void SubmitStoresAnAgentTaskOnTheChosenSchedule()
   {
      Screen.Run(form =>
      {
         EpiCheckBox recurring = form.Find<EpiCheckBox>("chkRecurring");
         Assert.False(recurring.Enabled);
         form.Find<EpiUltraCombo>("cboSchedule").SelectedValue = 1L;
         Assert.True(recurring.Enabled);
         recurring.Checked = true;
         form.Find<EpiTextBox>("txtUserDesc").Text = "nightly restore";
         // With schedule 1, SubmitToAgent only stores the task, since Run happens only for
         // schedule 0; so there is no RunDate and no job is restored.
         Screen.Click(form, "SubmitTool");
      });
      var task = Screen.Rows("Tasks").Single();
      // The store writes every column as an attribute, so values come back as XML strings such as
      // "1" and "true".
      Assert.Equal("1", (string)task.Attribute("AgentSchedNum"));
      Assert.Equal("true", (string)task.Attribute("RecurringTask"));
      Assert.Equal("nightly restore", (string)task.Attribute("TaskNote"));
      Assert.Null(task.Attribute("RunDate"));
      Assert.Empty(Screen.Restored());
   }

   [Fact]
   public void ProcessToolSavesTheParametersAsATask()
   {
      Screen.Run(form =>
      {
         form.Find<EpiTextBox>("txtUserDesc").Text = "saved";
         Screen.Click(form, "ProcessTool");
         // SaveProcessTask numbers the task one above the highest TaskNum, and DefaultIfEmpty
         // makes that 0 + 1 = 1 when the store has no tasks yet.
         Assert.Equal(1, Screen.Param(form)["AgentTaskNum"]);
         Assert.False(form.Find<EpiUltraCombo>("cboSchedule").Enabled);
      });
      Assert.Equal("saved", (string)Screen.Rows("Tasks").Single().Attribute("TaskNote"));
   }

   [Fact]
   public void OpensWithTheParametersOfASavedTask()
   {
      Screen.Run(form =>
      {
         Screen.PickPlants(form, "WEST");
         form.Find<EpiTextBox>("txtUserDesc").Text = "west only";
         Screen.Click(form, "ProcessTool");
      });
      foreach (object options in new object[] { new Ice.UI.FormFunctions.ProcessArgs { taskNum = 1 }, new Ice.UI.FormFunctions.ReportArgs { agentTaskNum = 1 } })
      {
         Assert.True(Screen.Run(form =>
         {
            Assert.Equal("west only", form.Find<EpiTextBox>("txtUserDesc").Text);
            Assert.False(form.Find<EpiUltraCombo>("cboSchedule").Enabled);
            Assert.Equal("Some Selected", form.Find<EpiTextBox>("txtPlantfilter").Text);
            Assert.Equal("WEST", Screen.Param(form)["Plant"]);
         }, options: options));
      }
   }

   [Fact]
   public void DateTokensAreResolvedWhenTheProcessRuns()
   {
      // Adds jobs T0 starting today and T1 starting tomorrow to a copy of the seed, so the result
      // turns on the token alone.
      Screen.NewStore(store =>
      {
         foreach (var job in new[] { Tuple.Create("T0", 0), Tuple.Create("T1", 1) })
            store.Root.Add(new System.Xml.Linq.XElement("Jobs", new System.Xml.Linq.XAttribute("JobNum", job.Item1), new System.Xml.Linq.XAttribute("Plant", "MAIN"), new System.Xml.Linq.XAttribute("StartDate", DateTime.Today.AddDays(job.Item2))));
      });
      Screen.Run(form =>
      {
         Screen.SetDates(form, DateTime.Today, DateTime.Today.AddDays(10));
         ComboBox token = form.Find<EpiTokenDate>("tdFromDate").Controls.OfType<ComboBox>().Single();
         // With the Tomorrow token, Resolve ignores the picked start date and uses today plus one
         // when the process runs, which excludes T0 and keeps T1 inside the ten-day end.
         token.SelectedItem = "Tomorrow";
         Assert.Equal("Tomorrow", Screen.Param(form)["StartDateToken"]);
         Screen.Click(form, "GenerateTool");
      });
      Assert.Contains("T1", Screen.Restored());
      Assert.DoesNotContain("T0", Screen.Restored());
   }
}
