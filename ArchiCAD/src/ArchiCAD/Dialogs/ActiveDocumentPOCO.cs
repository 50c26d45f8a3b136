/*
 * Wraps a Grasshopper document as a row for an Eto dialog list, exposing its display name and file
 * path, and a connected or not-connected status icon picked by the flag given at construction.
 */
using Grasshopper.Kernel;

namespace ArchiCAD.Dialogs
{
    internal class ActiveDocumentPOCO
    {
        private readonly GH_Document documentItem;
        private readonly bool active;

        public ActiveDocumentPOCO(GH_Document doc, bool act, bool curr)
        {
            documentItem = doc;
            active = act;
        }

        public Eto.Drawing.Bitmap Status => active ? AC_Utility.Image.ToEto(Resources.ImageResources.Connected) : AC_Utility.Image.ToEto(Resources.ImageResources.NotConnected);
        public string Name => documentItem.DisplayName;
        /// <summary>
        /// A document without a file path shows an empty string rather than null.
        /// </summary>
        public string Path => documentItem.FilePath != null ? documentItem.FilePath : string.Empty;
        public GH_Document Document => documentItem;
    }
}
