using System;
using Grasshopper.Kernel;
using ArchiCAD.Attributes;
using ArchiCAD.Resources;
using GH_IO.Serialization;

namespace ArchiCAD.Params
{
    /// <summary>
    /// Class implementing a font parameter.
    /// </summary>
    public class AC_Font : AC_Param<Types.AC_Font>
    {
        private Types.AC_Font mFont;

        #region Properties (3)

        /// <summary>
        /// Saved documents identify this parameter by this GUID, so it must stay unchanged.
        /// </summary>
        public override System.Guid ComponentGuid => new Guid("{514904DE-A647-4F55-AE22-78E981B86850}");

        /// <summary>
        /// See <see cref="GH_Param{AC_Line_Style_Param}"/> for method documentation.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Input_Param_Font;

        /// <summary>
        /// Gets or sets the font to apply.
        /// </summary>
        public Types.AC_Font Font
        {
            get { return mFont; }
            set
            {
                mFont = value;
            }
        }

        /// <summary>
        /// Yields an empty string when no font is set, so callers need no null check.
        /// </summary>
        public string FontName => mFont == null ? string.Empty : mFont.ToString();

        #endregion Properties
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Font" /> class.
        /// </summary>
        public AC_Font()
            : base(new GH_InstanceDescription(Resources.Resources.AC_FontName_ParamName, Resources.Resources.AC_FontName_ParamNickName,
                Resources.Resources.AC_FontName_ParamDescription, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input))
        {
        }
        #endregion Constructors
        #region Methods (5)

        /// <summary>
        /// Adds all the font to the volatile data.
        /// </summary>
        protected override void CollectVolatileData_Custom()
        {
            // With the connection disabled nothing is collected, not even a stored font.
            if (!IsConnectionEnabled)
            {
                return;
            }

            // A null or invalid font contributes nothing, leaving the volatile data empty.
            if (mFont != null && mFont.IsValid)
            {
                m_data.Append(mFont);
            }
        }
        /// <summary>
        /// See <see cref="AC_Param{AC_Layer}"/> for method documentation.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_FontName_ParamHtml_Title,
                Description = Resources.Resources.AC_FontName_ParamHtml_Description
            };
            formatter.AddRemark(Resources.Resources.AC_FontName_ParamHtml_Remark, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Neutral,
                Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Warning);
            return formatter.HtmlFormat();
        }
        /// <summary>
        /// See <see cref="AC_Param{AC_Layer}"/> for method documentation.
        /// </summary>
        public override void CreateAttributes()
        {
            // Ties this parameter to the canvas attributes that draw and pick the font.
            m_attributes = new ArchiCAD.Attributes.AC_Font(this);
        }
        /// <summary>
        /// See <see cref="AC_Param{AC_Layer}"/> for method documentation.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The font is read before the base data, matching the order used in Write.
                mFont = new Types.AC_Font();
                mFont.Read(reader);

                // A font that reads back invalid is dropped, leaving the parameter unset.
                if (!mFont.IsValid)
                {
                    mFont = null;
                }
            }
            catch (NullReferenceException)
            {
                // In this case the base data is not read.
                return false;
            }

            return base.Read(reader);
        }
        /// <summary>
        /// See <see cref="AC_Param{AC_Layer}"/> for method documentation.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Font data is written ahead of the base data, the order Read expects.
            if (mFont != null)
            {
                mFont.Write(writer);
            }

            return base.Write(writer);
        }

        #endregion Methods
        
    }
}
