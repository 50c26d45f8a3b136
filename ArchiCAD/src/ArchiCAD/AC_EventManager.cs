using System;
using System.Diagnostics;
using System.Timers;
using ArchiCAD.Commands;
using ArchiCAD.Events;
using ArchiCAD.Resources;

namespace ArchiCAD
{
	/// <summary>
	/// Singleton class to handle event management
	/// </summary>
	public sealed class AC_EventManager
	{
		private static readonly AC_EventManager mInstance = new AC_EventManager();
		private readonly Timer mTimer;

		/// <summary>
		/// Retrieves AC event manager instance
		/// </summary>
		public static AC_EventManager Instance
		{
			get { return mInstance; }
		}

		/// <summary>
		/// Private constructor
		/// </summary>
		private AC_EventManager()
		{
			// Create the timer object
			mTimer = new Timer();
			mTimer.Interval = 500; // half a second
			// Polls for changes every 500 ms while started; each tick sends one GetChanges
			// request.
			mTimer.Elapsed += Get_And_Handle_AC_Event;

			// Attach timer to main thread
			mTimer.SynchronizingObject = Grasshopper.Instances.DocumentEditor;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~AC_EventManager()
		{
			// Stop timer
			mTimer.Stop();
		}

		/// <summary>
		/// Ask Archicad for a triggered event
		/// If we have one, process it
		/// </summary>
		/// <param name="sender">Elapsed event sender</param>
		/// <param name="args">Elapsed event arguments</param>
		private async void Get_And_Handle_AC_Event(object sender, ElapsedEventArgs args)
		{
			try
			{
				// Send the request
				string serializedCommand = AC_Utility.Object.Serialize_Remoting(new AC_AddonCommandRequest<object>(Resources.Resources.AC_JSON_Cmd_GetChanges, null));
				var response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<IEvent>>(await AC_ConnectionManager.Instance.SendAsync(serializedCommand));

				// A failed or empty response is treated the same as no event.
				var acEvent = response != null && response.Succeeded ? response.Result : null;

				// Check if there are events to be processed
				if (acEvent != null && !(acEvent is AC_NoChanges))
				{
					acEvent.HandleEvent();
				}
			}
			catch (Exception e)
			{
				// Errors are only logged, so polling continues on the next tick.
				Debug.WriteLine(nameof(AC_EventManager) + " " + e);
			}
		}

		/// <summary>
		/// Start the event manager and monitor AC events
		/// </summary>
		public void Start()
		{
			mTimer.Start();
		}

		/// <summary>
		/// Stop the event manager and stop monitoring AC events
		/// </summary>
		public void Stop()
		{
			mTimer.Stop();
		}
	}
}
