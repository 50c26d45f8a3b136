using Eto.Forms;

#if MAC
using Eto.Mac.Forms.Controls;
using Eto.Mac.Forms;
#endif


namespace ArchiCAD.Dialogs
{
    /// <summary>
    /// Eto resolves the platform handler through this interface, so a handler implementing it must
    /// be registered or Handler casts fail.
    /// </summary>
    [Eto.Handler(typeof(IHandler))]
    public class ACGridView : GridView
    {
        public interface IHandler : GridView.IHandler
        {
            /// <summary>
            /// Returns the row index under the mouse, or -1 when no row is there.
            /// </summary>
            int GetRowAtPosition(MouseEventArgs args);
        }

        public ACGridView() : base() { }

        IHandler Handler { get { return (IHandler)base.Handler; } }

        public int GetRowAtPosition(MouseEventArgs args)
        {
            return Handler.GetRowAtPosition(args);
        }

    }
}
