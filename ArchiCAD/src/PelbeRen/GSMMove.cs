/*
 * Turns a Move component into GSM script that draws its input geometry shifted by its offset
 * vector. ToGSMScript scripts the geometry through GSMGeometry and the vector through GSMVector,
 * both walking upward, then emits an add over Unit_V. When not walking upward it wraps this in a
 * named GROUP, places it, and scripts the output geometry under that group name. When input and
 * output counts match, only item Item is emitted; otherwise one group is written per output item.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;



namespace PelbeRen
{
    public class GSMMove : GHComponent
    {
        private LinearXForms.Component_Move ghMove;
        /// <summary>
        /// Name of a group built earlier; when set, it is placed right after the add, so the offset
        /// applies to it.
        /// </summary>
        string previousGroupName;

        public GSMMove(GH_Component component, int itm, string pGroupName, bool upwd) : base(itm, upwd)
        {
            ghMove = component as LinearXForms.Component_Move;
            previousGroupName = pGroupName;
        }

        ~GSMMove()
        {

        }

        public string ToGSMScript(GSMModel model)
        {
            string str = string.Empty;

            if (ghMove.Params.Output[0].VolatileDataCount != 0)
            {
                // Equal counts mean items line up one to one, so a single group is written for
                // Item alone.
                if (ghMove.Params.Output[0].VolatileDataCount == ghMove.Params.Input[0].VolatileDataCount) //if all data trees coresspond
                {
                    // The item index and the component's instance GUID make the name unique per
                    // item and component, e.g. Move2_ followed by the GUID.
                    string groupName = "Move" + Item.ToString() + "_" + ghMove.InstanceGuid.ToString();
                    if (!Upward)
                        str += "GROUP \"" + groupName + "\"\n";

                    // GetItemNrOfParam maps Item to the matching item of each input.
                    GSMGeometry gm = new GSMGeometry(ghMove.Params.Input[0] as Param_Geometry, GHComponents.GetItemNrOfParam(ghMove.Params.Input, 0, Item), null, true); //Geometry To Move
                    str += gm.ToGSMScript(model);
                    GSMVector gvOffsetVector = new GSMVector(ghMove.Params.Input[1] as Param_Vector, GHComponents.GetItemNrOfParam(ghMove.Params.Input, 1, Item), true);
                    str += gvOffsetVector.ToGSMScript(model);
                    str += "\tadd Unit_V	[1], Unit_V	[2], Unit_V	[3]\n";

                    if (previousGroupName != null)
                    {
                        str += "	PLACEGROUP	\"" + previousGroupName + "\"\n";
                    }

                    if (!Upward)
                    {
                        str += "ENDGROUP\n";
                        // For a hidden component the PLACEGROUP line is prefixed with "!", which
                        // makes it a GDL comment, so the group is defined but not drawn.
                        str += ghMove.Hidden ? "!" : "";
                        str += "PLACEGROUP \"" + groupName + "\"\n\n";
                        GSMGeometry gco = new GSMGeometry(ghMove.Params.Output[0] as Param_Geometry, Item, groupName, false);
                        str += gco.ToGSMScript(model);
                    }
                }
                else
                {
                    // Count mismatch: every output item gets its own group, with the running index
                    // no used in place of Item for names and input lookups.
                    int no = 0;
                    foreach (var goo in ghMove.Params.Output[0].VolatileData.AllData(true))
                    {
                        {
                            string groupName = "Move" + no.ToString() + "_" + ghMove.InstanceGuid.ToString();
                            if (!Upward)
                                str += "GROUP \"" + groupName + "\"\n";

                            GSMGeometry gm = new GSMGeometry(ghMove.Params.Input[0] as Param_Geometry, GHComponents.GetItemNrOfParam(ghMove.Params.Input, 0, no), null, true); //Geometry To Move
                            str += gm.ToGSMScript(model);
                            GSMVector gvOffsetVector = new GSMVector(ghMove.Params.Input[1] as Param_Vector, GHComponents.GetItemNrOfParam(ghMove.Params.Input, 1, no), true);
                            str += gvOffsetVector.ToGSMScript(model);
                            str += "\tadd Unit_V	[1], Unit_V	[2], Unit_V	[3]\n";

                            if (previousGroupName != null)
                            {
                                str += "	PLACEGROUP	\"" + previousGroupName + "\"\n";
                            }

                            if (!Upward)
                            {
                                str += "ENDGROUP\n";
                                str += ghMove.Hidden ? "!" : "";
                                str += "PLACEGROUP \"" + groupName + "\"\n\n";
                                GSMGeometry gco = new GSMGeometry(ghMove.Params.Output[0] as Param_Geometry, no, groupName, false);
                                str += gco.ToGSMScript(model);
                            }
                            ++no;
                        }
                    }
                }
            }

            return str;
        }
    }
}
