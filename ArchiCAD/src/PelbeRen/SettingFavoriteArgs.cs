using GrassHopperConnection;
using System;

namespace PelbeRen
{
    /// <summary>
    /// Data object which stores information about the settings type
    /// whose favorites are requested, and the callback receiving them.
    /// </summary>
    public class SettingFavoriteArgs : EventArgs
    {
        /// <summary>
        /// The settings type to modify.
        /// </summary>
        public SettingsTypeManaged Type { get; set; }

        /// <summary>
        /// Callback usable for modifying used components.
        /// </summary>
        public SettingFavoritesDelegate Callback { get; set; }
    }
}
