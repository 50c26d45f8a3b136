/*
 * Abstract base for ARCHICAD element components. When added to a document it labels the first
 * input from string resources, and it keeps a BaseComponent version stamp in the saved file before
 * deferring to AC_Component for the rest.
 */
using System;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
	public abstract class AC_Elem : AC_Component
	{
		#region Construction
		
		protected AC_Elem(string name, string nickname, string description, string category, string subCategory) :
			base(name, nickname, description, category, subCategory)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

			#endregion

			#region Properties
			/// <summary>
			/// Returns Guid.Empty here; concrete components such as AC_AddPolygon override it with
			/// their own Guid.
			/// </summary>
			public override Guid ComponentGuid					{ get { return Guid.Empty; } }
		#endregion

	

		public override void AddedToDocument(GH_Document document)
		{
			Params.Input[0].Name = Resources.Resources.AC_Base_Comp_IParam1_Name;
			Params.Input[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Base_Comp_IParam1_Name : Resources.Resources.AC_Base_Comp_IParam1_NickName;
			Params.Input[0].Description = Resources.Resources.AC_Base_Comp_IParam1_Description;

			base.AddedToDocument(document);
		}

        #region IO
        public override bool Read(GH_IReader reader)
		{
			try
			{
				var ver = reader.GetVersion("BaseComponent");
				switch (ver.major)
				{
					case 1:
						
						break;
				}
			}
			catch(Exception exc)
			{
				// Only a NullReferenceException is tolerated, and the base read still runs
				// afterwards.
				if (exc.GetType() != typeof(NullReferenceException))
					throw;
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Writes the mVersion set by this constructor or by a derived constructor that runs
			// after it.
			writer.SetVersion("BaseComponent", mVersion);

			return base.Write(writer);
		}

		#endregion
	}
}
