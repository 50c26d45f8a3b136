/*
 * Specializes the attribute selector for layers: on load it sorts the attributes, fills and
 * redraws the grid, then scrolls to the first selected row, while layers draw no preview.
 */
#pragma warning disable SA1403
using System;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
    public class AC_Layer_Selector : AC_AttributeSelector<AC_Layer>
    {
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
                components.Dispose();
            base.Dispose( disposing );
        }

        public GridColumn get_SortColumn( )
        {
            return mSortCol;
        }
        
        protected void OnLoad( object sender, EventArgs e )
        {
            // Sorting runs before population so the grid fills in sorted order.
            SortAttributesByColumn();
            PopulateGridView();
            mLayerGridView.Invalidate();
            // Scrolling is skipped when nothing is selected.
            if( mLayerGridView.SelectedItems.Any() )
            {
                mLayerGridView.ScrollToRow( mLayerGridView.SelectedRows.First() );
            }
            
            base.OnLoad( sender, e );
        }

        protected override void CreatePreview( AC_Layer attr )
        {
            // Layers draw no preview.
            return;
        }
    }
}
