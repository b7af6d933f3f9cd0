// Stand-in for the shared Infragistics types (Infragistics.Win, UltraWinMaskedEdit, UltraWinTabs).
using System.Drawing;

namespace Infragistics.Win
{
   public class Appearance
   {
      public object Image { get; set; }
      public Color ForeColorDisabled { get; set; }
   }

   /// <summary>
   /// This stub has no Default member, which the Infragistics enum also has.
   /// </summary>
   public enum DefaultableBoolean
   {
      False,
      True
   }

   public enum UIElementBorderStyle
   {
      Dotted,
      RaisedSoft,
      Solid
   }

   public enum ButtonDisplayStyle
   {
      Always,
      Never
   }

   public enum AutoCompleteMode
   {
      Append
   }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
   public enum AutoFillDate
   {
      Year
   }
}

namespace Infragistics.Win.UltraWinTabs
{
   public enum TabStyle
   {
      VisualStudio2005
   }
}
