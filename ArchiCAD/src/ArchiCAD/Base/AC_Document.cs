using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
  /// <summary>
  /// Represents an ArchiCAD document.
  /// </summary>
  [Serializable]
  [DataContract]
  public class AC_Document
  {
    /// <summary>The file name of the document.</summary>
    [DataMember(Name = "DocumentFileName")]
    private readonly string mFileName;

    /// <summary>The unique identifier of the document.</summary>
    [DataMember(Name = "DocumentGuid")]
    private readonly Guid mGuid;

    /// <summary>
    /// Gets the file name of the document.
    /// </summary>
    public string DocumentFileName => mFileName;

    /// <summary>
    /// Gets the unique identifier of the document.
    /// </summary>
    public Guid DocumentGuid => mGuid;

    /// <summary>
    /// Default <see cref="AC_Document"/> constructor.
    /// </summary>
    public AC_Document()
    {
      // The document is stamped with whatever document is active when the object is built, not
      // when it is used.
      mFileName = AC_DocumentManager.Instance.ActiveDocumentName;
      mGuid = AC_DocumentManager.Instance.ActiveDocumentGuid;
    }
  }
}
