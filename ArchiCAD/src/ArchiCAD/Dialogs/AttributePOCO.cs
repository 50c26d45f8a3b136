/*
 * Wraps model attributes, favorites and story items in read-only view objects whose properties
 * turn the wrapped data into Eto bitmaps and display strings. Each constructor only stores the
 * given object. Nothing is cached, so every read of an icon property renders or converts a fresh
 * bitmap, and every string property is recomputed from the wrapped object. Flag-driven icons
 * either pick between two resource images or return null when the flag is off, so a column can
 * show nothing for that row. Subclasses that declare their own Icon or Name replace the base value
 * only when accessed through the subclass type.
 */
using Eto.Drawing;

namespace ArchiCAD.Dialogs
{
    using System;

    using ArchiCAD.Base;
    using ArchiCAD.Palettes;
    using ArchiCAD.Resources;

    /// <summary>
    /// Generic base for the attribute wrappers; the AC_Attr constraint lets it call CreateImage and
    /// Name on any attribute subtype.
    /// </summary>
    internal class AttributePOCO<T> where T : AC_Attr
    {
        private readonly T mAttrib;
        public AttributePOCO(T attrib)
        {
            this.mAttrib = attrib;
        }

        public T Attrib { get => this.mAttrib; }

        /// <summary>
        /// Renders a 32 by 16 preview of the attribute on each read and converts it to an Eto
        /// bitmap.
        /// </summary>
        public Bitmap Icon => AC_Utility.Image.ToEto(this.mAttrib.CreateImage(32, 16));

        public string Name => this.mAttrib.Name;
    }

    internal class CompositeAttributePOCO<T> : AttributePOCO<T> where T : AC_Composite
    {
        public CompositeAttributePOCO(T attrib) : base(attrib)
        {
        }

        /// <summary>
        /// Each usage flag is checked on its own, so a composite marked for both walls and slabs
        /// yields two icons while the other two return null.
        /// </summary>
        public Bitmap WallIconIfAny => Attrib.IsWall ? AC_Utility.Image.ToEto(ImageResources.Input_Param_Wall) : null;

        public Bitmap SlabIconIfAny => Attrib.IsSlab ? AC_Utility.Image.ToEto(ImageResources.Input_Param_Slab) : null;

        public Bitmap RoofIconIfAny => Attrib.IsRoof ? AC_Utility.Image.ToEto(ImageResources.Input_Param_Roof) : null;

        public Bitmap ShellIconIfAny => Attrib.IsShell ? AC_Utility.Image.ToEto(ImageResources.Input_Param_Shell) : null;
    }

    internal class LayerAttributePOCO<T> : AttributePOCO<T> where T : AC_Layer
    {
        public LayerAttributePOCO(T attrib) : base(attrib)
        {
        }

        public Bitmap LockIcon => Attrib.IsLocked ? AC_Utility.Image.ToEto(ImageResources.Input_Layer_Locked) : AC_Utility.Image.ToEto(ImageResources.Input_Layer_UnLocked);

        public Bitmap VisibilityIcon => Attrib.IsHidden ? AC_Utility.Image.ToEto(ImageResources.Input_Layer_Hidden) : AC_Utility.Image.ToEto(ImageResources.Input_Layer_Visible);

        public Bitmap WireFrameIcon => Attrib.IsForceToWire ? AC_Utility.Image.ToEto(ImageResources.Input_Layer_Wire) : AC_Utility.Image.ToEto(ImageResources.Input_Layer_Shaded);

        /// <summary>
        /// Splits the name at its first dot: "Walls.Ext" gives "Walls" here and ".Ext" from
        /// Extension. A name with no dot is returned whole with an empty Extension, and so is one
        /// whose only dot is at index 0, such as ".tmp".
        /// </summary>
        public string Name
        {
            get
            {
                int index = Attrib.Name.IndexOf(".", StringComparison.Ordinal);
                return index > 0 ? Attrib.Name.Substring(0, index) : Attrib.Name;
            }
        }
        public string Extension
        {
            get
            {
                int index = Attrib.Name.IndexOf(".", StringComparison.Ordinal);
                // The extension keeps its leading dot and runs to the end of the name, so any
                // later dots stay in it.
                return index > 0 ? Attrib.Name.Substring(index, Attrib.Name.Length - index) : string.Empty;
            }
        }
    }

    internal class MaterialAttributePOCO<T> : AttributePOCO<T> where T : AC_Material
    {
        public MaterialAttributePOCO(T attrib) : base(attrib)
        {
        }

        /// <summary>
        /// Hides the base 32 by 16 icon with a square 16 by 16 one when read through this type.
        /// </summary>
        public Bitmap Icon => AC_Utility.Image.ToEto(Attrib.CreateImage(16, 16));

        /// <summary>
        /// Returns null when the fill pattern value is zero; otherwise returns a 24 by 16 preview
        /// of the pattern.
        /// </summary>
        public Bitmap FillIconIfAny => this.Attrib.FillPattern.Pattern != 0 ? AC_Utility.Image.ToEto(this.Attrib.FillPattern.CreateImage(24, 16)) : null;

        public Bitmap TextureconIfAny => Attrib.HasTexture ? AC_Utility.Image.ToEto(ImageResources.HasTexture) : null;
    }

    internal class ProfileAttributePOCO<T> : AttributePOCO<T> where T : AC_Profile
    {
        public ProfileAttributePOCO(T attrib) : base(attrib)
        {
        }

        public Bitmap WallIconIfAny => Attrib.IsWall ? AC_Utility.Image.ToEto(ImageResources.Input_Param_Wall) : null;

        public Bitmap BeamIconIfAny => Attrib.IsBeam ? AC_Utility.Image.ToEto(ImageResources.Input_Param_Beam) : null;

        public Bitmap ColumnIconIfAny => Attrib.IsColumn ? AC_Utility.Image.ToEto(ImageResources.Input_Param_Colu) : null;
    }

    internal class FavoritePOCO
    {
        private readonly AC_Favorite mFavorite;
        /// <summary>
        /// Unlike the attribute wrappers, the icon is supplied by the caller and returned
        /// unchanged.
        /// </summary>
        private readonly Bitmap      mImage;

        public FavoritePOCO(AC_Favorite favorite, Bitmap image)
        {
            this.mFavorite = favorite;
            this.mImage    = image;
        }

        public AC_Favorite Favorite    => mFavorite;
        public Bitmap      Icon        => mImage;
        public string      Name        => mFavorite.Name;
    }

    internal class StoryItemPOCO
    {
        private readonly AC_StoryItem mStoryItem;

        public StoryItemPOCO(AC_StoryItem storyItem)
        {
            this.mStoryItem = storyItem;
        }

        public AC_StoryItem StoryItem => mStoryItem;
        public string       Number    => mStoryItem.Index.ToString();
        public string       Name      => mStoryItem.Name;
        public string       Elevation => mStoryItem.Elevation.ToString();
    }

    internal class LineTypeAttributePOCO<T> : AttributePOCO<T> where T : AC_LineType
    {
        public LineTypeAttributePOCO(T attrib) : base(attrib)
        {
        }

        /// <summary>
        /// Uses a wider 190 by 23 preview in place of the base 32 by 16 icon.
        /// </summary>
        public Bitmap Icon => AC_Utility.Image.ToEto(Attrib.CreateImage(190, 23));
    }
}
