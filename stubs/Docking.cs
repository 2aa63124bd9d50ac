// Stand-in for the vendor's dock panels (DevExpress.XtraBars.Docking) and toolbox control
// (DevExpress.XtraToolbox): only the state and events this project reads and writes.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking {
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class VisibilityChangedEventArgs : EventArgs {
        public VisibilityChangedEventArgs(DockVisibility visibility) { Visibility = visibility; }
        public DockVisibility Visibility { get; }
    }

    public class DockManager : Component {
    }

    public class DockPanel : Control {
        DockVisibility visibility;
        public DockManager DockManager { get; set; }
        public DockVisibility Visibility {
            get { return visibility; }
            set {
                if(visibility == value)
                    return;
                visibility = value;
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(value));
            }
        }
        public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;
    }
}

namespace DevExpress.XtraToolbox {
    public enum ToolboxState { Normal, Minimized }

    public class ToolboxStateChangedEventArgs : EventArgs {
    }

    public interface IToolboxControl {
        ToolboxState State { get; set; }
        event EventHandler<ToolboxStateChangedEventArgs> StateChanged;
    }

    public class ToolboxControl : Control, IToolboxControl {
        ToolboxState state;
        public ToolboxState State {
            get { return state; }
            set {
                if(state == value)
                    return;
                state = value;
                StateChanged?.Invoke(this, new ToolboxStateChangedEventArgs());
            }
        }
        public event EventHandler<ToolboxStateChangedEventArgs> StateChanged;
    }
}
