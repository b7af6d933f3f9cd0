/*
 * Drives the job load restore screen through xUnit facts and checks the Job List dialog, the job
 * number checks and locks, the plant filter, saved agent parameters and the submit paths. Most
 * facts register a handler for a dialog or message box by its caption before the click that opens
 * it. They then act on that window inside the handler and assert on the grid, the parameter row or
 * the store records afterwards. StoreWithJobs and EditListAndGenerate set up the long-list and
 * date-range cases that several facts share.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Erp.UI.Proc.JobLoadRestore;
using Ice.Lib.Framework;
using Xunit;

/// <summary>
/// The rules the jobs rest on: job lists, job number checks, locks, the plant filter, saved
/// parameters and the submit paths.
/// </summary>
public class RuleTests
{
   /// <summary>
   /// xUnit builds a new instance for every fact, so this runs before each one and no fact sees
   /// another's jobs, tasks or restore marks.
   /// </summary>
   public RuleTests()
   {
      Screen.NewStore();
   }

   /// <summary>
   /// A store with count extra open jobs in 2030, numbered against their start-date order.
   /// </summary>
   static void StoreWithJobs(int count)
   {
      Screen.NewStore(store =>
      {
         // Job i starts count − i days after the base date, so start dates run backwards against
         // the numbers. With 200 jobs, X0000 starts 200 days in and X0199 one day in, and every
         // date stays inside the 2030s range that EditListAndGenerate uses.
         for (int i = 0; i < count; i++)
            store.Root.Add(new XElement("Jobs", new XAttribute("JobNum", "X" + i.ToString("D4")), new XAttribute("Plant", "MAIN"), new XAttribute("StartDate", new DateTime(2030, 1, 1).AddDays(count - i))));
      });
   }

   /// <summary>
   /// With "Edit job list" checked, Generate for the jobs of January 2027 or of the 2030s.
   /// </summary>
   static void EditListAndGenerate(JobLoadForm form, bool january2027)
   {
      if (january2027)
         Screen.SetDates(form, new DateTime(2027, 1, 1), new DateTime(2027, 1, 31));
      else
         Screen.SetDates(form, new DateTime(2030, 1, 1), new DateTime(2032, 1, 1));
      // Checking Edit job list is what makes Generate open the Job List dialog, so the caller must
      // already have registered a handler for it.
      form.Find<EpiCheckBox>("chkEditList").Checked = true;
      Screen.Click(form, "GenerateTool");
   }

   [Fact]
   public void JobListsHoldTheJobsInStartDateOrderInChunks()
   {
      StoreWithJobs(200);
      Screen.Run(form =>
      {
         Screen.When("Job List", dialog => dialog.Find<EpiButton>("btnOK").PerformClick());
         EditListAndGenerate(form, false);
         var param = Screen.Param(form);
         // 200 five-character job numbers joined by ~ make 200 × 5 + 199 = 1199 characters, more
         // than one chunk holds, so the list must spill into JobList2 and leave JobList3 empty.
         Assert.InRange(param["JobList1"].ToString().Length, 900, EpiChunk.ChunkSize);
         // Joining the two chunks with ~ must rebuild the whole list, so the split falls on a
         // separator that neither chunk keeps. The reversed range is the start-date order, with
         // X0199 first.
         Assert.Equal(string.Join("~", Enumerable.Range(0, 200).Reverse().Select(i => "X" + i.ToString("D4"))), param["JobList1"] + "~" + param["JobList2"]);
         Assert.Equal("", param["JobList3"]);
      });
   }

   [Fact]
   public void MoreJobsThanThreeChunksHoldGiveTheWarningInsteadOfTheDialog()
   {
      // 600 jobs make 600 × 5 + 599 = 3599 characters, which the fact takes to be more than the
      // three parameter chunks can hold.
      StoreWithJobs(600);
      bool warned = false, listed = false;
      Screen.Run(form =>
      {
         Screen.When("Too Many Jobs", box => { warned = true; box.Close(); });
         Screen.When("Job List", dialog => { listed = true; dialog.Close(); }, false);
         EditListAndGenerate(form, false);
         // After the warning, no list is stored at all, not even a partial first chunk.
         Assert.Equal("", Screen.Param(form)["JobList1"]);
      });
      Assert.True(warned);
      Assert.False(listed);
   }

   [Fact]
   public void DuplicateUnknownAndCompleteJobNumbersAreRefused()
   {
      // The captions pair in order with the attempts: J1005 already sits in the January 2027 list,
      // J9999 is not a job, and J1003 is the complete job.
      string[] refusals = { "Job Number", "Error", "Error" };
      Screen.Run(form =>
      {
         Screen.When("Job List", dialog =>
         {
            DataGridView grid = dialog.Find<EpiUltraGrid>("grdLoad");
            dialog.Find<EpiButton>("btnAdd").PerformClick();
            foreach (var attempt in new[] { "J1005", "J9999", "J1003" }.Zip(refusals, Tuple.Create))
            {
               bool shown = false;
               Screen.When(attempt.Item2, box => { shown = true; box.Close(); });
               Screen.Type(grid, attempt.Item1);
               // Lets queued window messages run, so a refusal raised after the edit has shown its
               // box before the checks.
               Application.DoEvents();
               Assert.True(shown, attempt.Item1);
               // Row 3 is the row Add appended after the three jobs of the range. A refused number
               // leaves its cell empty, so the next attempt types into the same row.
               Assert.Equal("", grid.Rows[3].Cells["JobNum"].Value);
            }
            dialog.Find<EpiButton>("btnCancel").PerformClick();
         });
         EditListAndGenerate(form, true);
      });
   }

   [Fact]
   public void JobNumIsLockedOnceAcceptedAndTheOtherColumnsAlways()
   {
      Screen.Run(form =>
      {
         Screen.When("Job List", dialog =>
         {
            DataGridView grid = dialog.Find<EpiUltraGrid>("grdLoad");
            grid.CurrentCell = grid.Rows[0].Cells["JobNum"];
            // BeginEdit returns false for a cell that cannot be edited, so this shows that an
            // existing row's JobNum is locked.
            Assert.False(grid.BeginEdit(true));
            dialog.Find<EpiButton>("btnAdd").PerformClick();
            grid.CurrentCell = grid.Rows[3].Cells["PartNum"];
            // PartNum is locked even on the new, still empty row.
            Assert.False(grid.BeginEdit(true));
            grid.CurrentCell = grid.Rows[3].Cells["JobNum"];
            Screen.Type(grid, "J1002");
            // Once J1002 is accepted, the new row's JobNum locks as well.
            Assert.False(grid.BeginEdit(true));
            dialog.Find<EpiButton>("btnCancel").PerformClick();
         });
         EditListAndGenerate(form, true);
      });
   }

   [Fact]
   public void ChoosingEveryPlantAfterSomeClearsThePlantList()
   {
      Screen.Run(form =>
      {
         Screen.PickPlants(form, "MAIN", "SOUTH");
         Assert.Equal("MAIN~SOUTH", Screen.Param(form)["Plant"]);
         // Picking all four plants after picking two must switch the filter rather than add to the
         // earlier list.
         Screen.PickPlants(form, "MAIN", "EAST", "WEST", "SOUTH");
         Assert.Equal(4, form.Find<EpiUltraGrid>("grdPlant").Rows.Count);
         Assert.Equal("All Selected", form.Find<EpiTextBox>("txtPlantfilter").Text);
         // The empty Plant parameter stands for every plant, matching the All Selected text.
         Assert.Equal("", Screen.Param(form)["Plant"]);
      });
   }

   class Host : ILaunch
   {
      /// <summary>
      /// Supplies the session that the adapters are built with; each read creates a new one.
      /// </summary>
      public object Session
      {
         get { return new Ice.Core.Session("planner"); }
      }
   }

   [Fact]
   public void ParamsFromTheAgentFillAFreshAdapter()
   {
      Erp.Adapters.JobLoadRestoreAdapter saver = new Erp.Adapters.JobLoadRestoreAdapter(new Host());
      saver.BOConnect();
      saver.GetNewParameters();
      saver.ProcData.JobLoadRestoreParam.Rows[0]["TaskNote"] = "held";
      saver.SaveProcessTask();

      // A second adapter with its own connection shows that the note comes back from the saved
      // task, not from the first adapter's data.
      Erp.Adapters.JobLoadRestoreAdapter loader = new Erp.Adapters.JobLoadRestoreAdapter(new Host());
      loader.BOConnect();
      // Task number 1 is expected to be the task that SaveProcessTask wrote, since each fact
      // starts on a fresh store.
      loader.GetParamsFromAgent("SystemTaskAgent", 0, 1);
      Assert.Equal("held", loader.ProcData.JobLoadRestoreParam.Rows[0]["TaskNote"]);
   }

   [Fact]
   public void SubmitRunsAtOnceOnScheduleNowAndNothingRunsAfterACancelledJobList()
   {
      Screen.Run(form =>
      {
         Screen.When("Job List", dialog => dialog.Find<EpiButton>("btnCancel").PerformClick());
         form.Find<EpiCheckBox>("chkEditList").Checked = true;
         Screen.Click(form, "GenerateTool");
         // Cancelling the dialog must stop Generate before it restores anything or records a run.
         Assert.Empty(Screen.Restored());
         Assert.Empty(Screen.Rows("LastRun"));
         Screen.When("Job List", dialog => dialog.Find<EpiButton>("btnCancel").PerformClick());
         Screen.Click(form, "SubmitTool");
         // A cancelled list likewise keeps Submit from scheduling a task.
         Assert.Empty(Screen.Rows("Tasks"));
         form.Find<EpiCheckBox>("chkEditList").Checked = false;
         Screen.Click(form, "SubmitTool");
      });
      // With Edit job list cleared, Submit makes exactly one task, which carries a RunDate, and
      // the jobs are restored, so the submit ran at once.
      Assert.NotNull(Screen.Rows("Tasks").Single().Attribute("RunDate"));
      Assert.NotEmpty(Screen.Restored());
   }

   [Fact]
   public void WithoutEditJobListAnEarlierJobListIsNotRestored()
   {
      Screen.Run(form =>
      {
         Screen.PickPlants(form, "MAIN", "SOUTH");
         Screen.When("Job List", dialog =>
         {
            dialog.Find<EpiButton>("btnAdd").PerformClick();
            Screen.Type(dialog.Find<EpiUltraGrid>("grdLoad"), "J1002");
            dialog.Find<EpiButton>("btnOK").PerformClick();
         });
         EditListAndGenerate(form, true);
         // The first run restores the hand-added J1002 ahead of the range's jobs.
         Assert.Equal("J1002", Screen.Restored().First());
         form.Find<EpiCheckBox>("chkEditList").Checked = false;
         Screen.Click(form, "GenerateTool");
      });
      var restored = Screen.Rows("Jobs").Where(j => j.Attribute("LoadRestored") != null).ToList();
      // The latest LoadRestored stamp picks out the second run. Its jobs must come from the range
      // and plants alone, without the J1002 kept from the edited list.
      DateTime last = restored.Max(j => (DateTime)j.Attribute("LoadRestored"));
      Assert.Equal(new[] { "J1005", "J1007" }, restored.Where(j => (DateTime)j.Attribute("LoadRestored") == last).Select(j => (string)j.Attribute("JobNum")));
   }

   [Fact]
   public void AddInASecondJobListOrAfterAHeaderSortMarksTheNewRow()
   {
      Screen.Run(form =>
      {
         Screen.When("Job List", dialog => dialog.Find<EpiButton>("btnOK").PerformClick());
         EditListAndGenerate(form, true);
         Screen.When("Job List", dialog =>
         {
            DataGridView grid = dialog.Find<EpiUltraGrid>("grdLoad");
            dialog.Find<EpiButton>("btnAdd").PerformClick();
            Screen.Type(grid, "J1002");
            // Add appends the new row after the list's three jobs.
            Assert.Equal(new[] { "J1005", "J1006", "J1007", "J1002" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["JobNum"].Value));
            grid.Sort(grid.Columns["JobNum"], System.ComponentModel.ListSortDirection.Ascending);
            dialog.Find<EpiButton>("btnAdd").PerformClick();
            Screen.Type(grid, "J1001");
            // After the JobNum header sort, a second Add still puts its row last.
            Assert.Equal(new[] { "J1005", "J1006", "J1007", "J1002", "J1001" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["JobNum"].Value));
            dialog.Find<EpiButton>("btnOK").PerformClick();
         });
         Screen.Click(form, "GenerateTool");
      });
      // The restored jobs are expected in ascending job-number order, not in the grid's entry
      // order.
      Assert.Equal(new[] { "J1001", "J1002", "J1005", "J1006", "J1007" }, Screen.Restored());
   }

   [Fact]
   public void TabAfterAnAcceptedJobNumberKeepsTheFilledRow()
   {
      Screen.Run(form =>
      {
         Screen.When("Job List", dialog =>
         {
            DataGridView grid = dialog.Find<EpiUltraGrid>("grdLoad");
            dialog.Find<EpiButton>("btnAdd").PerformClick();
            grid.BeginEdit(true);
            // Typing straight into the editing control and then sending Tab, without ending the
            // edit first, covers the path where Tab itself commits the cell.
            grid.EditingControl.Text = "J1002";
            Message tab = Message.Create(grid.EditingControl.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)Keys.Tab, IntPtr.Zero);
            grid.EditingControl.PreProcessMessage(ref tab);
            // Tab must keep the row and fill its part description from the accepted job instead of
            // discarding the half-entered row.
            Assert.Equal("Door hinge", grid.Rows[3].Cells["PartDescription"].Value);
            dialog.Find<EpiButton>("btnOK").PerformClick();
         });
         EditListAndGenerate(form, true);
      });
      Assert.Equal("J1002", Screen.Restored().First());
   }
}
