// Stand-in for the Infragistics toolbar controls (Infragistics.Win.UltraWinToolbars).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
   public enum DockedPosition
   {
      Left,
      Right,
      Top,
      Bottom
   }

   public enum DropDownArrowStyle
   {
      None,
      Segmented
   }

   public enum StateButtonMenuDisplayStyle
   {
      DisplayCheckmark
   }

   public enum ToolDisplayStyle
   {
      TextOnlyAlways
   }

   public class ToolAppearances
   {
      public Appearance Appearance { get; set; }
   }

   /// <summary>
   /// What every copy of a tool shows; a change reaches the items already built.
   /// </summary>
   public class ToolSharedProps
   {
      private string caption;
      private bool visible = true;
      internal Action Changed;

      public string Caption
      {
         get { return caption; }
         set { caption = value; Changed?.Invoke(); }
      }

      public bool Visible
      {
         get { return visible; }
         set { visible = value; Changed?.Invoke(); }
      }

      /// <summary>
      /// Only Caption and Visible raise Changed and reach the built items. Display style, shortcut
      /// and appearances are stored but never applied, unlike Infragistics, which draws tools with
      /// them.
      /// </summary>
      public ToolDisplayStyle DisplayStyle { get; set; }
      public Shortcut Shortcut { get; set; }
      public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();
      public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
   }

   public class ToolInstanceProps
   {
      public bool IsFirstInGroup { get; set; }
   }

   public class ToolBase
   {
      public ToolBase(string key)
      {
         Key = key;
      }

      public string Key { get; }
      public ToolSharedProps SharedProps { get; internal set; } = new ToolSharedProps();
      public ToolSharedProps SharedPropsInternal => SharedProps;
      public ToolInstanceProps InstanceProps { get; } = new ToolInstanceProps();
      public string ForceApplyResources { get; set; }
   }

   public class ButtonTool : ToolBase
   {
      public ButtonTool(string key) : base(key)
      {
      }
   }

   public class StateButtonTool : ToolBase
   {
      /// <summary>
      /// optionSetKey is ignored, so the button joins no option set and has no checked state; in
      /// Infragistics the key groups state buttons so that only one is checked at a time.
      /// </summary>
      public StateButtonTool(string key, string optionSetKey) : base(key)
      {
      }

      public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
   }

   public class PopupMenuTool : ToolBase
   {
      public PopupMenuTool(string key) : base(key)
      {
      }

      public DropDownArrowStyle DropDownArrowStyle { get; set; }
      public ToolsCollection Tools { get; } = new ToolsCollection();
   }

   public class ControlContainerTool : ToolBase
   {
      /// <summary>
      /// The tool is built as a plain button; ControlName hosts nothing, whereas Infragistics shows
      /// the named control inside the toolbar.
      /// </summary>
      public ControlContainerTool(string key) : base(key)
      {
      }

      public string ControlName { get; set; }
   }

   public class ToolsCollectionBase : Collection<ToolBase>
   {
      internal UltraToolbarsManager Manager;

      /// <summary>
      /// The tool with this key, or null.
      /// </summary>
      public ToolBase this[string key] => this.FirstOrDefault(t => t.Key == key);

      public void AddRange(ToolBase[] tools)
      {
         foreach (ToolBase t in tools)
            Add(t);
      }

      /// <summary>
      /// Adds a copy of the manager's tool with this key (the copy shares its SharedProps).
      /// </summary>
      public ToolBase AddTool(string key)
      {
         // The copy is a plain ToolBase whatever the manager's tool is, unlike Infragistics, where
         // AddTool returns an instance of the same tool type. Rebuild finds the type again by key
         // through Shared. Without a manager or a matching key, the copy keeps its own props.
         var tool = new ToolBase(key);
         ToolBase shared = Manager?.Tools[key];
         if (shared != null)
            tool.SharedProps = shared.SharedProps;
         Add(tool);
         return tool;
      }

      protected override void InsertItem(int index, ToolBase item)
      {
         base.InsertItem(index, item);
         if (Manager != null && Manager.Tools == this && item is PopupMenuTool popup)
            popup.Tools.Manager = Manager;
         Manager?.Rebuild();
      }
   }

   public class ToolsCollection : ToolsCollectionBase
   {
   }

   public class ToolbarSettings
   {
      public DefaultableBoolean AllowCustomize { get; set; }
   }

   public class UltraToolbar
   {
      public UltraToolbar(string key)
      {
         Key = key;
      }

      public string Key { get; }
      public string Text { get; set; }
      public int DockedColumn { get; set; }
      public int DockedRow { get; set; }
      public Size FloatingSize { get; set; }
      public ToolbarSettings Settings { get; } = new ToolbarSettings();
      public ToolsCollection Tools { get; } = new ToolsCollection();
      public ToolsCollection NonInheritedTools => Tools;
   }

   public class UltraToolbarsCollection : Collection<UltraToolbar>
   {
      private readonly UltraToolbarsManager manager;

      internal UltraToolbarsCollection(UltraToolbarsManager manager)
      {
         this.manager = manager;
      }

      public UltraToolbar this[string key] => this.FirstOrDefault(t => t.Key == key);

      public void AddRange(UltraToolbar[] toolbars)
      {
         foreach (UltraToolbar t in toolbars)
            Add(t);
      }

      protected override void InsertItem(int index, UltraToolbar item)
      {
         base.InsertItem(index, item);
         item.Tools.Manager = manager;
         manager.Rebuild();
      }
   }

   public class ToolClickEventArgs : EventArgs
   {
      public ToolClickEventArgs(ToolBase tool)
      {
         Tool = tool;
      }

      public ToolBase Tool { get; }
   }

   public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

   /// <summary>
   /// Builds a MenuStrip or ToolStrip per toolbar in the top dock area (or on the container) at
   /// EndInit, again whenever tools are added, and raises ToolClick when an item is clicked. Each
   /// item is named after its tool's key.
   /// </summary>
   public class UltraToolbarsManager : Component, ISupportInitialize
   {
      private readonly List<ToolStrip> strips = new List<ToolStrip>();
      private readonly List<KeyValuePair<ToolStripItem, ToolBase>> items = new List<KeyValuePair<ToolStripItem, ToolBase>>();
      internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();
      private Control container;
      private bool initializing;

      public UltraToolbarsManager()
      {
         Toolbars = new UltraToolbarsCollection(this);
         Tools = new ToolsCollection { Manager = this };
      }

      public UltraToolbarsManager(IContainer container) : this()
      {
         container.Add(this);
      }

      public int DesignerFlags { get; set; }
      public Type DockWithinContainerBaseType { get; set; }
      public int ShowFullMenusDelay { get; set; }
      public UltraToolbarsCollection Toolbars { get; }
      public ToolsCollection Tools { get; }

      public event ToolClickEventHandler ToolClick;

      public Control DockWithinContainer
      {
         get { return container; }
         set { container = value; Rebuild(); }
      }

      public void BeginInit()
      {
         initializing = true;
      }

      public void EndInit()
      {
         initializing = false;
         Rebuild();
      }

      internal void Rebuild()
      {
         if (initializing || container == null)
            return;
         foreach (ToolStrip s in strips)
            s.Dispose();
         strips.Clear();
         items.Clear();
         // Every toolbar goes to the Top dock area, or straight onto the container when there is
         // none. Left, Right and Bottom areas never get a strip and stay hidden, whereas
         // Infragistics can dock toolbars on any side.
         Control host = DockAreas.FirstOrDefault(a => a.DockedPosition == DockedPosition.Top) ?? container;
         int height = 0;
         // Docked controls stack in reverse order of adding, so the last toolbar goes in first.
         foreach (UltraToolbar bar in Toolbars.OrderByDescending(b => b.DockedRow).ThenByDescending(b => b.DockedColumn))
         {
            if (bar.Tools.Count == 0)
               continue;
            bool menu = bar.Tools.All(t => Shared(t) is PopupMenuTool);
            ToolStrip strip = menu ? new MenuStrip() : new ToolStrip();
            strip.Name = bar.Key;
            strip.Text = bar.Text;
            strip.Dock = DockStyle.Top;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            Fill(strip.Items, bar.Tools, menu);
            host.Controls.Add(strip);
            strips.Add(strip);
            height += strip.Height;
         }
         if (host != container)
            host.Height = height;
         foreach (UltraToolbarsDockArea a in DockAreas)
            a.Visible = a.Controls.Count > 0;
         Sync();
      }

      private ToolBase Shared(ToolBase tool)
      {
         return Tools[tool.Key] ?? tool;
      }

      private void Fill(ToolStripItemCollection list, ToolsCollectionBase tools, bool menu)
      {
         foreach (ToolBase instance in tools)
         {
            ToolBase tool = Shared(instance);
            if (instance.InstanceProps.IsFirstInGroup && list.Count > 0)
               list.Add(new ToolStripSeparator());
            ToolStripItem item;
            if (tool is PopupMenuTool popup)
            {
               var drop = menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
               Fill(drop.DropDownItems, popup.Tools, true);
               item = drop;
            }
            else
            {
               item = menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
               item.Click += (s, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
            }
            item.Name = tool.Key;
            tool.SharedProps.Changed = Sync;
            list.Add(item);
            items.Add(new KeyValuePair<ToolStripItem, ToolBase>(item, tool));
         }
      }

      private void Sync()
      {
         foreach (KeyValuePair<ToolStripItem, ToolBase> p in items)
         {
            ToolSharedProps props = p.Value.SharedProps;
            p.Key.Text = string.IsNullOrEmpty(props.Caption) ? p.Value.Key : props.Caption;
            p.Key.Available = props.Visible;
         }
      }
   }

   public class UltraToolbarsDockArea : Control
   {
      private DockedPosition position;
      private UltraToolbarsManager manager;

      public DockedPosition DockedPosition
      {
         get { return position; }
         set
         {
            position = value;
            Dock = value switch
            {
               DockedPosition.Top => DockStyle.Top,
               DockedPosition.Bottom => DockStyle.Bottom,
               DockedPosition.Left => DockStyle.Left,
               _ => DockStyle.Right
            };
         }
      }

      public UltraToolbarsManager ToolbarsManager
      {
         get { return manager; }
         set
         {
            manager = value;
            value?.DockAreas.Add(this);
         }
      }
   }
}
