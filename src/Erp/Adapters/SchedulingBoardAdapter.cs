using System;

using Ice.Lib.Framework;
using Ice.Core;

namespace Erp.Adapters
{

   /// <summary>
   /// Only the scheduling access check Job Load Restore makes when its form loads.
   /// </summary>
   public class SchedulingBoardAdapter
   {
      #region Constructor(s)

      /// <summary>
      /// schedBO stays null until BOConnect succeeds.
      /// </summary>
      private Erp.Proxy.BO.SchedulingBoardImpl schedBO;
      private object sender;
      private bool isConnected;

      public SchedulingBoardAdapter(object Sender)
      {
         sender = Sender;
         isConnected = false;
      }

      #endregion

      #region Public methods

      /// <summary>
      /// Connects once per adapter. Throws if the sender has no ILaunch session.
      /// </summary>
      public bool BOConnect()
      {
         if (isConnected)
            return true;

         if (sender != null && sender.GetType().GetInterface("ILaunch") != null && ((ILaunch)sender).Session != null)
         {
            Session mySession = (Session)((ILaunch)sender).Session;
            schedBO = WCFServiceSupport.CreateImpl<Erp.Proxy.BO.SchedulingBoardImpl>(mySession, Erp.Proxy.BO.SchedulingBoardImpl.UriPath);
         }
         else
            throw new System.ApplicationException(EpiString.GetString("invalidSender"));

         isConnected = true;
         return true;
      }

      /// <summary>
      /// True only when the session's user has scheduling board access.
      /// </summary>
      public bool ValidateAccess()
      {
         return schedBO.ValidateAccess();
      }

      #endregion
   }
}
