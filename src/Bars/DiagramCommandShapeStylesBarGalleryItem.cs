/*
 * Provides a ribbon gallery of theme styles for the ShapeStyles command and previews each style on
 * a sample shape or a sample connector. The gallery is 7x7 with scaled images and is split into a
 * shape group and a connector group; FindGroup picks the group from the style Id. UpdateBarItemUI
 * follows the primary selection, disables the gallery when nothing is selected and chooses which
 * sample to preview. At draw time the chosen sample gets the style assigned and is painted into a
 * square centered in the image bounds, whose size is computed once and cached.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Localization;
using DevExpress.XtraDiagram.Extensions;

namespace DevExpress.XtraDiagram.Bars
{
	public class DiagramCommandShapeStylesBarGalleryItem : DiagramCommandGalleryBarItem<DiagramItemStyleId>
	{
		/// <summary>
		/// The two samples are built once in the constructor; each pairs a DiagramItem with the
		/// method that paints it.
		/// </summary>
		private DiagramItemWrapper shape;
		private DiagramItemWrapper connector;
		/// <summary>
		/// The sample used when drawing previews; UpdateGallery sets it, and drawing falls back to
		/// the shape sample if it is still null.
		/// </summary>
		private DiagramItemWrapper currentDiagramItem;
		/// <summary>
		/// The selection the gallery was last updated for; it is compared with currentItem to
		/// detect a change of item kind.
		/// </summary>
		private IDiagramItem prevItem;
		private IDiagramItem currentItem;
		protected override DiagramCommandId CommandId => DiagramCommandId.ShapeStyles;
		public DiagramCommandShapeStylesBarGalleryItem()
		{
			InitDiagramItems();
		}
		internal override void InitializeGalleryProperties()
		{
			Gallery.ColumnCount = 7;
			Gallery.RowCount = 7;
			Gallery.ScaleImages = DevExpress.Utils.DefaultBoolean.True;
		}
		protected override void InitGalleries()
		{
			base.InitGalleries();
			GalleryItemHelper.InitFromCollection<DiagramItemStyleId>(galleryItem =>
			{
				AddItemInGroup(galleryItem);
			}, DiagramShapeStyleId.Styles, item => item.Name);
		}
		/// <summary>
		/// Requested image size; the drawn square is the smaller of these bounds and a DPI-scaled
		/// 40x40.
		/// </summary>
		protected override Size GalleryImageSize => new Size(43, 43);
		private void InitDiagramItems()
		{
			// The shape's 32x32 geometry is not used for the preview; DrawShape paints into a
			// computed square and uses only the item's content text.
			shape = new DiagramItemWrapper(new DiagramShape(BasicShapes.Rectangle, 0, 0, 32, 32, "Abc"), DrawShape);
			connector = new DiagramItemWrapper(new DiagramConnector(ConnectorType.Curved), DrawConnector);
		}
		protected override GalleryItemGroup FindGroup(DiagramGalleryItem<DiagramItemStyleId> item)
		{
			// The regex is case-insensitive, so an Id such as Variant3Blue goes to the shape
			// group, while Ids not starting with variant and a digit go to the connector group.
			// Groups are found by Tag, which InitGroups sets to the same localized strings;
			// FirstOrDefault returns null when no Tag matches.
			var shapePattern = new Regex("^variant[0-9]+.*", RegexOptions.IgnoreCase);
			return shapePattern.IsMatch(item.ItemValue.Id) ? Gallery.Groups.FirstOrDefault(group => Equals(group.Tag, DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramShapeStyles_ShapeStylesGalleryGroupCaption))) : Gallery.Groups.FirstOrDefault(group => Equals(group.Tag, DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramShapeStyles_ConnectorStylesGalleryGroupCaption)));
		}
		protected override void InitGroups()
		{
			// The shape group is added first, then the connector group; each group's caption and
			// tag hold the same localized text.
			string[] groupNames = new string[] { DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramShapeStyles_ShapeStylesGalleryGroupCaption), DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramShapeStyles_ConnectorStylesGalleryGroupCaption) };
			foreach (string name in groupNames)
			{
				Gallery.Groups.Add(new GalleryItemGroup() { Caption = name, Tag = name });
			}
		}
		protected override void UpdateBarItemUI()
		{
			// The primary selection is read on every UI update, but the gallery is updated only
			// when the kind of selected item changes.
			currentItem = Diagram.PrimarySelection;
			if (!IsItemTypeChange())
				return;
			prevItem = currentItem;
			UpdateGallery(currentItem);
		}
		/// <summary>
		/// Trace: a shape after a shape gives false, and a connector after a connector gives false.
		/// A shape after a connector gives true. Any selection that is neither, including null,
		/// always gives true, so with nothing selected every update calls UpdateGallery again.
		/// </summary>
		private bool IsItemTypeChange()
		{
			if (currentItem is DiagramShape)
				return !(prevItem is DiagramShape);
			return !(currentItem is DiagramConnector) || !(prevItem is DiagramConnector);
		}
		/// <summary>
		/// With no selection the item is disabled. A selection implementing IDiagramConnector picks
		/// the connector sample, and any other item picks the shape sample.
		/// </summary>
		private void UpdateGallery(IDiagramItem currentItem)
		{
			if (currentItem == null)
			{
				Enabled = false;
				return;
			}
			Enabled = true;
			if (currentItem is IDiagramConnector)
			{
				currentDiagramItem = connector;
				return;
			}
			currentDiagramItem = shape;
		}
		protected override void OnGalleryCustomDrawItemImage(GalleryItemCustomDrawEventArgs e)
		{
			base.OnGalleryCustomDrawItemImage(e);
			DiagramGalleryItem<DiagramItemStyleId> galleryItem = e.Item as DiagramGalleryItem<DiagramItemStyleId>;
			if (galleryItem == null)
				return;
			// Without a selection, the last chosen sample is kept; the shape sample is used only
			// if none was chosen yet.
			if (currentItem == null)
			{
				currentDiagramItem = currentDiagramItem ?? shape;
			}
			// One sample instance serves every preview: its ThemeStyleId is overwritten for each
			// gallery item before painting.
			currentDiagramItem.Item.ThemeStyleId = galleryItem.ItemValue;
			var item = e.ItemInfo as GalleryItemViewInfo;
			currentDiagramItem.Handler(currentDiagramItem.Item, e.Cache.Graphics, item.ImageBounds);
			e.Handled = true;
		}
		/// <summary>
		/// Shared signature of DrawShape and DrawConnector, so that each wrapper carries its own
		/// painter.
		/// </summary>
		private delegate void DrawHandler(DiagramItem item, Graphics graphics, Rectangle bounds);
		private class DiagramItemWrapper
		{
			public DiagramItemWrapper(DiagramItem item, DrawHandler drawHandler)
			{
				Item = item;
				Handler = drawHandler;
			}
			public DiagramItem Item { get; private set; }
			public DrawHandler Handler { get; private set; }
		}
		protected virtual void DrawShape(DiagramItem item, Graphics graphics, Rectangle bounds)
		{
			DiagramShape diagramShape = item as DiagramShape;
			if (diagramShape == null)
				return;
			// Appearance comes from the Diagram for the styled sample; its text is centered before
			// the string format is built.
			DiagramAppearanceObject appearance = DrawingHelper.GetItemAppearance(Diagram, item);
			appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Pen pen = DrawingHelper.GetDrawingPen(appearance);
			SolidBrush backBrush = new SolidBrush(appearance.BackColor);
			SolidBrush foreBrush = new SolidBrush(appearance.ForeColor);
			Rectangle drawingRectangle = GetDrawRectangle(bounds);
			DrawingHelper.DrawRoundRectangle(graphics, drawingRectangle, pen, backBrush, GetRectangleCornerRadius());
			DrawingHelper.DrawText(graphics, drawingRectangle, appearance.Font, foreBrush, diagramShape.Content, appearance.GetStringFormat(appearance.TextOptions));
			// The pen and both brushes are created in this method and disposed once drawing is
			// done.
			pen.Dispose();
			backBrush.Dispose();
			foreBrush.Dispose();
		}
		private int GetRectangleCornerRadius()
		{
			// A radius of 10 scaled by DPI and rounded, for example 15 at 150% scale.
			return (int)Math.Round(10 * DrawingHelper.DpiScaleFactor);
		}
		/// <summary>
		/// The square side is the smallest of the bounds' width and height and the DPI-scaled 40x40
		/// size. With 43x43 bounds at 100%, the side is min(43, 40) = 40; at 125%, it is min(43,
		/// 50) = 43. The value is cached on first use, so later bounds or DPI changes do not alter
		/// it.
		/// </summary>
		private int GetDrawingSquareLength(Rectangle bounds)
		{
			if (drawLengthCore == -1)
			{
				Size drawRectangleSize = GetDrawRectangleSize();
				drawLengthCore = Math.Min(Math.Min(bounds.Height, bounds.Width), Math.Min(drawRectangleSize.Height, drawRectangleSize.Width));
			}
			return drawLengthCore;
		}
		protected virtual void DrawConnector(DiagramItem item, Graphics graphics, Rectangle bounds)
		{
			DiagramConnector diagramConnector = item as DiagramConnector;
			if (diagramConnector == null)
				return;
			DiagramAppearanceObject appearance = DrawingHelper.GetItemAppearance(Diagram, diagramConnector);
			Pen pen = DrawingHelper.GetDrawingPen(appearance);
			// An arrow end cap and round dash caps style the connector line, which is drawn inside
			// the square, inset by the padding.
			pen.EndCap = LineCap.ArrowAnchor;
			pen.Alignment = PenAlignment.Left;
			pen.DashCap = DashCap.Round;
			Rectangle drawingRectangle = GetDrawRectangle(bounds);
			DrawingHelper.DrawArrow(graphics, drawingRectangle, pen, GetRectanglePaddings());
			pen.Dispose();
		}
		/// <summary>
		/// The value -1 means the square side has not been computed yet.
		/// </summary>
		private int drawLengthCore = -1;
		private Rectangle GetDrawRectangle(Rectangle bounds)
		{
			// Centers the square with integer division. For width 43 and side 40, x = X + (43 -
			// 40) / 2 = X + 1; when the width equals the side, X is used unchanged.
			int x = bounds.Width == GetDrawingSquareLength(bounds) ? bounds.X : bounds.X + (bounds.Width - GetDrawingSquareLength(bounds)) / 2;
			int y = bounds.Height == GetDrawingSquareLength(bounds) ? bounds.Y : bounds.Y + (bounds.Height - GetDrawingSquareLength(bounds)) / 2;
			return new Rectangle(x, y, GetDrawingSquareLength(bounds), GetDrawingSquareLength(bounds));
		}
		private Padding GetRectanglePaddings()
		{
			// A uniform padding of 5 scaled by DPI and rounded, for example 6 at 125%.
			return new Padding((int)Math.Round(5 * DrawingHelper.DpiScaleFactor));
		}
		private Size GetDrawRectangleSize()
		{
			// A 40x40 size scaled by DPI and rounded to whole pixels, for example 50x50 at 125%.
			return new SizeF(40f, 40f).Scale(DrawingHelper.DpiScaleFactor).RoundToSize();
		}
	}
}
