/*
 * Defines a Grasshopper door component, placed by distance, that gets its behaviour from AC_Elem.
 * The class renames no parameters itself. It saves version 2.0.0 under the "AC_Door" key, and the
 * AC_Door_Distance_V1 component uses that same key.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;

namespace ArchiCAD.Components
{
	public sealed class AC_Door_Distance : AC_Elem
	{
		public AC_Door_Distance() :
			base(
				Resources.Resources.AC_Door_Comp_Name1,
				Resources.Resources.AC_Door_Comp_NickName1,
				Resources.Resources.AC_Door_Comp_Description1,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design
				)
		{
			// Major version 2 sets this component's saved stamp apart from the 1.0.0 stamp of the
			// V1 component.
			this.mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Resources.ImageResources.Door_Distance;
			}
		}

		public override Guid ComponentGuid
		{
			// This GUID differs from the V1 component's GUID, so saved files load each one as its
			// own class.
			get { return new Guid("{9DA1A40E-4C66-4305-9CEB-687E34FFB636}"); }
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				GH_IO.Types.GH_Version gH_Version = new GH_IO.Types.GH_Version();
				// TryGetVersion returns false when the key is absent, so a file without it goes
				// straight to base.Read without an exception.
				if (reader.TryGetVersion("AC_Door", ref gH_Version))
				{
					switch (gH_Version.major)
					{
						case 1:
							{
								break;
							}
						default:
							{
								break;
							}
					}
				}
			}
			catch (Exception ex)
			{
				// Only a NullReferenceException is ignored; any other exception is rethrown.
				if (ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// Both door classes write under this same key.
			writer.SetVersion("AC_Door", this.mVersion);
			return base.Write(writer);
		}
	}
}
