using System;
using System.Linq;

using System.Drawing;

namespace ArchiCAD.Base
{
    /// <summary>
    /// AC_Attr interface
    /// </summary>
    public interface IAC_Attr : IAC_Item
    {
        /// <summary>
        /// AC_Attr Flags
        /// </summary>

        int Flags {
            get;
        }

        /// <summary>
        /// AC_Attr Index
        /// </summary>

        int Index {
            // Index and all other members are get-only through this interface.
            get; // cannot be modified
        }

        /// <summary>
        /// AC_Attr Name
        /// </summary>

        string Name {
            get;
        }

        /// <summary>
        /// AC_Attr IsValid
        /// </summary>

        bool IsValid {
            get;
        }

        /// <summary>
        /// AC_Attr Image
        /// </summary>

        Bitmap PreviewImage {
            get;
        }

        /// <summary>
        /// AC_Attr Text
        /// </summary>

        string PreviewText {
            get;
        }

        /// <summary>
        /// AC_Attr Type
        /// </summary>

        AC_Attr_Type Type {
            get;
        }

        /// <summary>
        /// Creates a Bitmap from the AC_Attr
        /// </summary>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <param name="color">color</param>
        /// <param name="useFrame">render a frame?</param>
        /// <returns>Bitmap</returns>
        Bitmap CreateImage ( int width, int height, Color? color = null, bool useFrame = false );
    }
}
