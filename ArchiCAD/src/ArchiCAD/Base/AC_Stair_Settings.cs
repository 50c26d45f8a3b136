/*
 * Holds stair settings on top of the shared settings base. These cover width, going depth range,
 * riser slant, baseline position and offset, start and end flags, and a rules switch. They also
 * cover the nested tread, riser, underside and stringer settings for flights and landings on each
 * side. Width and baseline offset are stored after ConvertToAc and returned through ConvertToGh,
 * so callers always see the converted-back form. Setters with a range refuse bad values by adding
 * an error to the inherited runtime message list and keeping the previous value. Read only checks
 * the archive version and then hands over to the base reader.
 */
using Rhino.Geometry;
using System;
using AC_GH = ArchiCAD.Types;
using AC_Utility = ArchiCAD.AC_Utility;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Stair settings class.
    /// </summary>
    [Serializable]
    public sealed class AC_Stair_Settings : AC_Settings
    {
        #region Variables
        private bool? mDisableRules;
        private double? mWidth;
        private bool? mStart;
        private bool? mEnd;
        private AC_Domain mGoingDepth;
        private double? mRiserSlanting;
        private int? mBaselinePosition;
        private double? mBaselineOffset;
        /// <summary>
        /// Flight and landing treads share one type but are held as distinct references, and so are
        /// the risers, so setting one never changes the other.
        /// </summary>
        private AC_Stair_Tread_Settings mFlightTread;
        private AC_Stair_Tread_Settings mLandingTread;
        private AC_Stair_Riser_Settings mFlightRiser;
        private AC_Stair_Riser_Settings mLandingRiser;
        /// <summary>
        /// Underside settings use separate types for flight and landing.
        /// </summary>
        private AC_Stair_Structure_UnderSide_Flight_Settings mUnderSideFlight;
        private AC_Stair_Structure_UnderSide_Landing_Settings mUnderSideLanding;
        /// <summary>
        /// Left and right stringers are separate instances of the same types, so each side can be
        /// set independently; nothing here keeps them in sync.
        /// </summary>
        private AC_Stair_Structure_Stringers_Flight_Settings mStringersFlightLeft;
        private AC_Stair_Structure_Stringers_Landing_Settings mStringersLandingLeft;
        private AC_Stair_Structure_Stringers_Flight_Settings mStringersFlightRight;
        private AC_Stair_Structure_Stringers_Landing_Settings mStringersLandingRight;
        private readonly Version mVersion;
        #endregion

        #region Properties
        /// <summary>
        /// The value passed in is stored as ConvertToAc(value, 1), so reading it back returns
        /// ConvertToGh of that stored number.
        /// </summary>
        public double? Width
        {
            get
            {
                return AC_Utility.Geometry.ConvertToGh(mWidth, 1);
            }

            set
            {
                if (value != null)
                {
                    // Zero width is accepted; only negative values are refused.
                    if (value < 0)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Beam_Settings_Base_Width_Error1));
                        return;
                    }
                }
                mWidth = AC_Utility.Geometry.ConvertToAc(value, 1);
            }
        }
        /// <summary>
        /// Start and End are plain tri-state flags with no validation.
        /// </summary>
        public bool? Start
        {
            get
            {
                return mStart;
            }

            set
            {
                mStart = value;
            }
        }
        public bool? End
        {
            get
            {
                return mEnd;
            }

            set
            {
                mEnd = value;
            }
        }
        public AC_Domain GoingDepth
        {
            get
            {
                // The value is converted through Interval in both directions: the setter casts the
                // AC_Domain to an Interval before ConvertToAc, and the getter casts the
                // ConvertToGh result back to AC_Domain.
                return (AC_Domain)AC_Utility.Geometry.ConvertToGh(mGoingDepth);
            }

            set
            {
                mGoingDepth = AC_Utility.Geometry.ConvertToAc((Interval)value);
            }
        }
        public double? RiserSlanting
        {
            get
            {
                return mRiserSlanting;
            }

            set
            {
                if (value != null)
                {
                    // The value is compared in radians directly, without ToDegrees. The closed
                    // range is PI/4 to PI/2, about 0.785 to 1.571, so 0.5 is refused and 1.0 is
                    // kept.
                    if (value < Math.PI / 4 || value > Math.PI / 2)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Stair_Settings_Base_RiserSlanting_Error1));
                        return;
                    }
                }
                mRiserSlanting = value;
            }
        }
        public int? BaselinePosition
        {
            get
            {
                return mBaselinePosition;
            }

            set
            {
                if (value != null)
                {
                    // Only 1, 2 and 3 are accepted, and null clears the position.
                    if (value < 1 || value > 3)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Stair_Settings_Base_BaselinePosition_Error1));
                        return;
                    }
                }
                mBaselinePosition = value;
            }
        }
        public double? BaselineOffset
        {
            get
            {
                return AC_Utility.Geometry.ConvertToGh(mBaselineOffset, 1);
            }

            set
            {
                // There is no range check, so negative offsets are stored as given after
                // conversion.
                mBaselineOffset = AC_Utility.Geometry.ConvertToAc(value, 1);
            }
        }
        public AC_Stair_Tread_Settings FlightTread
        {
            get
            {
                return mFlightTread;
            }
            set
            {
                mFlightTread = value;
            }
        }
        public AC_Stair_Tread_Settings LandingTread
        {
            get
            {
                return mLandingTread;
            }
            set
            {
                mLandingTread = value;
            }
        }
        public AC_Stair_Riser_Settings FlightRiser
        {
            get
            {
                return mFlightRiser;
            }
            set
            {
                mFlightRiser = value;
            }
        }
        public AC_Stair_Riser_Settings LandingRiser
        {
            get
            {
                return mLandingRiser;
            }
            set
            {
                mLandingRiser = value;
            }
        }
        public AC_Stair_Structure_UnderSide_Flight_Settings UnderSideFlight
        {
            get
            {
                return mUnderSideFlight;
            }
            set
            {
                mUnderSideFlight = value;
            }
        }
        public AC_Stair_Structure_UnderSide_Landing_Settings UnderSideLanding
        {
            get
            {
                return mUnderSideLanding;
            }
            set
            {
                mUnderSideLanding = value;
            }
        }
        public AC_Stair_Structure_Stringers_Flight_Settings StringersFlightLeft
        {
            get
            {
                return mStringersFlightLeft;
            }
            set
            {
                mStringersFlightLeft = value;
            }
        }
        public AC_Stair_Structure_Stringers_Landing_Settings StringersLandingLeft
        {
            get
            {
                return mStringersLandingLeft;
            }
            set
            {
                mStringersLandingLeft = value;
            }
        }
        public AC_Stair_Structure_Stringers_Flight_Settings StringersFlightRight
        {
            get
            {
                return mStringersFlightRight;
            }
            set
            {
                mStringersFlightRight = value;
            }
        }
        public AC_Stair_Structure_Stringers_Landing_Settings StringersLandingRight
        {
            get
            {
                return mStringersLandingRight;
            }
            set
            {
                mStringersLandingRight = value;
            }
        }
        /// <summary>
        /// Stored without checks; null means no explicit choice.
        /// </summary>
        public bool? DisableRules
        {
            get
            {
                return mDisableRules;
            }

            set
            {
                mDisableRules = value;
            }
        }
        public Version Version
        {
            get
            {
                return mVersion;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AC_Stair_Settings()
        {
            // Fixed at 1.0.0 for every instance.
            mVersion = new Version(1, 0, 0);
        }
        #endregion

        #region Reading and writing
        /// <summary>
        /// Read method.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Only major version 1 passes. Any other major throws ArgumentException, which is
                // not caught here and is left to the caller.
                GH_IO.Types.GH_Version data = reader.GetVersion("AC_StairSettings");
                switch (data.major)
                {
                    case 1:
                        // Case 1 reads nothing, so a valid archive leaves every stair-specific
                        // member at its current value.
                        break;

                    default:
                        throw new ArgumentException("Unsupported version.");
                }
            }
            //If the future wants to write empty setting in Archicad they have to handle it.
            catch (NullReferenceException)
            {
                // Returns false without calling the base reader.
                return false;
            }
            return base.Read(reader);
        }
        #endregion
    }
}
