// The host program: signs in a Session and runs Ice.Lib.App.Launch, as the client does.
using System;
using System.Collections.Generic;
using Ice.UI.FormFunctions;

static class Program
{
   /// <summary>
   /// Start.exe [--user ID] [--agent-task N | --process-task N]
   /// </summary>
   [STAThread]
   static void Main(string[] args)
   {
      Dictionary<string, string> options = new Dictionary<string, string>();
      for (int i = 0; i + 1 < args.Length; i += 2)
         options[args[i]] = args[i + 1];
      string value;
      Ice.Lib.App.Launch launch = new Ice.Lib.App.Launch();
      launch.Session = new Ice.Core.Session(options.TryGetValue("--user", out value) ? value : "planner");
      if (options.TryGetValue("--agent-task", out value))
         launch.LaunchFormOpts = new ReportArgs { agentID = "SystemTaskAgent", agentTaskNum = int.Parse(value) };
      else if (options.TryGetValue("--process-task", out value))
         launch.LaunchFormOpts = new ProcessArgs { processID = "Erp.UIProc.JobLoadRestore", taskNum = int.Parse(value) };
      launch.Run();
   }
}
