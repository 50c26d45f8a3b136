/*
 * Defines an obsolete, hidden curtain-wall panel settings component that gives its base two nested
 * subcomponents, Generic and Gdl. Each subcomponent registers its own input and output parameters
 * in its constructor. Both subcomponents' SolveInstance methods only set their outputs to null, so
 * neither one produces panel settings. The outer component holds only a version number. Write
 * stores it under the key AC_CwPanelSettingsComponent before the base data, and Read probes that
 * key but reads the base data whatever the outcome.
 */
namespace ArchiCAD.Components
{
	using System;
	using System.Drawing;

	using GH_IO.Serialization;
	using GH_IO.Types;

	using Grasshopper.Kernel;
	using Grasshopper.Kernel.Parameters;
	using Grasshopper.Kernel.Types;

	using Base;
	using PersistentParameters.Attributes;
	using PersistentParameters.Settings;
	using Resources;

    /// <summary>
    /// Marked obsolete, and its Exposure is hidden, so it does not appear on the Grasshopper ribbon
    /// while saved instances still resolve through ComponentGuid.
    /// </summary>
    [Obsolete]
	public sealed class AC_CurtainWall_Panel_Settings_V1 : AC_StructuralSettingsComponent
	{
		#region Internal Classes

		/// <summary>
		/// Subcomponent with seven inputs (a number, three materials, an ID, a renovation status
		/// integer and property settings) and a single CurtainWall_Panel output.
		/// </summary>
		private sealed class Generic : AC_SubComponent
		{
			#region Properties

			public override String Description
			{
				get
				{
					return Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_Description;
				}
			}

			public override Guid Guid
			{
				get
				{
					// Built from the same fixed literal on every call, so the value is stable. The
					// Gdl subcomponent and the outer component each use a different literal.
					return new Guid("{EE478A0A-5678-4D0B-8762-1083E43C0288}");
				}
			}

			public override Bitmap Icon
			{
				get
				{
					return ImageResources.Settings_CWPanel_Generic;
				}
			}

			public override String Name
			{
				get
				{
					return Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_Name;
				}
			}

			public override String NickName
			{
				get
				{
					return Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_NickName;
				}
			}

			#endregion Properties

			#region Constructors

			public Generic(Guid parentGuid) : base(parentGuid)
			{
				Param_Number iP = new Param_Number
				{
					Name = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_Name,
					NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_NickName,
					Description = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_Description
				};

				// This input and every other input registered below are Optional, so the
				// subcomponent can run with nothing connected.
				iP.Optional = true;
				RegisterInputParam(iP);

				// The three Material inputs sit at indices 1 to 3 in registration order.
				// SolveInstance reads none of them.
				RegisterInputParam(new Material
				{
					Name = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam3_Name,
					NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam3_NickName,
					Description = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam3_Description,
					Optional = true
				});

				RegisterInputParam(new Material
				{
					Name = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam4_Name,
					NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam4_NickName,
					Description = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam4_Description,
					Optional = true
				});

				RegisterInputParam(new Material
				{
					Name = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam5_Name,
					NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam5_NickName,
					Description = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam5_Description,
					Optional = true
				});

				Param_String id = new Param_String
				{
					Name = Resources.AC_Settings_Comp_ID_Name,
					NickName = Resources.AC_Settings_Comp_ID_NickName,
					Description = Resources.AC_CWPanel_Settings_Comp_ID_Description
				};

				id.Optional = true;
				RegisterInputParam(id);

				Param_Integer renovationStatus = new Param_Integer
				{
					Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
					NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
					Description = Resources.AC_CWPanel_Settings_Comp_RenovationStatus_Description
				};

				renovationStatus.Optional = true;
				RegisterInputParam(renovationStatus);

				RegisterInputParam(new PersistentParams.AC_Property_Settings
				{
					Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
					NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
					Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
					Optional = true
				});

				// The only output this subcomponent registers, so it is index 0 in SolveInstance.
				RegisterOutputParam(new CurtainWall_Panel
				{
					Name = Resources.AC_CurtainWall_Panel_Settings_Comp_OParam1_Name,
					NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_OParam1_NickName,
					Description = Resources.AC_CurtainWall_Panel_Settings_Comp_OParam1_Description
				});
			}

			#endregion Constructors

			#region Protcected Methods

			/// <summary>
			/// Reads no input and writes null to output 0, so downstream components receive no
			/// panel settings from this subcomponent.
			/// </summary>
			public override void SolveInstance(IGH_DataAccess dataAccess)
			{
				dataAccess.SetData(0, null);
			}

			#endregion Protcected Methods
		}

		/// <summary>
		/// Subcomponent for a library part. Its inputs are a number, an invert boolean, an ID, a
		/// renovation status and property settings, and its outputs are a panel and a string.
		/// </summary>
		private sealed class Gdl : AC_SubComponent_GDL
		{
			#region Properties

			public override String Description
			{
				get
				{
					return Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_Description;
				}
			}

			public override Guid Guid
			{
				get
				{
					return new Guid("{5D2B343B-FFA2-48A7-BF61-96D3397AFC5F}");
				}
			}

			public override Bitmap Icon
			{
				get
				{
					return ImageResources.Settings_CWPanel_LibPart;
				}
			}

			public override String Name
			{
				get
				{
					return Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_Name;
				}
			}

			public override String NickName
			{
				get
				{
					return Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_NickName;
				}
			}

			#endregion Properties

			#region Constructors

			/// <summary>
			/// Chains to the two-argument constructor with a null library part, which is then
			/// stored in LibPart unchanged.
			/// </summary>
			public Gdl(Guid parentGuid) : this(parentGuid, null)
			{ }

			public Gdl(Guid parentGuid, AC_LibPart libPart) : base(parentGuid)
			{
				Param_Number iP = new Param_Number
				{
					Name = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_Name,
					NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_NickName,
					Description = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_Description
				};

				// Item access, so each solve receives at most one number from this input.
				iP.Access = GH_ParamAccess.item;
				iP.Optional = true;
				RegisterInputParam(iP);

				Param_Boolean invert = new Param_Boolean
				{
					Name = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam2_Name,
					NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam2_NickName,
					Description = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam2_Description
				};

				invert.Optional = true;
				RegisterInputParam(invert);

				Param_String id = new Param_String
				{
					Name = Resources.AC_Settings_Comp_ID_Name,
					NickName = Resources.AC_Settings_Comp_ID_NickName,
					Description = Resources.AC_CWPanel_Settings_Comp_ID_Description
				};

				id.Optional = true;
				RegisterInputParam(id);

				Param_Integer renovationStatus = new Param_Integer
				{
					Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
					NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
					Description = Resources.AC_CWPanel_Settings_Comp_RenovationStatus_Description
				};

				renovationStatus.Optional = true;
				RegisterInputParam(renovationStatus);

				RegisterInputParam(new PersistentParams.AC_Property_Settings
				{
					Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
					NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
					Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
					Optional = true
				});

				RegisterOutputParam(new CurtainWall_Panel
				{
					Name = Resources.AC_CurtainWall_Panel_Settings_Comp_OParam1_Name,
					NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_OParam1_NickName,
					Description = Resources.AC_CurtainWall_Panel_Settings_Comp_OParam1_Description
				});

				// Second output, index 1, which SolveInstance also sets to null.
				RegisterOutputParam(new Param_String
				{
					Name = Resources.AC_CurtainWall_Panel_Settings_Comp_OParam2_Name,
					NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_OParam2_NickName,
					Description = Resources.AC_CurtainWall_Panel_Settings_Comp_OParam2_Description
				});

				// Assigned only after every input and output has been registered. A null libPart
				// from the one-argument constructor is stored as is.
				LibPart = libPart;
			}

			#endregion Constructors

			#region Protcected Methods

			/// <summary>
			/// Clears both outputs, the panel at index 0 and the string at index 1, without reading
			/// any input or using LibPart.
			/// </summary>
			public override void SolveInstance(IGH_DataAccess dataAccess)
			{
				dataAccess.SetData(0, null);
				dataAccess.SetData(1, null);
			}
			#endregion Protcected Methods
		}

		#endregion Internal Classes

		#region Fields

		/// <summary>
		/// Version that Write stores. The constructor fixes it at 1.0.0.
		/// </summary>
		private readonly GH_Version mVersion;

		#endregion Fields

		#region Properties

		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Settings_CWPanel_Generic;
			}
		}

		public override Guid ComponentGuid
		{
			get
			{
				// Grasshopper matches saved component instances by this GUID, so changing it would
				// stop existing documents from finding this component.
				return new Guid("{81D1C57B-9C6D-4D82-99BC-6E6BF6FE1CC6}");
			}
		}

		public override GH_Exposure Exposure
		{
            get { return GH_Exposure.hidden; }
		}

		#endregion Properties

		#region Contsructors

		/// <summary>
		/// Passes the display strings and typeof(Generic) to the base constructor. The Gdl
		/// subcomponent is not named here.
		/// </summary>
		public AC_CurtainWall_Panel_Settings_V1() : base(Resources.AC_CurtainWall_Panel_Settings_Comp_Name, Resources.AC_CurtainWall_Panel_Settings_Comp_NickName, Resources.AC_CurtainWall_Panel_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Settings, typeof(Generic))
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		#endregion Contsructors

		#region Serialization

		public override Boolean Read(GH_IReader reader)
		{
			try
			{
				// The version value is not used; the call only checks that the key exists. A
				// NullReferenceException from the reader is tolerated and the base data is still read.
				reader.GetVersion("AC_CwPanelSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}
			// Reached when the probe succeeds. Both paths end in the same base read, so the stored
			// version never changes what is loaded.
			return base.Read(reader);
		}

		public override Boolean Write(GH_IWriter writer)
		{
			// Writes the version ahead of the base data, under the same key Read probes.
			// AC_CurtainWall_Panel_Settings_V2 writes version 2.0.0 under this key as well.
			writer.SetVersion("AC_CwPanelSettingsComponent", mVersion);

			return base.Write(writer);
		}

		#endregion Serialization
	}
}
