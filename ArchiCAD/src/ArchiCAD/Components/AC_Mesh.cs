/*
 * Builds a mesh element from a list of points, a curve, or both, plus optional settings. Base
 * inputs are registered first, so the points, curve and settings sit at indices 1, 2 and 3. A
 * solve needs at least one of points or curve. It then builds a Base.AC_Mesh, applies settings
 * when present and puts a Types.AC_Mesh on output 0, or posts a warning when neither is given.
 * Write tags the data with version 2.0.0 under the key Read looks up.
 */
using ArchiCAD.Base;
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
using System.Collections.Generic;
using Eto.Forms;
using System.Linq;
using System.Drawing;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    public sealed class AC_Mesh : AC_Elem
    {
        /// <summary>
        /// Set to 2.0.0 in the constructor and written under "MeshComponent"; Read fetches it but
        /// does not compare it.
        /// </summary>
        private readonly GH_Version mVersion;

        public override Guid ComponentGuid
        {
            get { return new Guid("{B17BFD88-3EEB-4531-BD62-F659C75A90B3}"); }
        }

        protected override Bitmap Icon
        {
            get { return ImageResources.Mesh; }
        }

        public AC_Mesh()
            : base(
                "Mesh",
                "Mesh",
				Resources.MeshComponent_MeshComponent_Create_an_ARCHICAD_Mesh_defined_by_a_set_of_points_,
				Resources.AC_ARCHICAD,
				Resources.AC_Design
			)
        {
            mVersion = new GH_Version(2, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter format = new GH_HtmlFormatter(this);

            format.AddRemark(
                Resources.AC_Mesh_Comp_Html_Remark,
                GH_HtmlFormatterPalette.Success, GH_HtmlFormatterPalette.Blue
            );

            return base.HtmlHelp_Source() + format.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

			// Points and curve are both optional; the solve checks that at least one of them
			// delivers data.
			pManager.AddParameter(new Param_Point()
			{
				Name = Resources.AC_Mesh_Comp_IParam1_Name,
				NickName = Resources.AC_Mesh_Comp_IParam1_NickName,
				Description = Resources.AC_Mesh_Comp_IParam1_Description,
				Access = GH_ParamAccess.list,
				Optional = true
			});

			// Uses the IParam3 resources although it is the second input added here, at index 2;
			// the settings input below uses IParam2 at index 3.
			pManager.AddParameter(new Param_Curve()
			{
				Name = Resources.AC_Mesh_Comp_IParam3_Name,
				NickName = Resources.AC_Mesh_Comp_IParam3_NickName,
				Description = Resources.AC_Mesh_Comp_IParam3_Description,
				Access = GH_ParamAccess.item,
                Optional = true
			});

			pManager.AddParameter(new PersistentParameters.Settings.Mesh()
			{
				Name = Resources.AC_Mesh_Comp_IParam2_Name,
				NickName = Resources.AC_Mesh_Comp_IParam2_NickName,
				Description = Resources.AC_Mesh_Comp_IParam2_Description,
				Access = GH_ParamAccess.item,
 				Optional = true
			});
        }

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new PersistentParams.AC_Mesh()
			{
				Name = Resources.AC_Mesh_Comp_OParam1_Name,
				NickName = Resources.AC_Mesh_Comp_OParam1_NickName,
				Description = Resources.AC_Mesh_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}

		public override void AddedToDocument(GH_Document document)
		{
			Params.Input[1].Name = Resources.AC_Mesh_Comp_IParam1_Name;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Mesh_Comp_IParam1_Name : Resources.AC_Mesh_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.AC_Mesh_Comp_IParam1_Description;

			// Index 2 is the curve and index 3 the settings, which follows the order of
			// registration rather than the resource numbering.
			Params.Input[2].Name = Resources.AC_Mesh_Comp_IParam3_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Mesh_Comp_IParam3_Name : Resources.AC_Mesh_Comp_IParam3_NickName;
			Params.Input[2].Description = Resources.AC_Mesh_Comp_IParam3_Description;

            Params.Input[3].Name = Resources.AC_Mesh_Comp_IParam2_Name;
            Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Mesh_Comp_IParam2_Name : Resources.AC_Mesh_Comp_IParam2_NickName;
            Params.Input[3].Description = Resources.AC_Mesh_Comp_IParam2_Description;

            Params.Output[0].Name = Resources.AC_Mesh_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Mesh_Comp_OParam1_Name : Resources.AC_Mesh_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.AC_Mesh_Comp_OParam1_Description;

			base.AddedToDocument(document);
		}

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            base.SolveInstanceInternal(dataAccess);

			// GetDataList fills this list in place and reports through its return value whether
			// data was found.
			List<GH_Point> points = new List<GH_Point>();

			bool pointsAccepted = dataAccess.GetDataList(1, points);

			GH_Curve curve = null;

			bool curveAccepted = dataAccess.GetData(2, ref curve);

			// Either source is enough. With points only, a null curve is passed; with the curve
			// only, the point list is null; with both, both go to the constructor.
			if (pointsAccepted || curveAccepted)
			{
				// The GH_Point wrappers are unwrapped to Point3d values.
				List<Point3d> pointList = pointsAccepted ? points.Select(p => p.Value).ToList() : null;
				Curve rhinoCurve = curveAccepted ? curve.Value : null;

				Base.AC_Mesh mesh = new Base.AC_Mesh(pointList, rhinoCurve);

				Settings<Model.Settings.Mesh> settings = null;

				// Settings are applied only when input 3 delivers data; otherwise mesh.Settings
				// keeps whatever the constructor gave it.
				if (dataAccess.GetData(3, ref settings))
				{
					mesh.Settings = settings.Value;
				}

				dataAccess.SetData(0, new Types.AC_Mesh(mesh));
			}
			else
			{
				// Neither points nor a curve arrived, so output 0 stays unset and the canvas shows
				// the warning.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.AC_Mesh_Comp_Error_Failed_to_collect);
				return;
			}
		}

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Throws NullReferenceException when the version entry is missing; the base data is
                // then still read.
                reader.GetVersion("MeshComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // This key matches the one Read fetches in its try block.
            writer.SetVersion("MeshComponent", mVersion);
            return base.Write(writer);
        }
    }
}
