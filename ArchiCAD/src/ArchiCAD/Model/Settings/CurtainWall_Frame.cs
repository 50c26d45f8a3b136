/*
 * Holds curtain wall frame settings and checks lengths and priority as they are assigned. Bad
 * input adds an error to mRunTimeMessages instead of throwing, and a rejected value leaves the
 * previous setting untouched. Lengths are stored through ConvertToAc and read back through
 * ConvertToGh. SetB1B2 derives InsideLength and OutsideLength together from two inputs, b and h.
 * Its rules differ when the LibPart is butt glazed.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.Metadata;
using ArchiCAD.Base;
namespace ArchiCAD.Model.Settings
{
	[System.Serializable]
	[TypeInformation("AC_Settings_CurtainWall_Frame_Type_Name",
		"AC_Settings_CurtainWall_Frame_Type_Description")]
	public sealed class CurtainWall_Frame: GeneralSettings
	{
		public Version Version => new Version(1, 0, 0);

		#region Favorite Settings

		double? mGapDepth;
		public double? GapDepth
		{
			get
			{
				return ArchiCAD.AC_Utility.Geometry.ConvertToGh(mGapDepth);
			}

			set
			{
				// A null value compares as false against zero, so it reaches the else branch and
				// is stored; only negatives are refused.
				if (value < 0)
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
						Resources.Resources.AC_CurtainWall_Frame_Settings_Base_GapDepth_Error1));
				}
				else
				{
					mGapDepth = AC_Utility.Geometry.ConvertToAc(value);
				}
			}
		}

		double? mGapWidth;
		public double? GapWidth
		{
			get
			{
				return ArchiCAD.AC_Utility.Geometry.ConvertToGh(mGapWidth);
			}

			set
			{
				if (value < 0)
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
						Resources.Resources.AC_CurtainWall_Frame_Settings_Base_GapWidth_Error1));
				}
				else
				{
					mGapWidth = AC_Utility.Geometry.ConvertToAc(value);
				}
			}
		}

		double? mInsideLength;
		public double? InsideLength
		{
			get
			{
				return ArchiCAD.AC_Utility.Geometry.ConvertToGh(mInsideLength);
			}

			set
			{
				mInsideLength = AC_Utility.Geometry.ConvertToAc(value);
			}
		}

		int? mIntersectionPriority;
		public int? IntersectionPriority
		{
			get
			{
				return mIntersectionPriority;
			}

			set
			{
				// Accepts 1 through 19. A value of 0 or 20 is reported and the old priority kept,
				// while null fails both comparisons and is stored.
				if (value < 1 || value > 19)
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
						Resources.Resources.AC_CurtainWall_Frame_Settings_Base_IntersectionPriority_Error1));
				}
				else
				{
					mIntersectionPriority = value;
				}
			}
		}

		double? mInsideWidth;
		public double? InsideWidth
		{
			get
			{
				return ArchiCAD.AC_Utility.Geometry.ConvertToGh(mInsideWidth);
			}

			set
			{
				mInsideWidth = AC_Utility.Geometry.ConvertToAc(value);
			}
		}

		string mName;
		public string Name
		{
			get
			{
				// When Favorite is set it supplies the name that is read, but assignments still go
				// to mName.
				if (Favorite != null)
				{
					return Favorite.Name;
				}

				return mName;
			}

			set
			{
				mName = value;
			}
		}

		double? mOutsideLength;
		public double? OutsideLength
		{
			get
			{
				return ArchiCAD.AC_Utility.Geometry.ConvertToGh(mOutsideLength);
			}

			set
			{
				if (value < 0)
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
						Resources.Resources.AC_CurtainWall_Frame_Settings_Base_Length_Error2));
				}
				else
				{
					mOutsideLength = AC_Utility.Geometry.ConvertToAc(value);
				}
			}
		}

		double? mOutsideWidth;
		public double? OutsideWidth
		{
			get
			{
				return ArchiCAD.AC_Utility.Geometry.ConvertToGh(mOutsideWidth);
			}

			set
			{
				if (value < 0)
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
						Resources.Resources.AC_CurtainWall_Frame_Settings_Base_Width_Error1));
				}
				else
				{
					mOutsideWidth = AC_Utility.Geometry.ConvertToAc(value);
				}
			}
		}

		AC_LibPart mLibPart;
		public AC_LibPart LibPart
		{
			get
			{
				return mLibPart;
			}

			set
			{
				mLibPart = AC_Utility.Object.Clone(value);
			}
		}

		/// <summary>
		/// If b and h are both null they pass every check, since comparisons with null are false,
		/// and null is assigned to both lengths.
		/// </summary>
		public void SetB1B2(double? b, double? h)
		{
			// Report an error if only one of the input values is set
			if ((b != null) ^ (h != null))
			{
				mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
					Resources.Resources.AC_CurtainWall_Frame_Settings_Base_Undefined_Error));
				return;
			}

			// Report errors if the inside and outside lengths are invalid
			var hasButtGlass = LibPart != null ? LibPart.IsButtGlazed : false;

			// Without butt glazing, h must lie between 0 and b. With butt glazing this check is
			// skipped and the next one applies instead.
			if (h < 0 || h > b)
			{
				if (!hasButtGlass)
				{
					mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
						Resources.Resources.AC_CurtainWall_Frame_Settings_Base_Length_Error4));
					return;
				}
			}

			// A butt-glazed part needs b between 0 and h. For example, b 20 with h 50 passes and
			// gives InsideLength −30, which is stored because InsideLength has no negative check.
			if ((b < 0 || b > h) && hasButtGlass)
			{
				mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
					Resources.Resources.AC_CurtainWall_Frame_Settings_Base_Length_Error5));
				return;
			}

			// Set the inside and outside length properties for frame layout
			InsideLength = b - h;
			// Without butt glazing, b 100 and h 30 give InsideLength 70 and OutsideLength 30. Both
			// go through the property setters, so OutsideLength still applies its own negative
			// check.
			OutsideLength = h;
		}

		#endregion

	}
}
