// Stand-in for the Grasshopper host: the list of open documents.
using System.Collections;
using System.Collections.Generic;

namespace Grasshopper.Kernel
{
	public delegate void GH_DocumentServerEventHandler(GH_DocumentServer sender, GH_Document doc);

	public class GH_DocumentServer : IEnumerable<GH_Document>
	{
		private readonly List<GH_Document> mDocuments = new List<GH_Document>();

		public event GH_DocumentServerEventHandler DocumentAdded;
		public event GH_DocumentServerEventHandler DocumentRemoved;

		public int DocumentCount => mDocuments.Count;

		public void AddDocument(GH_Document document)
		{
			if (mDocuments.Contains(document)) return;
			mDocuments.Add(document);
			DocumentAdded?.Invoke(this, document);
		}

		public void RemoveDocument(GH_Document document)
		{
			if (!mDocuments.Remove(document)) return;
			document.ContextChanged(GH_DocumentContext.Close);
			DocumentRemoved?.Invoke(this, document);
		}

		public IEnumerator<GH_Document> GetEnumerator()
		{
			return mDocuments.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
