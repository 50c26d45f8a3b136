/*
 * Defines two door-placement components that behave the same and differ only in their Grasshopper
 * Guid and in the version they stamp into saved files: AC_Door_Point_V1 writes 1.0.0 and
 * AC_Door_Point writes 2.0.0. Both pass the same resource strings and icon to AC_Elem and tag
 * their saved chunk under the shared key "AC_Door_Point". All other reading and writing is left to
 * the base class.
 */
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;
using GH_IO.Serialization;
using System.Drawing;
using Grasshopper;

namespace ArchiCAD.Components
{
	[Obsolete]
	public sealed class AC_Door_Point_V1 : AC_Elem
	{
		public AC_Door_Point_V1()
			: base(Resources.Resources.AC_Door_Comp_Name2, Resources.Resources.AC_Door_Comp_NickName2, Resources.Resources.AC_Door_Comp_Description2, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
		{
			mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
		}

		protected override Bitmap Icon
		{
			get { return Resources.ImageResources.Door_Point; }
		}

		/// <summary>
		/// Grasshopper matches saved instances to a component type by this Guid, so changing it
		/// would stop existing definitions from finding this class.
		/// </summary>
		public override Guid ComponentGuid
		{
			get { return new Guid("{661D23E2-971D-424C-8214-818C2BAC6C42}"); }
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				GH_IO.Types.GH_Version version = new GH_IO.Types.GH_Version();
				// TryGetVersion returns false rather than failing when the key is absent, so files
				// saved without it go straight on to base.Read.
				if (reader.TryGetVersion("AC_Door_Point", ref version))
				{
					switch (version.major)
					{
						case 1:
							break;
					}
				}
			}
			catch (NullReferenceException)
			{
			}

			return base.Read(reader);
		}


		public override bool Write(GH_IWriter writer)
		{
			// The version stamp is written before base.Write, so both land in the same writer and
			// Read can look the stamp up first.
			writer.SetVersion("AC_Door_Point", mVersion);
			return base.Write(writer);
		}
	}

	public sealed class AC_Door_Point : AC_Elem
	{
		public AC_Door_Point()
			: base(Resources.Resources.AC_Door_Comp_Name2, Resources.Resources.AC_Door_Comp_NickName2, Resources.Resources.AC_Door_Comp_Description2, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
		{
			mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
		}

		protected override Bitmap Icon
		{
			get { return Resources.ImageResources.Door_Point; }
		}

		public override Guid ComponentGuid
		{
			get { return new Guid("{4ABDA76A-63CB-43B8-98B6-40C57B747C07}"); }
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				GH_IO.Types.GH_Version version = new GH_IO.Types.GH_Version();
				if (reader.TryGetVersion("AC_Door_Point", ref version))
				{
					switch (version.major)
					{
						case 1:
							break;
					}
				}
			}
			catch (NullReferenceException)
			{
			}

			return base.Read(reader);
		}


		public override bool Write(GH_IWriter writer)
		{
			writer.SetVersion("AC_Door_Point", mVersion);
			return base.Write(writer);
		}
	}
}
