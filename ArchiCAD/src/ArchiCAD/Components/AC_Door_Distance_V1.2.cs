/*
 * Defines the earlier door-by-distance component, marked [Obsolete]. Except for its 1.0.0 stamp
 * and its own GUID, it matches AC_Door_Distance: the same resource labels, icon and "AC_Door"
 * version key. It renames no parameters itself and passes reading and writing on to AC_Elem.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;

namespace ArchiCAD.Components
{
	[Obsolete]
	public sealed class AC_Door_Distance_V1 : AC_Elem
	{
		public AC_Door_Distance_V1() :
			base(
				Resources.Resources.AC_Door_Comp_Name1,
				Resources.Resources.AC_Door_Comp_NickName1,
				Resources.Resources.AC_Door_Comp_Description1,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design
				)
		{
			// The 1.0.0 stamp is what sets this class apart from the 2.0.0 version of
			// AC_Door_Distance.
			this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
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
			// This GUID keeps existing documents that saved this component pointed at this class
			// rather than at the newer one.
			get { return new Guid("{A9A83DEA-87AA-44E7-80C0-03FAC888B2D6}"); }
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				GH_IO.Types.GH_Version gH_Version = new GH_IO.Types.GH_Version();
				// If the key is missing, TryGetVersion returns false, the switch is skipped, and
				// loading goes on to base.Read.
				if(reader.TryGetVersion("AC_Door",ref gH_Version))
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
				// A NullReferenceException is swallowed; anything else propagates to the caller.
				if (ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// This key is shared with AC_Door_Distance.
			writer.SetVersion("AC_Door", this.mVersion);
			return base.Write(writer);
		}
	}
}
