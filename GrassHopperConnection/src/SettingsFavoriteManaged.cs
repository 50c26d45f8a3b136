/*
 * Pairs a settings favorite's name with an integer index, offers a copy constructor, and
 * implements the standard dispose pattern with no resources of its own to release.
 */
using System;

namespace GrassHopperConnection
{
    //! Settings favorite class
    public class SettingsFavoriteManaged : IDisposable
    {
        public SettingsFavoriteManaged(String name, int index)
        {
            mIndex = index;
            mName = name;
        }

        /// <summary>
        /// Copies the index and the name string reference.
        /// </summary>
        public SettingsFavoriteManaged(SettingsFavoriteManaged other)
        {
            mIndex = other.mIndex;
            mName = other.mName;
        }

        /// <summary>
        /// Leaves Name null and Index 0.
        /// </summary>
        public SettingsFavoriteManaged()
        { }
        // member getters/setters
        public String Name { get { return mName; } set { mName = value; } }
        public int Index { get { return mIndex; } set { mIndex = value; } }

        //properties
        private Int32 mIndex;
        private String mName;

        // Dispose method
        protected virtual void Dispose(bool t)
        {
            // Only the finalizer path (false) does anything: it calls GC.KeepAlive. The disposing
            // path returns at once.
            if (!t)
            {
                System.GC.KeepAlive(this);
            }
        }

        public void Dispose()
        {
            // Finalization is suppressed after Dispose(true), so Dispose(false) is not reached
            // through this call.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    };
}
