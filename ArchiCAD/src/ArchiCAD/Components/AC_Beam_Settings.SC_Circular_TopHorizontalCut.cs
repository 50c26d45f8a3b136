/*
 * Defines nested states of the beam settings component, each fixing a circular beam together with
 * one combination of top and bottom end cut. Each CreateInstanceT here builds a fresh
 * Settings<Beam> whose Beam has the basic structure type, the two cut types and IsCircleBased set
 * to true. AppendMenuItems fills the context menu with three submenus, Structure, Top End Cut and
 * Bottom End Cut, each with three choices. The choice matching the current state is shown checked
 * with no click handler. Every other choice calls NotifyStateChange with the state type that
 * differs from this one on that single axis only. States with a custom cut also register an extra
 * input parameter in their constructor.
 */
using System; 
using System.Windows.Forms; 
using Rhino.Geometry; 
using System.Numerics; 
using Grasshopper; 
using Grasshopper.Kernel; 
using ArchiCAD.Base; 
using ArchiCAD.Types; 
using ArchiCAD.Model.Settings; 
using ArchiCAD.Resources; 
namespace ArchiCAD.Components 
{ 
	public sealed partial class AC_Beam_Settings : AC_StructuralSettingsComponent 
	{
		private sealed partial class SC_Circular_TopHorizontalCut_BottomVerticalCut : SC_Circular
		{
			//Methods
			protected override Settings<Beam> CreateInstanceT()
				=> new Settings<Beam>(new Beam()
				{
					BeamType = AC_Elem_Structure.AC_Basic,
					TopCutType = Beam.AC_Beam_CutTypes.Horizontal,
					BottomCutType = Beam.AC_Beam_CutTypes.Vertical,
					IsCircleBased = true
				});
			//Context Menu 
			public override void AppendMenuItems(ToolStripDropDown menu)
			{
				// The Structure entry is created first with only a label, because its DropDown is
				// the parent that the three section choices below are appended to.
				var itemStructure = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
				
				// Picking Rectangular swaps only the section and keeps both cuts (top horizontal,
				// bottom vertical), so the target type repeats this state's cut suffix. The
				// Structure resource passed as the second argument names the menu group that
				// caused the change.
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
				}, ImageResources.Settings_Beam_ContextMenu_Rectangular);
				
				// Circular is the current section, so this entry gets a null click handler and
				// both trailing flags, enabled and checked, are true. Clicking it does nothing, so
				// no transition into the same state is requested.
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, null, ImageResources.Settings_Beam_ContextMenu_Circular, true, true);
				
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
				}, ImageResources.Settings_Beam_ContextMenu_Profile);

				// Choices in the Top End Cut submenu change only the top cut and keep the circular
				// section and the vertical bottom cut. Each passes the TopEndCut resource as the
				// changed group.
				var itemStart = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
				
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical);
				
				// Horizontal is this state's top cut, so the middle entry of this submenu is the
				// checked, inert one.
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
				
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
				{
					// The target state's constructor registers the TopCustomCut input, so this
					// choice adds an input to the component.
					NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom);

				// The Bottom End Cut submenu mirrors the top one. Every target keeps the circular
				// section and the horizontal top cut.
				var itemEnd = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
				
				// Vertical is the current bottom cut, so the first entry is checked here. In the
				// horizontal-bottom state the middle entry is checked instead.
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
				
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal);
				
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom);
			}
		}
		/// <summary>
		/// State for a circular beam cut horizontally at both ends, because CreateInstanceT sets
		/// both TopCutType and BottomCutType to Horizontal. The Guid property builds a new Guid
		/// from the same literal on every read, so the value it reports never changes, and each
		/// state shown uses a different literal. The constructor only forwards parentGuid to
		/// SC_Circular and registers no input, since neither cut is custom.
		/// </summary>
		private sealed class SC_Circular_TopHorizontalCut_BottomHorizontalCut : SC_Circular
		{
			//Properties 
			public override Guid Guid => new Guid("{87196E5F-F1E3-4D17-9E13-96226E0EFB5A}");

			//Constructors 
			public SC_Circular_TopHorizontalCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid) { }

			//Methods
			protected override Settings<Beam> CreateInstanceT()
				=> new Settings<Beam>(new Beam()
				{
					BeamType = AC_Elem_Structure.AC_Basic,
					TopCutType = Beam.AC_Beam_CutTypes.Horizontal,
					BottomCutType = Beam.AC_Beam_CutTypes.Horizontal,
					IsCircleBased = true
				});
			//Context Menu 
			public override void AppendMenuItems(ToolStripDropDown menu)
			{
				// Same three-group layout as the other states; only which entries are checked and
				// which types NotifyStateChange receives differ.
				var itemStructure = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
				
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
				{
					// A section change keeps both horizontal cuts, hence the Rectangular state
					// with the same cut suffix.
					NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
				}, ImageResources.Settings_Beam_ContextMenu_Rectangular);
				
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, null, ImageResources.Settings_Beam_ContextMenu_Circular, true, true);
				
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
				}, ImageResources.Settings_Beam_ContextMenu_Profile);

				var itemStart = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
				
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
				{
					// Only the top cut changes here, so the target keeps the horizontal bottom cut
					// of this state.
					NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical);
				
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
				
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom);

				var itemEnd = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
				
				// Choosing Vertical leads back to SC_Circular_TopHorizontalCut_BottomVerticalCut,
				// whose Bottom End Cut submenu in turn points to this state, so the two switch
				// back and forth through this group.
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical);
				
				// Horizontal is the current bottom cut, so the middle entry of this submenu is
				// checked.
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
				
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
				{
					// The target state registers the BottomCustomCut input on construction, so
					// picking this entry adds that input.
					NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom);
			}
		}
		/// <summary>
		/// State for a circular beam with a horizontal top cut and a custom bottom cut. Because
		/// BottomCutType is Custom, its constructor registers the input that carries the custom
		/// bottom cut.
		/// </summary>
		private sealed class SC_Circular_TopHorizontalCut_BottomCustomCut : SC_Circular
		{
			//Properties 
			public override Guid Guid => new Guid("{07454C72-B064-4624-9394-C07B0ED49788}");

			//Constructors 
			public SC_Circular_TopHorizontalCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
			{
				// The bottom custom cut input is registered at position 7, while the custom-top
				// states register their input at 6, so the two custom inputs use different
				// positions.
				RegisterInputParam(ParamFactory.BottomCustomCut, 7);
			}

			//Methods
			protected override Settings<Beam> CreateInstanceT()
				=> new Settings<Beam>(new Beam()
				{
					BeamType = AC_Elem_Structure.AC_Basic,
					TopCutType = Beam.AC_Beam_CutTypes.Horizontal,
					BottomCutType = Beam.AC_Beam_CutTypes.Custom,
					IsCircleBased = true
				});
			//Context Menu 
			public override void AppendMenuItems(ToolStripDropDown menu)
			{
				var itemStructure = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
				
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
				{
					// Section changes keep the custom bottom cut, so both section targets carry
					// the BottomCustomCut suffix.
					NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
				}, ImageResources.Settings_Beam_ContextMenu_Rectangular);
				
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, null, ImageResources.Settings_Beam_ContextMenu_Circular, true, true);
				
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
				}, ImageResources.Settings_Beam_ContextMenu_Profile);

				var itemStart = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
				
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical);
				
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
				
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
				{
					// Choosing the custom top cut leads to a state where both cuts are custom.
					NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom);

				var itemEnd = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
				
				// Choosing a non-custom bottom cut leaves for one of the states shown that
				// register no input in their constructor.
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical);
				
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal);
				
				// Custom is this state's bottom cut, so the last entry of this submenu is the
				// checked, inert one.
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
			}
		}
		/// <summary>
		/// State for a circular beam with a custom top cut and a vertical bottom cut.
		/// CreateInstanceT sets TopCutType to Custom, and the constructor adds the matching input.
		/// </summary>
		private sealed class SC_Circular_TopCustomCut_BottomVerticalCut : SC_Circular
		{
			//Properties 
			public override Guid Guid => new Guid("{4A120435-1E0D-4821-A23D-967FAF907A62}");

			//Constructors 
			public SC_Circular_TopCustomCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid)
			{
				// The top custom cut input goes to position 6, the same position used by
				// SC_Circular_TopCustomCut_BottomHorizontalCut.
				RegisterInputParam(ParamFactory.TopCustomCut, 6);
			}

			//Methods
			protected override Settings<Beam> CreateInstanceT()
				=> new Settings<Beam>(new Beam()
				{
					BeamType = AC_Elem_Structure.AC_Basic,
					TopCutType = Beam.AC_Beam_CutTypes.Custom,
					BottomCutType = Beam.AC_Beam_CutTypes.Vertical,
					IsCircleBased = true
				});
			//Context Menu 
			public override void AppendMenuItems(ToolStripDropDown menu)
			{
				var itemStructure = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
				
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
				{
					// The section change keeps the custom top cut and the vertical bottom cut, so
					// the target is the Rectangular state with the same suffix.
					NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
				}, ImageResources.Settings_Beam_ContextMenu_Rectangular);
				
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, null, ImageResources.Settings_Beam_ContextMenu_Circular, true, true);
				
				GH_DocumentObject.Menu_AppendItem(itemStructure.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
				}, ImageResources.Settings_Beam_ContextMenu_Profile);

				var itemStart = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
				
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical);
				
				// Choosing Horizontal returns to SC_Circular_TopHorizontalCut_BottomVerticalCut
				// and keeps the vertical bottom cut.
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) =>
				{
					NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal);
				
				// Custom is the current top cut, so the last Top End Cut entry is checked here
				// rather than the middle one.
				GH_DocumentObject.Menu_AppendItem(itemStart.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);

				var itemEnd = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
				
				// The vertical bottom cut is current, so the first Bottom End Cut entry is
				// checked, as in the horizontal-top, vertical-bottom state.
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
				
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
				{
					// This keeps the custom top cut, so the target state's constructor registers
					// TopCustomCut at position 6 again.
					NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal);
				
				GH_DocumentObject.Menu_AppendItem(itemEnd.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
				{
					// The target has custom cuts at both ends and is also reached from the
					// horizontal-top, custom-bottom state through its Top End Cut submenu.
					NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
				}, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom);
			}
		}
		private sealed partial class SC_Circular_TopCustomCut_BottomHorizontalCut : SC_Circular
		{
			//Properties 
			public override Guid Guid => new Guid("{6CB6E5F5-D7BC-4F62-B587-A2F5C643F5EF}");

			//Constructors 
			public SC_Circular_TopCustomCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid)
			{
				// Same registration as the custom-top, vertical-bottom state, because this state
				// also has a custom top cut: TopCustomCut at position 6.
				RegisterInputParam(ParamFactory.TopCustomCut, 6);
			}
		}
	}
}
