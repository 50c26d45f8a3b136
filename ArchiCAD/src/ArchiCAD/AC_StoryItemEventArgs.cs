/*
 * Defines the event argument type that carries a single story item to event handlers, set once at
 * construction.
 */
using ArchiCAD.Base;
using ArchiCAD.Commands;
using Rhino;
using System;
using System.Windows.Forms;

namespace ArchiCAD
{
    public class AC_StoryItemEventArgs : EventArgs
    {
        #region Properties
        private readonly AC_StoryItem mStoryItem;

        public AC_StoryItem StoryItem => mStoryItem;

        #endregion
        public AC_StoryItemEventArgs(AC_StoryItem storyItem)
        {
            mStoryItem = storyItem;
        }
    }

}
