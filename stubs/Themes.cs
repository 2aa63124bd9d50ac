// Stand-in for the vendor's diagram engine styles, themes, edit units, localizer and helpers
// (DevExpress.Diagram.Core and its Native, Themes and Localization namespaces). Each theme is a
// small palette from which the item styles are computed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Diagram.Core.Themes;

namespace DevExpress.Diagram.Core {
    public class DiagramItemStyleId {
        public DiagramItemStyleId(string id, string name) {
            Id = id;
            Name = name;
        }
        public string Id { get; }
        public string Name { get; }
        public static DiagramItemStyleId DefaultStyleId { get { return DiagramShapeStyleId.Styles[0]; } }
    }

    public static class DiagramShapeStyleId {
        public static readonly IList<DiagramItemStyleId> Styles = Enumerable.Range(1, 7).Select(i => new DiagramItemStyleId("Variant" + i, "Variant " + i))
            .Concat(Enumerable.Range(1, 7).Select(i => new DiagramItemStyleId("Connector" + i, "Connector " + i))).ToList();
    }

    public class DiagramTheme {
        public DiagramTheme(string name, params string[] palette) {
            Name = name;
            Dictionary<string, Color> colors = new Dictionary<string, Color>();
            for(int i = 0; i < palette.Length; i++)
                colors.Add(i == 0 ? "Light1" : i == 1 ? "Dark1" : "Accent" + (i - 1), ColorTranslator.FromHtml(palette[i]));
            Colors = colors;
        }
        public string Name { get; }
        public IReadOnlyDictionary<string, Color> Colors { get; }
        public DiagramItemStyle GetItemStyle(DiagramItemStyleId styleId) {
            int variant = int.Parse(new string(styleId.Id.Where(char.IsDigit).ToArray()));
            Color accent = Colors["Accent" + Math.Max(1, variant - 1)];
            if(!styleId.Id.StartsWith("Variant"))
                return new DiagramItemStyle(Colors["Light1"], variant == 1 ? Colors["Dark1"] : accent, Colors["Dark1"]);
            return variant == 1 ? new DiagramItemStyle(Colors["Light1"], accent, Colors["Dark1"]) : new DiagramItemStyle(accent, accent, Colors["Light1"]);
        }
    }

    public static class DiagramThemes {
        public static readonly DiagramTheme NoTheme = new DiagramTheme("No Theme", "#FFFFFF", "#000000", "#000000", "#000000", "#000000", "#000000", "#000000", "#000000");
        public static readonly DiagramTheme Office = new DiagramTheme("Office", "#FFFFFF", "#000000", "#5B9BD5", "#ED7D31", "#A5A5A5", "#FFC000", "#4472C4", "#70AD47");
        public static readonly DiagramTheme Slate = new DiagramTheme("Slate", "#F2F2F2", "#262626", "#44546A", "#5E7D8C", "#8497B0", "#A9D18E", "#C55A11", "#7030A0");
    }

    public class DiagramItemEditUnit {
        public static readonly PropertyInfo BackgroundIdProperty = typeof(IDiagramItem).GetProperty(nameof(IDiagramItem.BackgroundId));
        public static readonly PropertyInfo BackgroundProperty = typeof(IDiagramItem).GetProperty(nameof(IDiagramItem.Background));
        public static readonly PropertyInfo StrokeIdProperty = typeof(IDiagramItem).GetProperty(nameof(IDiagramItem.StrokeId));
        public static readonly PropertyInfo StrokeProperty = typeof(IDiagramItem).GetProperty(nameof(IDiagramItem.Stroke));
        readonly Dictionary<PropertyInfo, object> values = new Dictionary<PropertyInfo, object>();
        public DiagramItemEditUnit SetValue(PropertyInfo property, object value) {
            values[property] = value;
            return this;
        }
        public void Apply(IDiagramItem item) {
            foreach(KeyValuePair<PropertyInfo, object> value in values)
                value.Key.SetValue(item, value.Value);
        }
    }
}

namespace DevExpress.Diagram.Core.Themes {
    public class DiagramItemStyle {
        public DiagramItemStyle(Color background, Color stroke, Color foreground) { Brush = new DiagramItemBrush(background, stroke, foreground); }
        public DiagramItemBrush Brush { get; }
    }

    public class DiagramItemBrush {
        public DiagramItemBrush(Color background, Color stroke, Color foreground) {
            Background = background;
            Stroke = stroke;
            Foreground = foreground;
        }
        public Color Background { get; }
        public Color Stroke { get; }
        public Color Foreground { get; }
    }
}

namespace DevExpress.Diagram.Core.Native {
    public static class DiagramCommandsExtensions {
        public static DiagramCommandsBase Commands(this IDiagramControl diagram) { return new DiagramCommandsBase(diagram); }
    }

    public static class DiagramController {
        public static readonly DiagramTool DefaultTool = new DiagramTool("PointerTool");
    }

    public static class DiagramControlActions {
        public static bool AllowAction<TControl>(TControl control, Func<TControl, bool> allow) { return allow(control); }
        public static void SetSelectedItemsStyle(IDiagramControl diagram, DiagramItemStyleId styleId) {
            foreach(IDiagramItem item in diagram.SelectedItems)
                item.ThemeStyleId = styleId;
        }
    }

    public class DiagramLocker {
        bool locked;
        public void DoLockedActionIfNotLocked(Action action) {
            if(locked)
                return;
            locked = true;
            try {
                action();
            } finally {
                locked = false;
            }
        }
    }

    public class VisibilityToBooleanConverter<T> where T : struct {
        readonly T hiddenValue;
        public VisibilityToBooleanConverter(T hiddenValue) { this.hiddenValue = hiddenValue; }
        public bool Convert(T value) { return !value.Equals(hiddenValue); }
        public T ConvertBack(bool visible) { return visible ? default(T) : hiddenValue; }
    }

    public class RootToolsModel {
        readonly object source;
        public RootToolsModel(object source) { this.source = source; }
        public object this[string propertyName] {
            get { return source.GetType().GetProperty(propertyName).GetValue(source); }
            set { source.GetType().GetProperty(propertyName).SetValue(source, value); }
        }
    }

    public class SelectionToolsModel {
        readonly IDiagramControl diagram;
        public SelectionToolsModel(IDiagramControl diagram) { this.diagram = diagram; }
        public object this[string propertyName] {
            set {
                foreach(IDiagramItem item in diagram.SelectedItems)
                    ((DiagramItemEditUnit)value).Apply(item);
            }
        }
    }
}

namespace DevExpress.Diagram.Core.Localization {
    public enum DiagramControlStringId {
        DiagramShapeStyles_ShapeStylesGalleryGroupCaption,
        DiagramShapeStyles_ConnectorStylesGalleryGroupCaption,
        Menu_Command_Text_InsertContainer_Meta,
        Menu_Command_Desc_InsertContainer_Meta
    }

    public static class DiagramControlLocalizer {
        public static string GetString(DiagramControlStringId id) {
            switch(id) {
                case DiagramControlStringId.DiagramShapeStyles_ShapeStylesGalleryGroupCaption: return "Shape Styles";
                case DiagramControlStringId.DiagramShapeStyles_ConnectorStylesGalleryGroupCaption: return "Connector Styles";
                case DiagramControlStringId.Menu_Command_Text_InsertContainer_Meta: return "Container";
                default: return "Insert a container to group shapes.";
            }
        }
    }
}
