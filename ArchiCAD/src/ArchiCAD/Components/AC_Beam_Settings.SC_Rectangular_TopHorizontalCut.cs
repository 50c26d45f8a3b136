/*
 * Rectangular beam settings states for a Grasshopper component, held as nested classes, each for
 * one pairing of top and bottom end cut. States supply a fixed Guid and build their default beam
 * settings in CreateInstanceT: a basic, non-circle-based structure plus their two cut types.
 * States whose bottom cut is custom also register an extra input parameter in their constructor.
 * AppendMenuItems fills the right-click menu with three submenus (structure, top end cut, bottom
 * end cut). In each submenu the current choice is checked and has no handler, and every other item
 * calls NotifyStateChange with the sibling state type that differs only in that submenu's choice,
 * plus the resource string for that submenu.
 */
using System;
using System.Windows.Forms;

using Grasshopper.Kernel;

using Rhino.Geometry;

using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.Resources;

using ModelSettings = ArchiCAD.Model.Settings;

namespace ArchiCAD.Components
{
	public sealed partial class AC_Beam_Settings : AC_StructuralSettingsComponent
	{
		#region SC_Rectangular_TopVerticalCut_BottomHorizontalCut
		sealed partial class SC_Rectangular_TopVerticalCut_BottomHorizontalCut : SC_Rectangular
		{
			/// <summary>
			/// Builds the context menu for the top-vertical, bottom-horizontal rectangular state.
			/// The last two arguments of Menu_AppendItem are enabled and checked. The item matching
			/// this state gets checked=true and a null click handler, so picking it changes
			/// nothing. Every other item moves to a sibling state that keeps the two choices it
			/// does not belong to. For example, Circular here goes to
			/// SC_Circular_TopVerticalCut_BottomHorizontalCut, keeping both cuts.
			/// </summary>
			public override void AppendMenuItems(ToolStripDropDown menu)
			{
				// The header item has no handler; its return value is kept so the structure
				// options can be added to its DropDown.
				ToolStripMenuItem Menu_Structure = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure, null);
				// Rectangular is checked and inert because every state in this file is
				// rectangular.
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, null, ImageResources.Settings_Beam_ContextMenu_Rectangular, true, true);
				// Passes the target type together with the structure resource string. The Profile
				// item passes the same string, and the cut submenus pass their own, so the string
				// always names the submenu the item sits in.
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure); }, ImageResources.Settings_Beam_ContextMenu_Circular, true, false);
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure); }, ImageResources.Settings_Beam_ContextMenu_Profile, true, false);

				// Top end cut submenu: vertical is this state's top cut, so that item is checked
				// and has no handler. Horizontal and custom change only the top cut and keep the
				// horizontal bottom cut.
				ToolStripMenuItem Menu_TopEndCut = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut, null);
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut); }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut); }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

				// Bottom end cut submenu: vertical and custom keep the vertical top cut and change
				// only the bottom cut.
				ToolStripMenuItem Menu_BottomEndCut = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut, null);
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut); }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
				// Horizontal is the current bottom cut here, hence the null handler and
				// checked=true.
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut); }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
			}
		}
		#endregion SC_Rectangular_TopVerticalCut_BottomHorizontalCut
		

		#region SC_Rectangular_TopVerticalCut_BottomCustomCut
		/// <summary>
		/// State for a rectangular beam with a vertical top cut and a custom bottom cut.
		/// </summary>
		sealed class SC_Rectangular_TopVerticalCut_BottomCustomCut : SC_Rectangular
		{
			/// <summary>
			/// The literal is parsed on every access and gives the same value each time. The four
			/// literals in this file are distinct, so a state can be told apart by it.
			/// </summary>
			public override Guid Guid { get { return new Guid("{4A372311-229F-46CC-A08B-CE7358BFF1BA}"); } }

			/// <summary>
			/// Beyond the base constructor, this adds the input that the custom bottom cut needs.
			/// </summary>
			public SC_Rectangular_TopVerticalCut_BottomCustomCut(Guid parentGuid)
				: base(parentGuid)
			{
				// SC_Rectangular_TopHorizontalCut_BottomCustomCut makes the same call with the
				// same factory and the same 7. Changing one of the two would give the two
				// bottom-custom states different inputs. States with a vertical or horizontal
				// bottom cut make no such call.
				this.RegisterInputParam(ParamFactory.BottomCustomCut, 7);
			}

			/// <summary>
			/// Builds the default settings for this state: a basic structure, IsCircleBased false
			/// for the rectangular section, a vertical top cut and a custom bottom cut. The items
			/// checked in AppendMenuItems mirror these values.
			/// </summary>
			protected override Settings<ModelSettings.Beam> CreateInstanceT()
			{
				return new Settings<ModelSettings.Beam>(new ModelSettings.Beam
				{
					BeamType = AC_Elem_Structure.AC_Basic,
					TopCutType = ModelSettings.Beam.AC_Beam_CutTypes.Vertical,
					BottomCutType = ModelSettings.Beam.AC_Beam_CutTypes.Custom,
					IsCircleBased = false
				});
			}

			/// <summary>
			/// Menu for the vertical-top, custom-bottom state. Its layout matches the other states;
			/// only the checked items and the target types differ.
			/// </summary>
			public override void AppendMenuItems(ToolStripDropDown menu)
			{
				ToolStripMenuItem Menu_Structure = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure, null);
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, null, ImageResources.Settings_Beam_ContextMenu_Rectangular, true, true);
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure); }, ImageResources.Settings_Beam_ContextMenu_Circular, true, false);
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure); }, ImageResources.Settings_Beam_ContextMenu_Profile, true, false);

				ToolStripMenuItem Menu_TopEndCut = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut, null);
				// Vertical is the current top cut, so this item is checked and has no handler.
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);
				// Horizontal and custom top cuts keep the custom bottom cut and go to the matching
				// rectangular sibling.
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut); }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut); }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

				ToolStripMenuItem Menu_BottomEndCut = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut, null);
				// The vertical and horizontal bottom items keep the vertical top cut and replace
				// only the custom bottom cut.
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut); }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut); }, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
				// Custom is the current bottom cut, so the last bottom item is the checked, inert
				// one.
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
			}
		}
		#endregion SC_Rectangular_TopVerticalCut_BottomCustomCut

		
		#region SC_Rectangular_TopHorizontalCut_BottomVerticalCut
		/// <summary>
		/// State for a rectangular beam with a horizontal top cut and a vertical bottom cut.
		/// </summary>
		sealed class SC_Rectangular_TopHorizontalCut_BottomVerticalCut : SC_Rectangular
		{
			public override Guid Guid { get { return new Guid("{BFA28866-1333-43A8-8474-31B3413372CE}"); } }

			/// <summary>
			/// Only the base constructor runs: neither cut is custom, so no extra input is
			/// registered.
			/// </summary>
			public SC_Rectangular_TopHorizontalCut_BottomVerticalCut(Guid parentGuid)
				: base(parentGuid)
			{
			}

			/// <summary>
			/// Default settings for this state: basic structure, not circle-based, horizontal top
			/// cut, vertical bottom cut.
			/// </summary>
			protected override Settings<ModelSettings.Beam> CreateInstanceT()
			{
				return new Settings<ModelSettings.Beam>(new ModelSettings.Beam
				{
					BeamType = AC_Elem_Structure.AC_Basic,
					TopCutType = ModelSettings.Beam.AC_Beam_CutTypes.Horizontal,
					BottomCutType = ModelSettings.Beam.AC_Beam_CutTypes.Vertical,
					IsCircleBased = false
				});
			}

			/// <summary>
			/// The structure choices keep both cuts: Circular and Profile go to the states that
			/// also pair a horizontal top cut with a vertical bottom cut.
			/// </summary>
			public override void AppendMenuItems(ToolStripDropDown menu)
			{
				ToolStripMenuItem Menu_Structure = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure, null);
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, null, ImageResources.Settings_Beam_ContextMenu_Rectangular, true, true);
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure); }, ImageResources.Settings_Beam_ContextMenu_Circular, true, false);
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure); }, ImageResources.Settings_Beam_ContextMenu_Profile, true, false);

				ToolStripMenuItem Menu_TopEndCut = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut, null);
				// Switching the top cut to vertical goes to the vertical/vertical state, keeping
				// this state's vertical bottom cut.
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut); }, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
				// Horizontal is this state's top cut, so it is checked and has no handler.
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut); }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

				ToolStripMenuItem Menu_BottomEndCut = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut, null);
				// Vertical is this state's bottom cut and is the checked item. The horizontal and
				// custom items below keep the horizontal top cut.
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut); }, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut); }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
			}
		}
		#endregion SC_Rectangular_TopHorizontalCut_BottomVerticalCut


		#region SC_Rectangular_TopHorizontalCut_BottomHorizontalCut
		/// <summary>
		/// State for a rectangular beam with horizontal cuts at both ends.
		/// </summary>
		sealed class SC_Rectangular_TopHorizontalCut_BottomHorizontalCut : SC_Rectangular
		{
			public override Guid Guid { get { return new Guid("{D32BB527-53C0-4439-83E0-4F5C7E118229}"); } }

			/// <summary>
			/// Neither cut is custom, so the constructor only forwards the parent Guid.
			/// </summary>
			public SC_Rectangular_TopHorizontalCut_BottomHorizontalCut(Guid parentGuid)
				: base(parentGuid)
			{
			}

			/// <summary>
			/// Default settings with both TopCutType and BottomCutType set to Horizontal, not
			/// circle-based.
			/// </summary>
			protected override Settings<ModelSettings.Beam> CreateInstanceT()
			{
				return new Settings<ModelSettings.Beam>(new ModelSettings.Beam
				{
					BeamType = AC_Elem_Structure.AC_Basic,
					TopCutType = ModelSettings.Beam.AC_Beam_CutTypes.Horizontal,
					BottomCutType = ModelSettings.Beam.AC_Beam_CutTypes.Horizontal,
					IsCircleBased = false
				});
			}

			/// <summary>
			/// Here both horizontal items are checked, one in each cut submenu. Each of the other
			/// four cut items changes exactly one end.
			/// </summary>
			public override void AppendMenuItems(ToolStripDropDown menu)
			{
				ToolStripMenuItem Menu_Structure = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure, null);
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, null, ImageResources.Settings_Beam_ContextMenu_Rectangular, true, true);
				// Circular and Profile go to the states with the same horizontal/horizontal cuts.
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure); }, ImageResources.Settings_Beam_ContextMenu_Circular, true, false);
				GH_DocumentObject.Menu_AppendItem(Menu_Structure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure); }, ImageResources.Settings_Beam_ContextMenu_Profile, true, false);

				ToolStripMenuItem Menu_TopEndCut = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut, null);
				// A vertical top cut keeps the horizontal bottom cut, landing in the state whose
				// menu is built first in this file.
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut); }, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
				GH_DocumentObject.Menu_AppendItem(Menu_TopEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut); }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

				ToolStripMenuItem Menu_BottomEndCut = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut, null);
				// A vertical bottom cut goes to SC_Rectangular_TopHorizontalCut_BottomVerticalCut,
				// the reverse of that state's horizontal bottom item.
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut); }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
				// The custom bottom item goes to the state below, whose constructor adds the
				// custom-cut input.
				GH_DocumentObject.Menu_AppendItem(Menu_BottomEndCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, delegate (object s, EventArgs a) { this.NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut); }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
			}
		}
		#endregion SC_Rectangular_TopHorizontalCut_BottomHorizontalCut
		

		#region SC_Rectangular_TopHorizontalCut_BottomCustomCut
		sealed partial class SC_Rectangular_TopHorizontalCut_BottomCustomCut : SC_Rectangular
		{
			/// <summary>
			/// Fixed identifier for this state, distinct from the other three literals in this
			/// file.
			/// </summary>
			public override Guid Guid { get { return new Guid("{5791E2AC-D268-47DA-B1A9-70205FCBD07D}"); } }

			/// <summary>
			/// Like the vertical-top, custom-bottom state, this state needs the extra input for its
			/// custom bottom cut.
			/// </summary>
			public SC_Rectangular_TopHorizontalCut_BottomCustomCut(Guid parentGuid)
				: base(parentGuid)
			{
				// Same factory and same 7 as the other bottom-custom state, so both expose the
				// same extra input.
				this.RegisterInputParam(ParamFactory.BottomCustomCut, 7);
			}

			/// <summary>
			/// Default settings for this state: basic structure, not circle-based, horizontal top
			/// cut, custom bottom cut, matching the cut types that the other states' menus switch
			/// to when they target this class.
			/// </summary>
			protected override Settings<ModelSettings.Beam> CreateInstanceT()
			{
				return new Settings<ModelSettings.Beam>(new ModelSettings.Beam
				{
					BeamType = AC_Elem_Structure.AC_Basic,
					TopCutType = ModelSettings.Beam.AC_Beam_CutTypes.Horizontal,
					BottomCutType = ModelSettings.Beam.AC_Beam_CutTypes.Custom,
					IsCircleBased = false
				});
			}
		}
		#endregion SC_Rectangular_TopHorizontalCut_BottomCustomCut
	}
}
