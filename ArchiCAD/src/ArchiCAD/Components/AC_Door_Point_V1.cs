/*
 * Keeps a retired door-by-point component loadable. It registers a wall, a point and optional door
 * settings as inputs and a door output, but each solve writes null to that output instead of
 * building a door. It is marked obsolete and hidden, so documents that already contain it still
 * open while it stays off the toolbar. Write stamps a version entry under a fixed key before the
 * base state. Read probes that key, then loads the base state both when the lookup succeeds and
 * when it throws NullReferenceException.
 */
using System;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.Model;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;

namespace ArchiCAD.Components {
	using Resources = ArchiCAD.Resources.Resources;

	[Obsolete]
	public sealed class AC_Door_Point_V1 : AC_Elem {
		#region Private Types

		/// <summary>
		/// Version that Write stamps under "AC_Door_Point", fixed at 1.0.0 by the constructor.
		/// </summary>
		private readonly GH_Version mVersion;
		#endregion
		public AC_Door_Point_V1()
			: base(Resources.AC_Door_Comp_Name2, Resources.AC_Door_Comp_NickName2, Resources.AC_Door_Comp_Description2,
				Resources.AC_ARCHICAD, Resources.AC_Design) {
			mVersion = new GH_Version (1, 0, 0);
		}

		public override GH_Exposure Exposure {
			// Hidden keeps this obsolete component off the toolbar, while documents that already
			// hold it can still create it on load.
			get { return GH_Exposure.hidden; }
		}

		#region Component Registration Properties

		protected override System.Drawing.Bitmap Icon {
			get { return ImageResources.Door_Point; }
		}

		public override Guid ComponentGuid {
			// Saved documents find the component by this GUID, so changing it would stop existing
			// files from resolving to this class.
			get { return new Guid("{661D23E2-971D-424C-8214-818C2BAC6C42}"); }
		}
		#endregion

		#region Input & Output Params Registration

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The base inputs are registered first, so the wall, point and settings inputs added
			// below come after them in the input list.
			base.RegisterInputParams(pManager);
			pManager.AddParameter(new PersistentParams.AC_Wall
			{
				Name = Resources.AC_Door_Comp_IParam1_Name,
				NickName = Resources.AC_Door_Comp_IParam1_NickName,
				Description = Resources.AC_Door_Comp_IParam1_Description,
				Access = GH_ParamAccess.item
			});
			pManager.AddParameter(new Param_Point
			{
				Name = Resources.AC_Door_Comp_IParam4_Name,
				NickName = Resources.AC_Door_Comp_IParam4_NickName,
				Description = Resources.AC_Door_Comp_IParam4_Description,
				Access = GH_ParamAccess.item
			});
			// Optional is set, so a solve can run with no door settings connected.
			pManager.AddParameter(new PersistentParameters.Settings.Door
			{
				Name = Resources.AC_Door_Comp_IParam3_Name,
				NickName = Resources.AC_Door_Comp_IParam3_NickName,
				Description = Resources.AC_Door_Comp_IParam3_Description,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
			pManager.AddParameter(new AC_Door {
				Name = Resources.AC_Door_Comp_OParam1_Name,
				NickName = Resources.AC_Door_Comp_OParam1_NickName,
				Description = Resources.AC_Door_Comp_OParam1_Description
			});
		}
		#endregion

		#region ISolveInstance Impelementation

		protected override void SolveInstanceInternal(IGH_DataAccess dataAccess) {
			// Output 0 is set to null on every solve, and no input is read.
			dataAccess.SetData (0, null);
		}
		#endregion
		#region Read/Write

		public override bool Read (GH_IReader reader)
		{
			try {
				// The only purpose of this read is to test for the version entry written by Write.
				// Files without it are treated as old and still load their base data.
				reader.GetVersion("AC_Door_Point");
			}
			catch (NullReferenceException) {
				// It's an old file.
				return base.Read (reader);
			}
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			writer.SetVersion ("AC_Door_Point", mVersion);
			return base.Write (writer);
		}
		#endregion
	}
}
