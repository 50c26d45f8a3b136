/*
 * Lets the user pick a parametric profile in a modal dialog, then exposes one optional number
 * input for each modifier of that profile. Each solve gathers the numbers supplied into the
 * profile's modifier list and outputs the profile. After a pick, RegisterProfileParams rebuilds
 * the inputs to match. ValidateProfile prunes inputs or drops the profile when project attributes
 * are modified or deleted, or when a connection is established. The profile and picker state are
 * saved under format version 3, and files written with versions 1 and 2 can still be read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Components
{
    using Resources = global::ArchiCAD.Resources.Resources;

    public class AC_Profile_Settings : AC_SettingsComponent, IGH_VariableParameterComponent
    {
        /// <summary>
        /// The profile currently chosen, or null until a pick or a successful load. While it is
        /// null, SolveInstance produces nothing. SolveInstance rewrites its Modifiers on each run.
        /// </summary>
        private ParametricProfile Profile { get; set; } = null;
        public override Guid ComponentGuid => new Guid("{A81804BF-830F-43D7-97F4-AB3995FF8FFC}");

        protected override Bitmap Icon => ImageResources.Settings_Profile;

        /// <summary>
        /// Resolved from the current project each time it is read.
        /// </summary>
        protected Environment.IAttributeProvider AttributeProvider => Environment.Environment.Project.AttributeProvider;

        /// <summary>
        /// Picker state passed to the profile dialog and saved by Write and ReadV3 together with
        /// the profile.
        /// </summary>
        private ModelVisualization.Attributes.PickerStatusDescriptor PickerStatus { get; } = new ModelVisualization.Attributes.PickerStatusDescriptor();

        /// <summary>
        /// Written by Write. Read switches on its major number.
        /// </summary>
        private GH_Version Version { get; } = new GH_Version(3, 0, 0);

        public AC_Profile_Settings()
            : base(Resources.AC_Profile_Settings_Comp_Name, Resources.AC_Profile_Settings_Comp_NickName, Resources.AC_Profile_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Settings)
        {
            // The handlers are also attached in AddedToDocument, which detaches them first, so
            // each handler stays attached once.
            Environment.Environment.Project.AttributeModified += OnAttributeChangedEvent;
            Environment.Environment.Project.AttributeDeleted += OnAttributeChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;
        }

        /// <summary>
        /// Handlers are also removed when the component leaves its document, and added again when
        /// it is added to one.
        /// </summary>
        ~AC_Profile_Settings()
        {
            Environment.Environment.Project.AttributeModified -= OnAttributeChangedEvent;
            Environment.Environment.Project.AttributeDeleted -= OnAttributeChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
        }

        private void OnAttributeChangedEvent(object sender, Environment.AttributeEventArgs args)
        {
            ValidateProfile();
        }

        private void ValidateOnConnectionChanged(object sender, ConnectionChangedEventArgs args)
        {
            // Only a newly established connection triggers validation; disconnect events are
            // ignored.
            if (args.IsConnected) {
                ValidateProfile();
            }
        }

        private ParametricProfile CreateProfileForSelector()
        {
            if (Profile != null) {
                // Gives the dialog the current profile reference with every current input name set
                // to 0.0. The dialog therefore starts from the existing parameter selection, while
                // the input values themselves are not passed.
                return new ParametricProfile(Profile.ProfileRef, Params.Input.Select(p => new ProfileParameter(p.Name, 0.0)).ToList());
            }

            return null;
        }

        private async void OnSelectProfileClick(object sender, EventArgs args)
        {
            // The image provider is awaited before the dialog is built. As an async void event
            // handler, this method has no caller waiting for it.
            var rootModelProvider = await ModelVisualization.Attributes.ProfilePickerDescriptor.ProfileImageProvider.CreateProfileImageProvider(AttributeProvider);
            var profileSelector = new UI.ParametricProfile(new ModelVisualization.Attributes.ProfilePickerDescriptor(rootModelProvider, PickerStatus), AttributeProvider, CreateProfileForSelector());
            // Cancelling the dialog leaves the profile and the inputs unchanged.
            if (!profileSelector.ShowModal()) {
                return;
            }

            // Asks the user first when the new profile would drop inputs that still have wires.
            // Declining keeps the old profile.
            if (!IsParameterDisconnectionAllowed(profileSelector.Profile)) {
                return;
            }

            Profile = profileSelector.Profile;
            RegisterProfileParams();
        }

        private void ValidateProfile()
        {
            if (Profile == null) {
                return;
            }

            // Resolves the stored reference against the project. A null result means it can no
            // longer be resolved, so the profile and all its inputs are removed.
            var profile = Profile.ProfileRef.Get;
            if (profile == null) {
                Profile = null;
                UnregisterProfileParams();
                AC_Utility.Invoke(() => ExpireSolution(true));
                return;
            }

            // Inputs whose name no longer matches any parameter of the resolved profile are
            // removed, and matching inputs keep their wires. Example: with inputs A, B and C and a
            // profile that now has A and C, only B goes.
            var invalidParams = Params.Input.Where(param => !profile.Parameters.Any(p => p.Name == param.Name)).ToList();
            if (invalidParams.Count > 0) {
                // The sync object is taken before any change and passed to Sync after
                // OnParametersChanged, which is the Grasshopper pattern for changing the
                // parameters of a component already on the canvas.
                var syncObject = Params.EmitSyncObject();
                foreach (var param in invalidParams) {
                    Params.UnregisterInputParameter(param);
                }

                Params.OnParametersChanged();
                Params.Sync(syncObject);
            }

            AC_Utility.Invoke(() => ExpireSolution(true));
        }

        private bool IsParameterDisconnectionAllowed(ParametricProfile profile)
        {
            var selectedParams = profile.Modifiers.Select(p => p.Name).ToList();
            // Selects wired inputs whose names are missing from the new profile's modifiers.
            // Unwired inputs are dropped without asking.
            var connectedParams = Params.Input.Where(p => !selectedParams.Contains(p.Name) && p.SourceCount != 0);
            if (connectedParams.Any()) {
                var dialogResult = UI.MessageBox.DisconnectParameters(connectedParams.Select(p => p.Name), Resources.AC_ConnectionBreaker_Text_LibraryPart);
                // The change goes ahead only on an explicit Yes.
                return dialogResult == Eto.Forms.DialogResult.Yes;
            }

            return true;
        }

        private void RegisterProfileParams()
        {
            if (Profile == null) {
                return;
            }

            var syncObject = Params.EmitSyncObject();
            var selectedParamNames = Profile.Modifiers.Select(p => p.Name).ToList();
            // The existing inputs are compared with the modifier names. Extra inputs are removed,
            // missing names get new inputs added at the end, and inputs present in both keep their
            // wires. Example: inputs {W, H} and modifiers {H, R} remove W, append R and keep H.
            var invalidParams = Params.Input.Where(param => !selectedParamNames.Contains(param.Name)).ToList();
            var missingParamNames = selectedParamNames.Except(Params.Input.Select(p => p.Name)).ToList();
            foreach (var param in invalidParams) {
                Params.UnregisterInputParameter(param);
            }

            foreach (var paramName in missingParamNames) {
                // Each input is Optional, so a modifier left unset is simply not put into the
                // output profile. The nickname follows the canvas full-names setting in the same
                // way as FullNamesChanged.
                var param = new Param_Number { Name = paramName, NickName = Grasshopper.CentralSettings.CanvasFullNames ? paramName : AC_Utility.String.CreateParamNickName(paramName), Description = paramName, Optional = true };
                Params.RegisterInputParam(param, Params.Input.Count);
            }

            Params.OnParametersChanged();
            Params.Sync(syncObject);
            ExpireSolution(recompute: true);
        }

        protected void UnregisterProfileParams()
        {
            var syncObject = Params.EmitSyncObject();
            // Takes a copy first because unregistering changes Params.Input while it is being
            // looped over.
            var paramsArray = new List<IGH_Param>(Params.Input);
            foreach (var param in paramsArray) {
                Params.UnregisterInputParameter(param);
            }

            Params.OnParametersChanged();
            Params.Sync(syncObject);
        }

        protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);
            Menu_AppendSeparator(menu);
            // The item is enabled only while IsConnectionEnabled is true.
            Menu_AppendItem(menu, Resources.AC_GDL_Settings_Comp_ContextMenuSelectProfile, OnSelectProfileClick, IsConnectionEnabled);
            Menu_AppendSeparator(menu);
        }

        protected override void FullNamesChanged()
        {
            // Besides the generated input nicknames, the fixed output nickname is switched between
            // its long and short form.
            Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.AC_Profile_Settings_Comp_OParam1_Name : Resources.AC_Profile_Settings_Comp_OParam1_NickName;
            foreach (var param in Params.Input) {
                param.NickName = Grasshopper.CentralSettings.CanvasFullNames ? param.Name : AC_Utility.String.CreateParamNickName(param.Name);
            }
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new PersistentParameters.ParametricProfile() { Name = Resources.AC_Profile_Settings_Comp_OParam1_Name, NickName = Resources.AC_Profile_Settings_Comp_OParam1_NickName, Description = Resources.AC_Profile_Settings_Comp_OParam1_Description });
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            // With no profile chosen, the output is left unset.
            if (Profile == null) {
                return;
            }

            // The modifiers are rebuilt from scratch on each solve, and inputs are looked up by
            // parameter name. Only inputs that deliver a number are included. Example: W wired to
            // 2.5 and H empty leave Modifiers holding only W = 2.5.
            Profile.Modifiers.Clear();
            foreach (var param in Params.Input) {
                GH_Number value = null;
                if (dataAccess.GetData(param.Name, ref value)) {
                    Profile.Modifiers.Add(new ProfileParameter(param.Name, value.Value));
                }
            }

            dataAccess.SetData(0, Profile);
        }


        #region IGH_VariableParameterComponent implementation

        /// <summary>
        /// All four variable-parameter methods refuse changes, so the user can't add or delete
        /// inputs by hand. Inputs change only through profile selection and validation.
        /// </summary>
        public virtual bool CanInsertParameter(GH_ParameterSide side, int index)
        {
            return false;
        }

        public virtual bool CanRemoveParameter(GH_ParameterSide side, int index)
        {
            return false;
        }

        public virtual void VariableParameterMaintenance()
        {
        }

        #endregion

        public override void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            // Removing each handler before adding it keeps it attached once, even though the
            // constructor has already subscribed.
            Environment.Environment.Project.AttributeModified -= OnAttributeChangedEvent;
            Environment.Environment.Project.AttributeModified += OnAttributeChangedEvent;
            Environment.Environment.Project.AttributeDeleted -= OnAttributeChangedEvent;
            Environment.Environment.Project.AttributeDeleted += OnAttributeChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
            AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;
            // Validation happens here only while IsConnectionEnabled is true.
            if (IsConnectionEnabled) {
                ValidateProfile();
            }
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            Environment.Environment.Project.AttributeModified -= OnAttributeChangedEvent;
            Environment.Environment.Project.AttributeDeleted -= OnAttributeChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
            base.RemovedFromDocument(document);
        }

        public virtual IGH_Param CreateParameter(GH_ParameterSide side, int index)
        {
            return null;
        }

        public virtual bool DestroyParameter(GH_ParameterSide side, int index)
        {
            return false;
        }

        private void ReadV1(GH_IReader reader)
        {
            var idData = reader.GetByteArray("AC_Profile");
            // Version 1 stored a serialized profile reference, and only that reference is restored
            // here.
            Profile = new ParametricProfile(IO.FileSerializer.Deserialize<Model.Database.Ref<Profile>>(idData));
        }

        private void ReadV2(GH_IReader reader)
        {
            var id = reader.GetGuid("AC_Profile_Id");
            // Version 2 stored the profile's object id as a Guid.
            Profile = new ParametricProfile((Model.Database.Ref<Profile>)new ObjectId(id));
        }

        private void ReadV3(GH_IReader reader)
        {
            // If this data can't be read, the component ends up with no profile rather than the
            // load failing.
            try {
                var data = reader.GetByteArray("Current_Profile");
                Profile = IO.FileSerializer.Deserialize<ParametricProfile>(data);
            }
            catch (Exception) {
                Profile = null;
            }

            // Picker state exists only in version 3 files.
            PickerStatus.Read(reader);
        }

        public override bool Read(GH_IReader reader)
        {
            try {
                var version = reader.GetVersion("AC_ProfileSettingsComponent");
                // For any other major number nothing profile-specific is read, and loading goes on
                // to base.Read.
                switch (version.major) {
                    case 1:
                        ReadV1(reader);
                        break;
                    case 2:
                        ReadV2(reader);
                        break;
                    case 3:
                        ReadV3(reader);
                        break;
                }
            }
            catch (NullReferenceException) {
                // A NullReferenceException here stops the load and returns false without calling
                // base.Read.
                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_ProfileSettingsComponent", Version);
            // Without a profile, no "Current_Profile" entry is written.
            if (Profile != null) {
                writer.SetByteArray("Current_Profile", IO.FileSerializer.Serialize(Profile));
            }

            PickerStatus.Write(writer);
            return base.Write(writer);
        }
    }
}
