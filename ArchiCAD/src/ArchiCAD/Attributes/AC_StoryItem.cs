using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ArchiCAD.Base;
using ArchiCAD.Components;
using ArchiCAD.Dialogs;
using ArchiCAD.Params;
using ArchiCAD.Resources;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using static ArchiCAD.Resources.Resources;
using Types = ArchiCAD.Types;

namespace ArchiCAD.Attributes
{
	/// <summary>
	/// Story Item input component user interface (Stand-Alone input component)
	/// </summary>
	public sealed class AC_StoryItem : AC_Attribute_Input<Params.AC_StoryItem>
	{
		#region Properties
		/// <summary>
		/// Returns component icon (for indicate in Grasshopper)
		/// </summary>
		public override Bitmap Icon => ImageResources.Input_Param_StoryPlane_Icon;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor where set owner component
		/// </summary>
		/// <param name="owner">Current component owner</param>
		public AC_StoryItem( Params.AC_StoryItem owner ) : base( owner )
		{
			PerformLayout();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Calculate lenght of attribute name or attribute input value in canvas area
		/// </summary>
		protected override void CalculateLengths()
		{
			// Calculate attribute name length, if isn't can display icon
			mNameLength = !CentralSettings.CanvasObjectIcons ? mNameLength = GH_FontServer.StringWidth( Owner.NickName, GH_FontServer.Standard ) + 10f : 30f;

			// Allows to utilize the space that is taken up by the icon to its maximum workability.
			mValueLength = Owner.StoryItems.Count > 0 ? Math.Max( 40f, Owner.StoryIcon.Width + GH_FontServer.StringWidth( Owner.StoryItemNames, GH_FontServer.Standard ) + 4f ) : 40f;
		}

		/// <summary>
		/// When you hold down the right-click mouse, the Story Items window opens where you can select the items you want to put data into (output list)
		/// </summary>
		protected override async void OnClick()
		{
			// A null result means there is no stand-alone story list to pick from, so the dialog
			// is skipped and only the base click handling runs.
			List<Base.AC_StoryItem> storyItems = await AC_StoryItemManager.Instance.GetStoryItemsAsync();
			// if is stand alone single Story Item, else null
			if( storyItems != null )
			{
				// The current selection is passed in by value so the dialog can open with the
				// already chosen stories checked.
				AC_StoryItem_Selector selector = new AC_StoryItem_Selector( storyItems, Owner.StoryItems.Select( story => story.Value ).ToList() );
				AC_Selector_Result result = await selector.ShowAsync();

				// Any result other than Cancel replaces the whole list, so confirming with nothing
				// checked leaves the list empty and the node renders in the warning palette.
				if( result != AC_Selector_Result.Cancel )
				{
					Owner.StoryItems.Clear();
					Owner.StoryItems.AddRange( selector.SelectedItems.Select( sItem => new Types.AC_StoryItem( sItem ) ).ToList() );

					// Passing true recomputes the downstream solution at once so connected nodes
					// see the new stories.
					Owner.ExpireSolution( true );
				}
			}

			// This runs after the awaits, so the base click handling always comes after the dialog
			// has closed.
			base.OnClick();
		}

		/// <summary>
		/// Method where design attribute appearance on canvas
		/// </summary>
		/// <param name="canvas">The canvas that holds the Grasshopper UI</param>
		/// <param name="graphics">The drawing canvas</param>
		/// <param name="channel">The interactive identifier of the canvas</param>
		protected override void Render( GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel )
		{
			// Drawing happens only on the objects channel; on other channels this method does
			// nothing.
			if( channel != GH_CanvasChannel.Objects ) return;

			GH_Viewport viewport = canvas.Viewport;

			RectangleF bounds = Bounds;
			// Skip drawing when the node, padded by ten pixels, is off screen.
			if( viewport.IsVisible( ref bounds, 10f ) == false ) return;

			// Corner radii for the name capsule (rounded on the left) and the value capsule
			// (rounded on the right), so the two halves join as one shape.
			int[] left = { 3, 0, 0, 3 }; // left - corner round edge
			int[] right = { 0, 3, 3, 0 }; // right - corner round edge

			// if user setting option is selected, show only icon..
			if( CentralSettings.CanvasObjectIcons == true )
			{
				// An empty story list paints the name half in the warning palette.
				GH_Capsule capsule = GH_Capsule.CreateCapsule( NameBounds, Owner.StoryItems.Count != 0 ? GH_Palette.Normal : GH_Palette.Warning, left, 5 );
				capsule.Render( graphics, Selected, Owner.Locked, true );
				capsule.RenderEngine.RenderIcon( graphics, Icon, 0, 0 );
				// Capsules hold drawing resources, so each one is disposed as soon as it has been
				// drawn.
				capsule.Dispose();
			}
			else
			{
				GH_Capsule capsule = GH_Capsule.CreateTextCapsule( NameBounds, NameBounds, Owner.StoryItems.Count != 0 ? GH_Palette.Normal : GH_Palette.Warning, Owner.NickName, left, 5 );
				capsule.Render( graphics, Selected, Owner.Locked, true );
				capsule.Dispose();
			}

			// The output grip is attached to the value capsule, so connections leave from the
			// right-hand half.
			GH_Capsule textCapsule = GH_Capsule.CreateTextCapsule( ValueBounds, ValueBounds, GH_Palette.Normal, Owner.StoryItemNames, GH_FontServer.Standard, GH_Orientation.horizontal_center, right, 5 );
			textCapsule.AddOutputGrip( OutputGrip );
			textCapsule.RenderEngine.RenderGrips( graphics );
			textCapsule.RenderEngine.RenderBackground_Alternative( graphics, Color.White, false );
			textCapsule.RenderEngine.RenderHighlight( graphics );
			textCapsule.RenderEngine.RenderOutlines( graphics, canvas.Viewport.Zoom, GH_Skin.palette_hidden_standard );
			textCapsule.RenderEngine.RenderText( graphics, Color.Black );

			Bitmap icon = Owner.StoryIcon;
			// if story item has any item in input list, show icon together text
			if( icon != null ) textCapsule.RenderEngine.RenderIcon( graphics, icon, (int)( -ValueBounds.Width / 2.0f + ( icon.Width / 2 + 3 ) ), 0 );
			textCapsule.Dispose();
		}
		#endregion
	}
}
