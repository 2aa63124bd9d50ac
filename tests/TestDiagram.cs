/*
 * Shared helpers, imported with using static. State and Execute build a fresh command from
 * diagram.Commands on each call, so the UI state they report reflects the diagram at that moment.
 * Order spells the item order as a string of shape contents.
 */
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Commands;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Bars;

static class TestDiagram {
    // A diagram holding shapes A (50, 50), B (300, 50) and C (100, 200), each 120 x 80, in that order.
    public static DiagramControl Create(out DiagramShape a, out DiagramShape b, out DiagramShape c) {
        DiagramControl diagram = new DiagramControl();
        diagram.Items.Add(a = new DiagramShape(BasicShapes.Rectangle, 50, 50, 120, 80, "A"));
        diagram.Items.Add(b = new DiagramShape(BasicShapes.Rectangle, 300, 50, 120, 80, "B"));
        diagram.Items.Add(c = new DiagramShape(BasicShapes.Rectangle, 100, 200, 120, 80, "C"));
        return diagram;
    }
    /// <summary>
    /// The caller picks the state type, so a typed state can expose Value or CurrentItem after the
    /// command fills it.
    /// </summary>
    public static T State<T>(DiagramControl diagram, DiagramCommandId id, T state) where T : ICommandUIState {
        diagram.Commands.CreateCommand(id).UpdateUIState(state);
        return state;
    }
    public static ICommandUIState State(DiagramControl diagram, DiagramCommandId id) {
        return State(diagram, id, new DefaultCommandUIState());
    }
    public static void Execute(DiagramControl diagram, DiagramCommandId id, object editValue = null) {
        // The argument reaches the command as EditValue, which is how the tests pass a theme or a
        // file path.
        diagram.Commands.CreateCommand(id).ForceExecute(new DefaultCommandUIState() { EditValue = editValue });
    }
    public static string Order(DiagramControl diagram) {
        // The cast throws if Items holds anything other than shapes, such as a connector or an
        // image.
        return string.Concat(diagram.Items.Cast<DiagramShape>().Select(item => item.Content));
    }
}
