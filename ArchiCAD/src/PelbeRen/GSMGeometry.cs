/*
 * Produces GSM script text for one item of a geometry parameter, following the wiring in the
 * direction set by Upward. Going up, only plane sources produce text, through GSMPlane, and a
 * parameter with no wires that is a component output is resolved by exporting that component.
 * Going down, every recipient is visited: planes go to GSMPlane, further geometry parameters
 * recurse, and generic-object parameters go to GSMGenericObject. An unwired component input
 * exports its owning component.
 */
namespace PelbeRen
{
    public class GSMGeometry : GHParam
    {
        private Grasshopper.Kernel.Parameters.Param_Geometry paramGeometry;
        /// <summary>
        /// The constructor always replaces this initializer with whatever value it receives, null
        /// included.
        /// </summary>
        private string previousGroupName = string.Empty;

        public GSMGeometry(Grasshopper.Kernel.Parameters.Param_Geometry pGeometry, int itm, string prevGroupName, bool upwd) : base (itm, upwd)
        {
            this.paramGeometry = pGeometry;
            this.previousGroupName = prevGroupName;
        }

        ~GSMGeometry() { }
        #region Functions

        /// <summary>
        /// This method is public and recursive. itm selects the item on the way up, but the
        /// downward branches use the instance's Item and ignore itm.
        /// </summary>
        public string ParamGeometryToGSMScript(GSMModel model, Grasshopper.Kernel.Parameters.Param_Geometry pGeometry, int itm)
        {
            string script = string.Empty;

            if (Upward)
            {
                if (pGeometry.SourceCount != 0)
                {
                    // An index past the last wire falls back to the last source, so with a single
                    // source every item reads Sources[0].
                    if (itm >= pGeometry.SourceCount)
                    {
                        Grasshopper.Kernel.IGH_Param latestSource = pGeometry.Sources[pGeometry.SourceCount - 1];
                        // Sources of any type other than a plane write nothing here.
                        if (latestSource is Grasshopper.Kernel.Parameters.Param_Plane)
                        {
                            GSMPlane plane = new GSMPlane(latestSource as Grasshopper.Kernel.Parameters.Param_Plane, itm, Upward);
                            script += plane.ToGSMScript(model);
                        }
                    }
                    else
                    {
                        int i = 0;
                        foreach (Grasshopper.Kernel.IGH_Param source in pGeometry.Sources)
                        {
                            if (i == itm)
                            {
                                if (source is Grasshopper.Kernel.Parameters.Param_Plane)
                                {
                                    GSMPlane plane = new GSMPlane(source as Grasshopper.Kernel.Parameters.Param_Plane, itm, Upward);
                                    script += plane.ToGSMScript(model);
                                    // Stops at the matching wire, so a non-plane source at
                                    // position itm leaves the script empty.
                                    break;
                                }
                            }
                            i++;
                        }
                    }
                }
                else if (pGeometry.Attributes.Parent is Grasshopper.Kernel.Attributes.GH_ComponentAttributes && pGeometry.Kind == Grasshopper.Kernel.GH_ParamKind.output)
                {
                    // An unwired output belongs to a component, which is exported for the same
                    // item and group name.
                    Grasshopper.Kernel.Attributes.GH_ComponentAttributes componentAttributes = pGeometry.Attributes.Parent as Grasshopper.Kernel.Attributes.GH_ComponentAttributes;
                    Grasshopper.Kernel.GH_Component ghComponent = componentAttributes.Owner as Grasshopper.Kernel.GH_Component;
                    script += GHComponents.ComponentToGSMScript(ghComponent, itm, model, previousGroupName, Upward);
                }
            }
            else
            {
                // Every recipient contributes, so the result joins one block for each downstream
                // parameter, in Recipients order.
                if (pGeometry.Recipients.Count != 0)
                {
                    foreach (Grasshopper.Kernel.IGH_Param iGHParam in pGeometry.Recipients)
                    {
                        if (iGHParam is Grasshopper.Kernel.Parameters.Param_Plane)
                        {
                            GSMPlane plane = new GSMPlane(iGHParam as Grasshopper.Kernel.Parameters.Param_Plane, Item, Upward);
                            script += plane.ToGSMScript(model);
                        }
                        else if (iGHParam is Grasshopper.Kernel.Parameters.Param_Geometry)
                        {
                            // Geometry-to-geometry links recurse on this same instance, so Upward
                            // stays false.
                            script += ParamGeometryToGSMScript(model, iGHParam as Grasshopper.Kernel.Parameters.Param_Geometry, Item);
                        }
                        else if (iGHParam is Grasshopper.Kernel.Parameters.Param_GenericObject)
                        {
                            GSMGenericObject obj = new GSMGenericObject(iGHParam as Grasshopper.Kernel.Parameters.Param_GenericObject, Item, previousGroupName, false);
                            script += obj.ToGSMScript(model);
                        }
                    }
                }
                else if (pGeometry.Attributes.Parent is Grasshopper.Kernel.Attributes.GH_ComponentAttributes)
                {
                    // Only input parameters of a component lead to a component export here; an
                    // unwired output parameter gives an empty string.
                    if (pGeometry.Kind == Grasshopper.Kernel.GH_ParamKind.input)
                    {
                        Grasshopper.Kernel.Attributes.GH_ComponentAttributes componentAttributes = pGeometry.Attributes.Parent as Grasshopper.Kernel.Attributes.GH_ComponentAttributes;
                        Grasshopper.Kernel.GH_Component ghComponent = componentAttributes.Owner as Grasshopper.Kernel.GH_Component;
                        script += GHComponents.ComponentToGSMScript(ghComponent, Item, model, previousGroupName, Upward);
                    }
                }
            }
                

            return script;
        }

        /// <summary>
        /// Starts at the wrapped parameter with this instance's Item.
        /// </summary>
        public string ToGSMScript(GSMModel model)
        {
            string script = string.Empty;

            script += ParamGeometryToGSMScript(model, this.paramGeometry, this.Item);

            return script;
        }
        #endregion
    }
}
