/*
 * Grasshopper component that wraps an input mesh as an ARCHICAD morph. The base AC_Elem inputs
 * come first, so the mesh is read at index 1 and the optional settings at index 2. SolveInstance
 * appends a valid mesh to an empty morph, applies any settings and outputs the morph; on an
 * exception it reports an error and outputs null. Write and Read keep a version under the same
 * AC_MorphComponent key as AC_MorphCurve.
 */
using System;
using System.Drawing;

using GH_IO.Types;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    public sealed class AC_MorphSolid : AC_Elem
    {
        /// <summary>
        /// Version saved by Write; Read looks up the stored value but handles every major number
        /// identically.
        /// </summary>
        private readonly GH_Version mVersion;

        #region Object
        protected override Bitmap Icon
        {
            get
            {
                return ImageResources.MorphSolid;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                // Fixed identity used by Grasshopper to match saved components to this class;
                // altering it breaks loading of older documents.
                return new Guid("{B5F8282F-587E-4BCB-BE2F-AEE4872594BF}");
            }
        }

        public AC_MorphSolid()
            : base(Resources.Resources.AC_Morph_CompSolid_Name, Resources.Resources.AC_Morph_CompSolid_NickName, Resources.Resources.AC_Morph_CompSolid_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            // Version 1.0.0, while AC_MorphCurve stores 2.0.0 under the same key.
            mVersion = new GH_Version(1, 0, 0);
        }
        #endregion

        #region Registration
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base inputs are registered first, so the mesh becomes index 1 and the settings index
            // 2 only while the base adds exactly one input.
            base.RegisterInputParams(pManager);

            // Hidden turns off the canvas preview of this mesh input; the data still flows into
            // the solve.
            pManager.AddParameter(new Param_Mesh()
                                  {
                                      Name = Resources.Resources.AC_Morph_Comp_IParam2_Name,
                                      NickName = Resources.Resources.AC_Morph_Comp_IParam2_NickName,
                                      Description = Resources.Resources.AC_Morph_Comp_IParam2_Description,
                                      Hidden = true
                                  });

            // Optional: when nothing is connected, GetData returns false and the morph's settings
            // stay as constructed.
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
        /// Resets the labels of inputs 1 and 2 and output 0. CanvasFullNames picks the full name or
        /// the nickname for display, and then the base add logic runs.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
            ((IGH_InstanceDescription)Params.Input [1]).Name        = Resources.Resources.AC_Morph_Comp_IParam2_Name       ;
            ((IGH_InstanceDescription)Params.Input [1]).NickName    = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Morph_Comp_IParam2_Name : Resources.Resources.AC_Morph_Comp_IParam2_NickName;
            ((IGH_InstanceDescription)Params.Input [1]).Description = Resources.Resources.AC_Morph_Comp_IParam2_Description;  
            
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
        /// Builds the output morph in three steps: a valid mesh is appended, settings are applied
        /// if supplied, and the morph is emitted. With no mesh the morph is still emitted with
        /// nothing appended.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {                    
            try
            {
                Base.AC_Morph mMorph = new Base.AC_Morph();
                
                // The base solve runs before the mesh is read; anything it throws ends in the
                // catch with a null output.
                base.SolveInstance(dataAccess);

                // MESH
                GH_Mesh    mMesh    = null;
                // Only a mesh that arrives and is valid reaches
                // Append.
                if (dataAccess.GetData(1, ref mMesh  ) && (mMesh != null && mMesh.IsValid))
                {
                    // The mesh is used directly; unlike AC_MorphCurve, no planar meshing or curve
                    // fallback happens here.
                    mMorph.Append(new Base.AC_Morph(mMesh.Value));
                }
            
                // SETTINGS
                Types.AC_Morph_Settings mSettings = null;
                // False when the optional input is empty, and then the morph keeps the settings it
                // was built with.
                if (dataAccess.GetData(2, ref mSettings))
                {
                    mMorph.Settings = mSettings.Value;
                }

                // Wraps the morph in the goo type that the AC_Morph output parameter carries.
                dataAccess.SetData(0, new Types.AC_Morph(mMorph));
            }
            catch (Exception e)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                // A null output replaces any earlier morph after an error.
                dataAccess.SetData(0, null);
            }
        }

        #region I / O
        /// <summary>
        /// The version is read first, then base.Read; no stored version changes how the data loads.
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
                // A NullReferenceException is ignored so the base data still loads; other
                // exceptions are rethrown and the read fails.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Written under the key that Read looks up before base.Write stores the base data.
            writer.SetVersion("AC_MorphComponent", mVersion);

            return base.Write(writer);
        }
        #endregion
    }
}
