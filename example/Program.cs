/*
 * Builds a window that holds a diagram with two labelled rectangles and a curved connector. It
 * then generates the diagram's command bars into a bar manager tied to that window and runs the
 * window's message loop.
 */
namespace Example {
    using System;
    using System.Windows.Forms;
    using DevExpress.Diagram.Core;
    using DevExpress.XtraBars;
    using DevExpress.XtraDiagram;
    using DevExpress.XtraDiagram.Bars;

    static class Program {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main() {
            Form form = new Form() { Text = "Diagram", Width = 800, Height = 600 };
            DiagramControl diagram = new DiagramControl() { Dock = DockStyle.Fill };
            diagram.Items.Add(new DiagramShape(BasicShapes.Rectangle, 50, 50, 120, 80, "Start"));
            diagram.Items.Add(new DiagramShape(BasicShapes.Rectangle, 300, 50, 120, 80, "End"));
            diagram.Items.Add(new DiagramConnector(ConnectorType.Curved));
            form.Controls.Add(diagram);
            BarManager barManager = new BarManager() { Form = form };
            // The bar controller is handed the diagram as its Control, so the generated bars work
            // on this diagram.
            new DiagramBarGenerationManager(new DiagramDefaultBarCreator(), barManager, new DiagramBarController() { Control = diagram }).Generate();
            Application.Run(form);
        }
    }
}
