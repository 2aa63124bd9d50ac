/*
 * Three image-tool commands bound to EmptyCommand whose only logic is visibility. Rotate shows if
 * rotating or flipping is allowed, stretch mode follows its own permission, and set image scale
 * follows the general resize permission.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramImageToolsRotateCommand : SimpleXtraDiagramCommand {
        public DiagramImageToolsRotateCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ImageToolsRotate) {
        }
        protected override bool IsVisible { get {
            // Visible when either permission holds. Rotation is checked first and flip only when
            // rotation is denied, so rotate off with flip on still shows the command.
            if (DiagramControlActions.AllowAction(Control, x => x.AllowRotateItems))
                return true;
            return DiagramControlActions.AllowAction(Control, x => x.AllowFlipImage);
        }
        }
    }

    public class DiagramImageToolsStretchModeCommand : SimpleXtraDiagramCommand {
        public DiagramImageToolsStretchModeCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ImageToolsStretchMode) {
        }
        /// <summary>
        /// Hidden unless the control allows changing the image stretch mode.
        /// </summary>
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangeImageStretchMode); } }
    }
    
    public class DiagramImageToolsSetImageScaleCommand : SimpleXtraDiagramCommand {
        public DiagramImageToolsSetImageScaleCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ImageToolsSetImageScale) {
        }
        /// <summary>
        /// Scaling an image is gated by the item-resize permission, not by an image-specific one.
        /// </summary>
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowResizeItems); } }
    }

}
