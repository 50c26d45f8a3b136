/*
 * Defines the column deconstruct component by giving the shared deconstruct base the column's
 * resource strings, icon and fixed identifier. Saving writes mVersion under the column key and
 * then runs the base writer. Loading reads that key first and then hands off to the base reader.
 * Both methods rely on the same key text.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using Rhino;
using Rhino.Geometry;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    //##### GEN of Type Deconstruct ######################################################
    public sealed class AC_Deconstruct_Column : AC_Deconstruct_Elem
    {
        public AC_Deconstruct_Column() : 
            base(Resources.Resources.AC_Deconstruct_Column_Comp_Name,
                 Resources.Resources.AC_Deconstruct_Column_Comp_NickName,
                 Resources.Resources.AC_Deconstruct_Column_Comp_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Deconstruct)
        { mVersion = new GH_Version(1, 0, 0); }

        protected override Bitmap Icon { get { return Resources.ImageResources.Column_deco; } }

        /// <summary>
        /// This fixed value ties saved column components back to this class, so changing it leaves
        /// existing documents unable to match them.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8CF806E9-E6FD-40A7-868D-1F057D165084}");

        public override bool Read(GH_IReader reader)
        {
            try
            {
                switch (reader.GetVersion("ColumnDeconstructComponent").major)
                {
                    default:
                        break;
                }
            }
            catch (Exception error)
            {
                // The check compares exact types, so a null reference while reading the version
                // entry is ignored and loading continues with base.Read. Every other failure
                // propagates unchanged.
                if (error.GetType() == typeof(NullReferenceException))
                {
                }
                else
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("ColumnDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
