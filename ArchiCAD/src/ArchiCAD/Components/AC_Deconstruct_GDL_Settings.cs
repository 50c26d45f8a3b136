/*
 * Turns the parameters picked from a library part into optional inputs, and on each solve writes
 * the input values into the matching library parameters and outputs the part's name. mParamMap
 * links each parameter name to its input's position, and it has to stay in step with Params.
 * RegisterLibPartParams brings the inputs in line with mLibPart.SelectedParameters, and
 * SolveInstance reads inputs through the map. Library-part and connection events re-validate
 * mLibPart and expire the solution. Read and Write store the part as binary and the map as
 * name/index pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.UI;
using Eto.Forms;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;


namespace ArchiCAD.Components {
	public abstract class AC_Deconstruct_GDL_Settings : AC_Deconstruct_SettingsComponent, IGH_VariableParameterComponent {

		#region Members

		/// <summary>
		/// Maps a library parameter name to its input's position in Params. Every removal of an
		/// input must shift the higher positions down through UpdateParamMap, or lookups by
		/// position hit the wrong input.
		/// </summary>
		protected readonly Dictionary<string, int> mParamMap;
		/// <summary>
		/// Element type handed to the library-part selector and used to fetch a default part when
		/// the current one is not valid.
		/// </summary>
		protected AC_Elem_Type mGDLType;
		/// <summary>
		/// Chosen library part; null means none, and the handlers, the context menu and
		/// AddedToDocument check for it before use.
		/// </summary>
		protected AC_LibPart mLibPart;

		#endregion
		
		#region ComponentGuid

		public override Guid ComponentGuid {
			get { return new Guid ("{8B0BC7CF-C924-4275-A8ED-0A183EC9A76E}"); }
		}

		#endregion

		/// <summary>
		/// Written as the version tag of this component's data in Write.
		/// </summary>
		private readonly GH_Version mVersion;

		#region Constructor/Destructor

		protected AC_Deconstruct_GDL_Settings (string name, string nickname, string description, string category, string subCategory)
			: base(name, nickname, description, category, subCategory) {
			mParamMap = new Dictionary<string, int> ();
			mVersion = new GH_Version (2, 1, 0);

			// AddedToDocument detaches and re-attaches these same handlers, so they are subscribed
			// once even after RemovedFromDocument or a document close removed them.
			AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChangedEvent;
			AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;
		}

		~AC_Deconstruct_GDL_Settings() {
			AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
		}

		#endregion

		#region Events

		/// <summary>
		/// Re-fetches the chosen part through ValidateLibPart when the library changes, then
		/// expires the solution via AC_Utility.Invoke so the inputs are solved again.
		/// </summary>
		private async void OnLibPartsChangedEvent(object sender, EventArgs args) {
			if(mLibPart == null)
				return;

			mLibPart = await AC_LibPartManager.Instance.ValidateLibPart (mLibPart);
			
			AC_Utility.Invoke(() => ExpireSolution(true));
		}

		/// <summary>
		/// Same re-validation, but only when a connection has just been established.
		/// </summary>
		private async void ValidateOnConnectionChanged(object sender, ConnectionChangedEventArgs args) {
			if (!args.IsConnected || mLibPart == null)
				return;

			mLibPart = await AC_LibPartManager.Instance.ValidateLibPart (mLibPart);
			
			AC_Utility.Invoke(() => ExpireSolution(true));
		}

		/// <summary>
		/// Context-menu handler; the menu enables it only when mLibPart is set, so mLibPart.IsValid
		/// can be read. If the current part is not valid, the selector opens on the type's default
		/// part instead.
		/// </summary>
		private async void OnSelectLibPartClick (object sender, EventArgs args) {
			AC_LibPart defaultLibPart = mLibPart;
			if (!mLibPart.IsValid)
				defaultLibPart = await AC_LibPartManager.Instance.GetDefaultLibPartAsync (mGDLType);

			AC_LibPart_Selector libPartSelector = new AC_LibPart_Selector (mGDLType, defaultLibPart);
			if (await libPartSelector.ShowAsync () == AC_Selector_Result.Cancel) return;
			if (libPartSelector.Selected == null) {
				return;
			}
			// Names in the map that the new selection drops and whose inputs have wires. Example:
			// map {A, B}, selection {B, C}, A wired gives A's input name. The query is lazy, so it
			// runs before mLibPart or the map change.
			IEnumerable<string> connectedParams = from paramName in mParamMap.Keys.Except (from dataManaged in libPartSelector.Selected.SelectedParameters select dataManaged.Name)
				where Params.ElementAt (mParamMap[paramName]).Sources.Count != 0
				select Params.ElementAt (mParamMap[paramName]).Name;

			// Any answer other than Yes cancels, leaving both the part and the inputs unchanged.
			if (connectedParams.Any () && UI.MessageBox.DisconnectParameters (connectedParams, Resources.Resources.AC_ConnectionBreaker_Text_LibraryPart) != Eto.Forms.DialogResult.Yes)
				return;

			mLibPart = libPartSelector.Selected;
			RegisterLibPartParams ();
		}

		/// <summary>
		/// After the input at index is removed, each mapped index above it drops by one. Example:
		/// {A:2, B:3, C:4}, removing 3 leaves C at 3. The keys are copied so the loop does not
		/// enumerate the dictionary it changes.
		/// </summary>
		private void UpdateParamMap (int index) {
			foreach (string paramName in new List<string> (mParamMap.Keys)) {
				if (mParamMap[paramName] > index) {
					mParamMap[paramName]--;
				}
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Diffs the map's names against the part's selected parameter names: stale inputs are
		/// removed and new ones are appended at the end. The sync object taken before and applied
		/// after lets existing connections carry over.
		/// </summary>
		private void RegisterLibPartParams () {
			if (mLibPart == null)
				return;

			GH_ComponentParamServer.IGH_SyncObject syncObject = Params.EmitSyncObject ();

			List<string> paramsToUnregister = (from paramName in mParamMap.Keys.Except (from dataManaged in mLibPart.SelectedParameters select dataManaged.Name) select paramName).ToList ();
			List<string> paramsToRegister = (from dataManaged in mLibPart.SelectedParameters.Select (parameterDataManaged => parameterDataManaged.Name).Except (from paramName in mParamMap.Keys select paramName) select dataManaged).ToList ();

			foreach (string param in paramsToUnregister) {
				Params.UnregisterInputParameter (Params.ElementAt (mParamMap[param]));
				// The removed entry's own index is not above itself, so it is unaffected; it is
				// dropped on the next line.
				UpdateParamMap (mParamMap[param]);
				mParamMap.Remove (param);
			}

			foreach (string param in paramsToRegister) {
				AC_LibParam paramData = mLibPart.SelectedParameters.Find (pData => pData.Name == param);

				IGH_Param inputParam;
				// Length, angle and real all become number inputs; any unlisted type throws.
				// SolveInstance casts back by the same types, so both switches must change
				// together.
				switch (paramData.Type) {
					case AC_LibParam_Type.AC_Int:
						inputParam = new Param_Integer ();
						break;
					case AC_LibParam_Type.AC_Length:
					case AC_LibParam_Type.AC_Angle:
					case AC_LibParam_Type.AC_Real:
						inputParam = new Param_Number ();
						break;
					case AC_LibParam_Type.AC_Text:
						inputParam = new Param_String ();
						break;
					case AC_LibParam_Type.AC_Bool:
						inputParam = new Param_Boolean ();
						break;
					case AC_LibParam_Type.AC_Line:
						inputParam = new PersistentParameters.Attributes.LineType ();
						break;
					case AC_LibParam_Type.AC_Material:
						inputParam = new PersistentParameters.Attributes.Material ();
						break;
					case AC_LibParam_Type.AC_FillPat:
						inputParam = new PersistentParameters.Attributes.FillPattern ();
						break;
					case AC_LibParam_Type.AC_Pen:
						inputParam = new PersistentParameters.Pen ();
						break;
					case AC_LibParam_Type.AC_BuildingMaterial:
						inputParam = new PersistentParameters.Attributes.BuildingMaterial ();
						break;
					case AC_LibParam_Type.AC_Profile:
						inputParam = new PersistentParameters.Attributes.Profile();
						break;
					case AC_LibParam_Type.AC_None:
						inputParam = new Param_GenericObject ();
						break;
					default:
						throw new ArgumentOutOfRangeException ();
				}

				inputParam.Name = paramData.NameDescription;
				// Same nickname rule that FullNamesChanged reapplies when the canvas setting
				// changes.
				inputParam.NickName = CentralSettings.CanvasFullNames ? paramData.NameDescription : paramData.NickName;
				inputParam.Description = paramData.Description;
				inputParam.Optional = true;
				
				// Appended at the end, so its index is the input count before registering.
				// Example: 3 inputs gives index 3.
				mParamMap[param] = Params.Input.Count;
				Params.RegisterInputParam (inputParam, Params.Input.Count);
			}

			Params.OnParametersChanged ();
			Params.Sync (syncObject);
			AC_Utility.Invoke(() => ExpireSolution(true));
		}

		/// <summary>
		/// Removes highest index first, so each removal cannot shift an index still to be removed.
		/// Example: 4, 3, 2. That is why no UpdateParamMap call is needed before the map is
		/// cleared.
		/// </summary>
		protected void UnregisterLibPartParams () {
			GH_ComponentParamServer.IGH_SyncObject syncObject = Params.EmitSyncObject ();

			foreach (int paramIndex in mParamMap.Values.OrderByDescending (index => index)) {
				Params.UnregisterInputParameter (Params.ElementAt (paramIndex));
			}

			mParamMap.Clear ();
			
			Params.OnParametersChanged ();
			Params.Sync (syncObject);
		}

		#endregion

		#region Component IO

		protected override void AppendAdditionalComponentMenuItems (ToolStripDropDown menu) {
			base.AppendAdditionalComponentMenuItems (menu);

			Menu_AppendSeparator (menu);
			// Enabled only with a connection and a chosen part.
			Menu_AppendItem (menu, Resources.Resources.AC_GDL_Settings_Comp_ContextMenuSelectLibPart, OnSelectLibPartClick, IsConnectionEnabled && mLibPart != null);
			Menu_AppendSeparator (menu);
		}

		protected override void FullNamesChanged () {
			// Index 1 is the output SolveInstance fills with the part name; the guard skips
			// renaming when fewer than two outputs exist.
			if (Params.Output.Count > 1) {
				Params.Output[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_GDL_Settings_Comp_OParam1_Name : Resources.Resources.AC_GDL_Settings_Comp_OParam1_NickName;
			}

			if (mLibPart != null) {
				// Update Input param names
				foreach (string paramName in mParamMap.Keys) {
					// Renames inputs from the part's selected parameters, so every mapped name is
					// expected to be among them.
					AC_LibParam paramData = mLibPart.SelectedParameters.Find (pData => pData.Name == paramName);
					Params.ElementAt (mParamMap[paramName]).NickName = CentralSettings.CanvasFullNames ? paramData.NameDescription : paramData.NickName;
				}
			}
		}

		protected override void RegisterOutputParams (GH_OutputParamManager pManager) {
			pManager.AddParameter (new Param_String () {
				Name = Resources.Resources.AC_GDL_Settings_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_GDL_Settings_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_GDL_Settings_Comp_OParam1_Description
			});
		}

		protected override void SolveInstance (IGH_DataAccess dataAccess) {
			// Output 1 receives the part name. Values are looked up in mLibPart.Parameters, the
			// full list, not only the selected ones.
			dataAccess.SetData (1, new GH_String (mLibPart.Name));

			foreach (KeyValuePair<string, int> param in mParamMap) {
				AC_LibParam paramData = mLibPart.Parameters.Find (p => p.Name == param.Key);
				IGH_Goo inputParam = null;

				// An input with no data is skipped, so that library parameter keeps its previous
				// value.
				if (!dataAccess.GetData (param.Value, ref inputParam))
					continue;

				switch (paramData.Type) {
					case AC_LibParam_Type.AC_Int:
						paramData.Value = ((GH_Integer) inputParam).Value;
						break;
					case AC_LibParam_Type.AC_Length:
					case AC_LibParam_Type.AC_Angle:
					case AC_LibParam_Type.AC_Real:
						paramData.Value = ((GH_Number) inputParam).Value;
						break;
					case AC_LibParam_Type.AC_Text:
						paramData.Value = ((GH_String) inputParam).Value;
						break;
					case AC_LibParam_Type.AC_Bool:
						// Booleans are stored as 1.0 or 0.0. Attribute inputs store their Id.Id,
						// pens their Index, and the AC_None type clears the value to null.
						paramData.Value = ((GH_Boolean) inputParam).Value ? 1.0 : 0.0;
						break;
					case AC_LibParam_Type.AC_Line:
						paramData.Value = ((Ref<Model.Attributes.LineType>) inputParam).Value.Id.Id;
						break;
					case AC_LibParam_Type.AC_Material:
						paramData.Value = ((Ref<Model.Attributes.Material>) inputParam).Value.Id.Id;
						break;
					case AC_LibParam_Type.AC_FillPat:
						paramData.Value = ((Ref<Model.Attributes.FillPattern>) inputParam).Value.Id.Id;
						break;
					case AC_LibParam_Type.AC_Pen:
						paramData.Value = ((GeneralData<ArchiCAD.Model.Pen>) inputParam).Value.Index;
						break;
					case AC_LibParam_Type.AC_BuildingMaterial:
						paramData.Value = ((Ref<Model.Attributes.BuildingMaterial>) inputParam).Value.Id.Id;
						break;
					case AC_LibParam_Type.AC_Profile:
						paramData.Value = ((Ref<Model.Attributes.Profile>) inputParam).Value.Id.Id;
						break;
					case AC_LibParam_Type.AC_None:
						paramData.Value = null;
						break;
					default:
						throw new ArgumentOutOfRangeException ();
				}
			}
		}
		#endregion
		#region VariableParameter
		/// <summary>
		/// Users cannot add or remove inputs; they change only through RegisterLibPartParams and
		/// UnregisterLibPartParams.
		/// </summary>
		public virtual bool CanInsertParameter (GH_ParameterSide side, int index) {return false;}
		public virtual bool CanRemoveParameter (GH_ParameterSide side, int index) {return false;}
		public override async void AddedToDocument (GH_Document document) {
			base.AddedToDocument (document);
			AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
			AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChangedEvent;
			AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;

			if (!IsConnectionEnabled)
				return;

			// When connected, re-validates the stored part. An uncontrolled part loses all mapped
			// inputs, and an invalid part is cleared, which also disables the menu item.
			if (mLibPart != null) {
				mLibPart = await AC_LibPartManager.Instance.ValidateLibPart (mLibPart);

				if (!mLibPart.IsControlled) {
					UnregisterLibPartParams ();
				}

				if (!mLibPart.IsValid) {
					mLibPart = null;
				}

				AC_Utility.Invoke(() => ExpireSolution(true));
			}
		}
		public override void RemovedFromDocument (GH_Document document) {
			AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
			base.RemovedFromDocument (document);
		}
		public override void DocumentContextChanged (GH_Document document, GH_DocumentContext context) {
			base.DocumentContextChanged (document, context);
			if (context == GH_DocumentContext.Close) {
				AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
				AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
			}
		}
		public virtual IGH_Param CreateParameter (GH_ParameterSide side, int index) {return null;}
		public virtual bool DestroyParameter (GH_ParameterSide side, int index) {return false;}
		#endregion
		#region Persistence
		public override bool Read (GH_IReader reader) {
			try {
				// The binder comes from IO.FileSerializer.Binder and is used to deserialize the
				// stored part.
				BinaryFormatter binaryFormatter = new BinaryFormatter (new SurrogateSelector (), new StreamingContext (StreamingContextStates.File)) { Binder = IO.FileSerializer.Binder };
				// The part is optional in the file, because Write omits it when mLibPart is null.
				if (reader.ItemExists ("AC_GDL_LibPart")) {
					using (MemoryStream memoryStream = new MemoryStream (reader.GetByteArray ("AC_GDL_LibPart"))) {
						mLibPart = (AC_LibPart) binaryFormatter.Deserialize (memoryStream);
					}
				}

				// Entries are indexed items sharing i, written by Write in dictionary enumeration
				// order. Keys and Values enumerate in the same order, so each name pairs with its
				// own index.
				int paramMapCount = reader.GetInt32 ("AC_GDL_ParamMapCount");
				for (int i = 0; i < paramMapCount; i++) {
					string paramName = reader.GetString ("AC_GDL_Param_Name", i);
					int paramIndex = reader.GetInt32 ("AC_GDL_Param_Index", i);
					mParamMap[paramName] = paramIndex;
				}
			} catch (NullReferenceException) {
				return false;
			}
			
			return base.Read (reader);
		}
		public virtual void VariableParameterMaintenance() {}
		public override bool Write (GH_IWriter writer) {
			writer.SetVersion ("AC_GDLSettingsComponent", mVersion);

			if (mLibPart != null) {
				BinaryFormatter binaryFormatter = new BinaryFormatter (new SurrogateSelector (), new StreamingContext (StreamingContextStates.File));
				using (MemoryStream memoryStream = new MemoryStream ()) {
					binaryFormatter.Serialize (memoryStream, mLibPart);
					writer.SetByteArray ("AC_GDL_LibPart", memoryStream.ToArray ());
				}
			}

			// One count, then one name/index pair per map entry at the same item index, which Read
			// mirrors.
			writer.SetInt32 ("AC_GDL_ParamMapCount", mParamMap.Count);
			for (int i = 0; i < mParamMap.Count; ++i) {
				writer.SetString ("AC_GDL_Param_Name", i, mParamMap.Keys.ElementAt (i));
				writer.SetInt32 ("AC_GDL_Param_Index", i, mParamMap.Values.ElementAt (i));
			}

			return base.Write (writer);
		}
		#endregion
	}
}
