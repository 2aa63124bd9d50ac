// Stand-in for the vendor's diagram engine (DevExpress.Diagram.Core): the control and item
// contracts, the engine commands (z-order, zoom, page, image, tools), tools and shape descriptions.
// Plain and unrendered; each command does its work on the IDiagramControl it is executed for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Diagram.Core {
    public interface IDiagramControl {
        IList Items { get; }
        IEnumerable<IDiagramItem> SelectedItems { get; }
        void SelectItems(params IDiagramItem[] items);
        DiagramTool ActiveTool { get; set; }
        DiagramTool PanTool { get; }
        DiagramTool ConnectorTool { get; }
        bool ShowRulers { get; set; }
        bool ShowGrid { get; set; }
        bool ShowPageBreaks { get; set; }
        SizeF PageSize { get; set; }
        float ZoomFactor { get; set; }
        Size ViewportSize { get; }
        IDiagramItem CreateImageItem(Image image);
    }

    public interface IDiagramItem {
        DiagramItemStyleId ThemeStyleId { get; set; }
        string BackgroundId { get; set; }
        Color? Background { get; set; }
        string StrokeId { get; set; }
        Color? Stroke { get; set; }
        PointF Position { get; set; }
        float Width { get; set; }
        float Height { get; set; }
    }

    public interface IDiagramConnector : IDiagramItem {
    }

    public class DiagramCommand {
        readonly Action<IDiagramControl, object> action;
        public DiagramCommand(string name, Action<IDiagramControl, object> action) {
            Name = name;
            this.action = action;
        }
        public string Name { get; }
        public void Execute(IDiagramControl diagram, object parameter) { action(diagram, parameter); }
    }

    public class DiagramCommandsBase {
        public static readonly DiagramCommand EmptyCommand = new DiagramCommand("Empty", (diagram, parameter) => { });
        public static readonly DiagramCommand BringToFrontCommand = new DiagramCommand("BringToFront", (diagram, parameter) => MoveSelection(diagram, true));
        public static readonly DiagramCommand SendToBackCommand = new DiagramCommand("SendToBack", (diagram, parameter) => MoveSelection(diagram, false));
        public static readonly DiagramCommand BringForwardCommand = new DiagramCommand("BringForward", (diagram, parameter) => StepSelection(diagram, true));
        public static readonly DiagramCommand SendBackwardCommand = new DiagramCommand("SendBackward", (diagram, parameter) => StepSelection(diagram, false));
        public static readonly DiagramCommand FitToPageCommand = new DiagramCommand("FitToPage", (diagram, parameter) =>
            diagram.ZoomFactor = Math.Min(diagram.ViewportSize.Width / diagram.PageSize.Width, diagram.ViewportSize.Height / diagram.PageSize.Height));
        public static readonly DiagramCommand FitToWidthCommand = new DiagramCommand("FitToWidth", (diagram, parameter) =>
            diagram.ZoomFactor = diagram.ViewportSize.Width / diagram.PageSize.Width);
        public static readonly DiagramCommand FitToDrawingCommand = new DiagramCommand("FitToDrawing", (diagram, parameter) => FitToDrawing(diagram));
        public static readonly DiagramCommand InsertImageCommand = new DiagramCommand("InsertImage", (diagram, parameter) => InsertImage(diagram, parameter as string));
        public static readonly DiagramCommand UseToolCommand = new DiagramCommand("UseTool", (diagram, parameter) => diagram.ActiveTool = (DiagramTool)parameter);
        public static readonly DiagramCommand SelectPointerToolCommand = new DiagramCommand("SelectPointerTool", (diagram, parameter) => diagram.ActiveTool = DiagramController.DefaultTool);
        public static readonly DiagramCommand SelectPanToolCommand = new DiagramCommand("SelectPanTool", (diagram, parameter) => diagram.ActiveTool = diagram.PanTool);
        public static readonly DiagramCommand SelectConnectorToolCommand = new DiagramCommand("SelectConnectorTool", (diagram, parameter) => diagram.ActiveTool = diagram.ConnectorTool);
        public static readonly DiagramCommand ShowPageSetupWindowCommand = new DiagramCommand("ShowPageSetupWindow", (diagram, parameter) => ShowPageSetupWindow(diagram));

        readonly IDiagramControl diagram;
        public DiagramCommandsBase(IDiagramControl diagram) { this.diagram = diagram; }
        public void Execute(DiagramCommand command, object parameter = null) { command.Execute(diagram, parameter); }

        static void MoveSelection(IDiagramControl diagram, bool toFront) {
            List<IDiagramItem> selection = diagram.Items.Cast<IDiagramItem>().Where(item => diagram.SelectedItems.Contains(item)).ToList();
            for(int i = 0; i < selection.Count; i++) {
                diagram.Items.Remove(selection[i]);
                diagram.Items.Insert(toFront ? diagram.Items.Count : i, selection[i]);
            }
        }
        static void StepSelection(IDiagramControl diagram, bool forward) {
            IList items = diagram.Items;
            for(int k = 1; k < items.Count; k++) {
                int from = forward ? items.Count - 1 - k : k, to = forward ? from + 1 : from - 1;
                IDiagramItem item = (IDiagramItem)items[from];
                if(diagram.SelectedItems.Contains(item) && !diagram.SelectedItems.Contains((IDiagramItem)items[to])) {
                    items[from] = items[to];
                    items[to] = item;
                }
            }
        }
        static void FitToDrawing(IDiagramControl diagram) {
            List<IDiagramItem> items = diagram.Items.Cast<IDiagramItem>().ToList();
            if(items.Count > 0)
                diagram.PageSize = new SizeF(items.Max(item => item.Position.X + item.Width), items.Max(item => item.Position.Y + item.Height));
        }
        static void InsertImage(IDiagramControl diagram, string path) {
            if(path == null) {
                using(OpenFileDialog dialog = new OpenFileDialog() { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif" }) {
                    if(dialog.ShowDialog() != DialogResult.OK)
                        return;
                    path = dialog.FileName;
                }
            }
            IDiagramItem item = diagram.CreateImageItem(new Bitmap(new MemoryStream(File.ReadAllBytes(path))));
            diagram.Items.Add(item);
            diagram.SelectItems(item);
        }
        static void ShowPageSetupWindow(IDiagramControl diagram) {
            using(Form window = new Form() { Text = "Page Setup", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(230, 100) }) {
                NumericUpDown width = new NumericUpDown() { Name = "width", Maximum = 100000, Location = new Point(80, 10), Value = (decimal)diagram.PageSize.Width };
                NumericUpDown height = new NumericUpDown() { Name = "height", Maximum = 100000, Location = new Point(80, 40), Value = (decimal)diagram.PageSize.Height };
                Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(60, 70) };
                Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(145, 70) };
                window.Controls.AddRange(new Control[] { new Label() { Text = "Width", Location = new Point(10, 12) }, width, new Label() { Text = "Height", Location = new Point(10, 42) }, height, ok, cancel });
                window.AcceptButton = ok;
                window.CancelButton = cancel;
                if(window.ShowDialog() == DialogResult.OK)
                    diagram.PageSize = new SizeF((float)width.Value, (float)height.Value);
            }
        }
    }

    public class DiagramTool {
        public DiagramTool(string toolId) { ToolId = toolId; }
        public string ToolId { get; }
    }

    public class ShapeTool : DiagramTool {
        public ShapeTool(ShapeDescription shape) : base(shape.Name) { }
    }

    public class ContainerTool : ShapeTool {
        public ContainerTool(ContainerShapeDescription shape) : base(shape) { }
    }

    public class ShapeDescription {
        public ShapeDescription(string name) { Name = name; }
        public string Name { get; }
    }

    public class ContainerShapeDescription : ShapeDescription {
        public ContainerShapeDescription(string name) : base(name) { }
    }

    public static class BasicShapes {
        public static readonly ShapeDescription Rectangle = new ShapeDescription("Rectangle");
    }

    public sealed class ConnectorType {
        public static readonly ConnectorType Curved = new ConnectorType();
        ConnectorType() { }
    }

    public enum TextAlignmentKind { Left, Center, Right, Justify }
    public enum ToolboxVisibility { Full, Compact, Closed }
    public enum CanvasSizeMode { None, AutoSize, Fill }
}
