/*
 * Provides a Grasshopper component that breaks property settings into a list of classification
 * item names, a list of property descriptions, and one extra output for each property the user has
 * chosen. The nested OutputParameterRegistry owns those extra outputs: it maps each property id to
 * the output it created, rebuilds the outputs when the user picks properties in a dialog or when
 * the project reports a changed or deleted definition, and fills them in SolveInstance after the
 * two fixed outputs. Its event handlers follow the component's place in a document: being added
 * subscribes, and removal or document close unsubscribes. The map is saved by output index, with a
 * fallback for an older flat key layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Grasshopper.Kernel.Parameters;
using Grasshopper;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using GH_IO.Types;
using ArchiCAD.Dialogs;
using ArchiCAD.Environment;
using ArchiCAD.IO;
using ArchiCAD.Model;
using ArchiCAD.ModelVisualization;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using AC_Utility = ArchiCAD.AC_Utility;


namespace ArchiCAD.Components
{
  public class AC_Deconstruct_Property_Settings :
    AC_Deconstruct_SettingsComponent,
    IGH_VariableParameterComponent
  {
    /// <summary>
    /// Built in the constructor over this component's Params, so it can add and remove output
    /// parameters by itself.
    /// </summary>
    private OutputParameterRegistry ParameterRegistry { get; }

    protected override Bitmap Icon
    {
      get { return ImageResources.Settings_Property_extract; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{B8878377-D180-4E2C-AC84-EBF492CA4232}"); }
    }

    /// <summary>
    /// Taken from the current project once, when the component is constructed; ShowSelector reads
    /// the provider from the project again when the dialog opens.
    /// </summary>
    private IPropertyProvider PropertyProvider { get; } = Environment.Environment.Project.PropertyProvider;

    private GH_Version Version { get; } = new GH_Version(1, 0, 0);

    public AC_Deconstruct_Property_Settings()
      : base(Resources.Resources.AC_Decons_PropertySettingsComponent_Name,
        Resources.Resources.AC_Decons_PropertySettingsComponent_NickName,
        Resources.Resources.AC_Decons_PropertySettingsComponent_Description,
        Resources.Resources.AC_ARCHICAD,
        Resources.Resources.AC_Deconstruct_Settings)
    {
      ParameterRegistry = new OutputParameterRegistry(Params, PropertyProvider);
    }

    /// <summary>
    /// The insert, remove, create and destroy hooks all refuse, so outputs cannot be added or
    /// removed from the canvas; the extra outputs change only through the registry.
    /// </summary>
    public bool CanInsertParameter(GH_ParameterSide side, int index)
    {
      return false;
    }

    public bool CanRemoveParameter(GH_ParameterSide side, int index)
    {
      return false;
    }

    public IGH_Param CreateParameter(GH_ParameterSide side, int index)
    {
      return null;
    }

    public bool DestroyParameter(GH_ParameterSide side, int index)
    {
      return false;
    }

    public void VariableParameterMaintenance()
    {
    }

    public override void AddedToDocument(GH_Document document)
    {
      base.AddedToDocument(document);
      // Subscribe detaches first, so the handlers already attached by the registry's constructor
      // are not attached a second time.
      ParameterRegistry.Subscribe();
    }

    public override void RemovedFromDocument(GH_Document document)
    {
      ParameterRegistry.Unsubscribe();
      base.RemovedFromDocument(document);
    }

    public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
    {
      base.DocumentContextChanged(document, context);
      // Only the Close context detaches the handlers; other context changes leave them in place.
      if (context == GH_DocumentContext.Close)
      {
        ParameterRegistry.Unsubscribe();
      }
    }

    public override bool Read(GH_IReader reader)
    {
      try
      {
        // Base data is read first, and a false result stops before the registry is touched; the
        // registry then looks up outputs by stored index, so those outputs must exist by then.
        if (!base.Read(reader))
        {
          return false;
        }

        // The version key is written only by the current Write, so its presence selects the chunk
        // layout; without it the older flat keys are read from the same reader.
        if (reader.ItemExists("ExtractPropertySettingsVersion"))
        {
          ParameterRegistry.Read(reader.FindChunk(nameof(ParameterRegistry)));
        }
        else
        {
          ParameterRegistry.ReadOld(reader);
        }
      }
      catch (NullReferenceException)
      {
        return false;
      }

      return true;
    }

    public override bool Write(GH_IWriter writer)
    {
      writer.SetVersion("ExtractPropertySettingsVersion", Version);
      ParameterRegistry.Write(writer.CreateChunk(nameof(ParameterRegistry)));
      return base.Write(writer);
    }

    protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
    {
      base.AppendAdditionalComponentMenuItems(menu);
      Menu_AppendSeparator(menu);
      // Opens the property selector; the item is enabled according to IsConnectionEnabled.
      Menu_AppendItem(menu, Resources.Resources.AC_Decons_PropertySettingsComponent_AppendAdditionalComponentMenuItems, (s, e) => ParameterRegistry.ShowSelector(), IsConnectionEnabled);
      Menu_AppendSeparator(menu);
    }

    protected override void FullNamesChanged()
    {
      // Switches the nick names of input 0 and output 0 between full and short forms; the
      // registry's own handler renames the per-property outputs.
      Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.PropertySettings_OutputParam_Name : Resources.Resources.PropertySettings_OutputParam_NickName;
      Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.PropertySettings_OutputParam_ElementClassification_Name : Resources.Resources.PropertySettings_OutputParam_ElementClassification_NickName;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new PersistentParams.AC_Property_Settings
      {
        Name = Resources.Resources.PropertySettings_OutputParam_Name,
        NickName = Resources.Resources.PropertySettings_OutputParam_NickName,
        Description = Resources.Resources.AC_Decons_PropertySettingsComponent_IParam_Description
      });
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // These two fixed outputs take indices 0 and 1; every registry output is appended after
      // them.
      pManager.AddParameter(new Param_String
      {
        Name = Resources.Resources.PropertySettings_OutputParam_ElementClassification_Name,
        NickName = Resources.Resources.PropertySettings_OutputParam_ElementClassification_NickName,
        Description = Resources.Resources.PropertySettings_OutputParam_ElementClassification_Description,
        Access = GH_ParamAccess.list
      });
      pManager.AddParameter(new Param_String
      {
        Name = Resources.Resources.PropertySettings_OutputParam_Properties_Name,
        NickName = Resources.Resources.PropertySettings_OutputParam_Properties_NickName,
        Description = Resources.Resources.PropertySettings_OutputParam_Properties_Description,
        Access = GH_ParamAccess.list
      });
    }

    protected override void SolveInstance(IGH_DataAccess dataAccess)
    {
      try
      {
        AC_PropertySettings settings = null;
        // With no input or invalid settings, neither the fixed outputs nor the property outputs
        // are set.
        if (!dataAccess.GetData(0, ref settings) || !settings.IsValid)
        {
          return;
        }
        var visualizer = new PropertySettingsVisualizer(settings.Value, PropertyProvider);
        dataAccess.SetDataList(0, visualizer.ClassificationItemNames);
        dataAccess.SetDataList(1, visualizer.PropertyDescriptions);

        // Runs after the fixed outputs and fills each per-property output by looking up its
        // current index.
        ParameterRegistry.SolveParameters(settings.Value.Properties, dataAccess);
      }
      catch (Exception ex)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
      }
    }

    private class OutputParameterRegistry
    {
      private GH_ComponentParamServer ParameterServer { get; }

      private IPropertyProvider PropertyProvider { get; }

      /// <summary>
      /// Keys are the selected property ids; values are the outputs registered for them on
      /// ParameterServer.
      /// </summary>
      private Dictionary<ObjectId, IGH_Param> ParameterMap { get; } = new Dictionary<ObjectId, IGH_Param>();

      public OutputParameterRegistry(GH_ComponentParamServer parameterServer, IPropertyProvider propertyProvider)
      {
        ParameterServer = parameterServer;
        PropertyProvider = propertyProvider;

        // These subscriptions are removed when the component leaves its document or the document
        // closes, and restored when the component is added to a document again.
        Environment.Environment.Project.PropertyDefinitionModified +=
          Project_PropertyDefinitionModified;

        Environment.Environment.Project.PropertyDefinitionDeleted +=
          Project_PropertyDefinitionDeleted;

        CentralSettings.CanvasFullNamesChanged += CentralSettings_CanvasFullNamesChanged;
      }

      public void Subscribe()
      {
        // Detaching first keeps each handler attached once, even though the constructor already
        // attached them and Subscribe runs again whenever the component is added to a document.
        Unsubscribe();
        Environment.Environment.Project.PropertyDefinitionModified += Project_PropertyDefinitionModified;
        Environment.Environment.Project.PropertyDefinitionDeleted += Project_PropertyDefinitionDeleted;
        CentralSettings.CanvasFullNamesChanged += CentralSettings_CanvasFullNamesChanged;
      }

      public void Unsubscribe()
      {
        Environment.Environment.Project.PropertyDefinitionModified -= Project_PropertyDefinitionModified;
        Environment.Environment.Project.PropertyDefinitionDeleted -= Project_PropertyDefinitionDeleted;
        CentralSettings.CanvasFullNamesChanged -= CentralSettings_CanvasFullNamesChanged;
      }

      public void ShowSelector()
      {
        var dialog = new PropertyExtractDialog(Environment.Environment.Project.PropertyProvider, ParameterMap.Keys);
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          // Collects the names of outputs for deselected properties that still have wired
          // recipients; the query is lazy and is evaluated again when handed to the message box.
          var removedProperties = ParameterMap.Keys
            .Except(dialog.SelectedProperties)
            .Where(p => ParameterMap[p].Recipients.Count > 0).Select(p => ParameterMap[p].Name);
          // If wires would be lost and the user does not answer Yes, the new selection is dropped
          // and the outputs stay as they were.
          if (removedProperties.Any() && UI.MessageBox.DisconnectParameters(removedProperties, Resources.Resources.AC_ConnectionBreaker_Text_Property) != Eto.Forms.DialogResult.Yes)
          {
            return;
          }

          AdjustParameters(dialog.SelectedProperties);
        }
      }

      public void SolveParameters(IEnumerable<Property> properties, IGH_DataAccess dataAccess)
      {
        foreach (KeyValuePair<ObjectId, IGH_Param> entry in ParameterMap)
        {
          // The index is found by name, so it stays correct after other outputs were removed or
          // appended; this depends on output names being distinct.
          int parameterIndex = ParameterServer.IndexOfOutputParam(entry.Value.Name);
          Property property = properties.FirstOrDefault(p => p.Id == entry.Key);
          // A property absent from the settings, or present with an undefined value, sets its
          // output to null, as does a definition the provider no longer knows.
          if (property == null || !property.Value.IsDefined)
          {
            dataAccess.SetData(parameterIndex, null);
            continue;
          }

          PropertyDefinition propertyDefinition = PropertyProvider.GetPropertyDefinition(property.Id);
          if (propertyDefinition == null)
          {
            dataAccess.SetData(parameterIndex, null);
            continue;
          }

          switch (entry.Value.Access)
          {
            case GH_ParamAccess.item:
              dataAccess.SetData(parameterIndex, PropertyValueManager.GetPropertyValue(propertyDefinition, property.Value));
              break;
            case GH_ParamAccess.list:
              // For list outputs the value is cast to IEnumerable; a value that is not enumerable
              // is passed on as null.
              dataAccess.SetDataList(parameterIndex, PropertyValueManager.GetPropertyValue(propertyDefinition, property.Value) as System.Collections.IEnumerable);
              break;
            default:
              throw new NotSupportedException();
          }
        }
      }

      public void AdjustParameters(IEnumerable<ObjectId> properties)
      {
        // The sync object is taken before any output is removed or added and handed to Sync
        // afterwards, so the parameter server can reconcile the old and new output lists.
        GH_ComponentParamServer.IGH_SyncObject syncObject = ParameterServer.EmitSyncObject();
        UnregisterParameters(ParameterMap.Keys.Except(properties).ToList());
        // Example: with outputs for A and B and a new selection of B and C, A's output is
        // unregistered, B's is kept with its wires, and C's is appended at the end.
        RegisterParameters(properties.Except(ParameterMap.Keys).ToList());

        ParameterServer.OnParametersChanged();
        ParameterServer.Sync(syncObject);

        // The recompute is requested through AC_Utility.Invoke only after the outputs are
        // synchronized.
        AC_Utility.Invoke((Action) (() => ParameterServer.Owner.ExpireSolution(true)));
      }

      public void Read(GH_IReader reader)
      {
        // Each Parameter chunk pairs a serialized property id with the output index written by
        // Write; the index must refer to an existing output, and a repeated id makes
        // Dictionary.Add throw.
        GH_IReader parameterMapChunk = reader.FindChunk("ParameterMap");
        for (int i = 0; i < parameterMapChunk.ChunkCount; i++)
        {
          GH_IReader parameterChunk = parameterMapChunk.FindChunk("Parameter", i);
          var id = FileSerializer.Deserialize<ObjectId>(parameterChunk.GetByteArray("Id"));
          var parameterIndex = parameterChunk.GetInt32("Index");
          ParameterMap.Add(id, ParameterServer.Output[parameterIndex]);
        }
      }

      public void ReadOld(GH_IReader reader)
      {
        // Older files stored all ids as one serialized list and the indices as numbered Int32
        // entries; the i-th id is paired with the i-th index, so the list must hold at least as
        // many ids as the stored count.
        var properties = FileSerializer.Deserialize<List<ObjectId>>(reader.GetByteArray("AC_PropertyExtractSettingsComponent_SelectedProperties"));
        int propertyParamMapCount = reader.GetInt32("AC_Property_ParamMapCount");
        for (int i = 0; i < propertyParamMapCount; i++)
        {
          var parameterIndex = reader.GetInt32("AC_Property_Param_Index", i);
          ParameterMap.Add(properties[i], ParameterServer.Output[parameterIndex]);
        }
      }

      public void Write(GH_IWriter writer)
      {
        GH_IWriter parameterMapChunk = writer.CreateChunk("ParameterMap");
        foreach (var entry in ParameterMap)
        {
          // Chunks are numbered by the running chunk count, 0, 1, 2 and so on, which is how Read
          // fetches them by index.
          GH_IWriter parameterChunk = parameterMapChunk.CreateChunk("Parameter", parameterMapChunk.ChunkCount);
          parameterChunk.SetByteArray("Id", FileSerializer.Serialize(entry.Key));
          // The index is taken by name when writing, so it matches the output order at that
          // moment.
          parameterChunk.SetInt32("Index", ParameterServer.IndexOfOutputParam(entry.Value.Name));
        }
      }

      private void UnregisterParameters(IEnumerable<ObjectId> properties)
      {
        foreach (ObjectId property in properties)
        {
          // The output is removed from the component before its map entry, since the map value is
          // what identifies it.
          ParameterServer.UnregisterOutputParameter(ParameterMap[property]);
          ParameterMap.Remove(property);
        }
      }

      private void RegisterParameters(IEnumerable<ObjectId> properties)
      {
        foreach (ObjectId property in properties)
        {
          // The definition is fetched from the provider by id, and its type and visualized name
          // decide the output's kind and name.
          IGH_Param param = CreateParameter(PropertyProvider.GetPropertyDefinition(property));
          ParameterMap[property] = param;
          // New outputs are always appended after the existing ones, so each gets the index equal
          // to the output count before it was added.
          ParameterServer.RegisterOutputParam(param, ParameterServer.Output.Count);
        }
      }

      private IGH_Param CreateParameter(PropertyDefinition property)
      {
        var visualizer = new PropertyDefinitionParameterVisualizer(property);
        IGH_Param parameter = CreateBasicParameter(property.Type);
        parameter.Name = visualizer.Name;
        // Nick names follow the canvas full-names setting, in the same way as
        // CentralSettings_CanvasFullNamesChanged.
        parameter.NickName = CentralSettings.CanvasFullNames ? parameter.Name : AC_Utility.String.CreateParamNickName(parameter.Name);
        parameter.Description = visualizer.Description;
        // Collection definitions become list outputs, which SolveParameters fills with
        // SetDataList.
        parameter.Access = visualizer.IsCollection ? GH_ParamAccess.list : GH_ParamAccess.item;
        parameter.Optional = true;

        return parameter;
      }

      private IGH_Param CreateBasicParameter(PropertyDefinitionType propertyType)
      {
        // Measured types map to numbers, integers and both enumeration kinds to integers, strings
        // and string lists to text; any other type throws NotSupportedException before that
        // property's output is registered, while outputs created earlier in the same loop remain.
        switch (propertyType)
        {
          case PropertyDefinitionType.Number:
          case PropertyDefinitionType.Length:
          case PropertyDefinitionType.Area:
          case PropertyDefinitionType.Volume:
          case PropertyDefinitionType.Angle:
            return new Param_Number();
          case PropertyDefinitionType.Integer:
          // Enumeration values are exposed as integers along with plain integers.
          case PropertyDefinitionType.MultiEnum:
          case PropertyDefinitionType.SingleEnum:
            return new Param_Integer();
          case PropertyDefinitionType.String:
          case PropertyDefinitionType.StringList:
            return new Param_String();
          case PropertyDefinitionType.Boolean:
            return new Param_Boolean();
          default:
            throw new NotSupportedException();
        }
      }

      private void Project_PropertyDefinitionModified(object sender, PropertyDefinitionEventArgs eventArgs)
      {
        // Only changed definitions that have an output here are handled; ToList fixes that set
        // before the map is modified.
        IEnumerable<ObjectId> parameterPropertyIds = ParameterMap.Keys.Intersect(eventArgs.PropertyDefinitionIds)
          .ToList();
        if (parameterPropertyIds.Any())
        {
          GH_ComponentParamServer.IGH_SyncObject syncObject = ParameterServer.EmitSyncObject();
          // Wired recipients are copied for each id before the outputs are replaced, because the
          // old outputs are unregistered next.
          var oldRecipients = parameterPropertyIds.ToDictionary(k => k, v => ParameterMap[v].Recipients.ToList());
          UnregisterParameters(parameterPropertyIds);
          // Re-registering builds new outputs from the current definitions, so a changed type or
          // name gets a fresh parameter at the end of the output list.
          RegisterParameters(parameterPropertyIds);

          foreach (KeyValuePair<ObjectId, IGH_Param> entry in ParameterMap)
          {
            if (oldRecipients.ContainsKey(entry.Key))
            {
              foreach (IGH_Param param in oldRecipients[entry.Key])
              {
                // Each old recipient is wired to the new output for the same property.
                param.AddSource(entry.Value);
              }
            }
          }

          ParameterServer.OnParametersChanged();
          ParameterServer.Sync(syncObject);

          AC_Utility.Invoke((Action) (() => ParameterServer.Owner.ExpireSolution(true)));
        }
      }

      private void Project_PropertyDefinitionDeleted(object sender, PropertyDefinitionEventArgs eventArgs)
      {
        IEnumerable<ObjectId> parameterPropertyIds = ParameterMap.Keys.Intersect(eventArgs.PropertyDefinitionIds)
          .ToList();
        if (parameterPropertyIds.Any())
        {
          GH_ComponentParamServer.IGH_SyncObject syncObject = ParameterServer.EmitSyncObject();
          // Outputs of deleted definitions are removed without asking the user, and their wires
          // are not restored.
          UnregisterParameters(parameterPropertyIds);
          ParameterServer.OnParametersChanged();
          ParameterServer.Sync(syncObject);

          AC_Utility.Invoke((Action) (() => ParameterServer.Owner.ExpireSolution(true)));
        }
      }

      private void CentralSettings_CanvasFullNamesChanged()
      {
        foreach (IGH_Param param in ParameterMap.Values)
        {
          // Applies the same full-name or shortened nick name rule used when the outputs were
          // created.
          param.NickName = CentralSettings.CanvasFullNames ? param.Name : AC_Utility.String.CreateParamNickName(param.Name);
        }
      }
    }
  }
}
