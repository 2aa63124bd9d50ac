/*
 * Bar items whose drop-down or in-bar gallery holds entries that carry typed command values.
 * DiagramGalleryItem<T> keeps its value in GalleryItem.Value, and GalleryItemHelper creates one
 * such item per value. Both gallery kinds cast the clicked item to DiagramGalleryItem<T> and pass
 * its value to ExecuteCommand, so every item added to their galleries must be of that type with
 * the same T. Their UI state type adds CurrentItem, which the in-bar gallery uses to check the
 * entry that matches the command's current value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramGalleryItem<T> : GalleryItem {
		public DiagramGalleryItem(T value) {
			Value = value;
		}
		/// <summary>
		/// The cast throws if Value was replaced with a non-T object, or if it is null while T is a
		/// value type.
		/// </summary>
		public T ItemValue { get { return (T)Value; } }
	}

	public static class GalleryItemHelper {
		/// <summary>
		/// Items are created in sequence order and captioned by getCaption; an empty sequence adds
		/// nothing.
		/// </summary>
		public static void InitFromCollection<T>(Action<DiagramGalleryItem<T>> addItem, IEnumerable<T> values, Func<T, string> getCaption) {
			foreach(T value in values)
				addItem(new DiagramGalleryItem<T>(value) { Caption = getCaption(value) });
		}
	}

	/// <summary>
	/// CurrentItem stays default(T) unless the command's state update sets it.
	/// </summary>
	public class GalleryItemValueChangeItemUIState<T> : DefaultValueBasedCommandUIState<T> {
		public T CurrentItem { get; set; }
	}

	/// <summary>
	/// A button whose drop-down is a gallery; clicking a gallery item runs the command with the item's value.
	/// </summary>
	public abstract class DiagramCommandBarButtonGalleryDropDownItem<T> : DiagramCommandBarButtonItem {
		/// <summary>
		/// InitializeGallery and the abstract counts it reads run before any derived constructor
		/// body, so they must not depend on derived fields.
		/// </summary>
		protected DiagramCommandBarButtonGalleryDropDownItem() {
			ButtonStyle = BarButtonStyle.DropDown;
			DropDownControl = new GalleryDropDown();
			InitializeGallery(GalleryDropDown.Gallery);
			// Any gallery item that is not a DiagramGalleryItem<T> throws InvalidCastException
			// here when clicked.
			GalleryDropDown.Gallery.ItemClick += (sender, e) => ExecuteCommand(((DiagramGalleryItem<T>)e.Item).ItemValue);
			GalleryDropDown.Gallery.CustomDrawItemImage += (sender, e) => OnGalleryCustomDrawItemImage(e);
		}
		protected GalleryDropDown GalleryDropDown { get { return (GalleryDropDown)DropDownControl; } }
		internal abstract int DefaultColumnCount { get; }
		internal abstract int ItemsCount { get; }
		protected abstract int GalleryRowCount { get; }
		protected abstract int GalleryColumnCount { get; }
		protected abstract ShowScrollBar ShowScrollBar { get; }
		protected virtual bool ShowGroupCaption { get { return true; } }
		protected override ICommandUIState CreateCommandUIState() { return new GalleryItemValueChangeItemUIState<T>(); }
		internal virtual void InitializeGallery(InDropDownGallery gallery) {
			gallery.ColumnCount = DefaultColumnCount;
			// Rows are the ceiling of items over columns: 10 items in 4 columns give (10 + 3) / 4
			// = 3. DefaultColumnCount must be positive, because 0 divides by zero.
			gallery.RowCount = (ItemsCount + DefaultColumnCount - 1) / DefaultColumnCount;
			gallery.ShowGroupCaption = ShowGroupCaption;
		}
		protected virtual void OnGalleryCustomDrawItemImage(GalleryItemCustomDrawEventArgs e) { }
	}

	/// <summary>
	/// A gallery whose items hold the command's values; the current value is checked, and clicking
	/// an item runs the command with its value.
	/// </summary>
	public abstract class DiagramCommandGalleryBarItem<T> : DiagramCommandBarButtonItem {
		/// <summary>
		/// Order matters: the gallery must exist before its properties, image size and groups are
		/// set, and groups are filled before the click and draw handlers are attached.
		/// </summary>
		protected DiagramCommandGalleryBarItem() {
			Gallery = new BaseGallery();
			InitializeGalleryProperties();
			Gallery.ImageSize = GalleryImageSize;
			InitGalleries();
			Gallery.ItemClick += (sender, e) => ExecuteCommand(((DiagramGalleryItem<T>)e.Item).ItemValue);
			Gallery.CustomDrawItemImage += (sender, e) => OnGalleryCustomDrawItemImage(e);
		}
		public BaseGallery Gallery { get; }
		internal abstract void InitializeGalleryProperties();
		protected abstract Size GalleryImageSize { get; }
		protected virtual void InitGalleries() {
			InitGroups();
		}
		protected abstract void InitGroups();
		/// <summary>
		/// Must return a group for every item; a null result makes AddItemInGroup throw.
		/// </summary>
		protected abstract GalleryItemGroup FindGroup(DiagramGalleryItem<T> item);
		protected void AddItemInGroup(DiagramGalleryItem<T> item) {
			FindGroup(item).Items.Add(item);
		}
		protected override ICommandUIState CreateCommandUIState() { return new GalleryItemValueChangeItemUIState<T>(); }
		/// <summary>
		/// Each item is checked when its Value equals CurrentItem and unchecked otherwise.
		/// object.Equals compares boxed values, so with int values an item holding 2 is checked
		/// when CurrentItem is 2.
		/// </summary>
		protected override void UpdateItemUI(ICommandUIState state) {
			base.UpdateItemUI(state);
			T currentItem = ((GalleryItemValueChangeItemUIState<T>)state).CurrentItem;
			foreach(GalleryItem item in Gallery.Groups.SelectMany(group => group.Items))
				item.Checked = Equals(item.Value, currentItem);
			// Runs after the check marks are set, so overrides see the updated gallery.
			UpdateBarItemUI();
		}
		protected virtual void UpdateBarItemUI() { }
		protected virtual void OnGalleryCustomDrawItemImage(GalleryItemCustomDrawEventArgs e) { }
	}
}
