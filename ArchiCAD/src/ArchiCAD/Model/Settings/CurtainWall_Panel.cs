/*
 * Holds the name, panel type, thickness and library part of a curtain wall panel, and no setter
 * validates its input. Thickness is stored through ConvertToAc and read back through ConvertToGh.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.Metadata;
using ArchiCAD.Base;

namespace ArchiCAD.Model.Settings
{
	[System.Serializable]
	[TypeInformation("AC_Settings_CurtainWall_Panel_Type_Name",
		"AC_Settings_CurtainWall_Panel_Type_Description")]
	public sealed class CurtainWall_Panel: GeneralSettings
	{
		public Version Version => new Version(1, 0, 0);

		#region Settings

		string mName;
		public string Name
		{
			get
			{
				// When Favorite is set it supplies the name in place of the value assigned here.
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

		AC_CurtainWall_Panel_Type mPanelType;
		/// <summary>
		/// Unlike the other settings, the panel type is not nullable, so it always holds an enum
		/// value.
		/// </summary>
		public AC_CurtainWall_Panel_Type PanelType
		{
			get
			{
				return mPanelType;
			}

			set
			{
				mPanelType = value;
			}
		}

		double? mThickness;
		public double? Thickness
		{
			get
			{
				return ArchiCAD.AC_Utility.Geometry.ConvertToGh(mThickness);
			}

			set
			{
				mThickness = ArchiCAD.AC_Utility.Geometry.ConvertToAc(value);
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
		#endregion

	}
}
