/*
 * Keeps a single connection to a local Archicad HTTP server on the loopback address and reports
 * its state to the rest of the add-in through two status objects and two events. The manager
 * starts disconnected. StartConnection checks the version, initializes the project and starts
 * event processing before it flips the status to connected. Connecting starts a one-second timer
 * that polls IsAlive: a failed poll drops the connection, and a modal dialog in Archicad only
 * suspends it. SendAsync refuses to talk unless the manager is both connected and not suspended.
 * SendCommand does not check either flag.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Timers;

using Grasshopper;
using Grasshopper.Kernel;

using ArchiCAD.Commands.Http;
using ArchiCAD.Environment;
using ArchiCAD.Resources;

namespace ArchiCAD
{
	/// <summary>
	/// Holds an error message whose presence means the state is bad. A null or empty message means
	/// no error, so the parameterless constructor starts in the good state.
	/// </summary>
	public sealed class ConnectionStatus
	{
		public string ErrorMessage { get; private set; }
		public bool HasError => !string.IsNullOrEmpty(ErrorMessage);

		public ConnectionStatus() {}
		public ConnectionStatus(string errorMessage)
		{
			ErrorMessage = errorMessage;
		}

		public void Clear()
		{
			ErrorMessage = string.Empty;
		}

		public void Set(string message)
		{
			ErrorMessage = message;
		}
	}

	public sealed class ConnectionChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The args hold a reference to the manager's own status object, not a copy, so IsConnected
		/// and Message read its state at the moment they are accessed.
		/// </summary>
		public ConnectionStatus ConnectionStatus { get; init; }
		public bool IsConnected => !ConnectionStatus.HasError;
		public string Message => ConnectionStatus.ErrorMessage;
	}

	public sealed class ConnectionSuspendedEventArgs : EventArgs
	{
		public ConnectionStatus ConnectionSuspendedStatus { get; init; }
		public bool IsConnectionSuspended => ConnectionSuspendedStatus.HasError;
		public string Message => ConnectionSuspendedStatus.ErrorMessage;
	}

	public sealed class AC_ConnectionManager
	{
		/// <summary>
		/// Requests always go to the local machine; only the port can change.
		/// </summary>
		private const string mServerAddress = "http://127.0.0.1";
		private int mServerPort = 19723;

		private readonly HttpClient mCommandClient;
		private readonly Timer mConnectionCheckTimer;

		public delegate void ConnectionChangedDelegate(object sender, ConnectionChangedEventArgs args);
		public event ConnectionChangedDelegate ConnectionChangedEvent;

		public delegate void ConnectionSuspendedDelegate(object sender, ConnectionSuspendedEventArgs args);
		public event ConnectionSuspendedDelegate ConnectionSuspendedEvent;

		/// <summary>
		/// Created on first access; the constructor is private, so this is the only instance.
		/// </summary>
		public static AC_ConnectionManager Instance { get; } = new();
		public ConnectionStatus ConnectionSuspendedStatus { get; } = new();
		/// <summary>
		/// Starts with the connection error set, so IsConnected is false until
		/// ChangeConnectionStatus(true) runs.
		/// </summary>
		public ConnectionStatus ConnectionStatus { get; } = new(Resources.Resources.Connection_Error);

		public bool IsConnected
		{
			get { return !ConnectionStatus.HasError; }
		}

		public bool IsConnectionEnabled
		{
			// True only when connected and not suspended; this is the gate SendAsync checks.
			get { return !ConnectionStatus.HasError && !ConnectionSuspendedStatus.HasError; }
		}

		public int Port
		{
			get { return mServerPort; }
			set
			{
				// Cancels every request in flight on the shared client, so nothing still waiting
				// on the old port survives the change.
				mCommandClient.CancelPendingRequests();
				mServerPort = value;
			}
		}

		private AC_ConnectionManager() 
		{
			// init HTTP client
			mCommandClient = new HttpClient();
			// 1 * 60 * 60 * 24 seconds is 86400 seconds, one day, so long-running commands are
			// effectively never cut off by the client.
			mCommandClient.Timeout = TimeSpan.FromSeconds(1 * 60 * 60 * 24);

			// connection check timer init for Archicad
			mConnectionCheckTimer = new Timer();
			mConnectionCheckTimer.Interval = 1000;
			mConnectionCheckTimer.Elapsed += CheckArchicad;
			// With a SynchronizingObject set, System.Timers.Timer raises Elapsed on that control's
			// thread, so CheckArchicad runs on the Grasshopper editor's UI thread.
			mConnectionCheckTimer.SynchronizingObject = Instances.DocumentEditor;
		}

		~AC_ConnectionManager()
		{
			mConnectionCheckTimer.Stop();
			AC_EventManager.Instance.Stop();
		}

		/// <summary>
		/// Sets the message and raises the event only on the change from not suspended to
		/// suspended; later calls keep the first message.
		/// </summary>
		private void SuspendConnection(string message)
		{
			if (ConnectionSuspendedStatus.HasError)
			{
				return;
			}
			ConnectionSuspendedStatus.Set(message);
			SendConnectionSuspendedEvent();
		}

		/// <summary>
		/// Raises the event only on the change from suspended back to enabled.
		/// </summary>
		private void ResumeConnection()
		{
			if (!ConnectionSuspendedStatus.HasError)
			{
				return;
			}
			ConnectionSuspendedStatus.Clear();
			SendConnectionSuspendedEvent();
		}

		// basic http request to check there is an Archicad with the Live Link Server running
		private async Task<bool> IsAlive()
		{
			try
			{
				bool result = await Environment.Environment.Project.CommandExecutor.Execute(new IsAlive());
				// Only a true result clears a suspension; a false result without an exception
				// leaves the suspension flag as it was.
				if (result)
				{
					ResumeConnection();
				}
				return result;
			}
			catch (Commands.ActiveModalDialogException ex)
			{
				// Archicad is busy with a modal dialog: the connection counts as alive, so the
				// timer keeps it, but it is marked suspended.
				SuspendConnection(ex.Message);
				return true;
			}
			catch (Commands.OngoingUserInputException)
			{
				// we do not update the error message, we keep the last one
				return true;
			}
			catch (Exception)
			{
				// Any other failure counts as dead, and the caller then disconnects.
				return false;
			}
		}

		private async Task<bool> IsVersionCompatible()
		{
			try
			{
				Version archicadVersion = await Environment.Environment.Project.CommandExecutor.Execute(new GetVersion());
				// Only major versions are compared: 27.1 against 27.3 passes, 26.x against 27.x
				// fails.
				return archicadVersion.Major == AC_Utility.ArchicadVersion.Major;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void SendConnectionChangedEvent()
		{
			if (ConnectionChangedEvent != null)
			{
				ConnectionChangedEventArgs args = new() { ConnectionStatus = ConnectionStatus };
				AC_Utility.Invoke(ConnectionChangedEvent, this, args);
			}
		}

		private void SendConnectionSuspendedEvent()
		{
			if (ConnectionSuspendedEvent != null)
			{
				ConnectionSuspendedEventArgs args = new() { ConnectionSuspendedStatus = ConnectionSuspendedStatus };
				AC_Utility.Invoke(ConnectionSuspendedEvent, this, args);
			}
		}

		private void ChangeConnectionStatus(bool isConnected)
		{
			// A no-op when nothing changes, so repeated disconnects from the timer do not re-fire
			// events or clear the project again.
			if (IsConnected == isConnected)
			{
				return;
			}

			// Drops in-flight requests before the status changes so their results do not land in
			// the new state.
			mCommandClient.CancelPendingRequests();
			ConnectionStatus.Set(isConnected ? string.Empty : Resources.Resources.Connection_Error);
			SendConnectionChangedEvent();
			// Subscribers and the document recompute see the new status, because it is set before
			// these calls.
			AC_DocumentManager.Instance.ExpireActiveDocumentSolution(recompute: true);
			if (IsConnected)
			{
				AC_EventManager.Instance.Start();
				mConnectionCheckTimer.Start();
			}
			else
			{
				// On disconnect the cached project is cleared and polling stops; polling only
				// resumes through a later StartConnection.
				Environment.Environment.Project.Clear();
				AC_EventManager.Instance.Stop();
				mConnectionCheckTimer.Stop();
			}
		}

		// create a formatted request message
		private HttpRequestMessage CreateRequestMessage(string requestMsg)
		{
			return CreateRequestMessage(requestMsg, mServerPort);
		}

		private HttpRequestMessage CreateRequestMessage(string requestMsg, int portNumber)
		{
			StringContent postContent = new StringContent(requestMsg);
			return new HttpRequestMessage(HttpMethod.Post, $"{mServerAddress}:{portNumber}") { Content = postContent };
		}

		private async void CheckArchicad(object sender, ElapsedEventArgs args)
		{
			if (!await IsAlive())
			{
				// Only a dead result acts here; reconnecting is never done by the timer.
				ChangeConnectionStatus(false);
			}
		}

		public async Task<string> SendAsync(string commandName, string requestMsg, bool forced = false)
		{
			// With forced set, the enabled check is skipped, so a request can be sent while
			// disconnected or suspended.
			if (!forced && !IsConnectionEnabled)
			{
				return string.Empty;
			}

			try
			{
				HttpRequestMessage postMsg = CreateRequestMessage(requestMsg);
				HttpResponseMessage response = await mCommandClient.SendAsync(postMsg);
				return await response.Content.ReadAsStringAsync();
			}
			catch (Exception)
			{
				// Network and HTTP failures are flattened to an empty string, the same value as a
				// refused send, so callers cannot tell the two apart.
				return string.Empty;
			}
		}
		public async Task<string> SendAsync(string requestMsg)
		{
			if (!IsConnectionEnabled)
			{
				return string.Empty;
			}

			try
			{
				HttpRequestMessage postMsg = CreateRequestMessage(requestMsg);
				HttpResponseMessage response = await mCommandClient.SendAsync(postMsg);
				return await response.Content.ReadAsStringAsync();
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Has no enabled check and no exception handling; failures propagate to the caller, and
		/// the response content is returned unread.
		/// </summary>
		public async Task<HttpContent> SendCommand(HttpContent content)
		{
			HttpRequestMessage postMsg = new() { 
				Method = HttpMethod.Post, 
				RequestUri = new Uri($"{mServerAddress}:{mServerPort}"), 
				Content = content
			};
			HttpResponseMessage response = await mCommandClient.SendAsync(postMsg);
			return response.Content;
		}

		/// <summary>
		/// Sends the alive check to the given port, not to Port: -1 when nothing answers there, 0 when
		/// the application answers but this manager is not connected, 1 when it answers and is connected.
		/// </summary>
		public async Task<int> CheckPortAsync(int port)
		{
			try
			{
				HttpResponseMessage response = await mCommandClient.SendAsync(CreateRequestMessage("{\"command\":\"API.IsAlive\"}", port));
				// A non-success HTTP status throws here and is reported as -1, the same as no
				// answer.
				response.EnsureSuccessStatusCode();
			}
			catch (Exception)
			{
				return -1;
			}
			return IsConnected ? 1 : 0;
		}

		public async Task<bool> StartConnection()
		{
			// Each step must succeed before the next; a failure returns false and leaves the
			// status disconnected.
			bool isVersionCompatible = await IsVersionCompatible();
			if (!isVersionCompatible)
			{
				return false;
			}

			bool isProjectInit = await Environment.Environment.Project.Init();
			if (!isProjectInit)
			{
				return false;
			}

			// The Rhino interface language is turned into a lowercase culture name, for example
			// en-US becomes en-us.
			string languageName = new CultureInfo(Rhino.ApplicationSettings.AppearanceSettings.LanguageIdentifier).Name.ToLower();
			await Commands.AC_CommandProcessor.Instance.ExecuteCommand(new Commands.AC_StartEventProcessing(Versioning.VersionString, AC_Utility.RhinoVersion.ToString(), AC_Utility.RhinoUserId, languageName, Resources.Resources.AC_Analytics_Default_Platform_Win));

			// Marking the connection as connected is what starts the event manager and the polling
			// timer.
			ChangeConnectionStatus(true);

			return true;
		}

		public void BreakConnection()
		{
			ChangeConnectionStatus(false);
		}
	}
}
