/*
 * Abstract base for the rectangular beam states. It supplies the shared description, icon, names
 * and Guid from resources, and it registers the inputs that each rectangular state inherits
 * through its constructor.
 */
using System;
using System.Drawing;
using ArchiCAD.Model;
using ArchiCAD.Types;

namespace ArchiCAD.Components
{
    partial class AC_Beam_Settings
    {
        private abstract class SC_Rectangular : SC_Base
        {
            public override string Description => Resources.Resources.AC_Beam_Settings_Comp_Rectangular_Description;
            public override Guid Guid => new Guid("{3AC50FAD-40FC-43C6-AB87-90BFAED40119}");
            public override Bitmap Icon => Resources.ImageResources.AC_Beam_Settings_Comp_Rectangular_Icon;
            public override string Name => Resources.Resources.AC_Beam_Settings_Comp_Rectangular_Name;
            public override string NickName => Resources.Resources.AC_Beam_Settings_Comp_Rectangular_NickName;

            protected SC_Rectangular(Guid parentGuid) : base(parentGuid)
            {
                // The positions used are 0, 1, 2 and 4; the two derived states shown in this
                // document add no inputs of their own.
                RegisterInputParam(ParamFactory.BuildingMaterial, 0);
                RegisterInputParam(ParamFactory.Height, 1);
                RegisterInputParam(ParamFactory.Width, 2);
                RegisterInputParam(ParamFactory.AnchorPosition, 4);
            }
        }
    }
}
