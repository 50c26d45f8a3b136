/*
 * Provides the hatch components in two generations, AC_Hatch_V1 at version 1.0.0 and AC_Hatch at
 * 2.0.0, which share names, icon and category but carry separate Guids. When a component is placed
 * in a document, AddedToDocument relabels inputs 1 to 3 and output 0 from hatch resource strings,
 * then lets AC_Elem run its own setup. Saving stamps the instance's mVersion under the key
 * "FillComponent", and loading reads that key back before passing the reader to base.Read. Both
 * classes use the same key, so only the major number tells their saved data apart.
 */
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;
using GH_IO.Serialization;
using System.Drawing;
using Grasshopper;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The Obsolete attribute makes the compiler warn wherever code references this type; the type
    /// itself, and its Guid, stay available for definitions that already use it.
    /// </summary>
    [Obsolete]
	public sealed class AC_Hatch_V1 : AC_Elem
	{
		public AC_Hatch_V1()
			: base(Resources.Resources.AC_Hatch_Comp_Name, Resources.Resources.AC_Hatch_Comp_NickName, Resources.Resources.AC_Hatch_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Document)
		{
			mVersion = new GH_IO.Types.GH_Version(1,0,0);
		}

		protected override Bitmap Icon
		{
			get { return Resources.ImageResources.Component_Hatch; }
		}

		public override Guid ComponentGuid
		{
			get { return new Guid("{46EEAA68-4D76-4C9B-9A62-3D088909EBB8}"); }
		}

		/// <summary>
		/// Indexes Params.Input up to 3 and Params.Output at 0, so the base must already have
		/// registered at least four inputs and one output, or the list indexer throws
		/// ArgumentOutOfRangeException. Input 0 keeps whatever label the base gave it.
		/// </summary>
		public override void AddedToDocument(GH_Document document)
		{
			Params.Input[1].Name = Resources.Resources.AC_Hatch_Comp_IParam1_Name;
			// With CentralSettings.CanvasFullNames on, the nickname repeats the full name so the
			// canvas shows the long label; otherwise the short resource nickname is used.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_IParam1_Name : Resources.Resources.AC_Hatch_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Hatch_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.Resources.AC_Hatch_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_IParam2_Name : Resources.Resources.AC_Hatch_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Hatch_Comp_IParam2_Description;

			Params.Input[3].Name = Resources.Resources.AC_Hatch_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_IParam3_Name : Resources.Resources.AC_Hatch_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.Resources.AC_Hatch_Comp_IParam3_Description;

			Params.Output[0].Name = Resources.Resources.AC_Hatch_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_OParam1_Name : Resources.Resources.AC_Hatch_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Hatch_Comp_OParam1_Description;

			// Called after the relabelling, so anything the base does with these parameters sees
			// the new names.
			base.AddedToDocument(document);
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				// A NullReferenceException raised while reading the version is caught below, so
				// loading still falls through to base.Read.
				GH_IO.Types.GH_Version version = reader.GetVersion("FillComponent");

				switch (version.major)
				{
					case 1:
						break;
				}
			}
			catch (NullReferenceException)
			{
			}

			return base.Read(reader);
		}

        /// <summary>
        /// Stamps 1.0.0 here, against 2.0.0 from AC_Hatch under the same "FillComponent" key.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("FillComponent", mVersion);
            return base.Write(writer);
        }
    }

    
    public sealed class AC_Hatch : AC_Elem
    {
        public AC_Hatch()
            : base(Resources.Resources.AC_Hatch_Comp_Name, Resources.Resources.AC_Hatch_Comp_NickName, Resources.Resources.AC_Hatch_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Document)
        {
            mVersion = new GH_IO.Types.GH_Version(2,0,0);
        }

        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.Component_Hatch; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{86164C21-B4F7-4081-B6BA-7A4074BD112D}"); }
        }

        /// <summary>
        /// Same labels in the same slot order as AC_Hatch_V1, so both generations show identical
        /// parameter names.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
			Params.Input[1].Name = Resources.Resources.AC_Hatch_Comp_IParam1_Name;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_IParam1_Name : Resources.Resources.AC_Hatch_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Hatch_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.Resources.AC_Hatch_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_IParam2_Name : Resources.Resources.AC_Hatch_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Hatch_Comp_IParam2_Description;

			Params.Input[3].Name = Resources.Resources.AC_Hatch_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_IParam3_Name : Resources.Resources.AC_Hatch_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.Resources.AC_Hatch_Comp_IParam3_Description;

			Params.Output[0].Name = Resources.Resources.AC_Hatch_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_OParam1_Name : Resources.Resources.AC_Hatch_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Hatch_Comp_OParam1_Description;

			base.AddedToDocument(document);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("FillComponent");

                switch (version.major)
                {
                    case 1:
                        break;
                }
            }
            catch (NullReferenceException)
            {
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("FillComponent", mVersion);
            return base.Write(writer);
        }
	}
}
