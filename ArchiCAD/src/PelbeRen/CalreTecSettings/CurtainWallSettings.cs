using System;
using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;
using GrassHopper = GrassHopperConnection;
using PelbeRen.CalreTecAttributes;

namespace PelbeRen.CalreTecSettings
{
    /// <summary>
    /// Provides functionality for storing Curtain Wall settings
    /// </summary>
    public sealed class CurtainWallSettings : GenericSettings
    {
        /// <summary>
        /// Gets or sets frame's material.
        /// </summary>
        public GrassHopper.BuildingMaterialAttributeManaged FrameMaterial
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets panels's material.
        /// </summary>
        public GrassHopper.BuildingMaterialAttributeManaged PanelMaterial
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the offset of curtain wall.
        /// </summary>
        public double? Offset
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets panels's thickness.
        /// </summary>
        public double? Thickness
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets grid scheme of curtain wall.
        /// </summary>
        public CurtainWallSchemeSettings Scheme
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets boundary settings of curtain wall.
        /// </summary>
        public CurtainWallFrameSettings Boundary
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets mullion settings of curtain wall.
        /// </summary>
        public CurtainWallFrameSettings Mullion
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets trans settings of curtain wall.
        /// </summary>
        public CurtainWallFrameSettings Trans
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets main panel settings of curtain wall.
        /// </summary>
        public CurtainWallPanelSettings Main
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets distinct panel settings of curtain wall.
        /// </summary>
        public CurtainWallPanelSettings Distinct
        {
            get;
            set;
        }

        #region IGenericSettings Implementation

        /// <summary>
        /// Gets the settings type of this settings instance.
        /// </summary>
        public override GrassHopper.SettingsTypeManaged SettingsType
        {
            get
            {
                return GrassHopper.SettingsTypeManaged.CurtainWall;
            }
        }

        /// <summary>
        /// Gets the version of curtain wall settings.
        /// </summary>
        new public GH_Version Version
        {
            get
            {
                // Written as the archive version by AC_CurtainWallSettings.Write; Read parses
                // fields only when the major version is 1.
                return new GH_Version(1, 0, 0);
            }
        }

        #endregion IGenericSettings Implementation

        #region Public methods

        /// <summary>
        /// Fills the element with this settings instance.
        /// </summary>
        /// <param name="cw">Curtain wall element.</param>
        public void FillElem(CurtainWallManaged cw)
        {
            // Null settings are copied as they are, so unset optional values stay unset on the
            // element.
            cw.FrameMaterial = FrameMaterial;
            cw.PanelMaterial = PanelMaterial;
            cw.Offset = Offset;
            cw.Thickness = Thickness;

            // When Scheme is null, CWScheme is left untouched rather than cleared, unlike the
            // frame and panel settings below, which are set to null.
            if (Scheme != null)
            {
                cw.CWScheme = new CWSchemeSettingsManaged()
                {
                    GridOrig = Scheme.GridOrigPos,
                    SecGridAngle = Scheme.SecGridAngle,
                    Primary = Scheme.Primary,
                    Secondary = Scheme.Secondary,
                    Pattern = Scheme.Pattern
                };
            }

            cw.Boundary = (Boundary == null) ? null : Boundary.ToManaged();
            cw.Mullion = (Mullion == null) ? null : Mullion.ToManaged();
            cw.Trans = (Trans == null) ? null : Trans.ToManaged();
            cw.Main = (Main == null) ? null : Main.ToManaged();
            cw.Distinct = (Distinct == null) ? null : Distinct.ToManaged();

            cw.PropertySettings = PropertySettings;
            cw.Layer = Layer;
        }

        #endregion Public methods
    }
}
