/*
 * Wraps a single navigator item as a Grasshopper input parameter. While the parameter is wired and
 * holds an item, that item is appended to the collected data. The item is saved and loaded through
 * the same reader and writer as the base parameter state, ahead of it. An invalid wrapped value
 * raises an error message but is still passed on.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using ArchiCAD.Resources;
using ArchiCAD.Types;

namespace ArchiCAD.Params
{

    public sealed class AC_NavigatorItem : AC_Param<ArchiCAD.Types.AC_NavigatorItem>
    {

        protected override Bitmap Icon
        {
            get { return ImageResources.Input_Param_Viewpoint; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{167DD8C1-F683-4D89-B887-6CE1AB8F61B0}"); }
        }

        public string NavigatorItemName
        {
            get { return mNavigatorItem != null ? mNavigatorItem.ToString() : string.Empty; }
        }

        protected override void CollectVolatileData_Custom()
        {
            // Nothing is collected when the parameter is unconnected or holds no item. A null
            // wrapped value skips the validity check and is appended as it is.
            if (IsConnected && mNavigatorItem != null)
            {
                if (mNavigatorItem.Value != null && !mNavigatorItem.Value.IsValid)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid Viewpoint!");
                    OnDisplayExpired(true);
                }

                m_data.Append(mNavigatorItem);
            }
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                mNavigatorItem = new ArchiCAD.Types.AC_NavigatorItem();
                mNavigatorItem.Read(reader);
            }
            catch (Exception ex)
            {
                // A NullReferenceException while reading leaves the parameter without an item, and
                // loading continues with the base state. Any other exception is rethrown after the
                // item is cleared.
                mNavigatorItem = null;

                if (ex.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (mNavigatorItem != null)
            {
                mNavigatorItem.Write(writer);
            }

            return base.Write(writer);
        }
    }
}
