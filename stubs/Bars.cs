// Stand-in for the vendor's DevExpress.XtraBars library (bar items, menus, bar manager, command bar
// generation). Nothing is rendered: a click is PerformClick(), an open menu is its Items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars {
    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText }
    public enum BarButtonStyle { Default, Check, DropDown }

    public class BarShortcut {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ItemClickEventArgs : EventArgs {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItem : Component {
        public string Name { get; set; }
        public string Caption { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public void PerformClick() {
            if(Enabled)
                ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem {
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }
    }

    public class PopupMenu : Component {
        public List<BarItem> Items { get; } = new List<BarItem>();
    }

    public class Bar {
        public string Text { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
    }

    public class BarManager : Component {
        Form form;
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<Bar> Bars { get; } = new List<Bar>();
        public Form Form {
            get { return form; }
            set {
                form = value;
                form.KeyPreview = true;
                form.KeyDown += OnFormKeyDown;
            }
        }
        void OnFormKeyDown(object sender, KeyEventArgs e) {
            BarItem item = Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == e.KeyData);
            if(item == null)
                return;
            item.PerformClick();
            e.Handled = true;
        }
    }
}

namespace DevExpress.XtraBars.Commands {
    public abstract class ControlCommandBasedBar<TControl, TCommandId> : Bar {
        protected ControlCommandBasedBar() { Text = DefaultText; }
        public abstract string DefaultText { get; }
    }

    public abstract class ControlCommandBarCreator {
        public abstract Bar CreateBar();
        public abstract BarItem[] CreateBarItems();
    }

    public abstract class ControlCommandBarControllerBase<TControl, TCommandId> {
        readonly List<BarItem> items = new List<BarItem>();
        TControl control;
        public TControl Control {
            get { return control; }
            set {
                control = value;
                items.ForEach(item => AssignControl(item, value));
            }
        }
        public void AddBarItems(IEnumerable<BarItem> barItems) {
            foreach(BarItem item in barItems) {
                items.Add(item);
                AssignControl(item, control);
            }
        }
        protected abstract void AssignControl(BarItem item, TControl control);
    }
}

namespace DevExpress.XtraBars.Commands.Design {
    public class BarGenerationManager<TControl, TCommandId> {
        readonly ControlCommandBarCreator creator;
        readonly Component container;
        readonly ControlCommandBarControllerBase<TControl, TCommandId> barController;
        public BarGenerationManager(ControlCommandBarCreator creator, Component container, ControlCommandBarControllerBase<TControl, TCommandId> barController) {
            this.creator = creator;
            this.container = container;
            this.barController = barController;
        }
        public Bar Generate() {
            Bar bar = creator.CreateBar();
            BarItem[] items = creator.CreateBarItems();
            bar.Items.AddRange(items);
            barController.AddBarItems(items);
            BarManager manager = container as BarManager;
            if(manager != null) {
                manager.Bars.Add(bar);
                manager.Items.AddRange(items);
            }
            return bar;
        }
    }
}

namespace DevExpress.XtraBars.Commands.Internal {
    public static class BarCollectorBase {
        public static readonly object DefaultImageTag = new object();
    }
}
