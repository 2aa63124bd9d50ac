/*
 * Concrete bar items that differ only in the CommandId they return. The check items cover canvas
 * size mode, page orientation and paper size; they show as pressed when their command reports
 * Checked, so at most one item in each family is down at a time. The plain buttons cover fitting
 * the view, the page setup command and z-order changes; they run their command but never show a
 * pressed state. Each id resolves by name to its command class, so AutoSize_None becomes
 * DiagramAutoSize_NoneCommand. A new item therefore needs both an enum member and a class whose
 * name follows that pattern.
 */
namespace DevExpress.XtraDiagram.Bars {
	/// <summary>
	/// Each auto-size command is checked only when CanvasSizeMode equals its own mode, so these
	/// three behave as one radio group.
	/// </summary>
	public class DiagramCommandAutoSize_NoneBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.AutoSize_None; }
	public class DiagramCommandAutoSize_AutoSizeBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.AutoSize_AutoSize; }
	public class DiagramCommandAutoSize_FillBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.AutoSize_Fill; }
	/// <summary>
	/// Orientation is judged by width versus height, so exactly one of these two is checked for any
	/// page size.
	/// </summary>
	public class DiagramCommandPageOrientation_HorizontalBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageOrientation_Horizontal; }
	public class DiagramCommandPageOrientation_VerticalBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageOrientation_Vertical; }
	/// <summary>
	/// A paper item is checked only when the page size exactly equals that paper at 96 units an
	/// inch in the current orientation, so a custom size checks none of them.
	/// </summary>
	public class DiagramCommandPageSize_LetterBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageSize_Letter; }
	public class DiagramCommandPageSize_TabloidBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageSize_Tabloid; }
	public class DiagramCommandPageSize_LegalBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageSize_Legal; }
	public class DiagramCommandPageSize_StatementBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageSize_Statement; }
	public class DiagramCommandPageSize_ExecutiveBarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageSize_Executive; }
	public class DiagramCommandPageSize_A3BarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageSize_A3; }
	public class DiagramCommandPageSize_A4BarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageSize_A4; }
	public class DiagramCommandPageSize_A5BarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageSize_A5; }
	public class DiagramCommandPageSize_B4BarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageSize_B4; }
	public class DiagramCommandPageSize_B5BarCheckItem : DiagramCommandBarCheckItem { protected override DiagramCommandId CommandId => DiagramCommandId.PageSize_B5; }
	/// <summary>
	/// These buttons keep the default button style, so UpdateItemUI never sets Down on them.
	/// </summary>
	public class DiagramCommandFitToDrawingBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId => DiagramCommandId.FitToDrawing; }
	public class DiagramCommandSetPageParameters_PageSizeBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId => DiagramCommandId.SetPageParameters_PageSize; }
	/// <summary>
	/// Z-order buttons; their state comes from the default command state.
	/// </summary>
	public class DiagramCommandBringForwardBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId => DiagramCommandId.BringForward; }
	public class DiagramCommandBringToFrontBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId => DiagramCommandId.BringToFront; }
	public class DiagramCommandSendBackwardBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId => DiagramCommandId.SendBackward; }
	public class DiagramCommandSendToBackBarButtonItem : DiagramCommandBarButtonItem { protected override DiagramCommandId CommandId => DiagramCommandId.SendToBack; }
}
