/*
 * Maps a GDL library part's selected parameters to Grasshopper inputs and copies solved input data
 * back onto those parameters. Setting LibPart stores a clone of the part, then calls the clear,
 * register and update hooks so the inputs follow its SelectedParameters. While active, the
 * component listens for library-part and connection events and revalidates the part. An invalid
 * part is dropped, and the parent's solution is expired. SolveInstance finds each parameter's
 * input by matching the input Name to NameDescription, so the inputs must have been registered
 * from the same parameters. The part is saved as a binary-serialized byte array under the
 * "AC_GDL_LibPart" key.
 */
#region imports

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ArchiCAD.Base;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using ArchiCAD.Resources;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;

#endregion

namespace ArchiCAD.Components
{
	/// <summary>
	/// Provides functions for GDL components
	/// </summary>
	public abstract class AC_SubComponent_GDL: AC_SubComponent
	{
		#region Private members

		/// <summary>
		/// Part held by this component. When it is null, SolveInstance returns at once and produces
		/// nothing.
		/// </summary>
		private AC_LibPart mLibPart = null;

		#endregion

		#region Private functions

		/// <summary>
		/// Converts one input item into the raw value stored on a library parameter. The cast for
		/// each type must match the input class that RegisterLibPartParams created for it. index is
		/// the input position, used to read that input's angle settings.
		/// </summary>
		private object GetParamValue(AC_LibParam_Type type, IGH_Goo goo, int index)
		{
			switch (type)
			{
				case AC_LibParam_Type.AC_Bool:
					// A boolean becomes the double 1.0 for true or 0.0 for false.
					return Convert.ToDouble(((GH_Boolean)goo).Value);
				case AC_LibParam_Type.AC_Text:
					return ((GH_String)goo).Value;
				case AC_LibParam_Type.AC_Angle:
					double angle = ((GH_Number)goo).Value;
					
					// Angle inputs are created in degrees, so an entry of 90 becomes about 1.5708
					// radians. If the input is switched to radians, the value passes through
					// unchanged.
					if (((Param_Number)InputParams[index]).AngleParameter && ((Param_Number)InputParams[index]).UseDegrees)
					{
						angle = RhinoMath.ToRadians(angle);
					}
					
					return angle;
				case AC_LibParam_Type.AC_Length:
				case AC_LibParam_Type.AC_Real:
					return ((GH_Number)goo).Value;
				case AC_LibParam_Type.AC_Int:
					return ((GH_Integer)goo).Value;
				case AC_LibParam_Type.AC_Line:
					// Attribute references pass only their numeric Id.
					return ((Ref<ArchiCAD.Model.Attributes.LineType>)goo).Value.Id.Id;
				case AC_LibParam_Type.AC_Material:
					return ((Ref<ArchiCAD.Model.Attributes.Material>)goo).Value.Id.Id;
				case AC_LibParam_Type.AC_FillPat:
					return ((Ref<ArchiCAD.Model.Attributes.FillPattern>) goo).Value.Id.Id;
				case AC_LibParam_Type.AC_Pen:
					// Pens pass their Index rather than an Id.
					return ((GeneralData<ArchiCAD.Model.Pen>)goo).Value.Index;
				case AC_LibParam_Type.AC_BuildingMaterial:
					return ((Ref<ArchiCAD.Model.Attributes.BuildingMaterial>) goo).Value.Id.Id;
				case AC_LibParam_Type.AC_Profile:
					return ((Ref<ArchiCAD.Model.Attributes.Profile>) goo).Value.Id.Id;
				case AC_LibParam_Type.AC_None:
					return null;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Appends one optional input per selected parameter, in SelectedParameters order, with the
		/// parameter's names and description.
		/// </summary>
		private void RegisterLibPartParams()
		{
			if(mLibPart != null)
			{
				foreach (var param in mLibPart.SelectedParameters)
				{
					IGH_Param newParam;
					switch (param.Type)
					{
						case AC_LibParam_Type.AC_None:
							newParam = new Param_GenericObject();
							break;
						case AC_LibParam_Type.AC_Int:
							newParam = new Param_Integer();
							break;
						case AC_LibParam_Type.AC_Angle:
							newParam = new Param_Number()
							{
								AngleParameter = true,
								UseDegrees = true
							};
							break;
						case AC_LibParam_Type.AC_Length:
						case AC_LibParam_Type.AC_Real:
							newParam = new Param_Number();
							break;
						case AC_LibParam_Type.AC_Text:
							newParam = new Param_String();
							break;
						case AC_LibParam_Type.AC_Bool:
							newParam = new Param_Boolean();
							break;
						case AC_LibParam_Type.AC_Line:
							newParam = new ArchiCAD.PersistentParameters.Attributes.LineType();
							break;
						case AC_LibParam_Type.AC_Material:
							newParam = new ArchiCAD.PersistentParameters.Attributes.Material();
							break;
						case AC_LibParam_Type.AC_FillPat:
							newParam = new ArchiCAD.PersistentParameters.Attributes.FillPattern();
							break;
						case AC_LibParam_Type.AC_Pen:
							newParam = new ArchiCAD.PersistentParameters.Pen();
							break;
						case AC_LibParam_Type.AC_BuildingMaterial:
							newParam = new ArchiCAD.PersistentParameters.Attributes.BuildingMaterial();
							break;
						case AC_LibParam_Type.AC_Profile:
							newParam = new ArchiCAD.PersistentParameters.Attributes.Profile();
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
					newParam.Name = param.NameDescription;
					newParam.NickName = param.NickName;
					newParam.Description = param.Description;
					newParam.Optional = true;
					// TypeMod 2 marks a parameter read as a list, both here and in SolveInstance.
					newParam.Access = param.TypeMod == 2 ? GH_ParamAccess.list : GH_ParamAccess.item;
					RegisterInputParam(newParam);
				}
			}
		}

		#endregion
		
		#region EventHandles

		private async void OnLibPartsChangedEvent(object sender, EventArgs args)
		{
			await ValidateLibPart();
		}

		/// <summary>
		/// Only a new connection triggers validation; a disconnect leaves the part as it is.
		/// </summary>
		private async void ValidateOnConnectionChanged(object sender, ConnectionChangedEventArgs args)
		{
			if(args.IsConnected)
				await ValidateLibPart();
		}

		/// <summary>
		/// Asks the manager for a refreshed copy of the part. A null result keeps the current part,
		/// and an invalid one clears it. The replacement is assigned to the field directly, not
		/// through the LibPart setter, so the inputs are not rebuilt.
		/// </summary>
		private async System.Threading.Tasks.Task ValidateLibPart()
		{
			if (mLibPart == null) {
				return;
			}

			var validatedLibPart = await AC_LibPartManager.Instance.ValidateLibPart(mLibPart);
			if (validatedLibPart == null) {
				return;
			}
			
			mLibPart = validatedLibPart;
			if (mLibPart.IsValid == false) {
				mLibPart = null;
			}
					
			if(Parent != null) {
				// Re-solves the parent so its outputs reflect the validated or cleared part.
				AC_Utility.Invoke(() => Parent.ExpireSolution(true));
			}
		}

		#endregion

		#region ISubComponent

		/// <summary>
		/// Hooks that the LibPart setter calls before and after registering inputs; they do nothing
		/// here.
		/// </summary>
		protected virtual void ClearLibPartParams()
		{
		}

		protected virtual void UpdateLibpartParams()
		{
		}

		/// <summary>
		/// Subscribes before the first validation, and calls base activation only once that awaited
		/// validation has finished.
		/// </summary>
		public override async void InstanceActivated()
		{
			AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChangedEvent;
			AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;

			await ValidateLibPart();

			base.InstanceActivated();
		}

		/// <summary>
		/// Removes the same two handlers that InstanceActivated added.
		/// </summary>
		public override void InstanceDeactivated()
		{
			AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;

			base.InstanceDeactivated();
		}
		
		public override void Read(GH_IReader reader)
		{
			try
			{
				var formatter = new BinaryFormatter(new SurrogateSelector(), new StreamingContext(StreamingContextStates.File)) { Binder = IO.FileSerializer.Binder };
				var data = reader.GetByteArray("AC_GDL_LibPart");

				using (var ms = new MemoryStream(data)) {
					// Assigning through the LibPart setter clones the stored part and rebuilds the
					// inputs.
					LibPart = (AC_LibPart)formatter.Deserialize(ms);
				}
			}
			catch (NullReferenceException)
			{
				// nothing to read
			}

			base.Read(reader);
		}

		public override void SolveInstance(IGH_DataAccess dataAccess)
		{
			if (mLibPart == null) {
				return;
			}

			if(mLibPart.IsValid == false) {
				if(Parent != null) {
					Parent.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.AC_GDL_Settings_Comp_InvalidLibPart);
				}
				return;
			}

			// Output index 1 receives the part's name.
			dataAccess.SetData(1, new GH_String(mLibPart.Name));

			foreach (var param in mLibPart.SelectedParameters)
			{
				// FindIndex gives -1 when no input carries this name.
				var i = InputParams.FindIndex(p => p.Name == param.NameDescription);
				
				if (param.TypeMod == 2)
				{
					var data = new List<IGH_Goo>();
					if (dataAccess.GetDataList(i, data))
					{
						// Null and invalid items are dropped. If none remain, the parameter counts
						// as uncontrolled and keeps its earlier Values.
						var goos = data.Where(x => x != null && x.IsValid).ToList();
						param.IsControlled = goos.Count > 0;
						if (param.IsControlled)
						{
							// Values is a deferred LINQ query, so the conversion runs each time it
							// is enumerated.
							param.Values = goos.Select(p => GetParamValue(param.Type, p, i));
						}
					}
					else
					{
						param.IsControlled = false;
					}
				}
				else
				{
					IGH_Goo data = null;
					// IsControlled records whether the input supplied an item; without one, Value
					// is left as it was.
					param.IsControlled = dataAccess.GetData(i, ref data);
					if (param.IsControlled)
						param.Value = GetParamValue(param.Type, data, i);
				}
			}
		}

		public override void Write(GH_IWriter writer)
		{
			var formatter = new BinaryFormatter(new SurrogateSelector(), new StreamingContext(StreamingContextStates.File));
			
			// With no part, nothing is written under the key.
			if (mLibPart != null)
			{
				using (var ms = new MemoryStream()) {
					formatter.Serialize(ms, mLibPart);
					writer.SetByteArray("AC_GDL_LibPart", ms.ToArray());
				}
			}

			base.Write(writer);
		}

		#endregion

		#region Properties

		public AC_LibPart LibPart
		{
			get { return mLibPart; }
			set
			{
				// Stores the result of AC_Utility.Object.Clone rather than the given instance,
				// then rebuilds the inputs from the part.
				mLibPart = AC_Utility.Object.Clone<AC_LibPart>(value);
				ClearLibPartParams();
				RegisterLibPartParams();
				UpdateLibpartParams();
			}
		}

		#endregion

		#region Ctor

		/// <summary>
		/// Initializes a new instance of the <see cref="AC_SubComponent_GDL"/> class.
		/// </summary>
		/// <param name="parentGuid">The parent GUID.</param>
		protected AC_SubComponent_GDL(Guid parentGuid): base(parentGuid) { }

		#endregion

	}

}
