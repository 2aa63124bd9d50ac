/*
 * Lists the identifiers of diagram commands that bar items name and that the command factory
 * resolves into command classes by name.
 */
namespace DevExpress.XtraDiagram.Bars {
	/// <summary>
	/// DiagramCommands.CreateCommand builds the class name "Diagram" + member + "Command", and bar
	/// items use the member name as their default caption. Renaming a member therefore also needs
	/// the matching command class to be renamed.
	/// </summary>
	public enum DiagramCommandId {
		AutoSize, AutoSize_None, AutoSize_AutoSize, AutoSize_Fill,
		BackgroundColor, StrokeColor, ShapeStyles, Themes,
		SetHorizontalAlignment_Center, SetHorizontalAlignment_Right, SetHorizontalAlignment_Justify,
		BringToFront, BringForward, SendToBack, SendBackward,
		ImageToolsBringToFrontContainer, ImageToolsSendToBackContainer, ImageToolsRotate, ImageToolsStretchMode, ImageToolsSetImageScale,
		FitToPage, FitToWidth, FitToDrawing,
		InsertImage, InsertContainer, ToolsContainer,
		PageOrientation, PageOrientation_Horizontal, PageOrientation_Vertical,
		PageSize, PageSize_Letter, PageSize_Tabloid, PageSize_Legal, PageSize_Statement, PageSize_Executive,
		PageSize_A3, PageSize_A4, PageSize_A5, PageSize_B4, PageSize_B5, SetPageParameters_PageSize,
		ReLayout, ReLayoutParts, ChangeConnectorType,
		SelectPointerTool, SelectPanTool, SelectConnectorTool,
		ShowRulers, ShowGrid, ShowPageBreaks, Panes, SnapToItems, SnapToGrid
	}
}
