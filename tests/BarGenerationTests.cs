/*
 * Checks that DiagramBarGenerationManager with the default creator adds one untitled bar to the
 * manager, whose ten items match the manager's items and are all bound to the controller's
 * diagram, so the generated bring-to-front button works on it.
 */
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Bars;
using Xunit;
using static TestDiagram;

public class BarGenerationTests {
    [Fact]
    public void GenerationManagerAddsTheBarWithItemsBoundToTheDiagram() {
        DiagramControl diagram = Create(out DiagramShape a, out DiagramShape b, out DiagramShape c);
        BarManager manager = new BarManager();
        Bar bar = new DiagramBarGenerationManager(new DiagramDefaultBarCreator(), manager, new DiagramBarController() { Control = diagram }).Generate();
        Assert.Same(bar, Assert.Single(manager.Bars));
        Assert.Equal(string.Empty, bar.Text);
        Assert.Equal(10, manager.Items.Count);
        Assert.Equal(bar.Items, manager.Items);
        // The cast also requires every generated item to derive from DiagramCommandBarButtonItem.
        Assert.All(manager.Items, item => Assert.Same(diagram, ((DiagramCommandBarButtonItem)item).Diagram));
        diagram.SelectItems(a);
        manager.Items.OfType<DiagramCommandBringToFrontBarSplitButtonItem>().Single().PerformClick();
        // Bringing A to the front moves it last: ABC becomes BCA.
        Assert.Equal("BCA", Order(diagram));
    }
}
