/*
 * Component that builds one object element per solution iteration from an anchor point and
 * optional object settings. Inputs are Synchronize (0, from AC_Component), the anchor point (1)
 * and the settings (2). The single output is an AC_Object, which AC_Component then gathers into
 * ManagedElements. Settings fields are copied onto the new element, and any failure is reported as
 * a runtime error with a null output.
 */
using System;
using System.Drawing;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel.Attributes;
using PelbeRen.Resources;
using PelbeRen.Utility;

using GrassHopperConnection;

namespace PelbeRen
{
	public sealed class AC_ObjectComponent : AC_Component
	{
		protected override Bitmap Icon
		{
			get
			{
				return Resources.Resources.ACObject;
			}
		}

		public override Guid ComponentGuid
		{
			get { return new Guid("{01f777e9-f114-432c-9242-de9910c8ef44}"); }
		}

		/// <summary>
		/// Separate from AC_Component's private version; written under its own "AC_ObjectComponent"
		/// key.
		/// </summary>
		private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

		public AC_ObjectComponent() : base(Resources.Resources.AC_Object_ToString_Object, Resources.Resources.AC_Object_ToString_Object,
			Resources.Resources.AC_ObjectComponent_AC_ObjectComponent_Create_an_ARCHICAD_Object_defined_by_an_insertion_point_and_Object_type_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
		{ }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

			pManager.AddPointParameter(Resources.Resources.AC_ObjectComponent_RegisterInputParams_Anchor_Point, Resources.Resources.AC_ObjectComponent_RegisterInputParams_P, Resources.Resources.AC_ObjectComponent_RegisterInputParams_Anchor_point_of_ARCHICAD_Object_, GH_ParamAccess.item); 
			// Optional, so a missing value only skips the settings copy in SolveInstance.
			pManager.AddParameter(new AC_ObjectSettingsParam() {
				Name = Resources.Resources.AC_ObjectComponent_RegisterInputParams_Object_Settings,
				NickName = Resources.Resources.AC_ObjectComponent_RegisterInputParams_S,
				Description = Resources.Resources.AC_ObjectComponent_RegisterInputParams_Settings_of_ARCHICAD_Object_,
				Optional = true
			});
        }

        protected override void RegisterOutputParams (GH_OutputParamManager pManager)
        {
			pManager.AddParameter (new AC_ObjectPersistentGeometryParam (), Resources.Resources.AC_Object_ToString_Object, Resources.Resources.AC_ObjectComponent_RegisterOutputParams_O, Resources.Resources.AC_ObjectComponent_RegisterOutputParams_Resulting_ARCHICAD_Object, GH_ParamAccess.item);
		}

		protected override void SolveInstance (IGH_DataAccess DA)
		{
			try {
				// A new element is built on every iteration from this component's InstanceGuid and
				// RunCount, and its owner guid is set to empty.
				AC_Object element = new AC_Object (new ObjectManaged (InstanceGuid.ToString(), String.Empty, RunCount));
				element.Value.OwnerGuid = String.Empty;

				// Reads Synchronize; it throws when the value is missing, and the catch below
				// turns that into an error message and a null output.
				base.SolveInstance (DA);

				GH_Point position = null;
				if (DA.GetData (1, ref position)) {
					element.Value.Position = Geometry.Convert_ToAC (Geometry.Point_ToAC (position.Value));
					// A zero offset makes the preview box in AC_Object start at the anchor point
					// itself.
					element.Value.Offset = new PointManaged (0.0, 0.0, 0.0);

					AC_ObjectSettings settings = null;
					// Without settings, the element keeps whatever the constructor set for angle,
					// library part, layer and the other copied fields.
					if (DA.GetData (2, ref settings)) {
						element.Value.Angle = settings.Value.Angle;
						element.Value.LibPart = settings.Value.LibPart;
						element.Value.Layer = settings.Value.Layer;
						element.Value.Favorite = settings.Value.Favorite;
						element.Value.StructureType = settings.Value.StructureType;
						element.Value.PropertySettings = settings.Value.PropertySettings;
					}

					DA.SetData (0, element);
				} else {
					// Without an anchor point, the output is null and no error is added.
					DA.SetData (0, null);
				}
			} catch (Exception ex) {
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, ex.Message);
				DA.SetData (0, null);
			}
		}

		public override bool Write(GH_IWriter writer)
		{
			// Writes this class's entry, then the base adds its "BaseComponent" entry.
			writer.SetVersion("AC_ObjectComponent", mVersion);
			return base.Write(writer);
		}

		public override bool Read(GH_IReader reader)
		{
			try {
				reader.GetVersion("AC_ObjectComponent");
			}
			catch (Exception ex) {
				if(ex.GetType() != typeof(NullReferenceException))
					throw;
			}
			return base.Read(reader);
		}
	}
}
