/*
 * Adapts a library-part parameter into a grid row for an Eto dialog. Its check state reads and
 * writes the wrapped AC_LibParam directly, so a tick in the grid changes the parameter object
 * itself. Group-item rows act as headings: they show only their description, with no type icon and
 * no variable name.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.Base;


namespace ArchiCAD.Dialogs
{
    class LibpartParamPOCO
    {
        /// <summary>
        /// The wrapped parameter is shared, not copied, so changes made through this row show up in
        /// every holder of the same object.
        /// </summary>
        private readonly AC_LibParam mLibparam;
        public LibpartParamPOCO(AC_LibParam param)
        {
            mLibparam = param;
        }

        public AC_LibParam LibParam => mLibparam;
        public bool LibraryParamCheck { get => mLibparam.IsChecked; set => mLibparam.IsChecked = value; }
        public string LibraryParamName => mLibparam.NameDescription;
        /// <summary>
        /// The icon is rebuilt from the parameter type on every read and is converted from a
        /// System.Drawing bitmap to an Eto bitmap.
        /// </summary>
        public Eto.Drawing.Bitmap LibraryParamType
        {
            get
            {
                System.Drawing.Bitmap image = null;

                // Headings get no icon, whatever their type.
                if (mLibparam.IsGroupItem)
                    return null;

                // A type with no case here, such as a tooltip or section entry, leaves image null,
                // and the cell then stays blank.
                switch (mLibparam.Type)
                {
                    case AC_LibParam_Type.AC_Int:
                        image = Resources.ImageResources.par_int;
                        break;
                    case AC_LibParam_Type.AC_Length:
                        image = Resources.ImageResources.par_len;
                        break;
                    case AC_LibParam_Type.AC_Angle:
                        image = Resources.ImageResources.par_ang;
                        break;
                    case AC_LibParam_Type.AC_Real:
                        image = Resources.ImageResources.par_real;
                        break;
                    case AC_LibParam_Type.AC_Line:
                        image = Resources.ImageResources.par_line;
                        break;
                    case AC_LibParam_Type.AC_Material:
                        image = Resources.ImageResources.par_mat;
                        break;
                    case AC_LibParam_Type.AC_FillPat:
                        image = Resources.ImageResources.par_fill;
                        break;
                    case AC_LibParam_Type.AC_Pen:
                        image = Resources.ImageResources.par_pen;
                        break;
                    case AC_LibParam_Type.AC_Text:
                        image = Resources.ImageResources.par_text;
                        break;
                    case AC_LibParam_Type.AC_Bool:
                        image = Resources.ImageResources.par_bool;
                        break;
                }

                // Converts only when an icon was found, so a null image is never passed to ToEto.
                return image == null ? null : AC_Utility.Image.ToEto(image);
            }
        }
        /// <summary>
        /// A heading shows an empty variable name so that only its description appears in the row.
        /// </summary>
        public string LibraryParamVariableName => mLibparam.IsGroupItem ? string.Empty : mLibparam.Name;
    }
}
