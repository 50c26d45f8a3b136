/*
 * Provides the common base for the deconstruct components: it disables preview and places its own
 * version entry between each subclass's entry and the AC_Component state. Each subclass shown sets
 * mVersion in its constructor after this one has run, so the value this class writes under its key
 * is the subclass's value.
 */
using System;
using GH_IO.Serialization;
using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
    public abstract class AC_Deconstruct_Elem : AC_Component
    {
        protected AC_Deconstruct_Elem(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        { mVersion = new GH_IO.Types.GH_Version(1, 0, 0); }

        /// <summary>
        /// This is an empty placeholder; every subclass shown here replaces it with a fixed
        /// identifier of its own.
        /// </summary>
        public override Guid ComponentGuid => Guid.Empty;

        public override bool IsPreviewCapable => false;

        public override void AddedToDocument(GH_Document document)
        { base.AddedToDocument(document); }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                switch (reader.GetVersion("BaseDeconstructComponent").major)
                {
                    default:
                        break;
                }
            }
            catch (Exception error)
            {
                // Only an exact NullReferenceException is swallowed; other exceptions are
                // rethrown.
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
            writer.SetVersion("BaseDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
