/*
 * Turns one item of a Grasshopper plane parameter into a GSM XFORM statement that maps the world
 * XY plane onto that plane. ToGSMScript passes the wrapped parameter and Item to
 * ParamPlaneToGSMScript. That method follows wired sources first, recursing through plane
 * parameters with the same index or handing geometry parameters to GSMGeometry. It reads the
 * stored planes only when nothing is wired. Unmatched source types and non-plane items give an
 * empty string.
 */
using GrasshopperPreview = Grasshopper.Kernel;

namespace PelbeRen
{
    public class GSMPlane : GHParam
    {
        private GrasshopperPreview.Parameters.Param_Plane paramPlane;
        public GSMPlane(GrasshopperPreview.Parameters.Param_Plane pPlane, int itm, bool upwd) : base(itm, upwd)
        {
            this.paramPlane = pPlane;
        }

        ~GSMPlane()
        {

        }

        /// <summary>
        /// Unlike the number version, sources are followed whatever Upward holds, and Upward is
        /// only forwarded to GSMGeometry. There is no component branch, so an unwired plane is read
        /// from its stored data.
        /// </summary>
        public string ParamPlaneToGSMScript(GSMModel model, GrasshopperPreview.Parameters.Param_Plane pPlane, int itm)
        {
            string scriptString = string.Empty;
            if (pPlane.SourceCount > 0)
            {
                // An index past the wired sources reuses the last source, still asking it for item
                // itm: 3 sources and itm 4 read Sources[2] at item 4.
                if (itm >= pPlane.SourceCount)
                {
                    GrasshopperPreview.IGH_Param param = pPlane.Sources[pPlane.SourceCount - 1];
                    if (param is GrasshopperPreview.Parameters.Param_Plane)
                    {
                        scriptString += ParamPlaneToGSMScript(model, param as GrasshopperPreview.Parameters.Param_Plane, itm);
                    }
                    else if (param is GrasshopperPreview.Parameters.Param_Geometry)
                    {
                        GSMGeometry gh_geo_param = new GSMGeometry(param as GrasshopperPreview.Parameters.Param_Geometry, itm, null, Upward);
                        scriptString += gh_geo_param.ToGSMScript(model);
                    }
                }
                else
                {
                    int index = 0;
                    // Finds the source at position itm, and any other source type ends the loop
                    // with an empty result.
                    foreach (GrasshopperPreview.IGH_Param source in pPlane.Sources)
                    {
                        if (index == itm)
                        {
                            if (source is GrasshopperPreview.Parameters.Param_Plane)
                            {   // loading preceding plane
                                scriptString += ParamPlaneToGSMScript(model, source as GrasshopperPreview.Parameters.Param_Plane, itm);
                                break;
                            }
                            else if (source is GrasshopperPreview.Parameters.Param_Geometry)
                            {
                                GSMGeometry gh_geo_param = new GSMGeometry(source as GrasshopperPreview.Parameters.Param_Geometry, itm, null, Upward);
                                scriptString += gh_geo_param.ToGSMScript(model);
                                break;
                            }
                            break;
                        }
                        index++;
                    }
                }
            }
            // check if there is anything direct in !! - extended
            else if (pPlane.VolatileDataCount > 0)
            {
                // An index beyond the stored planes reuses the last one, and VolatileDataCount - 1
                // is its flat index across all branches.
                if (itm >= pPlane.VolatileDataCount)
                {
                    // generally we only have single PLANE or a sequence of PLANEs due to unpacking
                    GrasshopperPreview.Data.GH_Structure<GrasshopperPreview.Types.GH_Plane> structure = pPlane.VolatileData as GrasshopperPreview.Data.GH_Structure<GrasshopperPreview.Types.GH_Plane>;
                    GrasshopperPreview.Types.IGH_Goo gh_goo = structure.get_DataItem(pPlane.VolatileDataCount - 1);
                    GrasshopperPreview.Types.GH_Plane gh_plane = gh_goo as GrasshopperPreview.Types.GH_Plane;
                    // PlaneToPlane(WorldXY, plane) builds the transform that carries world XY onto
                    // the plane. The columns of its upper-left 3x3 block hold the plane's X, Y and
                    // Z axes, and column 3 holds its origin. A plane at origin (5, 0, 0) with
                    // world axes gives the rows 1,0,0,5 then 0,1,0,0 then 0,0,1,0.
                    Rhino.Geometry.Transform transform = Rhino.Geometry.Transform.PlaneToPlane(Rhino.Geometry.Plane.WorldXY, gh_plane.Value);
                    // Only the top three rows are written, twelve values in row order, and the
                    // fixed bottom row 0,0,0,1 is left out. Every row but the last ends in a
                    // comma, so the statement continues on the next line.
                    scriptString += "\tXFORM ";
                    // Invariant formatting matters here: a comma decimal separator would be read
                    // as an extra value separator in this list.
                    scriptString += transform.M00.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                    scriptString += transform.M01.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                    scriptString += transform.M02.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                    scriptString += transform.M03.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\n";
                    scriptString += "\t\t\t";
                    scriptString += transform.M10.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                    scriptString += transform.M11.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                    scriptString += transform.M12.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                    scriptString += transform.M13.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\n";
                    scriptString += "\t\t\t";
                    scriptString += transform.M20.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                    scriptString += transform.M21.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                    scriptString += transform.M22.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                    scriptString += transform.M23.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    scriptString += "\n";
                }
                else
                {
                    int index = 0;
                    // AllData(true) skips nulls, so index counts only non-null planes.
                    foreach (GrasshopperPreview.Types.IGH_Goo gh_goo in pPlane.VolatileData.AllData(true))
                    {
                        if (index == itm)
                        {
                            GrasshopperPreview.Types.GH_Plane gh_plane = gh_goo as GrasshopperPreview.Types.GH_Plane;
                            // A non-plane item ends the search with an empty result.
                            if (gh_plane == null)
                                break;

                            // Same transform and text layout as the fallback above.
                            Rhino.Geometry.Transform transform = Rhino.Geometry.Transform.PlaneToPlane(Rhino.Geometry.Plane.WorldXY, gh_plane.Value);
                            scriptString += "\tXFORM ";
                            scriptString += transform.M00.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                            scriptString += transform.M01.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                            scriptString += transform.M02.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                            scriptString += transform.M03.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\n";
                            scriptString += "\t\t\t";
                            scriptString += transform.M10.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                            scriptString += transform.M11.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                            scriptString += transform.M12.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                            scriptString += transform.M13.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\n";
                            scriptString += "\t\t\t";
                            scriptString += transform.M20.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                            scriptString += transform.M21.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                            scriptString += transform.M22.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                            scriptString += transform.M23.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            scriptString += "\n";
                            break;
                        }
                        index++;
                    }
                }
            }
            return scriptString;
        }

        /// <summary>
        /// Entry point that resolves the wrapped plane parameter at this wrapper's Item index.
        /// </summary>
        public string ToGSMScript(GSMModel model)
        {
            string scriptString = string.Empty;
            scriptString += ParamPlaneToGSMScript(model, paramPlane, Item);
            return scriptString;
        }
    }
}
