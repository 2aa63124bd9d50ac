/*
 * Commands that set the canvas size mode, the page orientation and the paper size, plus thin
 * wrappers that tie an id to a core command. The three option families pass EmptyCommand to the
 * base class, call the base execution first, and then write OptionsView directly. Their UI update
 * sets Checked by comparing the current option with the command's own parameter. The wrappers only
 * map an id to a core command, which the base class runs with the state's EditValue. Every
 * concrete class has a public constructor that takes just the DiagramControl, because
 * CreateCommand instantiates it by reflection with that single argument.
 */
namespace DevExpress.XtraDiagram.Commands {
    using System.Drawing;
    using DevExpress.Diagram.Core;
    using DevExpress.Utils.Commands;
    using DevExpress.XtraDiagram.Bars;

    /// <summary>
    /// EmptyCommand is what base.ForceExecuteInternal runs before the mode is set.
    /// </summary>
    public abstract class DiagramAutoSizeBaseCommand : SimpleXtraDiagramCommand {
        protected DiagramAutoSizeBaseCommand(DiagramControl control, DiagramCommandId id)
            : base(control, DiagramCommandsBase.EmptyCommand, id) {
        }
        protected abstract CanvasSizeMode GetCommandParameter();
        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            state.Checked = Diagram.OptionsView.CanvasSizeMode == GetCommandParameter();
        }
        protected override void ForceExecuteInternal(ICommandUIState state) {
            base.ForceExecuteInternal(state);
            Diagram.OptionsView.CanvasSizeMode = GetCommandParameter();
        }
    }

    public class DiagramAutoSize_NoneCommand : DiagramAutoSizeBaseCommand {
        public DiagramAutoSize_NoneCommand(DiagramControl control) : base(control, DiagramCommandId.AutoSize_None) { }
        protected override CanvasSizeMode GetCommandParameter() { return CanvasSizeMode.None; }
    }

    public class DiagramAutoSize_AutoSizeCommand : DiagramAutoSizeBaseCommand {
        public DiagramAutoSize_AutoSizeCommand(DiagramControl control) : base(control, DiagramCommandId.AutoSize_AutoSize) { }
        protected override CanvasSizeMode GetCommandParameter() { return CanvasSizeMode.AutoSize; }
    }

    public class DiagramAutoSize_FillCommand : DiagramAutoSizeBaseCommand {
        public DiagramAutoSize_FillCommand(DiagramControl control) : base(control, DiagramCommandId.AutoSize_Fill) { }
        protected override CanvasSizeMode GetCommandParameter() { return CanvasSizeMode.Fill; }
    }

    public abstract class DiagramPageOrientationBaseCommand : SimpleXtraDiagramCommand {
        protected DiagramPageOrientationBaseCommand(DiagramControl control, DiagramCommandId id)
            : base(control, DiagramCommandsBase.EmptyCommand, id) {
        }
        protected abstract bool IsHorizontal { get; }
        /// <summary>
        /// True when whether width &gt; height matches IsHorizontal. For the default 816×1056 page,
        /// 816 &gt; 1056 is false, so the vertical command is current. A square page counts as
        /// vertical.
        /// </summary>
        bool IsCurrent { get { return Diagram.OptionsView.PageSize.Width > Diagram.OptionsView.PageSize.Height == IsHorizontal; } }
        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            state.Checked = IsCurrent;
        }
        protected override void ForceExecuteInternal(ICommandUIState state) {
            base.ForceExecuteInternal(state);
            SizeF pageSize = Diagram.OptionsView.PageSize;
            // Width and height are swapped only when the orientation differs, so applying the
            // current orientation changes nothing. For example, Horizontal on 816×1056 gives
            // 1056×816.
            if(!IsCurrent)
                Diagram.OptionsView.PageSize = new SizeF(pageSize.Height, pageSize.Width);
        }
    }

    public class DiagramPageOrientation_HorizontalCommand : DiagramPageOrientationBaseCommand {
        public DiagramPageOrientation_HorizontalCommand(DiagramControl control) : base(control, DiagramCommandId.PageOrientation_Horizontal) { }
        protected override bool IsHorizontal { get { return true; } }
    }

    public class DiagramPageOrientation_VerticalCommand : DiagramPageOrientationBaseCommand {
        public DiagramPageOrientation_VerticalCommand(DiagramControl control) : base(control, DiagramCommandId.PageOrientation_Vertical) { }
        protected override bool IsHorizontal { get { return false; } }
    }

    /// <summary>
    /// The paper size is given in inches and set at 96 units an inch, turned to the current orientation.
    /// </summary>
    public abstract class DiagramPageSizeBaseCommand : SimpleXtraDiagramCommand {
        protected DiagramPageSizeBaseCommand(DiagramControl control, DiagramCommandId id)
            : base(control, DiagramCommandsBase.EmptyCommand, id) {
        }
        protected abstract SizeF GetCommandParameter();
        /// <summary>
        /// Converts inches to units at 96 an inch and swaps them on a landscape page. Letter on
        /// 816×1056 gives 816×1056; on 1056×816 it gives 11·96 by 8.5·96 = 1056×816.
        /// </summary>
        SizeF OrientedPageSize {
            get {
                SizeF paperSize = GetCommandParameter(), pageSize = Diagram.OptionsView.PageSize;
                return pageSize.Width > pageSize.Height ? new SizeF(paperSize.Height * 96, paperSize.Width * 96) : new SizeF(paperSize.Width * 96, paperSize.Height * 96);
            }
        }
        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            // This is exact float equality, so A4 (about 793.7×1122.5) is checked only when the
            // size came from this same calculation.
            state.Checked = Diagram.OptionsView.PageSize == OrientedPageSize;
        }
        protected override void ForceExecuteInternal(ICommandUIState state) {
            base.ForceExecuteInternal(state);
            Diagram.OptionsView.PageSize = OrientedPageSize;
        }
    }

    public class DiagramPageSize_LetterCommand : DiagramPageSizeBaseCommand {
        public DiagramPageSize_LetterCommand(DiagramControl control) : base(control, DiagramCommandId.PageSize_Letter) { }
        /// <summary>
        /// 8.5×11 inches is 816×1056, the default OptionsView.PageSize, so Letter starts checked.
        /// </summary>
        protected override SizeF GetCommandParameter() { return new SizeF(8.5f, 11f); }
    }

    public class DiagramPageSize_TabloidCommand : DiagramPageSizeBaseCommand {
        public DiagramPageSize_TabloidCommand(DiagramControl control) : base(control, DiagramCommandId.PageSize_Tabloid) { }
        protected override SizeF GetCommandParameter() { return new SizeF(11f, 17f); }
    }

    public class DiagramPageSize_LegalCommand : DiagramPageSizeBaseCommand {
        public DiagramPageSize_LegalCommand(DiagramControl control) : base(control, DiagramCommandId.PageSize_Legal) { }
        protected override SizeF GetCommandParameter() { return new SizeF(8.5f, 14f); }
    }

    public class DiagramPageSize_StatementCommand : DiagramPageSizeBaseCommand {
        public DiagramPageSize_StatementCommand(DiagramControl control) : base(control, DiagramCommandId.PageSize_Statement) { }
        protected override SizeF GetCommandParameter() { return new SizeF(5.5f, 8.5f); }
    }

    public class DiagramPageSize_ExecutiveCommand : DiagramPageSizeBaseCommand {
        public DiagramPageSize_ExecutiveCommand(DiagramControl control) : base(control, DiagramCommandId.PageSize_Executive) { }
        protected override SizeF GetCommandParameter() { return new SizeF(7.25f, 10.5f); }
    }

    public class DiagramPageSize_A3Command : DiagramPageSizeBaseCommand {
        public DiagramPageSize_A3Command(DiagramControl control) : base(control, DiagramCommandId.PageSize_A3) { }
        /// <summary>
        /// Metric sizes are millimetres divided by 25.4 to get inches: 297 mm is about 11.69
        /// inches.
        /// </summary>
        protected override SizeF GetCommandParameter() { return new SizeF(297 / 25.4f, 420 / 25.4f); }
    }

    public class DiagramPageSize_A4Command : DiagramPageSizeBaseCommand {
        public DiagramPageSize_A4Command(DiagramControl control) : base(control, DiagramCommandId.PageSize_A4) { }
        protected override SizeF GetCommandParameter() { return new SizeF(210 / 25.4f, 297 / 25.4f); }
    }

    public class DiagramPageSize_A5Command : DiagramPageSizeBaseCommand {
        public DiagramPageSize_A5Command(DiagramControl control) : base(control, DiagramCommandId.PageSize_A5) { }
        protected override SizeF GetCommandParameter() { return new SizeF(148 / 25.4f, 210 / 25.4f); }
    }

    public class DiagramPageSize_B4Command : DiagramPageSizeBaseCommand {
        public DiagramPageSize_B4Command(DiagramControl control) : base(control, DiagramCommandId.PageSize_B4) { }
        protected override SizeF GetCommandParameter() { return new SizeF(250 / 25.4f, 353 / 25.4f); }
    }

    public class DiagramPageSize_B5Command : DiagramPageSizeBaseCommand {
        public DiagramPageSize_B5Command(DiagramControl control) : base(control, DiagramCommandId.PageSize_B5) { }
        protected override SizeF GetCommandParameter() { return new SizeF(176 / 25.4f, 250 / 25.4f); }
    }

    /// <summary>
    /// Runs BringForwardCommand through the base class; it is always enabled and visible, because
    /// the base properties return true.
    /// </summary>
    public class DiagramBringForwardCommand : SimpleXtraDiagramCommand {
        public DiagramBringForwardCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.BringForwardCommand, DiagramCommandId.BringForward) {
        }
    }

    public class DiagramSendBackwardCommand : SimpleXtraDiagramCommand {
        public DiagramSendBackwardCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.SendBackwardCommand, DiagramCommandId.SendBackward) {
        }
    }

    public class DiagramFitToDrawingCommand : SimpleXtraDiagramCommand {
        public DiagramFitToDrawingCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.FitToDrawingCommand, DiagramCommandId.FitToDrawing) {
        }
    }

    /// <summary>
    /// The core command it runs is ShowPageSetupWindowCommand.
    /// </summary>
    public class DiagramSetPageParameters_PageSizeCommand : SimpleXtraDiagramCommand {
        public DiagramSetPageParameters_PageSizeCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.ShowPageSetupWindowCommand, DiagramCommandId.SetPageParameters_PageSize) {
        }
    }
}
