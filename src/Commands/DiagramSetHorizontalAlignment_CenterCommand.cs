/*
 * Horizontal text alignment commands for center, right and justify, built on a shared base that
 * receives the command id. Each returns the TextAlignmentKind it applies from GetCommandParameter.
 * The center and right variants also override DefaultValues with the HorzAlignment values they
 * list, and justify keeps the base definition.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Utils;
    using DevExpress.Utils.Commands;
    using DevExpress.XtraDiagram.Bars;
    using DevExpress.XtraDiagram.Extensions;

    public class DiagramSetHorizontalAlignment_CenterCommand : DiagramSetHorizontalAlignmentBaseCommand {
        public DiagramSetHorizontalAlignment_CenterCommand(DiagramControl control)
            : base(control, DiagramCommandId.SetHorizontalAlignment_Center) {
        }
        /// <summary>
        /// The alignment kind this command passes to the base when applied.
        /// </summary>
        protected override TextAlignmentKind GetCommandParameter() {
            return TextAlignmentKind.Center;
        }
        protected override HorzAlignment[] DefaultValues {
            get {
                // Center lists two values, Default and Center.
                return new HorzAlignment[] { HorzAlignment.Default, HorzAlignment.Center };
            }
        }
    }

    public class DiagramSetHorizontalAlignment_RightCommand : DiagramSetHorizontalAlignmentBaseCommand {
        public DiagramSetHorizontalAlignment_RightCommand(DiagramControl control)
            : base(control, DiagramCommandId.SetHorizontalAlignment_Right) {
        }
        protected override TextAlignmentKind GetCommandParameter() {
            return TextAlignmentKind.Right;
        }
        protected override HorzAlignment[] DefaultValues {
            get {
                // Right lists only HorzAlignment.Far, with no Default entry as in the center
                // command.
                return new HorzAlignment[] {
                    HorzAlignment.Far
                };
            }
        }
    }

    public class DiagramSetHorizontalAlignment_JustifyCommand : DiagramSetHorizontalAlignmentBaseCommand {
        public DiagramSetHorizontalAlignment_JustifyCommand(DiagramControl control)
            : base(control, DiagramCommandId.SetHorizontalAlignment_Justify) {
        }
        /// <summary>
        /// Justify has no DefaultValues override, so the base class definition applies.
        /// </summary>
        protected override TextAlignmentKind GetCommandParameter() {
            return TextAlignmentKind.Justify;
        }
    }
}
