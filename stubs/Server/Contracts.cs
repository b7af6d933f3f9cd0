// Stand-in for the application server's contract data sets: JobLoadRestoreDataSet and PlantListDataSet.
using System;
using System.Data;
using Erp.Server;

namespace Erp.Server
{
   internal static class Columns
   {
      /// <summary>
      /// Adds the columns of a spec such as "JobNum StartDate:DateTime RowMod=": a System type may
      /// follow ":" (String when none), and "=" makes the type's empty value the default. Dates keep
      /// no time zone.
      /// </summary>
      public static T Define<T>(this T table, string spec) where T : DataTable
      {
         foreach (string item in spec.Split(' '))
         {
            string[] part = item.TrimEnd('=').Split(':');
            Type type = Type.GetType("System." + (part.Length > 1 ? part[1] : "String"));
            DataColumn column = table.Columns.Add(part[0], type);
            if (type == typeof(DateTime))
               column.DateTimeMode = DataSetDateTime.Unspecified;
            if (item.EndsWith("="))
               column.DefaultValue = type == typeof(string) ? "" : Activator.CreateInstance(type);
         }
         return table;
      }
   }
}

namespace Erp.Proc
{
   /// <summary>
   /// Rows here are plain DataRows read by column name; there are no typed row classes or column
   /// properties.
   /// </summary>
   public class JobLoadRestoreDataSet : DataSet
   {
      public JobLoadRestoreDataSet() : base("JobLoadRestoreDataSet")
      {
         Tables.Add(new JobLoadRestoreParamDataTable());
         Tables.Add(new JobLoadHeadDataTable());
      }

      public JobLoadRestoreParamDataTable JobLoadRestoreParam => (JobLoadRestoreParamDataTable)Tables["JobLoadRestoreParam"];

      public JobLoadHeadDataTable JobLoadHead => (JobLoadHeadDataTable)Tables["JobLoadHead"];
   }

   public class JobLoadRestoreParamDataTable : DataTable
   {
      public JobLoadRestoreParamDataTable() : base("JobLoadRestoreParam")
      {
         this.Define("StartDate:DateTime EndDate:DateTime StartDateToken EndDateToken OverRideJobList:Boolean= NumSchedulers:Int32 "
            + "JobList1= JobList2= JobList3= Plant= LastRunDate:DateTime LastRunTime:Int32 LastRunUserID AgentID AgentSchedNum:Int64= "
            + "AgentTaskNum:Int32= RecurringTask:Boolean= TaskNote= SysRowID:Guid RowMod=");
      }

      public int Count => Rows.Count;
   }

   public class JobLoadHeadDataTable : DataTable
   {
      public JobLoadHeadDataTable() : base("JobLoadHead")
      {
         this.Define("JobNum PartNum PartDescription Plant StartDate:DateTime DueDate:DateTime SysRowID:Guid RowMod=");
      }

      public int Count => Rows.Count;
   }
}

namespace Erp.BO
{
   public class PlantListDataSet : DataSet
   {
      public PlantListDataSet() : base("PlantListDataSet")
      {
         Tables.Add(new PlantListDataTable());
      }

      public PlantListDataTable PlantList => (PlantListDataTable)Tables["PlantList"];
   }

   public class PlantListDataTable : DataTable
   {
      public PlantListDataTable() : base("PlantList")
      {
         this.Define("Company Plant Name SysRowID:Guid RowMod");
      }

      public int Count => Rows.Count;
   }
}
