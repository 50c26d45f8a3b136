/*
 * Grasshopper component that builds an ARCHICAD morph from a curve. SolveInstance meshes the curve
 * when it bounds a planar region, and otherwise passes the raw curve on. It then applies optional
 * morph settings and outputs the result. Its inputs follow those the base AC_Elem registers, so
 * the curve is read at index 1 and the settings at index 2. AddedToDocument relabels these
 * parameters, and Write and Read store a version under the key AC_MorphComponent next to the base
 * data.
 */
using System;
using System.Drawing;

using GH_IO.Types;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    public sealed class AC_MorphCurve : AC_Elem
    {
        /// <summary>
        /// Write saves this version; Read fetches the stored one, but every major number falls into
        /// the same empty default branch.
        /// </summary>
        private readonly GH_Version mVersion;

        #region Object
        protected override Bitmap Icon
        {
            get
            {
                return ImageResources.MorphCurve3;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                // Grasshopper identifies this component in saved documents by this fixed value, so
                // changing it stops existing files from finding it.
                return new Guid("{4CB98F5D-1117-4464-87CE-C0501D9782CD}");
            }
        }

        public AC_MorphCurve()
            : base(Resources.Resources.AC_Morph_CompCurve_Name, Resources.Resources.AC_Morph_CompCurve_NickName, Resources.Resources.AC_Morph_CompCurve_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            // Set once and written on every save; AC_MorphSolid writes 1.0.0 under the same key.
            mVersion = new GH_Version(2, 0, 0);
        }
        #endregion

        #region Registration
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
		    // Runs first, so these inputs come after the base ones. The curve and settings land at
		    // indices 1 and 2 only while the base registers a single input.
		    base.RegisterInputParams(pManager);

            pManager.AddParameter( new Param_Curve()
                                   {
                                        Name        = Resources.Resources.AC_Morph_Comp_IParam1_Name       ,
                                        NickName    = Resources.Resources.AC_Morph_Comp_IParam1_NickName   ,
                                        Description = Resources.Resources.AC_Morph_Comp_IParam1_Description
                                   } );

            // Optional, so a missing settings input does not block the solve. GetData then returns
            // false, and the morph keeps the settings it was built with.
            pManager.AddParameter( new PersistentParams.AC_Morph_Settings()
                                   {
                                        Name        = Resources.Resources.AC_Morph_Comp_IParam3_Name       ,
                                        NickName    = Resources.Resources.AC_Morph_Comp_IParam3_NickName   ,
                                        Description = Resources.Resources.AC_Morph_Comp_IParam3_Description,
                                        Optional    = true
                                   } );
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter( new PersistentParams.AC_Morph()
                                   {
                                        Name        = Resources.Resources.AC_Morph_Comp_OParam1_Name       ,
                                        NickName    = Resources.Resources.AC_Morph_Comp_OParam1_NickName   ,
                                        Description = Resources.Resources.AC_Morph_Comp_OParam1_Description
                                   } );
        }

        /// <summary>
        /// Reapplies the names and descriptions of inputs 1 and 2 and output 0. The canvas shows
        /// the full name or the nickname depending on CanvasFullNames, and then the base handles
        /// the add.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
            ((IGH_InstanceDescription)Params.Input [1]).Name        = Resources.Resources.AC_Morph_Comp_IParam1_Name       ;
            ((IGH_InstanceDescription)Params.Input [1]).NickName    = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Morph_Comp_IParam1_Name : Resources.Resources.AC_Morph_Comp_IParam1_NickName;
            ((IGH_InstanceDescription)Params.Input [1]).Description = Resources.Resources.AC_Morph_Comp_IParam1_Description;

            ((IGH_InstanceDescription)Params.Input [2]).Name        = Resources.Resources.AC_Morph_Comp_IParam3_Name       ;
            ((IGH_InstanceDescription)Params.Input [2]).NickName    = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Morph_Comp_IParam3_Name : Resources.Resources.AC_Morph_Comp_IParam3_NickName;
            ((IGH_InstanceDescription)Params.Input [2]).Description = Resources.Resources.AC_Morph_Comp_IParam3_Description;            

            ((IGH_InstanceDescription)Params.Output[0]).Name        = Resources.Resources.AC_Morph_Comp_OParam1_Name       ;
            ((IGH_InstanceDescription)Params.Output[0]).NickName    = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Morph_Comp_OParam1_Name : Resources.Resources.AC_Morph_Comp_OParam1_NickName;
            ((IGH_InstanceDescription)Params.Output[0]).Description = Resources.Resources.AC_Morph_Comp_OParam1_Description;

            base.AddedToDocument(document);
        }
        #endregion

        /// <summary>
        /// Starts from an empty AC_Morph and appends geometry when a usable curve arrives. It sets
        /// settings if they were given and outputs the morph even when nothing was appended.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {                     
            try
            {
                Base.AC_Morph mMorph = new Base.AC_Morph();
                
                // AC_Elem processes its inputs first; if it throws, the catch below sets a null
                // output.
                base.SolveInstance(dataAccess);
                                
                // CURVE
                GH_Curve   mCurve   = null;
                // Only a curve that arrives, is present and is valid reaches the meshing step.
                if (dataAccess.GetData(1, ref mCurve) && mCurve != null && mCurve.IsValid) 
                {
                    // Returns null when the curve does not bound a planar region. For example, an
                    // open polyline gives null, while a closed planar rectangle gives a mesh.
                    var mResMesh = Mesh.CreateFromPlanarBoundary(mCurve.Value, MeshingParameters.Default);
                    if (mResMesh == null)
                    {
                        // Fallback: the morph is built from the raw curve instead of a meshed
                        // surface.
                        mMorph.Append(new Base.AC_Morph(mCurve.Value));
                    }   
                    else
                    {
                        mMorph.Append(new Base.AC_Morph(mResMesh));
                    }
                }
            
                // SETTINGS
                Types.AC_Morph_Settings mSettings = null;
                if (dataAccess.GetData(2, ref mSettings))
                {
                    // The morph's settings are replaced only when a settings value was supplied.
                    mMorph.Settings = mSettings.Value;
                }

                dataAccess.SetData(0, new Types.AC_Morph(mMorph));
            }
            catch (Exception e)
            {
                // Any failure turns into an error message and a null output.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                // Output 0 is cleared so downstream components get no stale morph.
                dataAccess.SetData(0, null);
            }            
        }

        #region I / O
        /// <summary>
        /// Reads the stored version before the base data. The switch has no version-specific
        /// branch, so every stored version loads the same way.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_Version version = reader.GetVersion("AC_MorphComponent");
                switch (version.major)
                {
                    default:
                        // DO NOTHING!!!
                        break;
                }
            }
            catch (Exception e)
            {
                // Only a NullReferenceException is swallowed, so base.Read still runs; any other
                // exception is rethrown and the read stops.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Same key as Read looks up, and shared with AC_MorphSolid.
            writer.SetVersion("AC_MorphComponent", mVersion);

            return base.Write(writer);
        }
        #endregion
    }
}
