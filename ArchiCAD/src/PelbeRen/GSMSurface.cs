using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;

namespace PelbeRen
{
    /** @brief Class for storing information about a surface param.*/
    public class GSMSurface : GHParam
    {
        private Param_Surface paramSurface;
        private string previousGroupName = string.Empty;

        /**
         * Default constructor.
         * @param pSurface Grasshopper surface param.
         * @param itm Item nr.
         * @param upwd Data flows upwards.
         */
        public GSMSurface(Param_Surface pSurface, int itm, string prevGroupName, bool upwd) : base(itm, upwd)
        {
            paramSurface = pSurface;
            previousGroupName = prevGroupName;
        }

        /** @brief Destructor. */
        ~GSMSurface()
        {
        }

        /// <summary>
        /// Walks the downstream recipients of a surface param and concatenates the script of every
        /// geometry param reached. Surface recipients are followed recursively, so a cycle of
        /// surface params would not terminate. Recipients of any other type add nothing.
        /// </summary>
        public string ParamSurfaceToGSMScript(GSMModel model, Param_Surface pSurface)
        {
            string retString = string.Empty;
            // Only downward flow produces output; when Upward is set the result is always an empty
            // string.
            if (!Upward)
            {
                if (pSurface.Recipients.Count > 0)
                {
                    foreach (IGH_Param rcp in pSurface.Recipients)
                    {
                        if (rcp is Param_Surface)
                        {
                            retString += ParamSurfaceToGSMScript(model, rcp as Param_Surface);
                        }
                        else if (rcp is Param_Geometry)
                        {
                            // Geometry recipients are converted with upward set to false, keeping
                            // the same item number and group name as this surface.
                            GSMGeometry gsmGeometry = new GSMGeometry(rcp as Param_Geometry, Item, previousGroupName, false);
                            retString += gsmGeometry.ToGSMScript(model);
                        }
                    }
                }
                else
                {
                    return retString;
                }
            }
            return retString;
        }

        /**
         * Extracts param information to a GSM script string.
         * @param model GSM model to store data.
         * @return A string containing the param as GSM script string.
         */
        public string ToGSMScript(GSMModel model)
        {
            string gsmScriptString = string.Empty;

            // The walk starts at the surface param given to the constructor.
            gsmScriptString += ParamSurfaceToGSMScript(model, paramSurface);
            return gsmScriptString;
        }
    }
}
