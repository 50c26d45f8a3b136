/*
 * Wraps a parametric profile as Grasshopper data. A plain profile or a profile reference is turned
 * into one when cast in, and a stored plain profile is turned into one when read. Both forms share
 * the AC_AttributeData key.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    using Model = ArchiCAD.Model.Attributes;
    public sealed class ParametricProfile : GeneralData<Model.ParametricProfile>
    {
        public ParametricProfile() : base()
        {

        }

        public ParametricProfile(Model.ParametricProfile parametricProfile) : base(parametricProfile)
        {

        }

        public override bool CastFrom(object source)
        {
            // Ref<Model.Profile> is the Grasshopper reference wrapper here; its inner database
            // reference is handed to the ParametricProfile constructor.
            if (source is Ref<Model.Profile>)
            {
                Value = new Model.ParametricProfile((source as Ref<Model.Profile>).Value);
                return true;
            }
            if (source is Model.Profile)
            {
                Value = new Model.ParametricProfile((Model.Profile)source);
                return true;
            }
            if (source is Model.ParametricProfile)
            {
                Value = (Model.ParametricProfile)source;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate()
        {
            // The duplicate holds the same profile instance.
            return new ParametricProfile(Value);

        }

        public override string ToString()
        {
            if (!IsValid)
                return string.Empty;
            return Value.ToString();
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The blob is read as object because either a parametric or a plain profile may be
                // stored there; any other content leaves Value as it was, and Read still returns
                // true.
                var data = (IO.FileSerializer.Deserialize<object>(reader.GetByteArray("AC_AttributeData")));
                if (data is Model.ParametricProfile)
                {
                    Value = (Model.ParametricProfile)data;
                }
                if (data is Model.Profile)
                {
                    Value = new Model.ParametricProfile((Model.Profile)data);
                }
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return true;
        }

        public override bool Write(GH_IWriter writer)
        {
            // Only parametric profiles are written, so a plain profile that was read in is saved
            // back in parametric form.
            if (Value != null)
                writer.SetByteArray("AC_AttributeData", IO.FileSerializer.Serialize<Model.ParametricProfile>(Value));
            return true;
        }
    }
}
