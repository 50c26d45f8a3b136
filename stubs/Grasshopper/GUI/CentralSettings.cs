// Stand-in for the Grasshopper host's central settings: the canvas and preview options the plug-in reads.
using System;
using Rhino.Display;

namespace Grasshopper
{
	public static class CentralSettings
	{
		private static bool mCanvasFullNames;

		public static event Action CanvasFullNamesChanged;

		public static bool CanvasObjectIcons { get; set; }

		public static bool CanvasFullNames
		{
			get { return mCanvasFullNames; }
			set
			{
				if (mCanvasFullNames == value)
				{
					return;
				}
				mCanvasFullNames = value;
				CanvasFullNamesChanged?.Invoke();
			}
		}

		public static bool PreviewMeshEdges { get; set; }

		public static PointStyle PreviewPointStyle { get; set; }
	}
}
