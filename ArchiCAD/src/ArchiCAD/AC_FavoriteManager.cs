using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Commands;
using ArchiCAD.Model.Common;
using ArchiCAD.Resources;

namespace ArchiCAD
{
	/// <summary>
	/// Singleton class for AC favorites management
	/// </summary>
	public sealed class AC_FavoriteManager
	{
		/// <summary>
		/// Favorite validate
		/// </summary>
		public event AC_FavoriteValidateDelegate FavoriteValidate = null;
		public delegate void AC_FavoriteValidateDelegate(object sender);

		/// <summary>
		/// Constructor
		/// </summary>
		private AC_FavoriteManager()
		{
			// Subscribe to the connection event.
			AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~AC_FavoriteManager()
		{
			// Unsubscribe from the connection event.
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
		}

		#region Event Handlers

		/// <summary>
		/// The event handler for connection changes.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="args">Event arguments</param>
		private void OnConnectionChangedEvent(object sender, ConnectionChangedEventArgs args)
		{
			// Only a new connection triggers validation; disconnects are ignored because there is
			// nothing to validate against.
			if (args.IsConnected)
			{
				// On changed, validate favorite
				ValidateFavorite();
			}
		}

		#endregion

		/// <summary>
		/// Validate favorite and notify for changes
		/// </summary>
		public void ValidateFavorite()
		{
			// Subscribers are expected to re-check their favorites; the event carries no data
			// about which ones changed.
			FavoriteValidate?.Invoke(this);
		}

		/// <summary>
		/// Returns AC favorite manager instance
		/// </summary>
		public static AC_FavoriteManager Instance { get; } = new AC_FavoriteManager();

		/// <summary>
		/// Returns current favorites from Archicad
		/// </summary>
		/// <returns></returns>
		public async Task<IEnumerable<Favorite>> GetFavoritesAsync()
		{
			// The command result is cast directly, so it must already be a Favorite sequence.
			return (IEnumerable<Favorite>)await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetFavorites());
		}

		/// <summary>
		/// Checks if favorite is valid
		/// </summary>
		/// <param name="favorite">Favorite instance</param>
		/// <returns>Valid favorite or not</returns>
		public async Task<bool> ValidateFavorite(Favorite favorite)
		{
			return (bool)await AC_CommandProcessor.Instance.ExecuteCommand(new AC_ValidateFavorite(favorite));
		}
	}
}
