/*
 * Turns one item of a Cull Pattern component into GSM script text. GHComponent holds the item
 * index and the direction flag, Upward, that the GSM classes use to choose between tracing a value
 * back to its sources and carrying a result on to recipients. When Upward is false, ToGSMScript
 * wraps its lines in a named group, writes PARAM1 and PARAM2, places the previous group only if
 * PARAM2 equals 1, then places its own group and hands output 0 downstream to GSMGenericObject.
 */
namespace PelbeRen
{
    public class GHComponent
    {
        private bool upward = true;
        private int item;

        public bool Upward
        {
            get { return upward; }
            set { this.upward = value; }
        }

        public int Item
        {
            get { return item; }
            set { this.item = value; }
        }

        public GHComponent(int itm, bool upwd)
        {
            upward = upwd;
            item = itm;
        }
    }

    public class GSMCullPattern : GHComponent
    {
        private MathComponents.ArrayComponents.Component_CullPattern ghCullPattern;
        private string previousGroupName;

        /// <summary>
        /// ToGSMScript needs a Component_CullPattern here, because for any other component the as
        /// cast stores null.
        /// </summary>
        public GSMCullPattern(Grasshopper.Kernel.GH_Component component, int itm, string pGroupName, bool upwd) : base (itm, upwd)
        {
            this.ghCullPattern = component as MathComponents.ArrayComponents.Component_CullPattern;
            this.previousGroupName = pGroupName;
        }

        ~GSMCullPattern() { }

        #region Functions
        public string ToGSMScript(GSMModel model)
        {
            string script = string.Empty;

            if (ghCullPattern.Params.Output[0].VolatileDataCount > 0)
            {
                // For example, item 2 gives Cull2_ followed by the component's instance GUID, so
                // the name differs for each item and each component.
                string groupName = "Cull" + this.Item.ToString() + "_" + this.ghCullPattern.InstanceGuid.ToString();
                if (!(this.Upward))
                {
                    script += "GROUP \"" + groupName + "\"\n";
                }

                script += "\tPARAM1\t= \"" + this.previousGroupName + "\"\n";
                
                GSMBoolean logical = new GSMBoolean(this.ghCullPattern.Params.Input[1] as Grasshopper.Kernel.Parameters.Param_Boolean, GHComponents.GetItemNrOfParam(this.ghCullPattern.Params.Input, 0, this.Item), true);
                script += "\tPARAM2\t= \"" + logical.ToGSMScript(model) + "\"\n";

                if (this.previousGroupName != null)
                {
                    script += "\tIF\tPARAM2 = 1 THEN\n";
                    script += "\t\tPLACEGROUP PARAM1\n";
                    script += "\tENDIF\n";
                }

                if (!(this.Upward))
                {
                    script += "ENDGROUP\n";
                    script += this.ghCullPattern.Hidden ? "!" : "";
                    script += "PLACEGROUP \"" + groupName + "\"\n\n";

                    GSMGenericObject obj = new GSMGenericObject(this.ghCullPattern.Params.Output[0] as Grasshopper.Kernel.Parameters.Param_GenericObject, this.Item, groupName, false);
                    script += obj.ToGSMScript(model);
                }
            }

            return script;
        }
        #endregion
    }
}
