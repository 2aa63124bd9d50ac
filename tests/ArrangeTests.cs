/*
 * Checks the bring-to-front and send-to-back split buttons, their drop-down entries and keyboard
 * shortcuts, and the fit zoom commands. Order from TestDiagram spells the item order as a string;
 * items later in it are in front, so "CAB" after bringing A and B forward means both moved past C
 * and kept their relative order.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Bars;
using Xunit;
using static TestDiagram;

public class ArrangeTests {
    class KeyForm : Form {
        /// <summary>
        /// Raises the key handler directly, so shortcuts are delivered without showing the form or
        /// giving it focus.
        /// </summary>
        public void Press(Keys keys) { OnKeyDown(new KeyEventArgs(keys)); }
    }

    [Fact]
    public void SplitButtonsAndTheirMenusReorderTheSelection() {
        DiagramControl diagram = Create(out DiagramShape a, out DiagramShape b, out DiagramShape c);
        var front = new DiagramCommandBringToFrontBarSplitButtonItem() { Diagram = diagram };
        var back = new DiagramCommandSendToBackBarSplitButtonItem() { Diagram = diagram };
        Assert.Equal(new[] { "bBringForward", "bBringToFront" }, front.DropDownControl.Items.ConvertAll(item => item.Name));
        Assert.Equal(new[] { "bSendBackward", "bSendToBack" }, back.DropDownControl.Items.ConvertAll(item => item.Name));
        // With no selection the click changes nothing.
        front.PerformClick();
        Assert.Equal("ABC", Order(diagram));
        diagram.SelectItems(a, b);
        front.PerformClick();
        Assert.Equal("CAB", Order(diagram));
        back.DropDownControl.Items[1].PerformClick();
        Assert.Equal("ABC", Order(diagram));
        diagram.SelectItems(a, c);
        front.DropDownControl.Items[0].PerformClick();
        // Bring forward moves each selected item one step: from ABC, A swaps with B and C is
        // already in front, giving BAC.
        Assert.Equal("BAC", Order(diagram));
        back.DropDownControl.Items[0].PerformClick();
        // Send backward from BAC moves A to the back and C one step back, giving ACB.
        Assert.Equal("ACB", Order(diagram));
        front.DropDownControl.Items[1].PerformClick();
        Assert.Equal("BAC", Order(diagram));
        diagram.SelectItems(c);
        Execute(diagram, DiagramCommandId.ImageToolsSendToBackContainer);
        // The container variants reorder too: from BAC, sending C to the back gives CBA.
        Assert.Equal("CBA", Order(diagram));
        Execute(diagram, DiagramCommandId.ImageToolsBringToFrontContainer);
        Assert.Equal("BAC", Order(diagram));
    }

    [Fact]
    public void ShortcutsOnTheBarManagersFormClickTheSplitButtons() {
        DiagramControl diagram = Create(out DiagramShape a, out DiagramShape b, out DiagramShape c);
        diagram.SelectItems(b);
        KeyForm form = new KeyForm();
        BarManager manager = new BarManager() { Form = form };
        manager.Items.AddRange(new BarItem[] { new DiagramCommandBringToFrontBarSplitButtonItem() { Diagram = diagram }, new DiagramCommandSendToBackBarSplitButtonItem() { Diagram = diagram } });
        // The items only receive the shortcut because they sit in a manager whose Form is this
        // form; Ctrl+Shift+F brings B to the front of ABC.
        form.Press(Keys.Control | Keys.Shift | Keys.F);
        Assert.Equal("ACB", Order(diagram));
        form.Press(Keys.Control | Keys.Shift | Keys.B);
        Assert.Equal("BAC", Order(diagram));
    }

    [Fact]
    public void FitCommandsZoomThePageIntoTheClientArea() {
        DiagramControl diagram = new DiagramControl() { Size = new Size(400, 300) };
        diagram.OptionsView.PageSize = new SizeF(800, 1200);
        Execute(diagram, DiagramCommandId.FitToPage);
        // FitToPage takes the smaller ratio: min(400 / 800, 300 / 1200) = min(0.5, 0.25) = 0.25.
        Assert.Equal(0.25f, diagram.ZoomFactor);
        Execute(diagram, DiagramCommandId.FitToWidth);
        // FitToWidth uses only the width: 400 / 800 = 0.5.
        Assert.Equal(0.5f, diagram.ZoomFactor);
    }
}
