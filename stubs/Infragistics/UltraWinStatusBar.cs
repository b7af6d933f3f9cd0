// Stand-in for the Infragistics status bar (Infragistics.Win.UltraWinStatusBar).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
   public enum PanelSizingMode
   {
      Automatic,
      Spring
   }

   // 0 is a plain text panel.
   public enum PanelStyle
   {
      Date = 1,
      Time
   }

   /// <summary>
   /// One label on the status bar.
   /// </summary>
   public class UltraStatusPanel
   {
      internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };

      public string Key
      {
         get { return Label.Name; }
         set { Label.Name = value; }
      }

      public PanelStyle Style { get; set; }

      public PanelSizingMode SizingMode
      {
         get { return Label.Spring ? PanelSizingMode.Spring : PanelSizingMode.Automatic; }
         set { Label.Spring = value == PanelSizingMode.Spring; }
      }

      public string Text
      {
         get { return Label.Text; }
         set { Label.Text = value; }
      }
   }

   public class StatusPanelsCollection : Collection<UltraStatusPanel>
   {
      private readonly StatusStrip bar;

      internal StatusPanelsCollection(StatusStrip bar)
      {
         this.bar = bar;
      }

      public UltraStatusPanel this[string key] => this.FirstOrDefault(p => p.Key == key);

      public void AddRange(UltraStatusPanel[] panels)
      {
         foreach (UltraStatusPanel p in panels)
            Add(p);
      }

      /// <summary>
      /// Only insertion reaches the strip; removing or replacing a panel leaves its label on the
      /// bar, while in Infragistics a removed panel leaves the bar.
      /// </summary>
      protected override void InsertItem(int index, UltraStatusPanel item)
      {
         base.InsertItem(index, item);
         bar.Items.Insert(index, item.Label);
      }
   }

   public class UltraStatusBar : StatusStrip, ISupportInitialize
   {
      public UltraStatusBar()
      {
         Panels = new StatusPanelsCollection(this);
      }

      public StatusPanelsCollection Panels { get; }

      public void BeginInit()
      {
      }

      public void EndInit()
      {
      }

      protected override void OnHandleCreated(EventArgs e)
      {
         base.OnHandleCreated(e);
         // Date and Time text is written once here and never refreshed, so a Time panel does not
         // keep the clock current as the Infragistics one does.
         foreach (UltraStatusPanel p in Panels.Where(p => p.Style != 0))
            p.Text = p.Style == PanelStyle.Date ? DateTime.Now.ToShortDateString() : DateTime.Now.ToShortTimeString();
      }
   }
}
