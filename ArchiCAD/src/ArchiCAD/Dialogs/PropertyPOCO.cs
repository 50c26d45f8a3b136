/*
 * Holds one row of a property-picker grid: either a single AC_Property or a group heading. For
 * headings, the group name given at construction is shown and the type is left blank. Checked and
 * enabled states are kept in the row, apart from the property.
 */
using ArchiCAD.Base;


namespace ArchiCAD.Dialogs
{
    class PropertyPOCO
    {
        private readonly AC_Property mProperty;
        /// <summary>
        /// Unlike LibpartParamPOCO, the tick is stored here and not in the wrapped property, so it
        /// has to be read back from the row.
        /// </summary>
        private bool mChecked;
        private bool mEnabled;
        private readonly bool mGroup;

        private readonly string mGroupName;

        public PropertyPOCO(AC_Property param, string grName, bool group, bool check, bool enabled)
        {
            mProperty = param;
            mChecked = check;
            mGroupName = grName;
            mGroup = group;
            mEnabled = enabled;
        }

        public AC_Property Property => mProperty;
        public bool PropertyCheck { get => mChecked; set => mChecked = value; }
        public bool Group => mGroup;
        /// <summary>
        /// For a heading row the property may go unused, since only the group name is read.
        /// </summary>
        public string PropertyName => mGroup ? mGroupName : mProperty.Name;
        public string PropertyType => mGroup ? string.Empty : mProperty.TypeString;
        public bool Enabled
        {
            get => mEnabled;
            set => mEnabled = value;
        }

    }
}
