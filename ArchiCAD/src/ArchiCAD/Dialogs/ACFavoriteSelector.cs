/*
 * Partial classes for several Eto selector dialogs used from Grasshopper, holding their disposal,
 * load, menu, progress and button handlers. The favorite selector turns a chosen element type into
 * an image index, a button label and a single checked menu entry, with the index kept in the
 * shared mImageKey field. The story-item and line-type selectors fill their grids on load and
 * scroll to the first selected row before handing on to the base load. The library-part selector
 * cycles two wait indicators on a timer tick and signals cancellation when it closes. The
 * active-document selector closes with a true or false result and shows or hides a connection
 * warning as the Archicad connection state changes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ArchiCAD.Base;
using Grasshopper.Kernel;
using Newtonsoft.Json;
using ArchiCAD.Elements;
using Eto.Forms;
using Eto.Drawing;
using Newtonsoft.Json.Linq;
using ArchiCAD.Model;

namespace ArchiCAD.Dialogs
{
    public partial class AC_Favorite_Selector : AC_Selector<AC_Favorite>
    {
        /// <summary>
        /// Standard dispose pattern: the designer components container is released only when
        /// disposing is true, meaning an explicit Dispose call and not finalization, and the base
        /// class then releases everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never created, so
            // Dispose cannot fail with a null reference.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs whether or not components existed, so base resources are always
            // released.
            base.Dispose(disposing);

        }

        #region Eto

        #region Add Component
        /// <summary>
        /// Opens the element-type context menu anchored to mShowButton, so it appears at the button
        /// the user clicked.
        /// </summary>
        private void SelectButtonClicked(object sender, EventArgs e)
        {
            mContextMenu.Show(mShowButton);
        }
        /// <summary>
        /// Maps an element type to the selector's visible state: it stores the image index in
        /// mImageKey, sets the button text and image, and leaves exactly one menu entry checked.
        /// For example, AC_Wall gives key 0, the wall label, mImageList[0], and only mWallMenu
        /// checked. Image keys used here run from 0 to 26, and every key must be a valid index into
        /// mImageList. An unlisted type throws before any field or control is changed.
        /// </summary>
        private void SelectContextMenuFavorite(AC_Elem_Type type)
        {
            switch (type)
            {
                case AC_Elem_Type.AC_Shell:
                    // mImageKey is a field rather than a local, so the chosen index outlives this
                    // call and the button image is read back from mImageList with it.
                    mImageKey = 5;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Shell;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    // Every check item is cleared before the matching one is set, which keeps the
                    // menu a single-choice list. OfType skips entries that are not CheckMenuItem,
                    // and ToList produces the List that ForEach needs.
                    mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(ms => ms.Checked = false);
                    // This must come after the clearing step, or it would be unchecked again.
                    this.mShellMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Hatch:
                    this.mImageKey = 12;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Fill;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(mt => mt.Checked = false);
                    this.mFillMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Polyline:
                    this.mImageKey = 13;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Polyline;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(mu => mu.Checked = false);
                    this.mPolylineMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Roof:
                    this.mImageKey = 4;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Roof;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(mv => mv.Checked = false);
                    this.mRoofMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Morph:
                    this.mImageKey = 7;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Morph;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(mw => mw.Checked = false);
                    this.mMorphMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Door:
                    this.mImageKey = 9;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Door;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(mx => mx.Checked = false);
                    this.mDoorMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Window:
                    this.mImageKey = 8;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Window;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(my => my.Checked = false);
                    this.mWindowMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Object:
                    this.mImageKey = 10;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Object;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(mz => mz.Checked = false);
                    this.mObjectMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Wall:
                    this.mImageKey = 0;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Wall;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(na => na.Checked = false);
                    this.mWallMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Slab:
                    this.mImageKey = 3;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Slab;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nb => nb.Checked = false);
                    this.mSlabMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Column:
                    this.mImageKey = 1;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Column;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nc => nc.Checked = false);
                    this.mColumnMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Beam:
                    this.mImageKey = 2;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Beam;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nd => nd.Checked = false);
                    this.mBeamMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Mesh:
                    this.mImageKey = 6;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Mesh;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(ne => ne.Checked = false);
                    this.mMeshMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_CurtainWall:
                    this.mImageKey = 11;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_CurtainWall;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nf => nf.Checked = false);
                    this.mCurtainWallMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_CurtainWall_Frame:
                    // The three curtain wall component types use keys 14 to 16, which are not
                    // adjacent to the curtain wall key 11.
                    this.mImageKey = 14;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_CurtainWall_Frame;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(ng => ng.Checked = false);
                    this.mCWFrameMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_CurtainWall_Panel:
                    this.mImageKey = 15;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_CurtainWall_Panel;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nh => nh.Checked = false);
                    this.mCWPanelMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_CurtainWall_Scheme:
                    this.mImageKey = 16;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_CurtainWall_Scheme;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(ni => ni.Checked = false);
                    this.mCWSchemeMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Spline:
                    this.mImageKey = 17;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Spline;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nj => nj.Checked = false);
                    this.mSplineMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Zone:
                    this.mImageKey = 18;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Zone;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nk => nk.Checked = false);
                    this.mZoneMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Stair:
                    this.mImageKey = 19;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Stair;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nl => nl.Checked = false);
                    this.mStairMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Railing:
                    this.mImageKey = 20;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_Railing;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nm => nm.Checked = false);
                    this.mRailingMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Stair_Riser:
                    this.mImageKey = 21;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_StairRiser;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nn => nn.Checked = false);
                    this.mStairRiserMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Stair_Tread:
                    this.mImageKey = 22;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.AC_Dialog_Favorites_StairTread;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(no => no.Checked = false);
                    this.mStairTreadMenu.Checked = true;
                    break;
                // The four stair structure types use keys 23 to 26, one per underside or stringer
                // and flight or landing combination.
                case AC_Elem_Type.AC_Stair_Structure_UnderSide_Flight:
                    this.mImageKey = 23;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.ACFavoriteSelector_InitializeComponent_Stair_FlightStructureFavorites;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(np => np.Checked = false);
                    this.mStairStructureUnderSideFlightMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Stair_Structure_UnderSide_Landing:
                    this.mImageKey = 24;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.ACFavoriteSelector_InitializeComponent_Stair_LandingStructureFavorites;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nq => nq.Checked = false);
                    this.mStairStructureUnderSideLandingMenu.Checked = true;
                    break;
                case AC_Elem_Type.AC_Stair_Structure_Stringers_Flight:
                    this.mImageKey = 25;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.ACFavoriteSelector_InitializeComponent_Stair_FlightStringersStructureFavorites;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(nr => nr.Checked = false);
                    this.mStairStructureStringersFlightMenu.Checked = true;
                    break;
                // This case uses the same landing label resource as the underside landing case
                // above. The two differ only in image key 26 versus 24 and in which menu entry is
                // checked.
                case AC_Elem_Type.AC_Stair_Structure_Stringers_Landing:
                    this.mImageKey = 26;
                    this.mShowButton.Text = ArchiCAD.Resources.Resources.ACFavoriteSelector_InitializeComponent_Stair_LandingStructureFavorites;
                    this.mShowButton.Image = (Image)this.mImageList[this.mImageKey];
                    this.mContextMenu.Items.OfType<CheckMenuItem>().ToList().ForEach(ns => ns.Checked = false);
                    this.mStairStructureStringersLandingMenu.Checked = true;
                    break;
                // Any other element type ends here and throws an ArgumentException with a
                // localized message. Button, image, key and menu are left exactly as they were.
                default:
                    throw new ArgumentException(ArchiCAD.Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite_Unsupported_Favorite_type_);
            }
        }
        #endregion

        #endregion Eto
    }

    public partial class AC_NavigatorItem_Selector : AC_Selector<AC_NavigatorItem>
    {
        /// <summary>
        /// Same dispose pattern as the favorite selector: components are released only on explicit
        /// disposal, then the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public partial class AC_StoryItem_Selector : AC_Selector<AC_StoryItem>
    {
        /// <summary>
        /// Releases the components container on explicit disposal only, then always defers to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The order matters: the grid is filled first, then redrawn, then scrolled, so the
        /// selected row exists when ScrollToRow runs. base.OnLoad runs last, after the grid is
        /// ready.
        /// </summary>
        protected void OnLoad(object sender, EventArgs e)
        {
            PopulateSelector();
            mGridView.Invalidate();
            // The Any check stops First from being called on an empty selection, where it would
            // throw. With nothing selected the grid keeps its default scroll position.
            if (mGridView.SelectedItems.Any())
                mGridView.ScrollToRow(mGridView.SelectedRows.First());
            base.OnLoad(sender, e);
        }
    }

    public partial class AC_LineType_Selector : AC_AttributeSelector<AC_LineType>
    {
        #region Eto Forms

        /// <summary>
        /// Releases the designer components on explicit disposal, then always calls the base
        /// implementation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, then the preview for the current Selected value, then redraws and
        /// scrolls. The preview is built before the base load runs.
        /// </summary>
        protected void OnLoad(object sender, EventArgs e)
        {
            this.PopulateGridView();
            this.CreatePreview(this.Selected);

            this.mLineTypeGridView.Invalidate();
            // Scrolling only runs when something is selected, because First on an empty sequence
            // throws.
            if (mLineTypeGridView.SelectedItems.Any())
                mLineTypeGridView.ScrollToRow(mLineTypeGridView.SelectedRows.First());
            base.OnLoad(sender, e);
        }
        #endregion
    }

    public partial class AC_LibPart_Selector : AC_Selector<AC_LibPart>
    {
        /// <summary>
        /// Releases the components container on explicit disposal only, and the base dispose always
        /// follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Eto
        /// <summary>
        /// Closing the dialog calls Cancel on mCancellationToken, so any work observing that token
        /// is told to stop once the window is gone.
        /// </summary>
        private void OnClosed(object sender, EventArgs eventArgs)
        {
            mCancellationToken.Cancel();
        }

        /// <summary>
        /// On each tick, each wait indicator moves one step and jumps back to MinValue once it has
        /// reached MaxValue, which makes a repeating sweep. With a range of 0 to 100, a value of 99
        /// becomes 100, and the next tick resets it to 0.
        /// </summary>
        private void TickProgressBar_OnTick(object a, EventArgs b)
        {
            if (mParameterWaitIndicator.Value < mParameterWaitIndicator.MaxValue)
                ++mParameterWaitIndicator.Value;
            else
                mParameterWaitIndicator.Value = mParameterWaitIndicator.MinValue;

            // The main indicator uses the same step-and-wrap rule as the parameter indicator, so
            // both loop independently within their own ranges.
            if (mMainWaitIndicator.Value < mMainWaitIndicator.MaxValue)
                ++mMainWaitIndicator.Value;
            else
                mMainWaitIndicator.Value = mMainWaitIndicator.MinValue;
        }
        #endregion
    }

    /// <summary>
    /// A CustomCell subclass that adds no members, so it behaves exactly like its base cell.
    /// </summary>
    class LibpartParamCustomCheckCell : CustomCell
    {
    }
    public partial class ActiveDocumentSelector : Dialog<bool>
    {
        /// <summary>
        /// Releases the designer components on explicit disposal, then lets the base dialog dispose
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Properties

        /// <summary>
        /// Exposes the backing selectedDoc field directly. The setter accepts any value, including
        /// null, without validation or notification.
        /// </summary>
        public GH_Document SelectedDocument
        {
            get { return selectedDoc; }
            set
            {
                selectedDoc = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Closing with true makes true the dialog's result, which tells the caller that a document
        /// was chosen.
        /// </summary>
        private void SelectButton_Click(object sender, EventArgs e)
        {
            this.Close(true);
        }

        /// <summary>
        /// Closing with false gives the caller a negative result, the same as dismissing without a
        /// selection.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close(false);
        }

        /// <summary>
        /// Get Info dialogs
        /// </summary>
        private void DisplayInfo(object sender, EventArgs e)
        {
            // Shows a localized information message box with no further state change.
            MessageBox.Show(ArchiCAD.Resources.Resources.ActiveDocumentSelector_DisplayInfo_, MessageBoxType.Information);
        }

        //========================= Event =======================

        /// <summary>
        /// Hide the error message for Archicad connection
        /// </summary>
        private void HideConnectionError()
        {
            // The label and the icon are hidden together so the warning never shows half of
            // itself.
            warningLabel.Visible = false;
            warningPictureBox.Visible = false;
        }

        /// <summary>
        /// Show the error message for Archicad connection
        /// </summary>
        private void ShowConnectionError()
        {
            // The label and picture box are made visible as a pair, matching HideConnectionError.
            warningLabel.Visible = true;
            warningPictureBox.Visible = true;
        }


        /// <summary>
        /// Reacts to connection changes. On connect it hides the warning, sets hasConnection, then
        /// replays the grid selection handler so the Select button state is worked out again for
        /// the current row. On disconnect it shows the warning, clears hasConnection and disables
        /// Select directly.
        /// </summary>
        private void Instance_ConnectionChangedEvent(object sender, AC_ConnectionChangedEventArgs args)
        {
            if (args.ConnectionState)
            {
                // if the connection to Archicad was successful
                HideConnectionError();
                // hasConnection is set before the selection handler runs, so that handler sees the
                // restored connection.
                hasConnection = true;
                gridView_SelectedIndexChanged(this, EventArgs.Empty);
            }
            else
            {
                //if the connection to Archicad is lost
                ShowConnectionError();
                hasConnection = false;
                // Select is disabled outright here rather than through the selection handler,
                // whatever row is selected.
                SelectButton.Enabled = false;
            }
        }
        #endregion
    }

    public partial class ACClassificationSelector : Dialog<bool>
    {
        /// <summary>
        /// Releases the components container on explicit disposal, then always calls the base
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Dialog Actions
        ~ACClassificationSelector()
        {
        }

        /// <summary>
        /// Closing with true gives the caller a positive dialog result for the current choice.
        /// </summary>
        protected void OnSelectButtonClick(object sender, EventArgs args)
        {
            this.Close(true);
        }
        #endregion
    }
}
