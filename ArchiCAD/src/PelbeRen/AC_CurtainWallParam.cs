/*
 * Declares the Grasshopper parameter that carries AC_CurtainWall values, with names, category and
 * icon taken from the resources. ParamType ties it to the ARCHICAD curtain wall element type.
 */
using System;
using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class AC_CurtainWallParam : AC_PersistentGeometryParam<AC_CurtainWall>
    {
        public AC_CurtainWallParam()
            : base(Resources.Resources.AC_CurtainWall_ToString_Curtain_Wall, 
                   Resources.Resources.AC_CurtainWallParam_AC_CurtainWallParam_CW, 
                   Resources.Resources.AC_CurtainWall_ToString_Curtain_Wall, 
                   Resources.Resources.AC_ARCHICAD,
                   Resources.Resources.AC_Parameters)
        {
            return;        
        }

        public override Guid ComponentGuid
        {
            // Grasshopper identifies the parameter by this GUID in saved definitions, so it must
            // stay unchanged.
            get { return new Guid("{12569160-3014-4346-8055-3AF6595F40D7}"); }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Resources.Resources.CWParam;
            }
        }

        public override API_ElemTypeID ParamType => API_ElemTypeID.API_CurtainWallID;
    }
}
