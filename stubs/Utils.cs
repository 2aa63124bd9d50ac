// Stand-in for the vendor's DevExpress.Utils library (appearance, tooltips, command UI states):
// only the members this project calls, written from its callers.
using System.Drawing;

namespace DevExpress.Utils {
    /// <summary>
    /// Property holders imitating appearance, tooltip, graphics cache and command UI state types;
    /// GetStringFormat centres vertically and maps Center and Far to StringAlignment, all else to
    /// Near; Value reads EditValue as T or default.
    /// </summary>
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }

    public class TextOptions {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; } = SystemFonts.DefaultFont;
        public TextOptions TextOptions { get; } = new TextOptions();
        public StringFormat GetStringFormat(TextOptions options) {
            StringFormat format = new StringFormat() { LineAlignment = StringAlignment.Center };
            format.Alignment = options.HAlignment == HorzAlignment.Center ? StringAlignment.Center : options.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            return format;
        }
    }

    public class SuperToolTip {
        public string Title { get; set; }
        public string Contents { get; set; }
    }
}

namespace DevExpress.Utils.Drawing {
    public class GraphicsCache {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }
}

namespace DevExpress.Utils.Commands {
    public interface ICommandUIState {
        bool Enabled { get; set; }
        bool Visible { get; set; }
        bool Checked { get; set; }
        object EditValue { get; set; }
    }

    public class DefaultCommandUIState : ICommandUIState {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public object EditValue { get; set; }
    }

    public class DefaultValueBasedCommandUIState<T> : DefaultCommandUIState {
        public T Value {
            get { return EditValue is T value ? value : default(T); }
            set { EditValue = value; }
        }
    }
}
