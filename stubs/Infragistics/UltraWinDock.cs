// Stand-in for the Infragistics docking controls (Infragistics.Win.UltraWinDock).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
   public enum DockedLocation
   {
      DockedLeft,
      DockedTop
   }

   public enum ChildPaneStyle
   {
      TabGroup
   }

   // 0 leaves the tabs at the top.
   public enum Location
   {
      Bottom = 1
   }

   public class DockGroupSettings
   {
      public Location TabLocation { get; set; }
      public TabStyle TabStyle { get; set; }
   }

   public class DockPaneSettings
   {
      public DefaultableBoolean ShowCaption { get; set; }
   }

   public class UltraDockManager : Component, ISupportInitialize
   {
      public UltraDockManager()
      {
      }

      public UltraDockManager(IContainer container)
      {
         container.Add(this);
      }

      public DockGroupSettings DefaultGroupSettings { get; } = new DockGroupSettings();
      public DockPaneSettings DefaultPaneSettings { get; } = new DockPaneSettings();
      public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
      public bool UseDefaultContextMenus { get; set; }
      public Control HostControl { get; set; }
      public bool ShowCloseButton { get; set; }

      public void BeginInit()
      {
      }

      public void EndInit()
      {
      }
   }

   public class DockablePaneBase
   {
      public Size Size { get; set; }
   }

   public class DockAreaPane : DockablePaneBase
   {
      /// <summary>
      /// The location and id are ignored, so this area is placed nowhere by itself, whereas
      /// Infragistics docks a new area pane at the location it is given.
      /// </summary>
      public DockAreaPane(DockedLocation location, Guid id)
      {
      }

      public ChildPaneStyle ChildPaneStyle { get; set; }
      public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
      public Size UnfilledSize { get; set; }
   }

   public class DockableControlPane : DockablePaneBase
   {
      /// <summary>
      /// Every id and index is ignored here, so the pane joins no parent or floating group;
      /// Infragistics uses them to place the pane.
      /// </summary>
      public DockableControlPane(Guid id, Guid parentId, int parentIndex, Guid floatingParentId, int floatingIndex)
      {
      }

      public Control Control { get; set; }
      public Rectangle OriginalControlBounds { get; set; }
      public string Text { get; set; }
   }

   /// <summary>
   /// The tab group: each DockableWindow is one tab.
   /// </summary>
   public class WindowDockingArea : TabControl
   {
      private UltraDockManager owner;

      public UltraDockManager Owner
      {
         get { return owner; }
         set
         {
            owner = value;
            if (value?.DefaultGroupSettings.TabLocation == UltraWinDock.Location.Bottom)
               Alignment = TabAlignment.Bottom;
         }
      }
   }

   /// <summary>
   /// A tab whose title is the Text of the owner's pane that holds the tab's control.
   /// </summary>
   public class DockableWindow : TabPage
   {
      private UltraDockManager owner;

      public UltraDockManager Owner
      {
         get { return owner; }
         set { owner = value; UpdateTitle(); }
      }

      protected override void OnControlAdded(ControlEventArgs e)
      {
         base.OnControlAdded(e);
         e.Control.Dock = DockStyle.Fill;
         UpdateTitle();
      }

      protected override void OnHandleCreated(EventArgs e)
      {
         base.OnHandleCreated(e);
         UpdateTitle();
      }

      private void UpdateTitle()
      {
         DockableControlPane pane = owner?.DockAreas.SelectMany(a => a.Panes).OfType<DockableControlPane>()
            .FirstOrDefault(p => p.Control != null && Controls.Contains(p.Control));
         if (pane != null)
            Text = pane.Text;
      }
   }

   public class UnpinnedTabArea : Control
   {
      public UnpinnedTabArea()
      {
         // It is always hidden, so unpinned panes get no tab strip, unlike Infragistics, where
         // this area shows a tab for each unpinned pane.
         Visible = false;
      }

      public UltraDockManager Owner { get; set; }
   }

   public class AutoHideControl : Control
   {
      public AutoHideControl()
      {
         Visible = false;
      }

      public UltraDockManager Owner { get; set; }
   }
}
