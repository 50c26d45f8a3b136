/*
 * Abstract base for the settings objects, holding the favorite, layer, home story and a property
 * settings manager, and collecting runtime messages from layer checks. Assigning Layer validates
 * the layer and records errors or warnings. The RunTimeMessages getter merges those messages with
 * the manager's. Read restores the layer and property settings from a Grasshopper reader chunk.
 */
using System;
using System.Collections.Generic;
using GH_IO.Serialization;
using GH_IO.Types;
using System.Windows.Forms;

namespace ArchiCAD.Base 
{
    [Serializable]
    public abstract class AC_Settings : AC_Item, IAC_Settings
    {
        AC_Favorite mFavorite;
        AC_Layer mLayer;
        AC_StoryItem mHomeStory; 
        AC_PropertySettingsManager mPropertySettingsManager;

        readonly Version mVersion;


        #region Properties

        public AC_Favorite Favorite
        {
            get { return mFavorite; }
            set { mFavorite = value; }
        }

        public AC_StoryItem HomeStory
        {
            get { return mHomeStory; }
            set { mHomeStory = value; }
        }

        /// <summary>
        /// Null clears the layer without any checks. An invalid or locked layer adds an error and
        /// keeps the old layer, while a hidden layer adds a warning but is still assigned. Messages
        /// accumulate, so each rejected assignment adds another entry.
        /// </summary>
        public AC_Layer Layer
        {
            get { return mLayer; }
            set
            {
                 if(value != null)
                    {
               if(!value.IsValid)
               {
                   mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_Layer));
                   return;
               }
               if(value.IsLocked)
               {
                   mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Layer_Locked_Error));
                   return;
               }
               if(value.IsHidden)
               {
                   mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Warning, ArchiCAD.Resources.Resources.AC_Layer_Hidden_Error));
               }
                    }
               mLayer = value;
            }
        }

        public AC_PropertySettingsManager PropertySettingsManager
        {
            get { return mPropertySettingsManager; }
            set { mPropertySettingsManager = value; }
        }

        public Version Version => mVersion;

        public override List<AC_RuntimeMessage> RunTimeMessages
        {
            get
            {
                // Returns a combined list of these messages and the manager's messages; it also
                // requires the manager to be non-null.
                var messages = new List<AC_RuntimeMessage>(mRunTimeMessages);
                messages.AddRange(mPropertySettingsManager.RunTimeMessages);
                return messages;
            }
        }
        #endregion

        /// <summary>
        /// Creating the manager here lets RunTimeMessages work on a new instance, and the version
        /// is fixed at 3.1.0.
        /// </summary>
        protected AC_Settings() 
        {
            mVersion = new Version(3, 1, 0);
            mPropertySettingsManager = new AC_PropertySettingsManager();
        }

        public virtual bool Read(GH_IReader reader)
        {
            try
            {
                // Only major version 1 of the chunk is accepted. Any other version throws an
                // ArgumentException, which is not caught here and reaches the caller.
                var version = reader.GetVersion("AC_BaseSettings");

                int major = version.major;
                if (major == 1)
                {
                       // The layer and manager are replaced with new objects, so messages held by
                       // the previous manager are dropped. Favorite and HomeStory are not read.
                       mLayer = new AC_Layer();
                       mLayer.Read(reader.FindChunk("AC_BaseSettings_Layer"));

                       mPropertySettingsManager = new AC_PropertySettingsManager();
                       mPropertySettingsManager.PropertySettings = new AC_PropertySettings();

                       mPropertySettingsManager.PropertySettings.Read(reader.FindChunk("AC_BaseSettings_PropertySettings"));
                }
                else
                    throw new ArgumentException("Unsupported version.");
            }
            catch (NullReferenceException)
            {
                // Any NullReferenceException raised while reading turns into false instead of an
                // exception.
                return false;
            }
            return true;
        }
   }
}
