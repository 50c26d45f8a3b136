/*
 * Describes a story parameter through its held story list. The icon and the display label both
 * switch on the list count: no icon and an empty label for zero items, the one-story icon and that
 * story's own text for one item, and a shared icon with a fixed label for more.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using GUI = Grasshopper.GUI;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using ArchiCAD.Resources;
using ArchiCAD.Types;

namespace ArchiCAD.Params
{
    public sealed class AC_StoryItem : AC_Param<ArchiCAD.Types.AC_StoryItem>
    {

        protected override Bitmap Icon
        {
            get { return ImageResources.Input_Param_StoryPlane; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{AED5BFDA-F371-4FF6-B384-71418606F8C7}"); }
        }

        public Bitmap StoryIcon
        {
            get
            {
                switch (mStoryItems.Count)
                {
                    case 0:
                        return null;
                    case 1:
                        return ImageResources.Input_Param_StoryPlane_One;
                    default:
                        return ImageResources.Input_Param_StoryPlane_More;
                }
            }
        }

        public string StoryItemNames
        {
            get
            {
                switch (mStoryItems.Count)
                {
                    case 0:
                        return String.Empty;
                    case 1:
                        return mStoryItems[0].ToString();
                    default:
                        return "List of Stories";
                }
            }
        }

        public override bool Write(GH_IWriter writer)
        {
            // The count is written first and each story goes into its own indexed chunk, all ahead
            // of the base parameter data. For example, three stories produce a count of 3 and
            // chunks AC_Story 0, 1 and 2.
            writer.SetInt32("AC_StoryCount", mStoryItems.Count);
            for (int i = 0; i < mStoryItems.Count; i++)
            {
                mStoryItems[i].Write(writer.CreateChunk("AC_Story", i));
            }
            return base.Write(writer);
        }
    }
}
