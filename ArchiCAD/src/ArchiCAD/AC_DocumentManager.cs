using System;
using Eto.Forms;
using Grasshopper.Kernel;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;

namespace ArchiCAD
{
	/// <summary>
	/// Provides data for the DocumentAdded event.
	/// </summary>
	public class AC_DocumentEventArgs : EventArgs
	{
		/// <summary>
		/// Gets the <see cref="GH_Document"/> that was added to the <see cref="GH_DocumentServer"/> .
		/// </summary>
		private readonly GH_Document mDocument;

		public GH_Document Document
		{
			get { return mDocument; }
		}

		/// <summary>
		/// Constructs a new <see cref="AC_DocumentEventArgs"/> .
		/// </summary>
		/// <param name="document"><see cref="GH_Document"/> that was added to the document server.</param>
		public AC_DocumentEventArgs(GH_Document document)
		{
			mDocument = document;
		}
	}

	/// <summary>
	/// Singleton class for AC document management
	/// </summary>
	public sealed class AC_DocumentManager
	{
		public delegate void AC_DocumentChangedDelegate(object sender, AC_DocumentEventArgs args);

		public delegate void AC_DocumentAddedDelegate(object sender, AC_DocumentEventArgs args);

		public delegate void AC_DocumentRemovedDelegate(object sender, AC_DocumentEventArgs args);

		private static readonly AC_DocumentManager mInstance = new AC_DocumentManager();

		private GH_Document mActiveDocument;

		#region Events

		/// <summary>
		/// Raised when active document changes
		/// </summary>
		public event AC_DocumentChangedDelegate ActiveDocumentChanged;

		/// <summary>
		/// Raised when a document is added
		/// </summary>
		public event AC_DocumentAddedDelegate DocumentAdded;

		/// <summary>
		/// Raised when a document is removed
		/// </summary>
		public event AC_DocumentRemovedDelegate DocumentRemoved;

		#endregion

		/// <summary>
		/// Gets the current active grasshopper document
		/// </summary>
		public GH_Document ActiveDocument
		{
			get { return mActiveDocument; }
		}


		/// <summary>
		/// Returns true if there's at least 1 document defined
		/// </summary>
		public bool HasDocument
		{
			get
			{
				if (Grasshopper.Instances.DocumentServer == null) return false;
				return Grasshopper.Instances.DocumentServer.DocumentCount > 0;
			}
		}

		/// <summary>
		/// Returns AC document manager instance
		/// </summary>
		public static AC_DocumentManager Instance
		{
			get { return mInstance; }
		}

		public string ActiveDocumentName
		{
			get
			{
				// Callers get an empty string rather than null when no document is active.
				if (mActiveDocument == null) return string.Empty;

				// Saved documents are named by their file path; unsaved ones fall back to their
				// display name.
				return mActiveDocument.IsFilePathDefined ? mActiveDocument.FilePath : mActiveDocument.DisplayName;
			}
		}

		public Guid ActiveDocumentGuid
		{
			get
			{
				if (mActiveDocument != null)
					return mActiveDocument.DocumentID;
				// Guid.Empty is returned when no document is active.
				return Guid.Empty;
			}
		}

		/// <summary>
		///  Constructor private for a singleton class
		/// </summary>
		private AC_DocumentManager()
		{
			// The document server must already exist when Instance is first touched, since these
			// subscriptions happen in the static initializer.
			Grasshopper.Instances.DocumentServer.DocumentAdded += DocumentServerOnDocumentAdded;
			Grasshopper.Instances.DocumentServer.DocumentRemoved += DocumentServerOnDocumentRemoved;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~AC_DocumentManager()
		{
			Grasshopper.Instances.DocumentServer.DocumentAdded -= DocumentServerOnDocumentAdded;
			Grasshopper.Instances.DocumentServer.DocumentRemoved -= DocumentServerOnDocumentRemoved;
		}


		/// <summary>
		/// Called when a new document was added to a document server instance.
		/// </summary>
		/// <param name="sender"><see cref="GH_DocumentServer"/> that raised the event.</param>
		/// <param name="doc">New <see cref="GH_Document"/> that was added.</param>
		private void DocumentServerOnDocumentAdded(GH_DocumentServer sender, GH_Document doc)
		{
			// Null here means no document has been added yet, or the active one was removed, so
			// the next added document takes its place.
			if (mActiveDocument == null)
			{
				mActiveDocument = doc;

				// Only the first document added becomes active; later documents are announced
				// through DocumentAdded but never replace an existing active document.
				ActiveDocumentChanged?.Invoke(this, new AC_DocumentEventArgs(mActiveDocument));
			}

			DocumentAdded?.Invoke(this, new AC_DocumentEventArgs(doc));
		}

		/// <summary>
		/// Called when a document was removed from a document server instance.
		/// </summary>
		/// <param name="sender"><see cref="GH_DocumentServer"/> that raised the event.</param>
		/// <param name="doc">=<see cref="GH_Document"/> that was removed.</param>
		private void DocumentServerOnDocumentRemoved(GH_DocumentServer sender, GH_Document doc)
		{
			// Check against a removal of the active document
			if (doc == mActiveDocument)
			{
				// Removing the active document leaves none active, and ActiveDocumentChanged fires
				// with a null Document; no other open document is promoted.
				mActiveDocument = null;

				ActiveDocumentChanged?.Invoke(this, new AC_DocumentEventArgs(mActiveDocument));
			}

			DocumentRemoved?.Invoke(this, new AC_DocumentEventArgs(doc));

		}

		public static bool IsCanvasDocument(GH_Document document)
		{
			// True only when the given document is the one shown on the active canvas; a null
			// document or no canvas gives false.
			return Grasshopper.Instances.ActiveCanvas != null && document != null && Grasshopper.Instances.ActiveCanvas.Document == document;
		}

		public void ExpireActiveDocumentSolution(bool recompute)
		{
			if (mActiveDocument != null)
			{
				// NewSolution runs through AC_Utility.Invoke, so it may be called from non-UI
				// threads such as timer or task continuations.
				AC_Utility.Invoke(new Action(() =>
				{
					mActiveDocument.NewSolution(recompute);
				}));
			}
		}

		public void SetActiveDocument(GH_Document newDocument)
		{
			mActiveDocument = newDocument;
			// Setting the canvas document assumes an active canvas exists; a null newDocument also
			// clears the canvas.
			Grasshopper.Instances.ActiveCanvas.Document = mActiveDocument;

			// Trigger event
			if (ActiveDocumentChanged != null)
				ActiveDocumentChanged(this, new AC_DocumentEventArgs(mActiveDocument));

			// Set all components to recompute
			ExpireActiveDocumentSolution(true);
		}
	}
}
