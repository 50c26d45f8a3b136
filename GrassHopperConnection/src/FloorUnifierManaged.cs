/*
 * Defines three plain data holders: element categories, properties, and property settings that
 * group a category with a list of properties. PropertySettingsManaged holds an optional
 * ElemCategoryManaged and a list of PropertyManaged. Each PropertyManaged holds optional lists of
 * strings, numbers, possible values and their guids, plus availability categories. The copy
 * constructors copy this tree down to every nested list and category, so a copy shares no list or
 * category object with its source. Null members stay null in copies. Dispose holds no cleanup of
 * its own and only suppresses finalization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GH_IO;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Data;
namespace GrassHopperConnection
{
    /// <summary>
    /// Public fields and the matching properties read and write the same storage, so setting either
    /// one changes what the other returns.
    /// </summary>
    public class ElemCategoryManaged : System.IDisposable
    {

      ///  Data Members.

        public string  guid;
        public string  name;
        public ElemCategoryType  type ;

        ///  Constructors - Destructors.

        public ElemCategoryManaged(ElemCategoryManaged other) 
        {
            // The constructor reads other directly, so passing null throws; strings are immutable,
            // so sharing them with the source is enough for an independent copy.
            guid = other.guid;
            name = other.name;
            type = other.type;
        }
        // -------------------------------------------------------------------------
        public ElemCategoryManaged()
        {
        }
        // -------------------------------------------------------------------------



        ///  Versionable methods.

        public System.Version Version { get { return new System.Version(1, 0, 0); } }



        ///  Properties with Getters/Setters.

        public ElemCategoryType Type { get { return type; }  set { type = value; } }
        public string Name { get { return name; }  set { name = value; } }
        public string Guid { get { return guid; }  set { guid = value; } }


        ///  Disposable.

        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool t)
        {
        }


        // The Dispose() method calls the protected Dispose(Boolean) method and suppresses finalization.
        public void Dispose()
        {
            // The protected overload is empty, so the only effect here is the finalization
            // suppression; an override of Dispose(bool) in a subclass would run at this call.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }




    }
    // --------------------------------------------------------------------------------------------







    public class PropertyManaged : IVersioned, System.IDisposable
    {

        ///  Data Members.

        private string mGuid;
        private string mGroupName;
        private string mName;
        private PropertyCollectionType mCollectionType;
        private VariantType mValueType;
        /// <summary>
        /// Any of these list fields may be null, both on a fresh instance and after copying a
        /// source whose list was null, so callers must check before iterating.
        /// </summary>
        private List<string> mStringValues;
        private List<double> mNumberValues;
        /// <summary>
        /// Availability entries are objects rather than immutable values, so the copy constructor
        /// clones each one instead of copying the reference.
        /// </summary>
        private List<ElemCategoryManaged> mAvailability;
        private List<string> mPossibleValues;
        private List<string> mPossibleValueGuids;

        ///  Constructors - Destructors.

        public PropertyManaged(PropertyManaged other)
        {

            // Strings and enum values need no cloning; only the lists below need new storage.
            mGuid = other.mGuid;
            mGroupName = other.mGroupName;
            mName = other.mName;
            mCollectionType = other.mCollectionType;
            mValueType = other.mValueType;
            // Each list is rebuilt element by element so later changes to one list leave the other
            // alone; for example, copying StringValues {"a","b"} and then adding "c" to the copy
            // leaves the source with two entries.
            if (other.mStringValues != null)
            {
                mStringValues = new List<string>();
                foreach (string element in other.mStringValues)
                {
                    mStringValues.Add(element);
                }
            }
            if (other.mNumberValues != null)
            {
                mNumberValues = new List<double>();
                foreach (double element in other.mNumberValues)
                {
                    mNumberValues.Add(element);
                }
            }
            if (other.mAvailability != null)
            {
                mAvailability = new List<ElemCategoryManaged>();
                foreach (ElemCategoryManaged element in other.mAvailability)
                {
                    // Each category is cloned through its copy constructor, so renaming a copied
                    // entry leaves the source's entry unchanged; a null entry in the source list
                    // would throw here.
                    mAvailability.Add(new ElemCategoryManaged(element));
                }
            }
            if (other.mPossibleValues != null)
            {
                mPossibleValues = new List<string>();
                foreach (string element in other.mPossibleValues)
                {
                    mPossibleValues.Add(element);
                }
            }
            if (other.mPossibleValueGuids != null)
            {
                mPossibleValueGuids = new List<string>();
                foreach (string element in other.mPossibleValueGuids)
                {
                    mPossibleValueGuids.Add(element);
                }
            }
        }

        // -------------------------------------------------------------------------
        public PropertyManaged()
        {
        }
        // -------------------------------------------------------------------------



        ///  Versionable methods.

        public virtual System.Version Version { get { return new System.Version(1, 0, 0); } }



        ///  Properties with Getters/Setters.

        public string Guid { get { return mGuid; }  set { mGuid = value; } }
        public string GroupName { get { return mGroupName; }  set { mGroupName = value; } }
        public string Name { get { return mName; }  set { mName = value; } }
        public VariantType ValueType { get { return mValueType; }  set { mValueType = value; } }
        public PropertyCollectionType CollectionType { get { return mCollectionType; }  set { mCollectionType = value; } }
        /// <summary>
        /// These getters and setters hand out and store the list object itself, so a caller that
        /// changes the returned list changes this instance; only the copy constructor gives an
        /// independent list.
        /// </summary>
        public List<string> StringValues { get { return mStringValues; }  set { mStringValues = value; } }
        public List<double> NumberValues { get { return mNumberValues; }  set { mNumberValues = value; } }
        public List<ElemCategoryManaged> Availability { get { return mAvailability; }  set { mAvailability = value; } }
        public List<string> PossibleValues { get { return mPossibleValues; }  set { mPossibleValues = value; } }
        public List<string> PossibleValueGuids { get { return mPossibleValueGuids; }  set { mPossibleValueGuids = value; } }


        ///  Disposable.

        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool t)
        {
        }


        // The Dispose() method calls the protected Dispose(Boolean) method and suppresses finalization.
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }




    }
    // --------------------------------------------------------------------------------------------





    public class PropertySettingsManaged : IVersioned, System.IDisposable
    {

        /// Data Members.

        private   string mID ;
        /// <summary>
        /// Null means the value is unset, and IsEmpty treats any non-null value here, zero
        /// included, as content.
        /// </summary>
        private   Nullable<short> structuralFunction ;
        private   Nullable<short> position ;
        private   Nullable<short> renovation;


        private ElemCategoryManaged category ;
        private List<PropertyManaged> properties ;

        ///  Constructors - Destructors.

        public PropertySettingsManaged(PropertySettingsManaged other)
        {
            // Reference fields start at null and are filled only from non-null source members, so
            // a null in the source stays null in the copy instead of becoming an empty object.
            mID = null;
             // Nullable<short> is a value type, so plain assignment copies both the value and
             // whether it is set.
             structuralFunction  = other.structuralFunction;
             position  = other.position;
             renovation = other.renovation;
            category = null;
            properties = null;
            if (other.mID != null)
            {
                mID = other.mID;
            }
            ElemCategoryManaged cat = other.category;
            if (cat != null)
            {
                // The category is cloned rather than shared, so editing Category on the copy does
                // not touch the source.
                category = new ElemCategoryManaged(cat);
            }
            if (other.properties != null)
            {
                properties = new List<PropertyManaged>();
                foreach (PropertyManaged elem in other.properties)
                {
                    // Each property is cloned by the PropertyManaged copy constructor, which in
                    // turn rebuilds its own lists, so the whole settings tree is independent of
                    // the source; a null entry in the source list would throw.
                    properties.Add(new PropertyManaged(elem));
                }
            }
        }
        // -------------------------------------------------------------------------
        public PropertySettingsManaged() 
        {
            // Together with the nullable shorts defaulting to null, these assignments leave a
            // fresh instance for which IsEmpty returns true.
            mID = null;
            category = null;
            properties = null;
        }
        // -------------------------------------------------------------------------




        ///  Versionable methods.

        public virtual System.Version Version { get { return new System.Version(1, 0, 0); } }



        ///  Properties with Getters/Setters.

        public string ID { get { return mID ; }  set { mID  = value; } }
        public Nullable<short> StructuralFunction { get { return structuralFunction ; }  set { structuralFunction  = value; } }
        public Nullable<short> Position { get { return position ; }  set { position  = value; } }
        public Nullable<short> Renovation { get { return renovation; }  set { renovation = value; } }
        public ElemCategoryManaged Category { get { return category ; }  set { category  = value; } }
        public List<PropertyManaged> Properties { get { return properties ; }  set { properties  = value; } }


        ///  Public.

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool IsEmpty()
        {
            // IsEmpty returns false at the first non-null field and checks only nullness, so an ID
            // of "" or an empty Properties list still counts as content. For example, setting
            // Properties to a new empty list makes IsEmpty return false.
            if (mID != null)
            {
                return false;
            }
            if (structuralFunction != null)
            {
                return false;
            }
            if (position != null)
            {
                return false;
            }
            if (renovation != null)
            {
                return false;
            }
            if (category != null)
            {
                return false;
            }
            if (properties != null)
            {
                return false;
            }
 
            // This point is reached only when all six fields are null, as on a default-constructed
            // instance.
            return true;
        }



        /// Disposable.

        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool t)
        {
        }


        // The Dispose() method calls the protected Dispose(Boolean) method and suppresses finalization.
        public void Dispose()
        {
            // As in the other classes, Dispose(bool) is empty, so calling Dispose leaves every
            // field and list in place.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }




    }
    // --------------------------------------------------------------------------------------------


}
