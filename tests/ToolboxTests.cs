/*
 * Checks how OptionsView.ToolboxVisibility and the assigned toolbox keep each other in step for
 * three kinds of toolbox: a ToolboxControl, a dock panel and a bare IToolboxControl. Closed and
 * Compact map to hiding or minimizing, while changes made on the toolbox report back into the
 * option where the toolbox can show them.
 */
using System;
using DevExpress.Diagram.Core;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraDiagram;
using DevExpress.XtraToolbox;
using Xunit;

public class ToolboxTests {
    /// <summary>
    /// StateChanged ignores handlers here, so any updates the diagram receives from this panel must
    /// come from its dock visibility.
    /// </summary>
    class DockToolbox : DockPanel, IToolboxControl {
        public ToolboxState State { get; set; }
        public event EventHandler<ToolboxStateChangedEventArgs> StateChanged { add { } remove { } }
    }
    /// <summary>
    /// Not a control, so only its State can be set; it never reports changes.
    /// </summary>
    class BareToolbox : IToolboxControl {
        public ToolboxState State { get; set; }
        public event EventHandler<ToolboxStateChangedEventArgs> StateChanged { add { } remove { } }
    }

    [Fact]
    public void PlainControlToolboxAndOptionFollowEachOther() {
        DiagramControl diagram = new DiagramControl();
        ToolboxControl toolbox = new ToolboxControl();
        diagram.Toolbox = toolbox;
        diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Compact;
        Assert.Equal((true, ToolboxState.Minimized), (toolbox.Visible, toolbox.State));
        diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Closed;
        // Closing hides the toolbox but keeps the state Minimized from before.
        Assert.Equal((false, ToolboxState.Minimized), (toolbox.Visible, toolbox.State));
        diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Full;
        Assert.Equal((true, ToolboxState.Normal), (toolbox.Visible, toolbox.State));
        toolbox.State = ToolboxState.Minimized;
        Assert.Equal(ToolboxVisibility.Compact, diagram.OptionsView.ToolboxVisibility);
        toolbox.Visible = false;
        // Hiding the toolbox closes the option without touching its state.
        Assert.Equal((ToolboxVisibility.Closed, ToolboxState.Minimized), (diagram.OptionsView.ToolboxVisibility, toolbox.State));

        diagram.Toolbox = new ToolboxControl();
        toolbox.Visible = true;
        toolbox.State = ToolboxState.Normal;
        // The old toolbox was detached when it was replaced, so its later changes leave the option
        // Closed.
        Assert.Equal(ToolboxVisibility.Closed, diagram.OptionsView.ToolboxVisibility);
    }

    [Fact]
    public void DockPanelToolboxFollowsTheOptionOnlyWithADockManager() {
        DiagramControl diagram = new DiagramControl();
        DockToolbox toolbox = new DockToolbox();
        diagram.Toolbox = toolbox;
        diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Closed;
        // Without a DockManager the panel ignores Closed.
        Assert.Equal(DockVisibility.Visible, toolbox.Visibility);
        toolbox.DockManager = new DockManager();
        // Assigning the toolbox again once it has a DockManager applies the Closed option, which
        // hides it.
        diagram.Toolbox = toolbox;
        Assert.Equal(DockVisibility.Hidden, toolbox.Visibility);
        diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Compact;
        Assert.Equal((DockVisibility.Visible, ToolboxState.Minimized), (toolbox.Visibility, toolbox.State));
        toolbox.Visibility = DockVisibility.Hidden;
        Assert.Equal(ToolboxVisibility.Closed, diagram.OptionsView.ToolboxVisibility);
        toolbox.Visibility = DockVisibility.AutoHide;
        // AutoHide maps back to Compact.
        Assert.Equal(ToolboxVisibility.Compact, diagram.OptionsView.ToolboxVisibility);
    }

    [Fact]
    public void OtherToolboxGetsItsStateButClosedKeepsIt() {
        DiagramControl diagram = new DiagramControl();
        BareToolbox toolbox = new BareToolbox();
        diagram.Toolbox = toolbox;
        diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Compact;
        // Compact still sets Minimized on a toolbox with no visibility of its own.
        Assert.Equal(ToolboxState.Minimized, toolbox.State);
        diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Closed;
        // Closed has nothing to hide here, so the previous state stays.
        Assert.Equal(ToolboxState.Minimized, toolbox.State);
        diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Full;
        Assert.Equal(ToolboxState.Normal, toolbox.State);
    }
}
