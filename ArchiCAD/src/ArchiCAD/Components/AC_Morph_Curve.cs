/*
 * Builds a morph element from a single curve with optional settings. The curve and settings inputs
 * follow the base inputs, at indices 1 and 2. A solve first tries to turn the curve into a mesh
 * bounded by it and builds the morph from that mesh, falling back to the curve itself when no mesh
 * comes out. Settings are then applied and a Types.AC_Morph goes to output 0. Write stores version
 * 2.0.0 under the key Read fetches.
 */
using ArchiCAD.Base;
using ArchiCAD.Model.Elements;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;
using Eto.Forms;
using System.Drawing;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    public sealed class AC_Morph_Curve : AC_Elem
    {
        /// <summary>
        /// Version 2.0.0, written under "AC_MorphComponent"; Read fetches it without comparing it.
        /// </summary>
        private readonly GH_Version mVersion;

        public override Guid ComponentGuid
        {
            get { return new Guid("{4CB98F5D-1117-4464-87CE-C0501D9782CD}"); }
        }

        protected override Bitmap Icon
        {
            get { return ImageResources.MorphCurve3; }
        }

        public AC_Morph_Curve()
            : base(
				Resources.AC_Morph_CompCurve_Name, 
				Resources.AC_Morph_CompCurve_NickName, 
				Resources.AC_Morph_CompCurve_Description, 
				Resources.AC_ARCHICAD,
				Resources.AC_Design
			)
        {
            mVersion = new GH_Version(2, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new Param_Curve()
            {
                Name = Resources.AC_Morph_Comp_IParam1_Name,
                NickName = Resources.AC_Morph_Comp_IParam1_NickName,
                Description = Resources.AC_Morph_Comp_IParam1_Description
            });

            // Optional, unlike the curve input above, so a morph can be built from the curve
            // alone.
            pManager.AddParameter(new PersistentParameters.Settings.Morph()
            {
                Name = Resources.AC_Morph_Comp_IParam3_Name,
                NickName = Resources.AC_Morph_Comp_IParam3_NickName,
                Description = Resources.AC_Morph_Comp_IParam3_Description,
                Optional = true
            });
        }

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new PersistentParams.AC_Morph()
			{
				Name = Resources.AC_Morph_Comp_OParam1_Name,
				NickName = Resources.AC_Morph_Comp_OParam1_NickName,
				Description = Resources.AC_Morph_Comp_OParam1_Description
			});
		}

		public override void AddedToDocument(GH_Document document)
		{
			// Renamed on placement so that nicknames follow CentralSettings.CanvasFullNames. Index
			// 2 uses the IParam3 resources, matching the settings input it holds.
			Params.Input[1].Name = Resources.AC_Morph_Comp_IParam1_Name;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Morph_Comp_IParam1_Name : Resources.AC_Morph_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.AC_Morph_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.AC_Morph_Comp_IParam3_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Morph_Comp_IParam3_Name : Resources.AC_Morph_Comp_IParam3_NickName;
			Params.Input[2].Description = Resources.AC_Morph_Comp_IParam3_Description;

			Params.Output[0].Name = Resources.AC_Morph_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Morph_Comp_OParam1_Name : Resources.AC_Morph_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.AC_Morph_Comp_OParam1_Description;

			base.AddedToDocument(document);
		}

		protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            base.SolveInstanceInternal(dataAccess);

			GH_Curve curve = null;

			// A missing or invalid curve ends the solve with output 0 unset. Because ||
			// short-circuits, IsValid is never read on a null curve.
			if (!dataAccess.GetData(1, ref curve) || !curve.IsValid)
				return;

			// Rhino returns null when it cannot build a planar mesh bounded by the curve, for
			// example when the curve is open or not planar. That null selects the curve-based
			// constructor below.
			Rhino.Geometry.Mesh mesh = Rhino.Geometry.Mesh.CreateFromPlanarBoundary(curve.Value, MeshingParameters.Default);

			Base.AC_Morph morph = mesh != null ? new Base.AC_Morph(mesh) : new Base.AC_Morph(curve.Value);

			Settings<Model.Settings.Morph> settings = null;

			// Settings are applied only when input 2 delivers data; otherwise the morph keeps the
			// settings it was constructed with.
			if (dataAccess.GetData(2, ref settings))
			{
				morph.Settings = settings.Value;
			}

			dataAccess.SetData(0, new Types.AC_Morph(morph));
		}

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // A missing version entry throws NullReferenceException; the base data is then
                // still read.
                reader.GetVersion("AC_MorphComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Written before the base data, under the key Read looks up.
            writer.SetVersion("AC_MorphComponent", mVersion);
            return base.Write(writer);
        }
    }
}
