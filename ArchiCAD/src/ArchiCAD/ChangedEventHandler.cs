/*
 * Declares delegate types for property and classification change events.
 */
namespace ArchiCAD
{
  namespace Dialogs
  {
    public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);
    public delegate void ClassificationChangedEventHandler(object sender, ClassificationChangedEventArgs e);
  }
}
