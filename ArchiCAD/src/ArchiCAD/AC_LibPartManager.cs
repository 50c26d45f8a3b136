using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Commands;

namespace ArchiCAD
{
	/// <summary>
	/// Singleton class for AC library parts management
	/// </summary>
	public sealed class AC_LibPartManager
	{
		#region Events

		/// <summary>
		/// Raised when library parts collection changes
		/// </summary>
		public event AC_LibPartsChangedDelegate LibPartsChanged;

		#endregion

		public delegate void AC_LibPartsChangedDelegate(object sender, EventArgs args);

		private static readonly AC_LibPartManager mInstance = new AC_LibPartManager();

		#region Properties

		/// <summary>
		/// Returns AC library part manager instance
		/// </summary>
		public static AC_LibPartManager Instance
		{
			get { return mInstance; }
		}

		/// <summary>
		/// Keyed by AC_LibPart, so lookups rely on that type's equality and hash code.
		/// </summary>
		private readonly ConcurrentDictionary<AC_LibPart, List<AC_LibParam>> mLibPartParamsCache = new ConcurrentDictionary<AC_LibPart, List<AC_LibParam>>();
		/// <summary>
		/// Keyed by library part type id; each entry holds the full list returned for that type.
		/// </summary>
		private readonly ConcurrentDictionary<int, List<AC_LibPart>> mLibPartsCache = new ConcurrentDictionary<int, List<AC_LibPart>>();

		#endregion

		#region Private Constructor/Destructor

		/// <summary>
		/// Private constructor
		/// </summary>
		private AC_LibPartManager()
		{
			// Subscribe to the connection event.
			AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~AC_LibPartManager()
		{
			// Unsubscribe to the connection event.
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// The event handler for connection changes.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="args">Event arguments</param>
		private void OnConnectionChangedEvent(object sender, ConnectionChangedEventArgs args)
		{
			// Cached library parts and parameters may belong to the previous session, so they are
			// discarded on each reconnect.
			if (args.IsConnected)
			{
				// On changed, wipe out caches
				WipeCaches();
			}
		}

		#endregion

		public async Task<AC_LibPart> GetDefaultLibPartAsync(AC_Elem_Type type, CancellationToken cToken)
		{
			try
			{
				return (AC_LibPart)await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetDefaultLibPart(type), cToken);
			}
			catch (TaskCanceledException)
			{
				// A cancelled request yields null instead of throwing, as do the other cancellable
				// methods here except ValidateLibPart.
				return null;
			}
		}

		public Task<AC_LibPart> GetDefaultLibPartAsync(AC_Elem_Type type)
		{
			return GetDefaultLibPartAsync(type, CancellationToken.None);
		}


		/// <summary>
		/// Get library part parameters
		/// </summary>
		/// <param name="libPart">Library part instance</param>
		/// <param name="cToken">Cancellation token</param>
		/// <returns>The list of parameters</returns>
		public async Task<List<AC_LibParam>> GetLibPartParamsAsync(AC_LibPart libPart, CancellationToken cToken)
		{
			List<AC_LibParam> response;
			// A cache hit returns the same list instance to every caller, so callers should not
			// modify it.
			if (mLibPartParamsCache.TryGetValue(libPart, out response)) return response;

			try
			{
				var retVal = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetLibPartParams(libPart), cToken);
				response = (List<AC_LibParam>)retVal;
			}
			catch (TaskCanceledException)
			{
				// Cancelled requests are not cached, so the next call asks again.
				return null;
			}

			// Two concurrent misses may both query; the later result simply overwrites the earlier
			// one.
			response = mLibPartParamsCache.AddOrUpdate(libPart, response,
				(AC_LibPart key, List<AC_LibParam> oldValue) => response);

			return response;
		}

		public Task<List<AC_LibParam>> GetLibPartParamsAsync(AC_LibPart libPart)
		{
			return GetLibPartParamsAsync(libPart, CancellationToken.None);
		}


		/// <summary>
		/// Get library parts based on type
		/// </summary>
		/// <param name="type">Library part type</param>
		/// <param name="cToken">Cancellation token</param>
		/// <returns>List of library parts</returns>
		public async Task<List<AC_LibPart>> GetLibPartsAsync(int type, CancellationToken cToken)
		{
			List<AC_LibPart> response;
			if (mLibPartsCache.TryGetValue(type, out response)) return response;

			try
			{
				var retVal = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetLibParts(type), cToken);
				response = (List<AC_LibPart>)retVal;
			}
			catch (TaskCanceledException)
			{
				return null;
			}

			response = mLibPartsCache.AddOrUpdate(type, response,
				(int key, List<AC_LibPart> oldValue) => response);

			return response;
		}

		public Task<List<AC_LibPart>> GetLibPartsAsync(int type)
		{
			return GetLibPartsAsync(type, CancellationToken.None);
		}


		/// <summary>
		/// This function creates library part in Archicad
		/// </summary>
		/// <param name="builders">Newly created library part builders</param>
		/// <param name="guid">Affected component guid</param>
		/// <param name="cToken">Cancellation token</param>
		/// <returns></returns>
		public async Task<List<AC_LibPart>> CreateLibPartsAsync(IEnumerable<AC_LibPart.Builder> builders, Guid guid, CancellationToken cToken)
		{
			try
			{
				return (List<AC_LibPart>)await AC_CommandProcessor.Instance.ExecuteCommand(new AC_CreateLibParts(builders, guid), cToken);
			}
			catch (TaskCanceledException)
			{
				//ignored
			}

			return null;
		}

		public Task<List<AC_LibPart>> CreateLibPartsAsync(IEnumerable<AC_LibPart.Builder> builders, Guid guid)
		{
			return CreateLibPartsAsync(builders, guid, CancellationToken.None);
		}


		/// <summary>
		/// This function delete library part in Archicad
		/// </summary>
		/// <param name="guid">Component grasshopper guid</param>
		/// <param name="cToken">Cancellation token</param>
		/// <returns></returns>
		public async Task DeleteLibPartsAsync(Guid guid, CancellationToken cToken)
		{
			try
			{
				await AC_CommandProcessor.Instance.ExecuteCommand(new AC_DeleteLibParts(guid), cToken);
			}
			catch (TaskCanceledException)
			{
				//ignored
			}
		}

		public Task DeleteLibPartsAsync(Guid guid)
		{
			return DeleteLibPartsAsync(guid, CancellationToken.None);
		}

		/// <summary>
		/// This function is responsible to signal library part changed event
		/// </summary>
		public void OnLibPartsChanged()
		{
			// Caches are wiped before notifying so that handlers reloading parts get fresh data.
			WipeCaches();

			LibPartsChanged?.Invoke(this, EventArgs.Empty);
		}

		public async Task<AC_LibPart> ValidateLibPart(AC_LibPart libPart, CancellationToken cToken)
		{
			// A part found in the cached list for its type is accepted without a round trip;
			// otherwise the server decides.
			if (mLibPartsCache.ContainsKey(libPart.TypeId))
			{
				List<AC_LibPart> parts;
				if (mLibPartsCache.TryGetValue(libPart.TypeId, out parts))
				{
					if (parts.Contains(libPart)) return libPart;
				}
			}
			// Cancellation is not caught here, unlike the other cancellable methods.
			return (AC_LibPart)await AC_CommandProcessor.Instance.ExecuteCommand(new AC_ValidateLibPart(libPart), cToken);
		}

		public Task<AC_LibPart> ValidateLibPart(AC_LibPart libPart)
		{
			return ValidateLibPart(libPart, CancellationToken.None);
		}


		/// <summary>
		/// Wipes out cache so new values are queried
		/// </summary>
		public void WipeCaches()
		{
			mLibPartsCache.Clear();
			mLibPartParamsCache.Clear();
		}
	}
}
