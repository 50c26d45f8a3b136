/*
 * Grasshopper component that creates a door record for a chosen ArchiCAD wall. SolveInstance reads
 * the wall, the horizontal distance along it and optional door settings, and copies them into a
 * new DoorManaged wrapped in AC_Door. It outputs that door, or null when the wall or distance is
 * missing or an exception is caught. Serialization stores the component's own AC_Door version tag
 * next to the base component data.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;

using Rhino.Geometry;
using Rhino.Collections;

using GrassHopperConnection;

using PelbeRen.ArchiCADSettings;

namespace PelbeRen
{
	public sealed class AC_DoorComponent : AC_Component
	{

		readonly GH_Version mVersion = new GH_Version(1, 0, 0);

		#region Overrides

		protected override Bitmap Icon {
			get { return Resources.Resources.Door; }
		}


		/// <summary>
		/// Grasshopper identifies the component by this GUID in saved documents, so it has to stay
		/// fixed.
		/// </summary>
		public override Guid ComponentGuid {
			get { return new Guid("A9A83DEA-87AA-44E7-80C0-03FAC888B2D6"); }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Required default constructor.
		/// </summary>
		public AC_DoorComponent()
			: base (Resources.Resources.AC_Door_ToString_Door, Resources.Resources.AC_Door_ToString_Door, Resources.Resources.AC_DoorComponent_AC_DoorComponent_Insert_an_ARCHICAD_Door_into_a_selected_ARCHICAD_Wall_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
		{
		}

		#endregion

		/// <summary>
		/// SolveInstance reads these three inputs at indices 1, 2 and 3, so their order here must
		/// match.
		/// </summary>
		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
		{
			base.RegisterInputParams(pManager);

			pManager.AddParameter(new AC_WallPersistentGeometryParam());
			pManager.AddParameter(new Param_Number () {
				Name = Resources.Resources.AC_DoorComponent_RegisterInputParams_Horizontal_Distance,
				NickName = Resources.Resources.AC_DoorComponent_RegisterInputParams_HD,
				Description = Resources.Resources.AC_DoorComponent_RegisterInputParams_Distance_between_the_Door_insertion_point_and_the_Wall_s_endpoint_along_the_Wall_reference_line_,
				Access = GH_ParamAccess.item });
			pManager.AddParameter (new PelbeRen.ArchiCADSettings.AC_DoorSettingsParam () {
				Name = Resources.Resources.AC_DoorComponent_RegisterInputParams_Door_Settings,
				NickName = Resources.Resources.AC_DoorComponent_RegisterInputParams_S,
				Description = Resources.Resources.AC_DoorComponent_RegisterInputParams_Settings_of_ARCHICAD_Door_,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new AC_DoorParam () {
				Name = Resources.Resources.AC_Door_ToString_Door,
				NickName = Resources.Resources.AC_DoorComponent_RegisterOutputParams_D,
				Description = Resources.Resources.AC_DoorComponent_RegisterOutputParams_Resulting_ARCHICAD_Door }
			);
		}

		/// <summary>
		/// A door is output only when both the wall and the distance are supplied, while settings
		/// are optional. Any exception becomes an error message on the component and a null output.
		/// </summary>
		protected override void SolveInstance(IGH_DataAccess DA)
		{
			try {
				AC_Door newDoor = new AC_Door(new DoorManaged(InstanceGuid.ToString (), string.Empty, RunCount));
				base.SolveInstance (DA);

				AC_Wall wall = null;
				if (DA.GetData (1, ref wall)) {
					// The owner is the wall's ArchiCAD element GUID, or the wall's ComponentGuid
					// when that GUID is empty. Together with Index, this is what
					// AC_Door.CalculatePreview matches when it looks for the host wall.
					newDoor.Value.OwnerGuid = wall.Value.ACElementGuid.Equals (string.Empty) ? wall.Value.ComponentGuid : wall.Value.ACElementGuid;
					newDoor.Value.OwnerIndex = wall.Value.Index;

					GH_Number distanceGH = null;
					if (DA.GetData (2, ref distanceGH)) {
						// The distance is converted from Grasshopper to ArchiCAD units, and
						// AC_Door converts HPosition back when building its preview.
						newDoor.Value.HPosition = Utility.Geometry.Convert_ToAC (distanceGH.Value);

						AC_DoorSettings settings = null;
						// Without settings, these fields keep whatever values the DoorManaged
						// constructor gave them.
						if (DA.GetData (3, ref settings)) {
							newDoor.Value.SillHeight = settings.Value.SillHeight;
							newDoor.Value.AnchorPoint = settings.Value.AnchorPoint;
							newDoor.Value.LibPart = settings.Value.LibPart;
							newDoor.Value.Favorite = settings.Value.Favorite;
							newDoor.Value.StructureType = settings.Value.StructureType;
							newDoor.Value.PropertySettings = settings.Value.PropertySettings;
						}

						DA.SetData (0, newDoor);

					} else {
						DA.SetData (0, null);
					}
				} else {
					DA.SetData (0, null);
				}
			} catch (Exception exc) {
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, exc.Message);
				DA.SetData (0, null);
			}
		}

		#region Serialization

		/// <summary>
		/// Tags the component data with mVersion under the AC_Door key. Read checks for that tag
		/// and continues with base.Read whether or not it is found, rethrowing any exception other
		/// than a NullReferenceException.
		/// </summary>
		public override bool Write(GH_IWriter writer)
		{
			writer.SetVersion("AC_Door", mVersion);
			return base.Write(writer);
		}


		public override bool Read(GH_IReader reader)
		{
			try {
				GH_Version foundVersion = new GH_Version();
				if (reader.TryGetVersion("AC_Door", ref foundVersion))
				{
					int major = foundVersion.major;
				}
			} catch (Exception e) {
				if (e.GetType () != typeof (NullReferenceException)) {
					throw;
				}
			}
			return base.Read(reader);
		}

		#endregion
	}
}
