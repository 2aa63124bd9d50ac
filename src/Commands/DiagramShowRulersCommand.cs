/*
 * Three check-style commands toggle rulers, grid and page breaks. Each reads and writes the
 * matching IDiagramControl property and is hidden when its own visibility permission is off.
 * Unlike the tool toggles, both true and false are written, so unchecking turns the feature off.
 * DiagramPanesCommand only binds the Panes id to EmptyCommand and adds no logic.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.XtraDiagram.Bars;
    using DevExpress.XtraDiagram.Extensions;

    public class DiagramShowRulersCommand : BooleanXtraDiagramCommand {
        public DiagramShowRulersCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ShowRulers) {
        }
        /// <summary>
        /// Hidden unless ruler visibility may be changed.
        /// </summary>
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangeRulerVisibility); } }
        protected override bool GetValue(IDiagramControl diagram) {
            // Reads from the diagram argument supplied by the base class.
            return diagram.ShowRulers;
        }
        protected override void SetValue(IDiagramControl diagram, bool value) {
            // Writes the value as given, so false hides the rulers.
            diagram.ShowRulers = value;
        }
    }

    public class DiagramShowGridCommand : BooleanXtraDiagramCommand {
        public DiagramShowGridCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ShowGrid) {
        }
        /// <summary>
        /// Hidden unless grid visibility may be changed.
        /// </summary>
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangeGridVisibility); } }
        protected override bool GetValue(IDiagramControl diagram) {
            return diagram.ShowGrid;
        }
        protected override void SetValue(IDiagramControl diagram, bool value) {
            diagram.ShowGrid = value;
        }
    }

    public class DiagramShowPageBreaksCommand : BooleanXtraDiagramCommand {
        public DiagramShowPageBreaksCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ShowPageBreaks) {
        }
        /// <summary>
        /// Hidden unless page break visibility may be changed.
        /// </summary>
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangePageBreaksVisibility); } }
        protected override bool GetValue(IDiagramControl diagram) {
            return diagram.ShowPageBreaks;
        }
        protected override void SetValue(IDiagramControl diagram, bool value) {
            diagram.ShowPageBreaks = value;
        }
    }

    public class DiagramPanesCommand : SimpleXtraDiagramCommand {
        public DiagramPanesCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.Panes) {
        }
    }
}
