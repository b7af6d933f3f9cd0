using System;
using System.Data;

using Ice.Lib.Framework;
using Ice.Core;
using Erp.Proxy.Proc;
using Erp.Proc;

namespace Erp.Adapters
{

   /// <summary>
   /// Description of JobLoadRestoreAdapter.
   /// </summary>
   public class JobLoadRestoreAdapter
   {
      #region Constructor(s)

      /// <summary>
      /// procBO stays null until BOConnect succeeds, and every BO call below uses it, so BOConnect
      /// must run before any of them.
      /// </summary>
      private Erp.Proxy.Proc.JobLoadRestoreImpl procBO;
		private Erp.Proc.JobLoadRestoreDataSet procData;
      private object sender;
		/// <summary>
		///  To keep track if the BO is connected or not
		/// </summary>
      private bool isConnected;

		/// <summary>
		/// Only stores the sender and creates an empty dataset. BOConnect later needs the sender to
		/// be an ILaunch with a non-null Session.
		/// </summary>
		public JobLoadRestoreAdapter(object Sender)
      {
			procData = new Erp.Proc.JobLoadRestoreDataSet();
         sender = Sender;
			isConnected = false;
		}

		#endregion

		#region Properties

      /// <summary>
      /// Data held by the adapter
      /// </summary>
      public Erp.Proc.JobLoadRestoreDataSet ProcData
		{
			get {return procData;}
		}

		#endregion

		#region Public methods

      public object Sender
      {
         get { return sender; }
      }

		/// <summary>
		///  Clear the data held by the adapter
		/// </summary>
		public void clearData()
		{
			procData.Clear();
		}

		/// <summary>
		/// Connects once per adapter. Later calls return true without creating a new proxy. Throws
		/// if the sender has no ILaunch session.
		/// </summary>
		public bool BOConnect()
		{
			if (isConnected)
				return true;

         bool returnVal = true;

         try
         {
            // GetInterface checks the interface by name before the cast below, so a sender of the
            // wrong type ends in the ApplicationException instead of an InvalidCastException.
            if (sender != null && sender.GetType().GetInterface("ILaunch") != null && ((ILaunch)sender).Session != null)
            {
               Session mySession = (Session)((ILaunch)sender).Session;
               
               // Create the BO
               procBO = WCFServiceSupport.CreateImpl<Erp.Proxy.Proc.JobLoadRestoreImpl>(mySession, Erp.Proxy.Proc.JobLoadRestoreImpl.UriPath);

               }
               else
                  throw new System.ApplicationException(EpiString.GetString("invalidSender"));

            //set is connected true end of try block. if an exception is hit this will not get set.
            isConnected = true;
         }
         catch (System.Exception ex)
         {
            // This value is never returned, because the exception is thrown on.
            returnVal = false;
            throw ex;
         }

			return returnVal;
		}

		/// <summary>
		/// Get new dataset
		/// </summary>
		public bool GetNewParameters()
		{
			bool returnVal = true;
         Erp.Proc.JobLoadRestoreDataSet dsResult;

			try
			{
				// Cleared first so no earlier rows remain. If the BO call throws, the data is left
				// empty.
				procData.Clear();
				dsResult = procBO.GetNewParameters();
				// With preserveChanges false, incoming values overwrite local ones.
				// MissingSchemaAction.Ignore drops tables and columns the local schema lacks.
				procData.Merge(dsResult, false , System.Data.MissingSchemaAction.Ignore);
			}
			catch
			{
				returnVal = false;
				throw; //Bubble back up the call stack for the callers handling.
			}
			return returnVal;
		}

      public bool GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
      {
         Erp.Proc.JobLoadRestoreDataSet dsResult;
         bool returnVal = true;

			try
			{
            dsResult = procBO.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
				// Local data is replaced only when the agent returned a param row. Otherwise the
				// local data is kept.
				if(dsResult.JobLoadRestoreParam.Count > 0)
				{
					procData.Clear();
				    procData.Merge(dsResult, false , System.Data.MissingSchemaAction.Ignore);
				}
			}
			catch
			{
				returnVal = false;
				throw; //Bubble back up the call stack for the callers handling.
			}
			return returnVal;
      }

      public string GetTokenList(string tokenDataType)
      {
         string tokenList = "";
         
         try
         {
            tokenList = procBO.GetTokenList(tokenDataType);
            }
         catch
         {
            throw;
            }

         return tokenList;
      }

      public bool RunDirect()
      {
			bool returnVal = true;

			try
			{
				procBO.RunDirect(procData);
			}
			catch
			{
				returnVal = false;
				throw; //Bubble back up the call stack for the callers handling.
			}
         
         return returnVal;
      }

      public bool SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
      {
			bool returnVal = true;

			try
			{
				// This process name must match the one SaveProcessTask passes, so both calls refer
				// to the same UI process.
				procBO.SubmitToAgent(procData, agentID, agentSchedNum, agentTaskNum, "Erp.UIProc.JobLoadRestore");
			}
			catch
			{
				returnVal = false;
				throw; //Bubble back up the call stack for the callers handling.
			}
         
         return returnVal;
      }

      public bool SaveProcessTask()
      {
			bool returnVal = true;

			try
			{
				procBO.SaveProcessTask("Erp.UIProc.JobLoadRestore", procData);
			}
			catch
			{
				returnVal = false;
				throw; //Bubble back up the call stack for the callers handling.
			}
         
         return returnVal;
      }

      public bool GetParamTaskDef()
      {
			bool returnVal = true;

			try
			{
				procBO.GetParamTaskDef(procData);
			}
			catch
			{
				returnVal = false;
				throw; //Bubble back up the call stack for the callers handling.
			}
         
         return returnVal;
      }

		public bool GetSortRecords()
		{
			bool returnVal = true;

			try
			{
				procBO.GetJobRecords(procData);
			}
			catch
			{
				returnVal = false;
				throw; //Bubble back up the call stack for the callers handling.
			}
         
         return returnVal;
		}
		
		public bool AddNewJobLoadHead()
		{
			bool returnVal = true;

			try
			{
				procBO.GetNewJobLoadHead(procData);
			}
			catch
			{
				returnVal = false;
				throw; //Bubble back up the call stack for the callers handling.
			}
         
         return returnVal;
		}
		
		/// <summary>
		/// Unlike the other calls, errors are shown here and reported as false instead of thrown
		/// on, so callers only get the bool.
		/// </summary>
		public bool ValidJobNum(string nJobNum)
		{
			bool returnVal = true;

			try
			{
				procBO.ValidJobNum(nJobNum, procData);
			}
			catch (System.Exception nex)
			{
				Ice.Lib.ExceptionBox.Show(nex);
				returnVal = false;
			}
         
         return returnVal;
		}

		#endregion
   }
}
