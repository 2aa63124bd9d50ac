/*
 * Checks the view commands: toggles flip their setting and report it as Checked, tool commands
 * activate their tool and check only it, and each Allow flag hides its command's UI state and any
 * bar items bound to that command.
 */
using System;
using System.Collections.Generic;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Bars;
using Xunit;
using static TestDiagram;

public class ViewCommandTests {
    [Fact]
    public void ToggleCommandsFlipTheirValueAndCheckedFollowsIt() {
        DiagramControl diagram = new DiagramControl();
        // Each getter reads the live value, so the same entry serves for the value before and
        // after the command.
        var values = new Dictionary<DiagramCommandId, Func<bool>>() {
            { DiagramCommandId.ShowRulers, () => diagram.ShowRulers }, { DiagramCommandId.ShowGrid, () => diagram.ShowGrid },
            { DiagramCommandId.ShowPageBreaks, () => diagram.ShowPageBreaks }, { DiagramCommandId.SnapToItems, () => diagram.OptionsBehavior.SnapToItems },
            { DiagramCommandId.SnapToGrid, () => diagram.OptionsBehavior.SnapToGrid } };
        foreach(var value in values) {
            bool before = value.Value();
            Assert.Equal(before, State(diagram, value.Key).Checked);
            // Each toggle is checked against its own value, so the loop order does not matter.
            Execute(diagram, value.Key);
            Assert.Equal(!before, value.Value());
            Assert.Equal(!before, State(diagram, value.Key).Checked);
        }
    }

    [Fact]
    public void ToolCommandsMakeTheirToolActiveAndOnlyItChecked() {
        DiagramControl diagram = new DiagramControl();
        Execute(diagram, DiagramCommandId.SelectPanTool);
        // Running the pan command twice leaves the pan tool active; it does not toggle back to the
        // pointer.
        Execute(diagram, DiagramCommandId.SelectPanTool);
        Assert.Same(diagram.PanTool, diagram.ActiveTool);
        Assert.True(State(diagram, DiagramCommandId.SelectPanTool).Checked);
        Assert.False(State(diagram, DiagramCommandId.SelectPointerTool).Checked);
        Execute(diagram, DiagramCommandId.SelectConnectorTool);
        Assert.Same(diagram.ConnectorTool, diagram.ActiveTool);
        Assert.False(State(diagram, DiagramCommandId.SelectPanTool).Checked);
        Execute(diagram, DiagramCommandId.SelectPointerTool);
        // The pointer command activates the shared DiagramController.DefaultTool.
        Assert.Same(DiagramController.DefaultTool, diagram.ActiveTool);
        Assert.True(State(diagram, DiagramCommandId.SelectPointerTool).Checked);
        Assert.False(State(diagram, DiagramCommandId.ToolsContainer).Checked);
        diagram.ActiveTool = new ContainerTool(new ContainerShapeDescription("Box"));
        // The container command is checked for any active ContainerTool, even one assigned
        // directly rather than through the command.
        Assert.True(State(diagram, DiagramCommandId.ToolsContainer).Checked);
    }

    [Fact]
    public void AllowFlagsHideTheirCommandsAndBoundItems() {
        // Pairs each command with the DiagramControl property that hides it; two commands share
        // AllowChangePageParameters and two share AllowAddRemoveItems.
        var flags = new (DiagramCommandId, string)[] {
            (DiagramCommandId.AutoSize, "AllowChangeCanvasSizeMode"), (DiagramCommandId.PageSize, "AllowChangePageParameters"),
            (DiagramCommandId.PageOrientation, "AllowChangePageParameters"), (DiagramCommandId.BackgroundColor, "AllowChangeItemBackground"),
            (DiagramCommandId.StrokeColor, "AllowChangeItemStroke"), (DiagramCommandId.ShapeStyles, "AllowChangeItemStyle"),
            (DiagramCommandId.Themes, "AllowChangeTheme"), (DiagramCommandId.ToolsContainer, "AllowAddRemoveItems"),
            (DiagramCommandId.SelectConnectorTool, "AllowAddRemoveItems"), (DiagramCommandId.ShowRulers, "AllowChangeRulerVisibility"),
            (DiagramCommandId.ShowGrid, "AllowChangeGridVisibility"), (DiagramCommandId.ShowPageBreaks, "AllowChangePageBreaksVisibility"),
            (DiagramCommandId.ReLayout, "AllowApplyAutomaticLayout"), (DiagramCommandId.ChangeConnectorType, "AllowChangeConnectorsType"),
            (DiagramCommandId.ReLayoutParts, "AllowApplyAutomaticLayoutForSubordinates"), (DiagramCommandId.ImageToolsStretchMode, "AllowChangeImageStretchMode"),
            (DiagramCommandId.ImageToolsSetImageScale, "AllowResizeItems") };
        foreach(var (id, flag) in flags) {
            // A fresh diagram per pair keeps earlier flags from hiding the next command.
            DiagramControl diagram = new DiagramControl();
            Assert.True(State(diagram, id).Visible);
            // The property is set by name through reflection, so a misspelled name fails here with
            // a null property.
            typeof(DiagramControl).GetProperty(flag).SetValue(diagram, false);
            Assert.False(State(diagram, id).Visible, flag);
            // Panes is not tied to any of these flags and stays visible.
            Assert.True(State(diagram, DiagramCommandId.Panes).Visible);
        }
        DiagramControl rotating = new DiagramControl() { AllowRotateItems = false };
        // Turning off rotation alone leaves the command visible; it hides only once flipping is
        // off as well.
        Assert.True(State(rotating, DiagramCommandId.ImageToolsRotate).Visible);
        rotating.AllowFlipImage = false;
        Assert.False(State(rotating, DiagramCommandId.ImageToolsRotate).Visible);

        DiagramControl bound = new DiagramControl();
        BarItem[] items = { new DiagramCommandPageSizeBarDropDownItem() { Diagram = bound }, new DiagramCommandPageOrientationBarDropDownItem() { Diagram = bound },
            new DiagramCommandAutoSizeBarDropDownItem() { Diagram = bound }, new DiagramCommandBackgroundColorBarSplitButtonItem() { Diagram = bound },
            new DiagramCommandStrokeColorBarSplitButtonItem() { Diagram = bound } };
        Assert.All(items, item => Assert.True(item.Visible));
        bound.AllowChangePageParameters = bound.AllowChangeCanvasSizeMode = bound.AllowChangeItemBackground = bound.AllowChangeItemStroke = false;
        // Bound items pick up the new flags only after the commands are invalidated.
        bound.Commands.InvalidateCommands();
        Assert.All(items, item => Assert.False(item.Visible));
    }
}
