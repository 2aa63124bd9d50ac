/*
 * Runs the colour split buttons, the shape styles gallery, the themes command and the horizontal
 * alignment commands against the three-shape diagram from TestDiagram.Create. Results are read
 * back through each shape's stored ids and through GetActualAppearance, which resolves those ids
 * against the current theme. Command states come from TestDiagram.State and commands run through
 * Execute, so the assertions see the same command layer a bar item uses.
 */
using System.Drawing;
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Bars;
using DevExpress.XtraDiagram.Extensions;
using Xunit;
using static TestDiagram;

public class AppearanceTests {
    /// <summary>
    /// The tests compare against this theme without ever setting one first, so they expect a new
    /// DiagramControl to resolve colours through it.
    /// </summary>
    static readonly DiagramTheme Office = DiagramThemes.Office;

    [Fact]
    public void ColorSplitButtonsApplyTheChosenThemeColorOrAutomatic() {
        DiagramControl diagram = Create(out DiagramShape a, out DiagramShape b, out DiagramShape c);
        var fill = new DiagramCommandBackgroundColorBarSplitButtonItem() { Diagram = diagram };
        // With nothing selected the fill button is disabled.
        Assert.False(fill.Enabled);
        // A gets the third entry of Styles, so the Automatic swatch checked below must show that
        // style's background rather than the default style's.
        a.ThemeStyleId = DiagramShapeStyleId.Styles[2];
        diagram.SelectItems(a, b);
        BarItem[] menu = fill.DropDownControl.Items.ToArray();
        // Automatic comes first and the theme colours follow, so index 3 is Accent1 here and index
        // 4 is Accent2 in the stroke menu further down.
        Assert.Equal(new[] { "Automatic", "Light1", "Dark1", "Accent1" }, menu.Take(4).Select(item => item.Caption));
        Assert.Equal(Office.GetItemStyle(a.ThemeStyleId).Brush.Background.ToArgb(), ((Bitmap)menu[0].Glyph).GetPixel(8, 8).ToArgb());
        // Clicking Accent1 stores the colour id, not a colour, on both selected shapes; the actual
        // colour is then looked up in the theme.
        menu[3].PerformClick();
        Assert.Equal(new[] { "Accent1", "Accent1" }, new[] { a.BackgroundId, b.BackgroundId });
        Assert.Equal(Office.Colors["Accent1"], b.GetActualAppearance().BackColor);
        // The typed state's Value carries both the chosen id and the colour it resolves to.
        var state = State(diagram, DiagramCommandId.BackgroundColor, new DefaultValueBasedCommandUIState<DiagramCommandColorBarDropDownItem.CommandState>()).Value;
        Assert.Equal(("Accent1", Office.Colors["Accent1"]), (state.ColorId, state.Color));
        diagram.SelectItems(c);
        // Clicking the button part applies the last chosen colour, Accent1, to the new selection
        // C.
        fill.PerformClick();
        Assert.Equal("Accent1", c.BackgroundId);
        // Automatic clears the id to null, after which C's back colour falls back to the default
        // style's background.
        fill.DropDownControl.Items[0].PerformClick();
        Assert.Null(c.BackgroundId);
        Assert.Equal(Office.GetItemStyle(DiagramItemStyleId.DefaultStyleId).Brush.Background, c.GetActualAppearance().BackColor);

        var stroke = new DiagramCommandStrokeColorBarSplitButtonItem() { Diagram = diagram };
        // Only C is selected, so Accent2 lands on C alone and A's StrokeId stays null.
        stroke.DropDownControl.Items[4].PerformClick();
        Assert.Equal("Accent2", c.StrokeId);
        Assert.Equal(Office.Colors["Accent2"], c.GetActualAppearance().BorderColor);
        Assert.Null(a.StrokeId);
    }

    [Fact]
    public void ShapeStylesGalleryAppliesAndPreviewsStyles() {
        DiagramControl diagram = Create(out DiagramShape a, out DiagramShape b, out DiagramShape c);
        var gallery = new DiagramCommandShapeStylesBarGalleryItem() { Diagram = diagram };
        // Two groups of seven styles; group 1 is the one the connector preview uses below.
        Assert.Equal(new[] { 7, 7 }, gallery.Gallery.Groups.Select(group => group.Items.Count));
        Assert.False(gallery.Enabled);
        diagram.SelectItems(a, b);
        Assert.True(gallery.Enabled);
        GalleryItem variant3 = gallery.Gallery.Groups[0].Items[2];
        // The click stores the item's own Value object as ThemeStyleId, and afterwards exactly one
        // item across both groups is checked.
        gallery.Gallery.PerformItemClick(variant3);
        Assert.Same(variant3.Value, b.ThemeStyleId);
        Assert.True(variant3.Checked);
        Assert.Single(gallery.Gallery.Groups.SelectMany(group => group.Items), item => item.Checked);

        Bitmap preview = new Bitmap(43, 43);
        using(Graphics graphics = Graphics.FromImage(preview))
            gallery.Gallery.DrawItemImage(graphics, variant3, new Rectangle(0, 0, 43, 43));
        // Pixel (21, 6) lies near the top centre of the 43 x 43 preview, inside the sample shape,
        // so it must carry the style's background.
        Assert.Equal(Office.GetItemStyle((DiagramItemStyleId)variant3.Value).Brush.Background.ToArgb(), preview.GetPixel(21, 6).ToArgb());

        DiagramConnector connector = new DiagramConnector(ConnectorType.Curved);
        diagram.Items.Add(connector);
        diagram.SelectItems(connector);
        GalleryItem connector2 = gallery.Gallery.Groups[1].Items[1];
        preview = new Bitmap(43, 43);
        using(Graphics graphics = Graphics.FromImage(preview))
            gallery.Gallery.DrawItemImage(graphics, connector2, new Rectangle(0, 0, 43, 43));
        // For a connector style the centre pixel carries the stroke colour while the top pixel
        // stays transparent (alpha 0), so the preview draws a line and no fill.
        Assert.Equal(Office.GetItemStyle((DiagramItemStyleId)connector2.Value).Brush.Stroke.ToArgb(), preview.GetPixel(21, 21).ToArgb());
        Assert.Equal(0, preview.GetPixel(21, 6).A);

        // Without a theme there are no styles to offer, and the command is expected to be
        // disabled.
        diagram.OptionsView.Theme = DiagramThemes.NoTheme;
        Assert.False(State(diagram, DiagramCommandId.ShapeStyles).Enabled);
    }

    [Fact]
    public void ThemesCommandSetsTheThemeThatItemColorsFollow() {
        DiagramControl diagram = Create(out DiagramShape a, out DiagramShape b, out DiagramShape c);
        a.BackgroundId = "Accent1";
        // The theme travels as the command's edit value.
        Execute(diagram, DiagramCommandId.Themes, DiagramThemes.Slate);
        Assert.Same(DiagramThemes.Slate, diagram.OptionsView.Theme);
        Assert.Same(DiagramThemes.Slate, State(diagram, DiagramCommandId.Themes, new GalleryItemValueChangeItemUIState<DiagramTheme>()).CurrentItem);
        // A's Accent1 id now resolves through Slate, so the shape follows the theme without being
        // touched again.
        Assert.Equal(DiagramThemes.Slate.Colors["Accent1"], a.GetActualAppearance().BackColor);
    }

    [Fact]
    public void HorizontalAlignmentCommandsSetAndCheckTheSelectionsAlignment() {
        DiagramControl diagram = Create(out DiagramShape a, out DiagramShape b, out DiagramShape c);
        diagram.SelectItems(a, b);
        var ids = new[] { DiagramCommandId.SetHorizontalAlignment_Center, DiagramCommandId.SetHorizontalAlignment_Right, DiagramCommandId.SetHorizontalAlignment_Justify };
        // Before any command runs, Center is expected to be the checked alignment.
        Assert.Equal(new[] { true, false, false }, ids.Select(id => State(diagram, id).Checked));
        Execute(diagram, ids[1]);
        // Right is stored as HorzAlignment.Far.
        Assert.Equal(HorzAlignment.Far, b.GetActualAppearance().TextOptions.HAlignment);
        Assert.Equal(new[] { false, true, false }, ids.Select(id => State(diagram, id).Checked));
        Execute(diagram, ids[2]);
        // Justify is stored as Near, and none of the three commands reports it as checked.
        Assert.Equal(HorzAlignment.Near, a.Appearance.TextOptions.HAlignment);
        Assert.Equal(new[] { false, false, false }, ids.Select(id => State(diagram, id).Checked));
        Execute(diagram, ids[0]);
        Assert.Equal(HorzAlignment.Center, a.Appearance.TextOptions.HAlignment);
        // C was never selected, so it keeps Default.
        Assert.Equal(HorzAlignment.Default, c.Appearance.TextOptions.HAlignment);
    }
}
