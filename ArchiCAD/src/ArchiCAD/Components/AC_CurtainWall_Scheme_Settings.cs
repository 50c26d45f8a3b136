/*
 * Builds a curtain wall scheme settings object in a Grasshopper component from the eleven inputs
 * it registers: vertical and horizontal pattern lengths, crossing flags, frame and panel class
 * lists, and integer indices for the corner, boundary, crossing, vertical and horizontal frames
 * and for the panels. RegisterInputParams adds these inputs in a fixed order and then calls
 * SetUpParameters, which seeds defaults by index. SetUpParameters also subscribes to the frame and
 * panel class inputs, so the descriptions of the index inputs list the class names currently
 * connected. SolveInstance reads each input by the same index and copies a value into the scheme
 * only when retrieval succeeds and every item is valid. It then validates the scheme and outputs
 * it, or outputs null with an error message if anything throws. Read and Write keep a version
 * entry under a fixed key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;

using GH_IO.Serialization;
using GH_IO.Types;

using Model = ArchiCAD.Model;


namespace ArchiCAD.Components
{
	using Environment = System.Environment;

	public sealed class AC_CurtainWall_Scheme_Settings : AC_SettingsComponent
	{
		/// <summary>
		/// Default lengths stored as persistent data of input 0; the horizontal list below seeds
		/// input 1 the same way.
		/// </summary>
		public static readonly IEnumerable<double> AC_VerticalPattern = new List<double> () { 0.9, 0.3 };
		public static readonly IEnumerable<double> AC_HorizontalPattern = new List<double> () { 0.9, 1.5, 0.6 };

		/// <summary>
		/// Written by Write under the component's version key; the constructor sets it to 2.0.0.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Resources.ImageResources.Settings_CWScheme;
			}
		}

		public override System.Guid ComponentGuid
		{
			// Grasshopper uses this fixed GUID to match saved definitions to this component type,
			// so it must stay constant.
			get { return new System.Guid ("{898CA55F-287A-446A-93D9-17CE2650D3B5}"); }
		}

		public AC_CurtainWall_Scheme_Settings ()
			: base (Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_Name,
					Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_NickName,
					Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_Description,
					Resources.Resources.AC_ARCHICAD,
					Resources.Resources.AC_Settings)
		{
			mVersion = new GH_Version (2, 0, 0);
		}

		/// <summary>
		/// Casts each Params.Input[n] to the type registered at that index in RegisterInputParams,
		/// so reordering the inputs there means updating these casts, or `as` yields null and the
		/// call throws. Input 2 gets six true flags, inputs 7 to 9 six values each, and input 10
		/// twelve zeros. Inputs 5 and 6 get no persistent data and stay empty unless set or
		/// connected. Each call attaches the two handlers again.
		/// </summary>
		private void SetUpParameters ()
		{
			(Params.Input[0] as Param_Number).SetPersistentData (AC_VerticalPattern.Select (p => new GH_Number (p)));
			(Params.Input[1] as Param_Number).SetPersistentData (AC_HorizontalPattern.Select (p => new GH_Number (p)));
			(Params.Input[2] as Param_Boolean).SetPersistentData (Enumerable.Repeat (new GH_Boolean (true), 6));

			(Params.Input[7] as Param_Integer).SetPersistentData (Enumerable.Repeat (new GH_Integer (0), 6));
			(Params.Input[8] as Param_Integer).SetPersistentData (Enumerable.Repeat (new GH_Integer (-1), 6));
			(Params.Input[9] as Param_Integer).SetPersistentData (Enumerable.Repeat (new GH_Integer (-1), 6));
			(Params.Input[10] as Param_Integer).SetPersistentData (Enumerable.Repeat (new GH_Integer (0), 12));

			(Params.Input[3] as CurtainWall_Frame).VolatileDataCollected += FrameClassesChanged;
			(Params.Input[4] as CurtainWall_Panel).VolatileDataCollected += PanelClassesChanged;
		}

		/// <summary>
		/// Refreshes the descriptions of inputs 5 to 9, which take indices into the frame class
		/// list. Numbering is 1-based: two classes named A and B append the lines "  1 = A," and "
		/// 2 = B,". At most ten names are listed, and an extra "..." line marks a longer list.
		/// classNames is a lazy query, so Count() runs the Select over the array again.
		/// </summary>
		private void FrameClassesChanged (object sender, AC_VolatileDataCollectedEventArgs<Settings<Model.Settings.CurtainWall_Frame>> eventArgs)
		{
			IEnumerable<string> classNames = eventArgs.Array.Select ((s, i) => Environment.NewLine + "  " + (i + 1).ToString () + " = " + s.Value.Name + ",");
			string text = string.Concat (classNames.Take (10));
			text += classNames.Count () > 10 ? Environment.NewLine + "..." : string.Empty;
			Params.Input[5].Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam11_Description + text;
			Params.Input[6].Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam12_Description + text;
			Params.Input[7].Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam13_Description + text;
			Params.Input[8].Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam14_Description + text;
			Params.Input[9].Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam15_Description + text;
		}

		/// <summary>
		/// Does the same as FrameClassesChanged for the panel class list, updating only input 10.
		/// </summary>
		private void PanelClassesChanged (object sender, AC_VolatileDataCollectedEventArgs<Settings<Model.Settings.CurtainWall_Panel>> eventArgs)
		{
			IEnumerable<string> classNames = eventArgs.Array.Select ((s, i) => Environment.NewLine + "  " + (i + 1).ToString () + " = " + s.Value.Name + ",");
			string text = string.Concat (classNames.Take (10));
			text += classNames.Count () > 10 ? Environment.NewLine + "..." : string.Empty;
			Params.Input[10].Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam16_Description + text;
		}

		/// <summary>
		/// The order of these AddParameter calls fixes the indices that SetUpParameters, both
		/// handlers and SolveInstance rely on. Inputs 0 to 2 are required lists, inputs 3 to 10 are
		/// optional, and only inputs 5 and 6 take a single item.
		/// </summary>
		protected override void RegisterInputParams (GH_Component.GH_InputParamManager pManager)
		{
			pManager.AddParameter (new Param_Number {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam6_Name,
			    NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam6_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam6_Description,
				Access = GH_ParamAccess.list
			});
			pManager.AddParameter (new Param_Number {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam7_Name,
			    NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam7_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam7_Description,
				Access = GH_ParamAccess.list
			});
			pManager.AddParameter (new Param_Boolean {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam8_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam8_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam8_Description,
				Access = GH_ParamAccess.list
            });
			pManager.AddParameter (new CurtainWall_Frame {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam9_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam9_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam9_Description,
				Access = GH_ParamAccess.list,
				Optional = true
            });
			pManager.AddParameter (new CurtainWall_Panel {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam10_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam10_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam10_Description,
				Access = GH_ParamAccess.list,
				Optional = true
            });
			pManager.AddParameter(new Param_Integer{
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam11_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam11_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam11_Description,
				Access = GH_ParamAccess.item,
				Optional = true
            });
			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam12_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam12_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam12_Description,
				Access = GH_ParamAccess.item,
				Optional = true
            });
			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam13_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam13_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam13_Description,
				Access = GH_ParamAccess.list,
				Optional = true
            });
			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam14_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam14_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam14_Description,
				Access = GH_ParamAccess.list,
				Optional = true
            });
			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam15_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam15_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam15_Description,
				Access = GH_ParamAccess.list,
				Optional = true
            });
			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam16_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam16_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_IParam16_Description,
				Access = GH_ParamAccess.list,
				Optional = true
            });

			// Runs after the eleven inputs above, so any inputs the base adds come after index 10.
			base.RegisterInputParams (pManager);
			// Comes last because it indexes into Params.Input, which must already hold the inputs.
			SetUpParameters ();
		}

		protected override void RegisterOutputParams (GH_Component.GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new CurtainWall_Scheme {
				Name = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_CurtainWall_Scheme_Settings_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
            });
		}

		protected override void SolveInstance (IGH_DataAccess dataAccess)
		{
			try
			{
				// Any property not assigned below keeps whatever value the scheme's constructor
				// gives it.
				var scheme = new Model.Settings.CurtainWall_Scheme ();

				var verPatterns = new List<GH_Number> ();
				if (dataAccess.GetDataList (0, verPatterns))
				{
					// All or nothing: one invalid item leaves the whole pattern unset rather than
					// dropping just that item.
					if (verPatterns.All (p => p.IsValid))
					{
						// Select is deferred, so the scheme holds a query over the local list
						// rather than a materialised copy.
						scheme.VerticalPattern = verPatterns.Select (p => p.Value);
					}
				}

				var horPatterns = new List<GH_Number> ();
				if (dataAccess.GetDataList (1, horPatterns))
				{
					if (horPatterns.All (p => p.IsValid))
					{
						scheme.HorizontalPattern = horPatterns.Select (p => p.Value);
					}
				}

				var crossingPatterns = new List<GH_Boolean> ();
				if (dataAccess.GetDataList (2, crossingPatterns))
				{
					if (crossingPatterns.All (p => p.IsValid))
					{
						scheme.CrossingPattern = crossingPatterns.Select (p => p.Value);
					}
				}

				var frameClasses = new List<Settings<Model.Settings.CurtainWall_Frame>> ();
				if (dataAccess.GetDataList (3, frameClasses))
				{
					if (frameClasses.All (f => f.IsValid))
					{
						scheme.FrameClasses = frameClasses.Select (p => p.Value);
					}
				}

				var panelClasses = new List<Settings<Model.Settings.CurtainWall_Panel>> ();
				if (dataAccess.GetDataList (4, panelClasses))
				{
					if (panelClasses.All (p => p.IsValid))
					{
						scheme.PanelClasses = panelClasses.Select (p => p.Value);
					}
				}

				GH_Integer cornerFrame = null;
				// Item access: if no value is retrieved, CornerFrame keeps its constructed value.
				if (dataAccess.GetData (5, ref cornerFrame))
				{
					if (cornerFrame.IsValid)
						scheme.CornerFrame = cornerFrame.Value;
				}

				GH_Integer boundaryFrame = null;
				if (dataAccess.GetData (6, ref boundaryFrame))
				{
					if (boundaryFrame.IsValid)
						scheme.BoundaryFrame = boundaryFrame.Value;
				}

				var crossingFrames = new List<GH_Integer> ();
				// The same all-or-nothing rule applies to each index list, including the frame and
				// panel index lists that follow.
				if (dataAccess.GetDataList (7, crossingFrames))
				{
					if (crossingFrames.All (f => f.IsValid))
					{
						scheme.CrossingFrames = crossingFrames.Select (p => p.Value);
					}
				}

				var verticalFrames = new List<GH_Integer> ();
				if (dataAccess.GetDataList (8, verticalFrames))
				{
					if (verticalFrames.All (f => f.IsValid))
					{
						scheme.VerticalFrames = verticalFrames.Select (p => p.Value);
					}
				}

				var horizontalFrames = new List<GH_Integer> ();
				if (dataAccess.GetDataList (9, horizontalFrames))
				{
					if (horizontalFrames.All (f => f.IsValid))
					{
						scheme.HorizontalFrames = horizontalFrames.Select (p => p.Value);
					}
				}

				var panels = new List<GH_Integer> ();
				if (dataAccess.GetDataList (10, panels))
				{
					if (panels.All (p => p.IsValid))
					{
						scheme.Panels = panels.Select (p => p.Value);
					}
				}

				// Runs only after all assignments, so it checks the combined scheme; an exception
				// it throws ends up in the catch below.
				scheme.ValidateScheme ();

				dataAccess.SetData (0, scheme);
			}
			catch (Exception e)
			{
				// Shows the exception message on the component, and the null output keeps
				// downstream components from receiving a scheme after a failure.
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, e.Message);
				dataAccess.SetData (0, null);
			}
		}

		/// <summary>
		/// A file saved without the version entry for this component is still read.
		/// </summary>
		public override bool Read (GH_IReader reader)
		{
			try
			{
				// The returned version is discarded and only probes for the entry. Both branches
				// end in base.Read, so loading goes on the same way whether or not the probe
				// throws.
				reader.GetVersion ("AC_CWSchemeSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read (reader);
			}

			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// The key must match the one Read probes for; the version is written before the base
			// data.
			writer.SetVersion ("AC_CWSchemeSettingsComponent", mVersion);
			return base.Write (writer);
		}
	}
}
