namespace DevExpress.XtraDiagram {
    using System.Drawing;
    using DevExpress.Diagram.Core;
    using DevExpress.Utils;

    public class DiagramItem : IDiagramItem {
        public DiagramControl Diagram { get; internal set; }
        public DiagramAppearanceObject Appearance { get; } = new DiagramAppearanceObject();
        public PointF Position { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public DiagramItemStyleId ThemeStyleId { get; set; }
        public string BackgroundId { get; set; }
        public string StrokeId { get; set; }
        public Color? Background {
            get { return Appearance.BackColor.IsEmpty ? (Color?)null : Appearance.BackColor; }
            set { Appearance.BackColor = value ?? Color.Empty; }
        }
        public Color? Stroke {
            get { return Appearance.BorderColor.IsEmpty ? (Color?)null : Appearance.BorderColor; }
            set { Appearance.BorderColor = value ?? Color.Empty; }
        }
    }

    public class DiagramShape : DiagramItem {
        public DiagramShape(ShapeDescription shape, float x, float y, float width, float height, string content) {
            Shape = shape;
            Position = new PointF(x, y);
            Width = width;
            Height = height;
            Content = content;
        }
        public ShapeDescription Shape { get; set; }
        public string Content { get; set; }
    }

    public class DiagramConnector : DiagramItem, IDiagramConnector {
        public DiagramConnector(ConnectorType type) { Type = type; }
        public ConnectorType Type { get; set; }
    }

    public class DiagramImage : DiagramItem {
        public Image Image { get; set; }
    }

    public class DiagramAppearanceObject : AppearanceObject {
    }
}
