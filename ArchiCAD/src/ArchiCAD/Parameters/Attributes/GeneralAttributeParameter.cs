/*
 * Shared base for parameters that reference one project attribute of type T. The chosen reference
 * lives in AttributeData. CollectVolatileData turns it into a Ref<T> item at path {0}, and Read
 * and Write persist it with the definition. The project's created, modified and deleted events
 * expire the solution whenever they name the referenced attribute. The constructor and
 * AddedToDocument attach the handlers; RemovedFromDocument and the finalizer detach them.
 */
using System;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.GUI.Canvas;
using ArchiCAD.ModelVisualization;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.Types;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Environment;
using Attributes = ArchiCAD.Parameters.Attributes.RenderingAttributes;
using ArchiCAD.Model;
using GH_IO.Serialization;

namespace ArchiCAD.Parameters.Attributes {
    public abstract class GeneralAttributeParameter<T> : GeneralParameter<Ref<T>> where T : class, ArchiCAD.Model.Attributes.IAttribute {

        /// <summary>
        /// Null means nothing is selected. A non-null value whose Get is null means the selection
        /// no longer resolves in the project.
        /// </summary>
        public ArchiCAD.Model.Database.Ref<T> AttributeData { get; set; } = null;
        public abstract string ErrorMessage { get; }

        /// <summary>
        /// Read once from the current project when the instance is built, then handed to each
        /// subclass's renderer.
        /// </summary>
        protected IAttributeProvider AttributeProvider { get; } = ArchiCAD.Environment.Environment.Project.AttributeProvider;


        protected GeneralAttributeParameter(string name, string nickname, string description, string category, string subcategory, GH_ParamAccess access) : base(name, nickname, description, category, subcategory, access) {
            // Subscribing to the project-wide events keeps the parameter alive while subscribed;
            // removing it from its document removes the handlers, adding it again restores them.
            ArchiCAD.Environment.Environment.Project.AttributeCreated += OnAttributeCreated;
            ArchiCAD.Environment.Environment.Project.AttributeModified += OnAttributeModified;
            ArchiCAD.Environment.Environment.Project.AttributeDeleted += OnAttributeDeleted;
        }
        ~GeneralAttributeParameter() {
            ArchiCAD.Environment.Environment.Project.AttributeCreated -= OnAttributeCreated;
            ArchiCAD.Environment.Environment.Project.AttributeModified -= OnAttributeModified;
            ArchiCAD.Environment.Environment.Project.AttributeDeleted -= OnAttributeDeleted;
        }

        public override void AddedToDocument(GH_Document document) {
            base.AddedToDocument(document);
            // Detaching before attaching leaves exactly one subscription per event. The
            // constructor has already attached, so without this step each handler would run twice.
            ArchiCAD.Environment.Environment.Project.AttributeCreated -= OnAttributeCreated;
            ArchiCAD.Environment.Environment.Project.AttributeModified -= OnAttributeModified;
            ArchiCAD.Environment.Environment.Project.AttributeDeleted -= OnAttributeDeleted;
            ArchiCAD.Environment.Environment.Project.AttributeCreated += OnAttributeCreated;
            ArchiCAD.Environment.Environment.Project.AttributeModified += OnAttributeModified;
            ArchiCAD.Environment.Environment.Project.AttributeDeleted += OnAttributeDeleted;
        }

        public override void RemovedFromDocument(GH_Document document) {
            ArchiCAD.Environment.Environment.Project.AttributeCreated -= OnAttributeCreated;
            ArchiCAD.Environment.Environment.Project.AttributeModified -= OnAttributeModified;
            ArchiCAD.Environment.Environment.Project.AttributeDeleted -= OnAttributeDeleted;
            base.RemovedFromDocument(document);
        }

        /// <summary>
        /// Wraps AttributeData in a fresh Ref&lt;T&gt; from InstantiateT. Returns null when
        /// InstantiateT gives none; otherwise the wrapper's Value is the current database
        /// reference.
        /// </summary>
        private Ref<T> InstantiateWithData() {
            Ref<T> result = InstantiateT();
            if (result is null) {
                return null;
            }

            result.Value = AttributeData;
            return result;
        }

        private void OnAttributeDeleted(object sender, AttributeEventArgs args) {
            if (args.AttributeIds.Contains(AttributeData?.Id)) {
                // Clearing the reference first sends the recomputed solution down the empty path
                // of CollectVolatileData, so the parameter outputs nothing instead of an error.
                AttributeData = null;
                AC_Utility.Invoke(new Action(() => { ExpireSolution(true); }));
            }
        }

        private void OnAttributeModified(object sender, AttributeEventArgs args) {
            // Only events that list the stored attribute's Id trigger recomputation; changes to
            // other attributes are ignored.
            if (args.AttributeIds.Contains(AttributeData?.Id)) {
                AC_Utility.Invoke(new Action(() => { ExpireSolution(true); }));
            }
        }

        private void OnAttributeCreated(object sender, AttributeEventArgs args) {
            if (args.AttributeIds.Contains(AttributeData?.Id)) {
                AC_Utility.Invoke(new Action(() => { ExpireSolution(true); }));
            }
        }

        protected override void CollectVolatileData() {
            // With no selection, nothing is added, so the output is empty and no message is shown.
            if (AttributeData is null) {
                return;
            }
            // With an unresolved reference, an error message is added along with a null item at
            // index 0 of path {0}, so the output keeps its single slot.
            if (AttributeData.Get == null) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ErrorMessage);
                AddVolatileData(new Grasshopper.Kernel.Data.GH_Path(0), 0, null);
            } else {
                AddVolatileData(new Grasshopper.Kernel.Data.GH_Path(0), 0, InstantiateWithData());
            }
        }

        public override bool Read(GH_IReader reader) {
            try {
                // The attribute is read through the same Ref<T> wrapper type that Write uses. A
                // NullReferenceException during this leaves AttributeData cleared before the base
                // data is read.
                var temp = InstantiateT();
                temp.Read(reader);
                AttributeData = temp.Value;
            } catch (NullReferenceException) {
                AttributeData = null;
            }
            return base.Read(reader);
        }
        public override bool Write(GH_IWriter writer) {
            // With no selection, only the base data is written.
            if (AttributeData != null) {
                InstantiateWithData().Write(writer);
            }

            return base.Write(writer);
        }

    }
}
