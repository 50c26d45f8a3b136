/*
 * Abstract component that adds optional Brep list outputs, one per registered surface type, which
 * the user switches on or off from a context-menu dialog. Subclasses register types through the
 * virtual RegisterSurfaceTypes during construction, and each type's index is its registration
 * position. After the dialog, ChangeSurfaceTypeParameters adds or removes the matching outputs,
 * and each solve asks every type to build its Breps from the preview read at input 0. Selections
 * are saved as one chunk per type by index, and on load VariableParameterMaintenance rebinds each
 * type to the real output by name.
 */
using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Model.Geometry;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.UI;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace ArchiCAD.Components;

public abstract class AC_Deconstruct_Brep : AC_Deconstruct_Elem, IGH_VariableParameterComponent
{
    /// <summary>
    /// A single selectable surface type: its name, its fixed index, whether it is selected, and the
    /// output parameter it writes to. Equality, ordering and hashing use only the index, so two
    /// types with the same index but different names count as equal.
    /// </summary>
    public sealed class SurfaceType : IComparable<SurfaceType>, IEquatable<SurfaceType>
    {
        private readonly GH_Version mVersion;
        private readonly string mSurfaceName;
        private readonly int mSurfaceIndex;

        private bool mIsSelected;
        private IGH_Param mParameter;

        public bool IsSelected
        {
            get { return mIsSelected; }
            set { mIsSelected = value; }
        }

        public string Name
        {
            get { return mSurfaceName; }
        }

        public IGH_Param Parameter
        {
            get { return mParameter; }
        }

        public SurfaceType()
        {
            mVersion = new GH_Version(1, 0, 0);
            // Each instance subscribes to a static event, so the settings hold a reference to it;
            // the owning component unsubscribes it when it leaves its document.
            CentralSettings.CanvasFullNamesChanged += FullNamesChanged;
        }

        public SurfaceType(string name, int index) : this()
        {
            mSurfaceName = name;
            mSurfaceIndex = index;
        }

        ~SurfaceType()
        {
            CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
        }

        /// <summary>
        /// Orders by index. other must not be null, because its field is read directly.
        /// </summary>
        public int CompareTo(SurfaceType other)
        {
            return mSurfaceIndex.CompareTo(other.mSurfaceIndex);
        }

        public bool Equals(SurfaceType other)
        {
            if(other is null)
            {
                return false;
            }

            if(ReferenceEquals(this, other))
            {
                return true;
            }

            return mSurfaceIndex == other.mSurfaceIndex;
        }

        public override bool Equals(object obj)
        {
            return obj is SurfaceType && Equals((SurfaceType)obj);
        }

        public override int GetHashCode()
        {
            return mSurfaceIndex;
        }

        public void AttachParameter(IGH_Param parameter)
        {
            mParameter = parameter;
        }

        public void DetachParameter()
        {
            mParameter = null;
        }

        /// <summary>
        /// Writes this type's Breps to the output named like its parameter. Unselected types write
        /// nothing, and a selected type needs an attached parameter first. Any exception during
        /// generation becomes a null list for that output instead of failing the solve.
        /// </summary>
        public void CreateSurfaceBrep(Model3D preview, IGH_DataAccess dataAccess)
        {
            if(!mIsSelected)
            {
                return;
            }

            try
            {
                PreviewGenerator previewGenerator = new(preview);
                dataAccess.SetDataList(mParameter.Name, previewGenerator.GenerateSurfaceTypeBreps(mSurfaceIndex));
            }
            catch(Exception)
            {
                dataAccess.SetDataList(mParameter.Name, (IEnumerable)null);
            }
        }

        public void FullNamesChanged()
        {
            if(mParameter is null)
            {
                return;
            }

            // Applies the same nickname rule used when the output is created: the full name when
            // the canvas setting is on, otherwise the shortened form.
            mParameter.NickName = CentralSettings.CanvasFullNames ? mParameter.Name : AC_Utility.String.CreateParamNickName(mParameter.Name);
        }

        public bool Read(GH_IReader reader)
        {
            try
            {
                reader.GetVersion("SurfaceType");
                // A saved ParamName is what marks the type as selected. The new Param_Brep carries
                // only the name and is not registered on the component;
                // VariableParameterMaintenance later swaps it for the real output with that name.
                if(reader.ItemExists("ParamName"))
                {
                    mIsSelected = true;
                    mParameter = new Param_Brep { Name = reader.GetString("ParamName") };
                }
            }
            catch(NullReferenceException)
            {
                // A null reader, as for a missing chunk, throws here. The type then stays
                // unselected and false is returned.
                return false;
            }

            return true;
        }

        public bool Write(GH_IWriter writer)
        {
            writer.SetVersion("SurfaceType", mVersion);
            // Only types that hold a parameter save ParamName, which is how Read tells selected
            // types apart.
            if(mParameter is not null)
            {
                writer.SetString("ParamName", mParameter.Name);
            }

            return true;
        }
    }

    /// <summary>
    /// Registered types in index order. A type's index equals its position in this list, and Read
    /// and Write rely on that when matching chunks.
    /// </summary>
    private readonly List<SurfaceType> mSurfaceTypes;
    private readonly GH_Version mVersion;

    public abstract string MenuName { get; }
    public abstract string SelectorName { get; }
    public abstract Bitmap SelectorImage { get; }

    protected AC_Deconstruct_Brep(
        string name, string nickname, string description, string category, string subCategory)
        : base(name, nickname, description, category, subCategory)
    {
        mVersion = new GH_Version(1, 0, 0);
        mSurfaceTypes = new List<SurfaceType>();
        // This is a virtual call from the constructor. A subclass override runs before the
        // subclass's own constructor body, so it must not rely on fields set there.
        RegisterSurfaceTypes();
    }

    private void ChangeSurfaceTypeParameters()
    {
        // The sync object is captured before the changes so that Params.Sync can restore wires on
        // outputs that survive them.
        GH_ComponentParamServer.IGH_SyncObject sync = Params.EmitSyncObject();
        foreach(SurfaceType type in mSurfaceTypes)
        {
            if(type.IsSelected && !Params.IsParam(type.Parameter))
            {
                Param_Brep parameter = new()
                {
                    Name = type.Name,
                    NickName = CentralSettings.CanvasFullNames ? type.Name : AC_Utility.String.CreateParamNickName(type.Name),
                    Description = string.Empty,
                    Optional = true,
                    Access = GH_ParamAccess.list
                };
                // New outputs are appended after all existing ones, so across several edits their
                // order follows the sequence of selections rather than the type indices.
                Params.RegisterOutputParam(parameter, Params.Output.Count);

                type.AttachParameter(parameter);
            }

            // A deselected type that still owns a registered output loses it and drops its
            // parameter reference, so Write no longer saves it as selected.
            if(!type.IsSelected && Params.IsParam(type.Parameter))
            {
                Params.UnregisterOutputParameter(type.Parameter);

                type.DetachParameter();
            }
        }
        Params.OnParametersChanged();
        Params.Sync(sync);
        // Recomputes the solution so the changed outputs are filled right away.
        ExpireSolution(true);
    }

    protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
    {
        base.AppendAdditionalComponentMenuItems(menu);

        // Appending generic menu items.
        GH_DocumentObject.Menu_AppendSeparator(menu);
        GH_DocumentObject.Menu_AppendItem(menu, MenuName, OnMenuClicked);
        GH_DocumentObject.Menu_AppendSeparator(menu);
    }

    protected virtual void RegisterSurfaceTypes()
    {
        RegisterSurfaceType(Resources.Resources.SurfaceType_NotSpecified);
    }

    protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
    {
        base.SolveInstanceInternal(dataAccess);
        Preview preview = null;
        if(dataAccess.GetData(0, ref preview))
        {
            if(!preview.IsValid)
            {
                return;
            }

            foreach(SurfaceType type in mSurfaceTypes)
            {
                type.CreateSurfaceBrep(preview.Value, dataAccess);
            }
        }
    }

    public void OnMenuClicked(object sender, EventArgs args)
    {
        // The dialog changes IsSelected on the shared types directly, so the old selection is kept
        // here to undo it if the user declines.
        Dictionary<SurfaceType, bool> oldSettings = mSurfaceTypes.ToDictionary(sType => sType, sType => sType.IsSelected);
        AC_Selector_SurfaceTypes selector = new(mSurfaceTypes, SelectorName, SelectorImage);
        if(selector.ShowDialog() == DialogResult.OK)
        {
            // Collects deselected types whose output still has wires attached; breaking those
            // wires needs the user's confirmation.
            var removedTypes = from type in mSurfaceTypes
                               where !type.IsSelected && type.Parameter is not null && type.Parameter.Recipients.Count != 0
                               select type.Name;
            if(removedTypes.Count() != 0 && UI.MessageBox.DisconnectParameters(removedTypes, Resources.Resources.AC_ConnectionBreaker_Text_Property) !=
                            Eto.Forms.DialogResult.Yes)
            {
                // On a decline, restores every type's earlier selection and leaves the outputs
                // untouched.
                foreach(KeyValuePair<SurfaceType, bool> surfaceType in oldSettings)
                {
                    surfaceType.Key.IsSelected = surfaceType.Value;
                }
                return;
            }

            ChangeSurfaceTypeParameters();
        }
    }

    public void RegisterSurfaceType(string name)
    {
        // The index is the count before adding, so the first registered type gets 0, the next gets
        // 1, and so on.
        mSurfaceTypes.Add(new SurfaceType(name, mSurfaceTypes.Count));
    }

    public override void AddedToDocument(GH_Document document)
    {
        base.AddedToDocument(document);
        foreach(SurfaceType type in mSurfaceTypes)
        {
            // Removing the handler first keeps it from being subscribed twice. The constructor
            // already subscribes, and a component can be added again after being removed.
            CentralSettings.CanvasFullNamesChanged -= type.FullNamesChanged;
            CentralSettings.CanvasFullNamesChanged += type.FullNamesChanged;
        }
    }

    public override void RemovedFromDocument(GH_Document document)
    {
        base.RemovedFromDocument(document);
        foreach(SurfaceType type in mSurfaceTypes)
        {
            // Unsubscribing stops nickname updates for a component no longer in a document and
            // drops the static event's reference to the types.
            CentralSettings.CanvasFullNamesChanged -= type.FullNamesChanged;
        }
    }

    public virtual bool CanInsertParameter(GH_ParameterSide side, int index)
    {
        // All four interface members refuse, so outputs cannot be added or removed by zooming on
        // the component; they change only through the menu.
        return false;
    }

    public virtual bool CanRemoveParameter(GH_ParameterSide side, int index)
    {
        return false;
    }

    public virtual IGH_Param CreateParameter(GH_ParameterSide side, int index)
    {
        return null;
    }

    public virtual bool DestroyParameter(GH_ParameterSide side, int index)
    {
        return false;
    }

    public void VariableParameterMaintenance()
    {
        if(mSurfaceTypes is not null)
        {
            foreach(SurfaceType surfaceType in mSurfaceTypes)
            {
                if(surfaceType.Parameter is not null)
                {
                    // Rebinds each type to the output with the same name, replacing a placeholder
                    // created by Read. When no output matches, FirstOrDefault returns null and the
                    // type is detached while still marked selected.
                    surfaceType.AttachParameter(Params.Output.FirstOrDefault(param => param.Name == surfaceType.Parameter.Name));
                }
            }
        }
    }

    public override bool Read(GH_IReader reader)
    {
        try
        {
            reader.GetVersion("AC_DeconstructBrepComponent");
            // Chunks are matched to types by index. A type whose chunk is missing keeps its
            // unselected default, because its own Read absorbs the error and the loop continues.
            for(int i = 0; i < mSurfaceTypes.Count; i++)
            {
                mSurfaceTypes[i].Read(reader.FindChunk("SurfaceType", i));
            }
        }
        catch(NullReferenceException)
        {
            // When the component's version entry is missing, the surface-type chunks are skipped
            // and reading goes straight on to the base data.
            return base.Read(reader);
        }

        return base.Read(reader);
    }

    public override bool Write(GH_IWriter writer)
    {
        writer.SetVersion("AC_DeconstructBrepComponent", mVersion);
        for(int i = 0; i < mSurfaceTypes.Count; i++)
        {
            // Writes one chunk per registered type, keyed by its index, whether or not the type is
            // selected.
            mSurfaceTypes[i].Write(writer.CreateChunk("SurfaceType", i));
        }

        return base.Write(writer);
    }
}
