/*
 * Holds the grid scheme of a curtain wall: primary and secondary spacing lists, a boolean pattern
 * list, a secondary grid angle and a grid origin position. The three lists are created once in the
 * constructor and never replaced. Setters copy new contents into them, so the lists returned by
 * the getters stay live, and edits made through them change the settings directly. Invalid
 * assignments add an error to mRunTimeMessages and keep the previous value. Read restores every
 * value from a version 1 chunk, filling each list by index after its count, then calls the base
 * Read.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Base
{
    #region [Materrial]
    [Serializable]
    public sealed class AC_CurtainWall_Scheme_Settings : AC_Settings
    {
        #region [Field]
        private readonly Version mVersion;
        /// <summary>
        /// The reference is readonly but the contents change, so a list handed out by Primary
        /// always reflects later assignments.
        /// </summary>
        private readonly List<double> mPrimary;
        private readonly List<double> mSecondary;
        private readonly List<bool> mPattern;
        private double? mSecGridAngle;
        /// <summary>
        /// Null means unset; otherwise the value lies from 0 to 4.
        /// </summary>
        private Int32? mGridOrigPos;
        #endregion

        #region [Propertise]
        public int? GridOrigPos
        {
            get { return this.mGridOrigPos; }
            set
            { 
                // Only a defined value is range checked: 0..4 inclusive passes, 5 or -1 is
                // refused, and null always clears the field.
                if (value is int number)
                {
                    if (number > 4 || number < 0)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_GridPos_Error1));
                        return;
                    }
                }

                this.mGridOrigPos = value; 
            }
        }
        public List<bool> Pattern
        {
            get { return this.mPattern; }
            set
            {
                // A null list is ignored silently and leaves the current pattern untouched;
                // elements are not checked.
                if (value != null)
                {
                    this.mPattern.Clear();
                    this.mPattern.AddRange(value);
                }
            }
        }
        public List<double> Primary
        {
            get { return this.mPrimary; }
            set
            {
                if(value != null)
                {
                    // One value under 0.01 rejects the whole list and keeps the old contents, so
                    // {1.2, 0.005} is refused. An empty list passes and empties the spacings.
                    if (value.Any(number => number < 1E-2))
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Primary_Error1));
                        return;
                    }

                    this.mPrimary.Clear();
                    this.mPrimary.AddRange(value);
                }
            }
        }
        public double? SecGridAngle
        {
            get { return this.mSecGridAngle; }
            set
            {
                if (value.HasValue)
                {
                    // The check is made on the value as converted by AC_Utility.Math.ToDegrees,
                    // but the unconverted input is what gets stored. Converted results from 20 to
                    // 160 inclusive pass.
                    double? angle = AC_Utility.Math.ToDegrees(value);
                    if (angle > 160 || angle < 20)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_GridAngle_Error1));
                        return;
                    }
                }

                this.mSecGridAngle = value;
            }
        }
        public List<double> Secondary
        {
            get { return this.mSecondary; }
            set
            {
                if (value != null)
                {
                    if (value.Any(number => number < 1E-2))
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Secondary_Error1));
                        return;
                    }

                    this.mSecondary.Clear();
                    this.mSecondary.AddRange(value);
                }
            }
        }
        public Version Version { get { return this.mVersion; } }
        #endregion

        #region [Constructor]
        public AC_CurtainWall_Scheme_Settings() : base()
        {
            this.mPrimary = new List<double>();
            this.mSecondary = new List<double>();
            this.mPattern = new List<bool>();
            this.mVersion = new System.Version(2, 0, 0);
        }
        #endregion

        #region [Methods]
        /// <summary>
        /// Reads the AC_CwSchemeSettings chunk. Only major version 1 is handled; any other throws
        /// ArgumentException, which is not caught here.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            Double mSecGridAngle;
            Int32 mGridOrigPos;

            try
            {
                GH_Version mVersion = reader.GetVersion("AC_CwSchemeSettings");
                switch (mVersion.major)
                {
                    case 1:
                        {
                            mSecGridAngle = 0.0;
                            mGridOrigPos = 0;
                            // Optional values go through their setters, so an out-of-range angle
                            // or position is logged and the previous value is kept.
                            this.SecGridAngle = (reader.TryGetDouble("AC_CWSchemeSettings_Angle", ref mSecGridAngle)) ? mSecGridAngle : (Double?)null;
                            this.GridOrigPos = (reader.TryGetInt32("AC_CWSchemeSettings_Pos", ref mGridOrigPos)) ? mGridOrigPos : (Int32?)null;
                            // Assigning empty lists empties the live lists before they are
                            // refilled below.
                            this.Primary = new List<double>();
                            this.Secondary = new List<double>();
                            this.Pattern = new List<bool>();

                            // Each list is stored as a count followed by indexed items 0..count-1,
                            // and a count of 0 leaves the list empty. Items are added straight to
                            // the live list, so the setter's 0.01 limit does not apply to them.
                            for (Int32 i = reader.GetInt32("AC_CWSchemeSettings_Primary_Count"), j = 0; j < i; j++) //写入外参格栅
                            {
                                this.Primary.Add(reader.GetDouble("AC_CWSchemeSettings_Primary", j));
                            }

                            for (Int32 i = reader.GetInt32("AC_CWSchemeSettings_Secondary_Count"), j = 0; j < i; j++) //写入次参格栅
                            {
                                this.Secondary.Add(reader.GetDouble("AC_CWSchemeSettings_Secondary", j));
                            }

                            for (Int32 i = reader.GetInt32("AC_CWSchemeSettings_Pattern_Count"), j = 0; j < i; j++) //写入模式控制器
                            {
                                // Pattern flags are stored as bytes; any nonzero byte becomes
                                // true.
                                this.Pattern.Add(reader.GetByte("AC_CWSchemeSettings_Pattern", j) != 0);
                            }
                            break;
                        }
                    default:
                        {
                            throw new ArgumentException("Unsupported version.");
                        }
                }

                return base.Read(reader);
            }
            catch (NullReferenceException)
            {
                // Missing data that surfaces as NullReferenceException returns false, and whatever
                // was already read is kept.
                return false;
            }
        }
        #endregion
    }
    #endregion
}
