/*
 * A generic selector window built on an Eto Form reports how it was dismissed through a task.
 * ShowAsync shows the form and returns the task of a TaskCompletionSource. The cancel, select and
 * deactivate handlers each close the form and then complete that task with Cancel or Ok.
 * TrySetResult ignores every call after the first, so whichever handler runs first decides the
 * result. The attribute selector layer redraws the preview when the mouse leaves, and the fill
 * pattern selector draws it on load.
 */
using System;
using System.ComponentModel;

using System.Collections.Generic;

using Eto;
using Eto.Forms;
using Eto.Drawing;

using System.Threading.Tasks;

using ArchiCAD.Base;

namespace ArchiCAD
{
    namespace Dialogs
    {
        public abstract partial class AC_Selector<T> : Form where T : class
        {
            /// <summary>
            /// Both protected constructors chain through this one. It creates the empty
            /// multi-selection list and a fresh completion source, so each window instance yields a
            /// single result.
            /// </summary>
            AC_Selector(List<T> items)
            {
                mItems = items;

                mSelectedItems = new List<T>();

                mInnerTask = new TaskCompletionSource<AC_Selector_Result>();
            }

            protected AC_Selector(List<T> items, T selected) : this(items)
            {
                mSelected = selected;
            }

            protected AC_Selector(List<T> items, List<T> selectedItems) : this(items)
            {
                // A null selectedItems list leaves the selection empty instead of failing.
                if (selectedItems != null)
                {
                    mSelectedItems.AddRange(selectedItems);
                }
            }

            public T Selected
            {
                get
                {
                    return mSelected;
                }
                set
                {
                    mSelected = value;
                }
            }

            public List<T> SelectedItems
            {
                get
                {
                    return mSelectedItems;
                }

                set
                {
                    // Assigning appends to the existing list instead of replacing it, and the list
                    // object itself is kept: setting [A] after [B] gives [B, A].
                    mSelectedItems.AddRange(value);
                }
            }


            protected void OnCancelButtonClick(object sender, EventArgs args)
            {
                Close();

                mInnerTask.TrySetResult(AC_Selector_Result.Cancel);
            }

            protected void OnDeactivate(object sender, EventArgs args)
            {
                Close();

                // Deactivation counts as Ok when anything is chosen. A null mSelected with two
                // SelectedItems gives Ok, while a null mSelected with none gives Cancel.
                mInnerTask.TrySetResult((mSelected == null && mSelectedItems.Count == 0) ? AC_Selector_Result.Cancel : AC_Selector_Result.Ok);
            }

            protected void Handle_Closing(object sender, CancelEventArgs e)
            {
                
            }

            protected void OnSelectButtonClick(object sender, EventArgs args)
            {
                Close();

                mInnerTask.TrySetResult(AC_Selector_Result.Ok);
            }


            /// <summary>
            /// Show does not block, so callers await the returned task to learn the outcome.
            /// </summary>
            public Task<AC_Selector_Result> ShowAsync()
            {
                Show();

                return mInnerTask.Task;
            }
        }

        public abstract partial class AC_AttributeSelector<T> : AC_Selector<T> where T : class, IAC_Attr
        {
            protected AC_AttributeSelector(List<T> attributes, T selected) : base(attributes, selected) { }

            protected void OnMouseLeave(object sender, EventArgs args)
            {
                CreatePreview(mSelected);
            }
        }

        public partial class AC_FillPattern_Selector : AC_AttributeSelector<AC_FillPattern>
        {
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }

            protected void OnLoad(object sender, EventArgs e)
            {
                CreatePreview(Selected);

                mIconGridView.Invalidate();

                base.OnLoad(sender, e);
            }
        }
    }
}
