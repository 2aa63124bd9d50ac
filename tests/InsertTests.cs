/*
 * Covers inserting a picture from a file path or through the button's dialog, and the insert
 * container gallery, including how its glyphs are drawn and which tool a click activates.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Localization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Bars;
using DevExpress.XtraDiagram.Native;
using Xunit;
using static TestDiagram;

public class InsertTests {
    [Fact]
    public void InsertImageAddsAndSelectsThePictureOrNothingWhenTheDialogIsCancelled() {
        DiagramControl diagram = Create(out DiagramShape a, out DiagramShape b, out DiagramShape c);
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
        // A 3 x 2 bitmap saved to a temporary file gives the command a file whose size can be
        // checked.
        new Bitmap(3, 2).Save(path);
        // The path goes in as the edit value, so the command inserts this file.
        Execute(diagram, DiagramCommandId.InsertImage, path);
        DiagramImage image = Assert.IsType<DiagramImage>(diagram.Items.Last());
        Assert.Equal(new Size(3, 2), image.Image.Size);
        Assert.Same(image, diagram.PrimarySelection);

        // The click below blocks while its window is open; this timer closes the last open form
        // after 100 ms so the click returns as if cancelled.
        Timer timer = new Timer() { Interval = 100 };
        timer.Tick += (sender, e) => {
            timer.Stop();
            Application.OpenForms.Cast<Form>().Last().Close();
        };
        timer.Start();
        new DiagramCommandInsertImageBarButtonItem() { Diagram = diagram }.PerformClick();
        // Three shapes plus the first image: the cancelled dialog added nothing.
        Assert.Equal(4, diagram.Items.Count);
    }

    [Fact]
    public void InsertContainerGalleryDrawsGlyphsAndActivatesAContainerTool() {
        DiagramControl diagram = new DiagramControl();
        var button = new DiagramCommandInsertContainerBarSplitButtonItem() { Diagram = diagram };
        var gallery = ((GalleryDropDown)button.DropDownControl).Gallery;
        Assert.Equal((4, false), (gallery.ColumnCount, gallery.ShowGroupCaption));
        // The single group lists exactly the registered container shapes, in order.
        Assert.Equal(DiagramContainerGalleryRegistrator.Shapes, gallery.Groups.Single().Items.Select(item => item.Value));
        Assert.Equal(DiagramControlLocalizer.GetString(DiagramControlStringId.Menu_Command_Text_InsertContainer_Meta), button.Caption);
        Assert.Equal(DiagramControlLocalizer.GetString(DiagramControlStringId.Menu_Command_Desc_InsertContainer_Meta), button.SuperTip.Contents);

        GalleryItem item = gallery.Groups[0].Items[1];
        Bitmap glyph = new Bitmap(32, 32);
        using(Graphics graphics = Graphics.FromImage(glyph))
            gallery.DrawItemImage(graphics, item, new Rectangle(0, 0, 32, 32));
        var style = DiagramThemes.Office.GetItemStyle(DiagramItemStyleId.DefaultStyleId).Brush;
        // In the 32 x 32 glyph, pixel (16, 3) lies on the top border and (16, 20) inside the body,
        // so they carry the default Office style's stroke and background.
        Assert.Equal(style.Stroke.ToArgb(), glyph.GetPixel(16, 3).ToArgb());
        Assert.Equal(style.Background.ToArgb(), glyph.GetPixel(16, 20).ToArgb());

        gallery.PerformItemClick(item);
        // The click activates a ContainerTool whose ToolId is the clicked shape's Name, and the
        // ToolsContainer command then reports checked.
        Assert.Equal(((ShapeDescription)item.Value).Name, Assert.IsType<ContainerTool>(diagram.ActiveTool).ToolId);
        Assert.True(State(diagram, DiagramCommandId.ToolsContainer).Checked);
    }
}
