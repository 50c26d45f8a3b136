/*
 * Holds the settings of a column and checks each value as it is assigned. Most settings are
 * nullable, and null leaves a setting unset. Invalid input is never thrown; it adds an error to
 * mRunTimeMessages. Some setters then keep the old value, but the anchor point and the cut angles
 * store the bad value anyway. ColumnType decides what the getters show: the material and veneer
 * values read as null unless it is AC_Basic, and the profile reads as null unless it is
 * AC_Profile. Depth and Width are checked against the profile already stored, so assign
 * ParametricProfile before them.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.Metadata;
using ArchiCAD.Base;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;


namespace ArchiCAD.Model.Settings
{
	[System.Serializable]
	[TypeInformation("AC_Settings_Column_Type_Name", "AC_Settings_Column_Type_Description")]
	public sealed class Column: GeneralSettings
	{
		public Version Version => new Version(1, 0, 0);

		public enum AC_Column_CutTypes
		{
			Horizontal,
			Vertical,
			Custom
		}

		#region Settings

		int? mAnchorPoint;
		public int? AnchorPoint
		{
			get
			{
				return mAnchorPoint;
			}

			set
			{
				// Only 0 through 8 are valid. A value of 9 adds an error but is still stored by
				// the next assignment, and null skips the check.
				if (value != null && (value < 0 || value > 8))
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Base_AnchorPoint_Error1));
				}

				mAnchorPoint = value;
			}
		}

		Ref<BuildingMaterial> mBuildingMaterial;
		public Ref<BuildingMaterial> BuildingMaterial
		{
			get
			{
				// The stored material is kept when ColumnType changes. It is only hidden while the
				// type is not AC_Basic, including when the type is null.
				if (mColumnType != AC_Elem_Structure.AC_Basic)
				{
					return null;
				}

				return mBuildingMaterial;
			}

			set
			{
				// A reference that is not available is reported and the earlier material stays in
				// place; null passes and clears it.
				if (value != null && !value.IsAvailable)
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
				}
				else
				{
					mBuildingMaterial = value;
				}
			}
		}

		AC_Elem_Structure? mColumnType;
		public AC_Elem_Structure? ColumnType
		{
			get
			{
				return mColumnType;
			}

			set
			{
				mColumnType = value;
			}
		}

		AC_Column_CutTypes? mTopCutType;
		public AC_Column_CutTypes? TopCutType
		{
			get
			{
				return mTopCutType;
			}

			set
			{
				mTopCutType = value;
			}
		}

		AC_Column_CutTypes? mBottomCutType;
		public AC_Column_CutTypes? BottomCutType
		{
			get
			{
				return mBottomCutType;
			}

			set
			{
				mBottomCutType = value;
			}
		}

		double? mTopCustomCutAngle;
		public double? TopCustomCutAngle
		{
			get
			{
				return mTopCustomCutAngle;
			}

			set
			{
				// The limits are ±89 passed through ToRadians, so the value is compared as
				// radians. An angle outside them is reported but still stored below.
				if (value != null && (value < AC_Utility.Math.ToRadians(-89) || value > AC_Utility.Math.ToRadians(89)))
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Base_CutAngle_Error1));
				}

				mTopCustomCutAngle = value;
			}
		}

		double? mBottomCustomCutAngle;
		public double? BottomCustomCutAngle
		{
			get
			{
				return mBottomCustomCutAngle;
			}

			set
			{
				// Uses the same ±89 bound as the top angle and also stores an out-of-range value
				// anyway.
				if (value != null && (value < AC_Utility.Math.ToRadians(-89) || value > AC_Utility.Math.ToRadians(89)))
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Base_CutAngle_Error1));
				}

				mBottomCustomCutAngle = value;
			}
		}

		double? mDepth;
		public double? Depth
		{
			get
			{
				return ArchiCAD.AC_Utility.Geometry.ConvertToGh(mDepth);
			}

			set
			{
				if (value != null)
				{
					// Reads the field, not the ParametricProfile property, so a stored profile
					// limits Depth even while ColumnType is not AC_Profile.
					var parametricProfile = mParametricProfile?.ProfileRef?.Get;
					if (parametricProfile != null && !parametricProfile.HeightStretchable)
					{
						mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Depth_Error_Invalid_Core_1_Clear));
						return;
					}

					// A negative depth is rejected and the old value kept. The message depends
					// first on whether a profile is set, then on IsCircleBased, where null counts
					// as rectangular.
					if (value < 0)
					{
						if (parametricProfile != null)
						{
							mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Profile_Error_Invalid_Core_1));
						}
						else if (mIsCircleBased != true)
						{
							mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Rectangular_Error1));
						}
						else
						{
							mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Circular_Error1));
						}

						return;
					}

					var inputValue = AC_Utility.Geometry.ConvertToAc(value);

					if (parametricProfile != null)
					{
						// The profile minimum is rounded to six decimals before it is compared
						// with the converted input. A minimum of 0.3000004 rounds to 0.3, so an
						// input that converts to 0.3 is accepted.
						if (Math.Round(parametricProfile.MinimumHeight, 6) > inputValue)
						{
							mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Depth_Error_Invalid_Core_1_Clear));
							return;
						}
					}
				}

				// A null value skips every check above and is handed straight to ConvertToAc here.
				mDepth = AC_Utility.Geometry.ConvertToAc(value);
			}
		}

		bool? mIsCircleBased;
		public bool? IsCircleBased
		{
			get
			{
				return mIsCircleBased;
			}

			set
			{
				mIsCircleBased = value;
			}
		}

		ArchiCAD.Model.Attributes.ParametricProfile mParametricProfile;
		public ArchiCAD.Model.Attributes.ParametricProfile ParametricProfile
		{
			get
			{
				if (mColumnType != AC_Elem_Structure.AC_Profile)
				{
					return null;
				}

				return mParametricProfile;
			}

			set
			{
				if (value != null)
				{
					// A non-null profile must resolve through ProfileRef to a profile whose
					// IsColumn is true. Otherwise an error is added and the earlier profile is
					// kept. Null clears it.
					var profile = value.ProfileRef?.Get;

					if (profile == null)
					{
						mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Profile));
						return;
					}

					if (!profile.IsColumn)
					{
						mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Profile_Error_Invalid_Profile));
						return;
					}
				}


				mParametricProfile = value;
			}
		}

		double? mRotationAngle;
		public double? RotationAngle
		{
			get
			{
				return mRotationAngle;
			}

			set
			{
				mRotationAngle = value;
			}
		}

		double? mSlantAngle;
		public double? SlantAngle
		{
			get
			{
				return mSlantAngle;
			}

			set
			{
				mSlantAngle = value;
			}
		}

		double? mSlantDirectionAngle;
		public double? SlantDirectionAngle
		{
			get
			{
				return mSlantDirectionAngle;
			}

			set
			{
				mSlantDirectionAngle = value;
			}
		}

		Ref<BuildingMaterial> mVeneerMaterial;
		public Ref<BuildingMaterial> VeneerMaterial
		{
			get
			{
				// Shows only for AC_Basic columns with a positive veneer thickness. A null or zero
				// thickness makes the comparison false, so the getter returns null.
				if (mColumnType != AC_Elem_Structure.AC_Basic || !(mVeneerThickness > 0))
				{
					return null;
				}

				return mVeneerMaterial;
			}

			set
			{
				if (value != null && !value.IsAvailable)
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Veneer_Material));
				}
				else
				{
					mVeneerMaterial = value;
				}
			}
		}

		public string StructureName
		{
			get
			{
				// The label comes from ColumnType and, for basic columns, from IsCircleBased,
				// where null means rectangular. Any other AC_Elem_Structure value falls through to
				// string.Empty.
				switch (mColumnType)
				{
					case null:

						return null;

					case AC_Elem_Structure.AC_Basic:

						if (mIsCircleBased != true)
						{
							return Resources.Resources.AC_Base_Element_StructureType_Rectangular;
						}
						else
						{
							return Resources.Resources.AC_Base_Element_StructureType_Circular;
						}

					case AC_Elem_Structure.AC_Profile:

						return Resources.Resources.AC_Base_Element_StructureType_Profile;
				}

				return string.Empty;
			}
		}

		double? mVeneerThickness;
		public double? VeneerThickness
		{
			get
			{
				// The thickness stays stored but reads as null unless the column is AC_Basic.
				if (mColumnType != AC_Elem_Structure.AC_Basic)
				{
					return null;
				}

				return ArchiCAD.AC_Utility.Geometry.ConvertToGh(mVeneerThickness);
			}

			set
			{
				if (value != null)
				{
					// Only negative values are refused, keeping the old thickness. Zero is
					// accepted, and a zero thickness hides VeneerMaterial.
					if (value < 0)
					{
						mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Base_Depth_Error1));
						return;
					}
				}

				mVeneerThickness = AC_Utility.Geometry.ConvertToAc(value);
			}
		}

		double? mWidth;
		public double? Width
		{
			get
			{
				return ArchiCAD.AC_Utility.Geometry.ConvertToGh(mWidth);
			}

			set
			{
				if (value != null)
				{
					// Mirrors Depth but uses WidthStretchable and MinimumWidth. The profile again
					// comes from the field, whatever ColumnType is.
					var parametricProfile = mParametricProfile?.ProfileRef?.Get;
					if (parametricProfile != null && !parametricProfile.WidthStretchable)
					{
						mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Depth_Error_Invalid_Core_2_Clear));
						return;
					}

					if (value < 0)
					{
						if (parametricProfile != null)
						{
							mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Profile_Error_Invalid_Core_2));
						}
						else if (mIsCircleBased == true)
						{
							mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Circular_Error1));
						}
						else
						{
							mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Rectangular_Error2));
						}

						return;
					}

					var inputValue = AC_Utility.Geometry.ConvertToAc(value);

					if (parametricProfile != null)
					{
						if (Math.Round(parametricProfile.MinimumWidth, 6) > inputValue)
						{
							mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Column_Settings_Comp_Depth_Error_Invalid_Core_2_Clear));
							return;
						}
					}
				}

				mWidth = AC_Utility.Geometry.ConvertToAc(value);
			}
		}
		#endregion
	}
}
