/*
 * Drives the page size, orientation and canvas size mode drop-downs through their menu items and
 * reads the page size back as a rounded "WxH" string. It covers which item shows as Down, how
 * sizes follow the current orientation, fitting to the drawing, and the more-sizes dialog, which a
 * timer fills in and closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Bars;
using Xunit;
using static TestDiagram;

public class PageTests {
    static BarButtonItem[] Menu(DiagramCommandBarButtonItem dropDown) {
        // The cast requires every drop-down entry to be a BarButtonItem.
        return dropDown.DropDownControl.Items.Cast<BarButtonItem>().ToArray();
    }
    static string Size(DiagramControl diagram) {
        // Rounding keeps sizes from unit conversions comparable as whole numbers.
        return Math.Round(diagram.OptionsView.PageSize.Width) + "x" + Math.Round(diagram.OptionsView.PageSize.Height);
    }

    [Fact]
    public void PageSizeItemsSetThePaperSizeInTheCurrentOrientation() {
        DiagramControl diagram = Create(out DiagramShape a, out DiagramShape b, out DiagramShape c);
        BarButtonItem[] menu = Menu(new DiagramCommandPageSizeBarDropDownItem() { Diagram = diagram });
        // Ten paper sizes, then Fit To Drawing at index 10 and More Page Sizes at index 11.
        Assert.Equal(Enumerable.Range(1, 10).Select(i => "bPageSizePageSizeMetaBarCheckItem" + i).Concat(new[] { "bFitToDrawing", "bMorePageSize" }), menu.Select(item => item.Name));
        string[] sizes = { "816x1056", "1056x1632", "816x1344", "528x816", "696x1008", "1123x1587", "794x1123", "559x794", "945x1334", "665x945" };
        for(int i = 0; i < sizes.Length; i++) {
            menu[i].PerformClick();
            Assert.Equal(sizes[i], Size(diagram));
            // Only the paper size just clicked shows as Down.
            Assert.Equal(Enumerable.Range(0, 10).Select(k => k == i), menu.Take(10).Select(item => item.Down));
        }
        diagram.OptionsView.PageSize = new SizeF(1056, 816);
        menu[6].PerformClick();
        // With a landscape page, the size that gave 794x1123 is applied with its sides swapped.
        Assert.Equal("1123x794", Size(diagram));
        menu[10].PerformClick();
        // Fit To Drawing matches the far edges of the shapes: B ends at 300 + 120 = 420 and C at
        // 200 + 80 = 280.
        Assert.Equal("420x280", Size(diagram));
    }

    [Fact]
    public void MorePageSizesAppliesTheDialogOnOkOnly() {
        DiagramControl diagram = new DiagramControl();
        BarButtonItem more = Menu(new DiagramCommandPageSizeBarDropDownItem() { Diagram = diagram })[11];
        // Cancel runs first so the OK pass starts from the unchanged size.
        foreach(bool ok in new[] { false, true }) {
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += (sender, e) => {
                timer.Stop();
                // The last open form is the dialog; its width and height controls are set to 500
                // and 700 before OK or Cancel is pressed.
                Form window = Application.OpenForms.Cast<Form>().Last();
                ((NumericUpDown)window.Controls["width"]).Value = 500;
                ((NumericUpDown)window.Controls["height"]).Value = 700;
                ((Button)(ok ? window.AcceptButton : window.CancelButton)).PerformClick();
            };
            timer.Start();
            more.PerformClick();
            // Cancel leaves the default 816x1056 page.
            Assert.Equal(ok ? "500x700" : "816x1056", Size(diagram));
        }
    }

    [Fact]
    public void OrientationItemsSwapTheSidesOnlyWhenNeeded() {
        DiagramControl diagram = new DiagramControl();
        BarButtonItem[] menu = Menu(new DiagramCommandPageOrientationBarDropDownItem() { Diagram = diagram });
        // A new diagram starts in portrait, so only the second item is Down.
        Assert.Equal(new[] { false, true }, menu.Select(item => item.Down));
        menu[0].PerformClick();
        menu[0].PerformClick();
        // Choosing landscape again does not swap the sides back.
        Assert.Equal("1056x816", Size(diagram));
        Assert.Equal(new[] { true, false }, menu.Select(item => item.Down));
        menu[1].PerformClick();
        Assert.Equal("816x1056", Size(diagram));
    }

    [Fact]
    public void AutoSizeItemsSetTheCanvasSizeMode() {
        DiagramControl diagram = new DiagramControl();
        BarButtonItem[] menu = Menu(new DiagramCommandAutoSizeBarDropDownItem() { Diagram = diagram });
        CanvasSizeMode[] modes = { CanvasSizeMode.None, CanvasSizeMode.AutoSize, CanvasSizeMode.Fill };
        // Clicking in reverse order means each click is checked against the state the previous one
        // left.
        foreach(int i in new[] { 2, 1, 0 }) {
            menu[i].PerformClick();
            Assert.Equal(modes[i], diagram.OptionsView.CanvasSizeMode);
            Assert.Equal(Enumerable.Range(0, 3).Select(k => k == i), menu.Select(item => item.Down));
        }
    }
}
