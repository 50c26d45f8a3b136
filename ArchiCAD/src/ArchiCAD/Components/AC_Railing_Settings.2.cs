/*
 * Defines two structural settings components for railings, one for segments and one for nodes.
 * Each writes its own version key ahead of the base data. Each also nests private AC_SubComponent
 * types that only supply a name, nickname, description, icon and Guid from resources:
 * Divide_Segment, Fixed_Length and Equally_Distributed for segments, and Automatic and Manual for
 * nodes. Unlike the deconstruct components, Read here swallows the exception from a missing key in
 * an empty catch and then calls base.Read once, after the try.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;
using GH_IO.Serialization;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The constructor and mVersion come from AC_StructuralSettingsComponent; this class declares
    /// no constructor of its own.
    /// </summary>
    public sealed class AC_Railing_Segment_Settings : AC_StructuralSettingsComponent
    {
        protected override Bitmap Icon => ImageResources.Settings_RailingSegment;

        public override Guid ComponentGuid => new Guid("{87897156-F9AD-458A-B1D2-8B0DB284AD14}");

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A NullReferenceException here is swallowed and reading continues to base.Read.
                // Any other exception propagates to the caller.
                reader.GetVersion("AC_Railing_SegmentSettingsComponent");
            }
            catch (NullReferenceException)
            {
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // mVersion is not assigned in this file, so the value written is whatever the base
            // class holds.
            writer.SetVersion("AC_Railing_SegmentSettingsComponent", mVersion);

            return base.Write(writer);
        }

        /// <summary>
        /// This private nested type supplies only display data and a Guid. Its Guid must stay
        /// distinct from its siblings' and from the outer components' Guids.
        /// </summary>
        private sealed class Divide_Segment : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Railing_Segment_Settings_Comp_Divide_Segment_Description;

            public override Guid Guid => new Guid("{B0CEBD98-4D99-4620-9EB8-4989053484A3}");

            public override Bitmap Icon => ImageResources.Settings_RailingSegment_Divide;

            public override string Name => Resources.Resources.AC_Railing_Segment_Settings_Comp_Divide_Segment_Name;

            public override string NickName => Resources.Resources.AC_Railing_Segment_Settings_Comp_Divide_Segment_NickName;
        }

        /// <summary>
        /// This private nested type provides the display strings, icon and Guid for the
        /// fixed-length entry.
        /// </summary>
        private sealed class Fixed_Length : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Railing_Segment_Settings_Comp_Fixed_Length_Description;

            public override Guid Guid => new Guid("{8E60E08E-C3FA-4BD8-BF1E-DD7547007223}");

            public override Bitmap Icon => ImageResources.Settings_RailingSegment_Fixed;

            public override string Name => Resources.Resources.AC_Railing_Segment_Settings_Comp_Fixed_Length_Name;

            public override string NickName => Resources.Resources.AC_Railing_Segment_Settings_Comp_Fixed_Length_NickName;
        }

        /// <summary>
        /// This private nested type provides the display strings, icon and Guid for the
        /// equally-distributed entry.
        /// </summary>
        private sealed class Equally_Distributed : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Railing_Segment_Settings_Comp_Equally_Distributed_Description;

            public override Guid Guid => new Guid("{1C1B15BC-2B0C-464E-845F-5C986913D50C}");

            public override Bitmap Icon => ImageResources.Settings_RailingSegment_Equal;

            public override string Name => Resources.Resources.AC_Railing_Segment_Settings_Comp_Equally_Distributed_Name;

            public override string NickName => Resources.Resources.AC_Railing_Segment_Settings_Comp_Equally_Distributed_NickName;
        }
    }

    public sealed class AC_Railing_Node_Settings : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// The node component and both of its nested types all use ErrorIcon rather than a
        /// dedicated image.
        /// </summary>
        protected override Bitmap Icon => ImageResources.ErrorIcon;

        public override Guid ComponentGuid => new Guid("{8AF8B12B-95E8-4279-A459-BF46E9204BF7}");

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // This follows the same tolerant pattern as the segment Read; the key must match
                // the string passed in Write.
                reader.GetVersion("AC_Railing_NodeSettingsComponent");
            }
            catch (NullReferenceException)
            {
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // As with the segment component, the version written comes from the base class's
            // mVersion.
            writer.SetVersion("AC_Railing_NodeSettingsComponent", mVersion);

            return base.Write(writer);
        }

        /// <summary>
        /// This private nested type provides the display strings and Guid for the automatic entry.
        /// </summary>
        private sealed class Automatic : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Railing_Node_Settings_Comp_Automatic_Description;

            public override Guid Guid => new Guid("{77F86FF9-F352-482A-883B-7B72369D18DE}");

            public override Bitmap Icon => ImageResources.ErrorIcon;

            public override string Name => Resources.Resources.AC_Railing_Node_Settings_Comp_Automatic_Name;

            public override string NickName => Resources.Resources.AC_Railing_Node_Settings_Comp_Automatic_NickName;
        }

        /// <summary>
        /// This private nested type provides the display strings and Guid for the manual entry.
        /// </summary>
        private sealed class Manual : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Railing_Node_Settings_Comp_Manual_Description;

            public override Guid Guid => new Guid("{BB1AEAAF-C6FE-4983-ADB1-C66F6380C40D}");

            public override Bitmap Icon => ImageResources.ErrorIcon;

            public override string Name => Resources.Resources.AC_Railing_Node_Settings_Comp_Manual_Name;

            public override string NickName => Resources.Resources.AC_Railing_Node_Settings_Comp_Manual_NickName;
        }
    }
}
