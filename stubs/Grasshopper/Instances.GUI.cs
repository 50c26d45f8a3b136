// Stand-in for the Grasshopper host's single instances: the document editor, created on demand, and its canvas.
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;

namespace Grasshopper
{
	public delegate void CanvasCreatedEventHandler(GH_Canvas canvas);

	public static partial class Instances
	{
		private static GH_DocumentEditor mDocumentEditor;

		public static event CanvasCreatedEventHandler CanvasCreated;

		public static GH_DocumentEditor DocumentEditor
		{
			get
			{
				if (mDocumentEditor == null)
				{
					mDocumentEditor = new GH_DocumentEditor();
					ActiveCanvas = mDocumentEditor.Canvas;
					CanvasCreated?.Invoke(ActiveCanvas);
				}
				return mDocumentEditor;
			}
		}

		public static GH_Canvas ActiveCanvas { get; private set; }

		public static Eto.Forms.Window EtoDocumentEditor { get; set; }

		public static void DocumentEditorFadeOut()
		{
			DocumentEditor.Opacity = 0.0;
		}

		public static void DocumentEditorFadeIn()
		{
			DocumentEditor.Opacity = 1.0;
		}
	}
}
