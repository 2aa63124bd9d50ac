/*
 * Defines a drop-down button for the SendToBack command whose menu offers Send Backward and Send
 * to Back buttons. It also gives the item a default keyboard shortcut and opts in to having that
 * shortcut assigned.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramCommandSendToBackBarSplitButtonItem : DiagramCommandDropDownButtonItem {
		protected override DiagramCommandId CommandId => DiagramCommandId.SendToBack;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.SendToBack_16x16.png";
		public DiagramCommandSendToBackBarSplitButtonItem() : base() {
			RibbonStyle = RibbonItemStyles.SmallWithText;
			MenuDrawMode = MenuDrawMode.LargeImagesText;
		}
		protected override Image LoadDefaultImage() {
			Image img = ImageUtils.LoadImage(imagePath, false);
			img.Tag = BarCollectorBase.DefaultImageTag;
			return img;
		}
		internal override string GetSvgPath() {
			return "Images/Svg/SendToBack.svg";
		}
		protected override Keys GetDefaultShortcutKeys() {
			// Ctrl+Shift+B, with the Keys flags OR'ed into one combined value.
			return Keys.B | Keys.Shift | Keys.Control;
		}
		/// <summary>
		/// Returning true opts this item in to receiving the default shortcut above.
		/// </summary>
		protected override bool ShouldAssignItemShortcut {
			get {
				return true;
			}
		}
		protected override BarItem[] GetBarItems() {
			// Send Backward is listed before Send to Back.
			return new BarItem[] {new DiagramCommandSendBackwardBarButtonItem() { Name = "bSendBackward" }, new DiagramCommandSendToBackBarButtonItem() { Name = "bSendToBack" } };
		}
	}
}
