using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using GrassHopperConnection;

namespace PelbeRen
{
	namespace ArchiCADAttributes
	{

		using Rhino.Geometry;

		/// <summary>
		/// Custom Event Args for the ACMaterialSelector
		/// the item that will be selected is passed as an event argument from the ACMaterialSelector
		/// to the ACObjectParamJoint_MaterialAttribute which will then add it to the ARCHICAD(R) Model through the LiveConnection
		/// </summary>
		public class AC_AttributeSelectedEventArgs : EventArgs
		{
			/// <summary>
			/// initializes a new instance of the AC_AttributeSelectedEventArgs class
			/// sets the AttributeToPass data to the data passed as AttributeToSet
			/// </summary>
			/// <param name="AttributeToSet">A reference to the object that will be selected</param>
			public AC_AttributeSelectedEventArgs(object AttributeToSet)
			{
				AttributeToPass = AttributeToSet;
			}

			/// <summary>
			/// A reference to the object that is being passed as an argument
			/// </summary>
			public object AttributeToPass { get; }
		}

		/// <summary>
		/// A AC_AttributeSelector is an Interactive Grasshopper element that provides a way to generically select a ArchiCAD Attribute.
		/// It is based on the Grasshopper Type GH_MaterialSelector which provides this functionality for Rhino(R) Materials. Unlike the GH_MaterialSelector
		/// however, the AC_AttributeSelector is not in use with a standard Grasshopper parameter as an AC_AttributeSelector instance can pass a instance
		/// of an ElementAttributeManaged based class anywhere in a definition.
		/// </summary>
		public partial class AC_AttributeSelector<T> : Form where T : ElementAttributeManaged
		{
			/// <summary>
			/// Holds every attribute passed in. Subclasses pick out their own type when filling the
			/// list, so it may contain other attribute kinds.
			/// </summary>
			protected List<ElementAttributeManaged> mAttributes;
			/// <summary>
			/// The current choice, or null when nothing is chosen. OnCompleted passes it on
			/// unchanged.
			/// </summary>
			protected T mSelected;

			/// <summary>
			/// Event handler for the Material Selected Notification
			/// </summary>
			public event EventHandler<AC_AttributeSelectedEventArgs> AttributeSelected;

			/// <summary>
			/// Initializes a new instance of the AC_AttributeSelector class
			/// </summary>
			/// <param name="AttributeList">a List of ElementAttributeManaged objects</param>
			/// <param name="selected">The material that was selected</param>
			internal AC_AttributeSelector(List<ElementAttributeManaged> AttributeList, T selected)
			{
				this.mAttributes = AttributeList;
				this.mSelected = selected;
			}

			/// <summary>
			/// Leaves both fields null. Subclass constructors assign them before the list is
			/// filled.
			/// </summary>
			internal AC_AttributeSelector() { }

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
			protected override void Dispose(bool disposing)
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			/// <summary>
			/// handles the OnLoad event
			/// refreshes the listview
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			protected void OnLoad(object sender, EventArgs e)
			{
				PopulateListView();
			}

			/// <summary>
			/// handles the Deactivate event
			/// closes the form
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			protected void OnDeactivate(object sender, EventArgs e)
			{
				// Losing focus closes the window, so it acts like a popup. Clicking elsewhere
				// dismisses it without raising AttributeSelected.
				Close();
			}

			/// <summary>
			/// Handles the Click event of the CancelButton
			/// closes the form
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			protected void OnCancelButtonClick(object sender, EventArgs e)
			{
				Close();
			}

			/// <summary>
			/// Handles the Click event of the SelectButton
			/// calls the oncompleted method
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			protected void OnSelectButtonClick(object sender, EventArgs e)
			{
				// Double-click also arrives here. The button is enabled only while exactly one row
				// is selected, so a double-click with nothing selected does nothing.
				if (SelectButton.Enabled)
				{
					// Raised before Close, so subscribers receive mSelected while the form is
					// still open.
					OnCompleted();
					Close();
				}
			}

			/// <summary>
			/// Handles the MouseMove event of the MaterialListView
			/// invokes the createpreview method for the hovered over item
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			protected void OnMouseMove(object sender, MouseEventArgs e)
			{
				var info = ((ListView) sender).HitTest(e.Location);
				var focusedItem = info.Item;
				// HitTest returns no item over empty space, and the preview is then left as it is.
				if (focusedItem != null)
				{
					// Tag holds the attribute object stored when the list was filled.
					CreatePreview((T) ((ListView) sender).GetItemAt(e.X, e.Y).Tag);
				}
			}

			/// <summary>
			/// Handles the MouseLeave event for the MaterialListView
			/// shows the preview of the selected attribute again
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			protected void OnMouseLeave(object sender, EventArgs e)
			{
				// Goes back to the preview of the committed choice, or clears the panel when that
				// is null.
				CreatePreview(mSelected);
			}

			/// <summary>
			/// Handles the MouseDoubleClick event for the MaterialList View
			/// Does the same as pressing SelectButton
			/// Calls the OnSelectButtonClick method to handle the SelectButton clicking
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			protected void OnMouseDoubleClick(object sender, MouseEventArgs e)
			{
				OnSelectButtonClick(SelectButton, new EventArgs());
			}

			/// <summary>
			/// Re-populates the ListView
			/// </summary>
			protected virtual void PopulateListView() { }

			/// <summary>
			/// Draws an ownerdraw representation of a list view
			/// </summary>
			/// <param name="attr">The attribute to draw the preview for</param>
			protected virtual void CreatePreview(T attr) { }

			/// <summary>
			/// Handler for the OnCompleted event of the enhanced material selector 
			/// </summary>
			/// <returns>True if the event completed successfully</returns>
			protected virtual bool OnCompleted()
			{
				// With no subscribers nothing is raised, but the result is still true.
				if (AttributeSelected != null)
				{
					var oacArgs = new AC_AttributeSelectedEventArgs(mSelected);
					AttributeSelected(this, oacArgs);
				}
				return true;
			}
		}
	}
}
