/*
 * Bar items that bind to a DiagramControl, run one command by id when clicked, and mirror that
 * command's enabled, visible and checked state. Setting Diagram subscribes the item to the
 * diagram's CommandsInvalidated event. On each invalidation the item creates a fresh command with
 * CreateCommand(CommandId), lets it fill a UI state, and copies that state onto the item.
 * ExecuteCommand asks the command for its state, runs it only when it is enabled, and then
 * invalidates the commands so that every bound item refreshes. Drop-down variants pass their
 * Diagram on to their child items, and the colour variant rebuilds its menu on every refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Themes;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram.Commands;

namespace DevExpress.XtraDiagram.Bars {
	/// <summary>
	/// Runs its command on the Diagram when clicked and follows the command's state whenever the
	/// diagram's commands are invalidated.
	/// </summary>
	public abstract class DiagramCommandBarButtonItem : BarButtonItem {
		/// <summary>
		/// Kept so the handler can be detached from the old diagram when another one is assigned.
		/// </summary>
		DiagramControl diagram;
		/// <summary>
		/// Virtual members run here before any derived constructor body, so overrides of these
		/// defaults must not rely on derived fields.
		/// </summary>
		protected DiagramCommandBarButtonItem() {
			Glyph = LoadDefaultImage();
			LargeGlyph = LoadDefaultLargeImage();
			Caption = GetDefaultCaption();
			SuperTip = new SuperToolTip() { Title = GetDefaultSuperTipTitle(), Contents = GetDefaultSuperTipDescription() };
			if(ShouldAssignItemShortcut)
				ItemShortcut = new BarShortcut(GetDefaultShortcutKeys());
			// OnItemClick is virtual, so subclasses choose what value a click passes to the
			// command.
			ItemClick += (sender, e) => OnItemClick();
		}
		protected abstract DiagramCommandId CommandId { get; }
		public DiagramControl Diagram {
			get { return diagram; }
			set {
				// The handler is detached before the field is replaced, so the old diagram no
				// longer updates this item. Assigning the same diagram again detaches and
				// reattaches the handler without doubling it.
				if(diagram != null)
					diagram.Commands.CommandsInvalidated -= OnCommandsInvalidated;
				diagram = value;
				if(diagram != null)
					diagram.Commands.CommandsInvalidated += OnCommandsInvalidated;
				// Child items get the diagram before this item refreshes itself.
				OnDiagramChanged();
				// When the value is null, UpdateItemUI returns early and Enabled and Visible keep
				// their last values.
				UpdateItemUI();
			}
		}
		protected virtual void OnDiagramChanged() { }
		protected virtual Image LoadDefaultImage() { return null; }
		protected virtual Image LoadDefaultLargeImage() { return null; }
		internal virtual string GetSvgPath() { return null; }
		/// <summary>
		/// The caption defaults to the enum member's name, for example "BringForward".
		/// </summary>
		protected virtual string GetDefaultCaption() { return CommandId.ToString(); }
		protected virtual string GetDefaultSuperTipTitle() { return GetDefaultCaption(); }
		protected virtual string GetDefaultSuperTipDescription() { return string.Empty; }
		protected virtual Keys GetDefaultShortcutKeys() { return Keys.None; }
		protected virtual bool ShouldAssignItemShortcut { get { return false; } }
		protected virtual ICommandUIState CreateCommandUIState() { return new DefaultCommandUIState(); }
		protected virtual void OnItemClick() { ExecuteCommand(null); }
		/// <summary>
		/// With no diagram this does nothing. A null editValue leaves in place any EditValue that
		/// the command's UpdateUIState set, such as the colour of the current selection.
		/// </summary>
		protected void ExecuteCommand(object editValue) {
			if(diagram == null)
				return;
			SimpleXtraDiagramCommand command = diagram.Commands.CreateCommand(CommandId);
			// A fresh state, filled by the command, gives Enabled as it is now in the diagram.
			ICommandUIState state = CreateCommandUIState();
			command.UpdateUIState(state);
			if(state.Enabled) {
				if(editValue != null)
					state.EditValue = editValue;
				command.ForceExecute(state);
			}
			// This runs even when the command was disabled, so every subscribed item, this one
			// included, re-reads its state.
			diagram.Commands.InvalidateCommands();
		}
		void OnCommandsInvalidated(object sender, EventArgs e) { UpdateItemUI(); }
		/// <summary>
		/// CreateCommand throws if no class named after CommandId exists, so every concrete item
		/// needs a matching command class.
		/// </summary>
		void UpdateItemUI() {
			if(diagram == null)
				return;
			ICommandUIState state = CreateCommandUIState();
			diagram.Commands.CreateCommand(CommandId).UpdateUIState(state);
			UpdateItemUI(state);
		}
		protected virtual void UpdateItemUI(ICommandUIState state) {
			Enabled = state.Enabled;
			Visible = state.Visible;
			// Down is only driven for check-style buttons, so plain buttons ignore state.Checked.
			if(ButtonStyle == BarButtonStyle.Check)
				Down = state.Checked;
		}
	}

	/// <summary>
	/// Check style makes UpdateItemUI copy state.Checked into Down.
	/// </summary>
	public abstract class DiagramCommandBarCheckItem : DiagramCommandBarButtonItem {
		protected DiagramCommandBarCheckItem() {
			ButtonStyle = BarButtonStyle.Check;
		}
	}

	/// <summary>
	/// Its menu holds GetBarItems(); the items get the drop-down's Diagram.
	/// </summary>
	public abstract class DiagramCommandDropDownButtonItem : DiagramCommandBarButtonItem {
		/// <summary>
		/// GetBarItems is called once, during construction, and its items fill the menu.
		/// </summary>
		protected DiagramCommandDropDownButtonItem() {
			ButtonStyle = BarButtonStyle.DropDown;
			DropDownControl = new PopupMenu();
			DropDownControl.Items.AddRange(GetBarItems());
		}
		protected virtual BarItem[] GetBarItems() { return new BarItem[0]; }
		/// <summary>
		/// Only children that are DiagramCommandBarButtonItem receive the diagram; any other items
		/// are left as they are.
		/// </summary>
		protected override void OnDiagramChanged() {
			foreach(DiagramCommandBarButtonItem item in DropDownControl.Items.OfType<DiagramCommandBarButtonItem>())
				item.Diagram = Diagram;
		}
	}

	public abstract class DiagramCommandBarSubItem : DiagramCommandDropDownButtonItem {
		protected DiagramCommandBarSubItem() {
			ActAsDropDown = true;
		}
	}

	/// <summary>
	/// Its menu offers Automatic and the theme's colours; choosing one remembers it and applies it,
	/// and the button applies the last choice.
	/// </summary>
	public abstract class DiagramCommandColorBarDropDownItem : DiagramCommandDropDownButtonItem {
		/// <summary>
		/// Starts with empty Color and null ColorId. CreateEditUnit maps this to a null id and a
		/// null colour, the same choice as "Automatic".
		/// </summary>
		CommandState lastState = new CommandState();
		protected abstract Color GetAutomaticColorFromItemStyle(DiagramItemStyle itemStyle);
		protected override ICommandUIState CreateCommandUIState() { return new DefaultValueBasedCommandUIState<CommandState>(); }
		/// <summary>
		/// Clicking the button itself applies the last colour chosen from the menu.
		/// </summary>
		protected override void OnItemClick() { ExecuteCommand(lastState); }
		/// <summary>
		/// The menu is rebuilt on every refresh, so the Automatic swatch follows the primary
		/// selection's style and the list follows the theme's colours. Diagram is non-null here
		/// because the base class only calls this after its null check.
		/// </summary>
		protected override void UpdateItemUI(ICommandUIState state) {
			base.UpdateItemUI(state);
			DiagramTheme theme = Diagram.OptionsView.Theme;
			DiagramItem item = Diagram.PrimarySelection;
			// Clearing also drops any items that GetBarItems added.
			DropDownControl.Items.Clear();
			// With no selection the override receives a null style and must handle it. An item
			// with no ThemeStyleId falls back to the default style id.
			AddColorItem("Automatic", GetAutomaticColorFromItemStyle(item == null ? null : theme.GetItemStyle(item.ThemeStyleId ?? DiagramItemStyleId.DefaultStyleId)), new CommandState());
			foreach(KeyValuePair<string, Color> color in theme.Colors)
				AddColorItem(color.Key, color.Value, new CommandState() { Color = color.Value, ColorId = color.Key });
		}
		/// <summary>
		/// Each swatch is a 16×16 bitmap filled with the colour. Its click first stores the state
		/// so that a later button click repeats the choice.
		/// </summary>
		void AddColorItem(string caption, Color color, CommandState commandState) {
			Bitmap glyph = new Bitmap(16, 16);
			using(Graphics graphics = Graphics.FromImage(glyph))
				graphics.Clear(color);
			BarButtonItem item = new BarButtonItem() { Caption = caption, Glyph = glyph };
			item.ItemClick += (sender, e) => {
				lastState = commandState;
				ExecuteCommand(commandState);
			};
			DropDownControl.Items.Add(item);
		}
		/// <summary>
		/// Carries either a theme colour id or a plain colour; with both unset it stands for
		/// Automatic.
		/// </summary>
		public class CommandState {
			public Color Color { get; set; }
			public string ColorId { get; set; }
		}
	}
}
