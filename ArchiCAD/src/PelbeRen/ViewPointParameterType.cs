/*
 * Grasshopper goo wrapper that carries one NavigatorItemManaged, the item a viewpoint parameter
 * refers to. It counts as valid only when an item is present, and its display text is UiId
 * followed directly by Name. Write stores a version tag and the item's fields under fixed keys.
 * Read rebuilds an item only when that tag's major version is 1.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PelbeRen.Resources;
using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class ViewPointParameterType : GH_Goo<NavigatorItemManaged>
    {
        public ViewPointParameterType()
        {
            Value = null;
        }

        public ViewPointParameterType(NavigatorItemManaged item)
        {
            Value = item;
        }

        public override IGH_Goo Duplicate()
        {
            // The duplicate is a new wrapper around the same Value reference.
            return new ViewPointParameterType(Value);
        }

        public override bool IsValid
        {
            get
            {
                return Value != null;
            }
        }

        public override string ToString()
        {
            if (Value == null)
            {
                return string.Empty;
            }
            // No separator is added, so UiId "A1" with Name "Plan" displays as "A1Plan".
            return Value.UiId + Value.Name;
        }

        public override string TypeDescription
        {
            get
            {
                return Resources.Resources.ViewPointParameterType_TypeDescription__2D_Viewpoint;
            }
        }

        public override string TypeName
        {
            get
            {
                return Resources.Resources.ViewPointParameterType_TypeDescription__2D_Viewpoint;
            }
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // With no item, nothing item-specific is written, not even the version tag, and only
            // the base data is saved.
            if (Value != null)
            {
                // The tag is built from the item's own Version major, minor and revision.
                var version = new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision);
                writer.SetVersion("AC_NavigatorItem", version);
                writer.SetString("AC_NavigatorItem_Name", Value.Name);
                writer.SetString("AC_NavigatorItem_AutoTextedName", Value.AutoTextedName);
                writer.SetString("AC_NavigatorItem_UiId", Value.UiId);
                writer.SetString("AC_NavigatorItem_Guid", Value.Guid);
                writer.SetString("AC_NavigatorItem_ParentGuid", Value.ParentGuid);
                writer.SetInt32("AC_NavigatorItem_ItemType", Value.ItemType);
                writer.SetString("AC_NavigatorItem_DatabaseGuid", Value.DbGuid);
            }
            return base.Write(writer);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                var version = reader.GetVersion("AC_NavigatorItem");
                int num = version.major;
                // Any other major version leaves Value unchanged.
                if (num == 1)
                {
                    Value = new NavigatorItemManaged
                    {
                        Name = reader.GetString("AC_NavigatorItem_Name"),
                        AutoTextedName = reader.GetString("AC_NavigatorItem_AutoTextedName"),
                        UiId = reader.GetString("AC_NavigatorItem_UiId"),
                        Guid = reader.GetString("AC_NavigatorItem_Guid"),
                        ParentGuid = reader.GetString("AC_NavigatorItem_ParentGuid"),
                        ItemType = reader.GetInt32("AC_NavigatorItem_ItemType"),
                        DbGuid = reader.GetString("AC_NavigatorItem_DatabaseGuid")
                    };
                }
            }
            catch (Exception ex)
            {
                // A NullReferenceException raised while reading is swallowed, so Value keeps its
                // current content. Every other exception type is rethrown to the caller.
                if (ex.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }
            return base.Read(reader);
        }
    }
}
