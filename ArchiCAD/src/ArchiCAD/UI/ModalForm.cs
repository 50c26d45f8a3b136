/*
 * Provides a borderless, topmost popup form that callers can await. ShowAsync shows the form and
 * returns a task, and that task completes with the ModalResult passed to Close(result). Pressing
 * Escape or losing focus closes the form as Cancel. On load, the form places itself beside the
 * mouse pointer.
 */
using System;
using System.Threading.Tasks;

using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.UI
{
    internal abstract class ModalForm : Form
    {
        /// <summary>
        /// TrySetResult ignores every call after the first, so the awaiting caller only ever sees
        /// the first result.
        /// </summary>
        TaskCompletionSource<ModalResult> InnerTask { get; } = new TaskCompletionSource<ModalResult>();

        public ModalForm()
        {
            InitializeComponent();
        }

        public Task<ModalResult> ShowAsync()
        {
            Show();
            Visible = true;

            return InnerTask.Task;
        }

        protected void Close(ModalResult result)
        {
            // The result is set only after Close() runs. If this handler were still attached, a
            // focus loss during closing could re-enter as Cancel and win over the given result.
            LostFocus -= OnLostFocus;
            Close();
            InnerTask.TrySetResult(result);
        }

        void OnLoad(object sender, EventArgs e)
        {
            var pos = new Point(Mouse.Position);
            var screen = Screen.FromPoint(Mouse.Position);
            // Opens 2 px right of the pointer, or flips to the left if it would pass the right
            // edge. It lifts up when within 10 px of the working-area bottom, and is never placed
            // above the working-area top.
            Location = new Point
            {
                X = pos.X + ((pos.X + Size.Width + 2 > screen.WorkingArea.Right) ? -(Size.Width + 2) : 2),
                Y = (pos.Y + Size.Height + 10 > screen.WorkingArea.Bottom) ? Convert.ToInt32(Math.Max(screen.WorkingArea.Top, screen.WorkingArea.Bottom - Size.Height - 10)) : pos.Y
            };
        }

        void OnLostFocus(object sender, EventArgs e)
        {
            Close(ModalResult.Cancel);
        }

        void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Keys.Escape)
                Close(ModalResult.Cancel);
        }

        private void InitializeComponent()
        {
            this.WindowStyle = WindowStyle.None;
            this.ID = "ModalForm";
            this.ShowInTaskbar = false;
            this.Topmost = true;
            this.Load += OnLoad;
            this.Minimizable = false;
            this.Maximizable = false;
            this.Resizable = false;
            this.LostFocus += OnLostFocus;
            this.KeyUp += OnKeyUp;
        }
    }
}
