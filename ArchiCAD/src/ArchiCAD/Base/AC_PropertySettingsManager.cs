/*
 * Builds an AC_PropertySettings piece by piece, creating the object on first use. It also collects
 * error messages when the assigned classifications do not fit the requested availability. Each Add
 * method overwrites its matching field, while messages only accumulate.
 */
using System;
using System.Collections.Generic;
using ArchiCAD.Resources;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_PropertySettingsManager
    {
        private AC_PropertySettings mPropertySettings;
        private List<AC_RuntimeMessage> mRunTimeMessages;

        public AC_PropertySettings PropertySettings
        {
            get
            {
                return mPropertySettings;
            }
            set
            {
                mPropertySettings = value;
            }
        }

        public List<AC_RuntimeMessage> RunTimeMessages
        {
            get
            {
                return mRunTimeMessages;
            }
            set
            {
                mRunTimeMessages = value;
            }
        }

        public AC_PropertySettingsManager()
        {
            mRunTimeMessages = new List<AC_RuntimeMessage>();
        }

        /// <summary>
        /// Each classification whose availability is neither All nor the requested kind adds one
        /// error message, yet the whole list is still assigned. With the default ModelElement, two
        /// classifications limited to another kind add two errors.
        /// </summary>
        public void AddClassifications(List<AC_ElemClassification_AC21> category, AC_ClassificationAvailability classAvailability = AC_ClassificationAvailability.AC_ClassificationAvailability_ModelElement)
        {
            if (mPropertySettings == null)
            {
                mPropertySettings = new AC_PropertySettings();
            }
            foreach (AC_ElemClassification_AC21 elemClassification in category)
            {
                if (elemClassification.Availability != AC_ClassificationAvailability.AC_ClassificationAvailability_All && elemClassification.Availability != classAvailability)
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Property_Settings_Element_Classification_Error));
                }
            }
            mPropertySettings.Classifications = category;
        }

        public void AddId(string id)
        {
            if (mPropertySettings == null)
            {
                mPropertySettings = new AC_PropertySettings();
            }
            mPropertySettings.Id = id;
        }

        /// <summary>
        /// Goes through the Position setter, so an out-of-range code throws after the settings
        /// object may already have been created.
        /// </summary>
        public void AddPosition(int? position)
        {
            if (mPropertySettings == null)
            {
                mPropertySettings = new AC_PropertySettings();
            }
            mPropertySettings.Position = position;
        }

        public void AddProperties(List<AC_Property_AC21> properties)
        {
            if (mPropertySettings == null)
            {
                mPropertySettings = new AC_PropertySettings();
            }
            mPropertySettings.Properties = properties;
        }

        /// <summary>
        /// Runs the same availability check, then replaces the whole settings object with the given
        /// one instead of merging fields into it. Unlike the other Add methods, it does not create
        /// settings first.
        /// </summary>
        public void AddPropertySettings(AC_PropertySettings property, AC_ClassificationAvailability classAvailability = AC_ClassificationAvailability.AC_ClassificationAvailability_ModelElement)
        {
            foreach (var elemClassification in property.Classifications)
            {
                if (elemClassification.Availability != AC_ClassificationAvailability.AC_ClassificationAvailability_All && elemClassification.Availability != classAvailability)
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Property_Settings_Element_Classification_Error));
                }
            }
            mPropertySettings = property;
        }

        /// <summary>
        /// Goes through the checking setter, so only null or 0 to 2 is stored.
        /// </summary>
        public void AddRenovationStatus(int? renovationStatus)
        {
            if (mPropertySettings == null)
            {
                mPropertySettings = new AC_PropertySettings();
            }
            mPropertySettings.RenovationStatus = renovationStatus;
        }

        public void AddStructuralFunction(int? structuralFunction)
        {
            if (mPropertySettings == null)
            {
                mPropertySettings = new AC_PropertySettings();
            }
            mPropertySettings.StructuralFunction = structuralFunction;
        }
    }
}
