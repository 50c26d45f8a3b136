/*
 * Turns a count into a cluster holding that many copies of one chosen element component, then
 * swaps itself out for that cluster. SolveInstance reads the count and calls CreateCluster, which
 * fills a fresh document through CreateMainObjects. CreateMainParameters first adds one loose
 * parameter per input of the chosen component, each copy takes its inputs from those parameters,
 * and each parameter gets a cluster input hook. The chosen component is held in mProxy, which all
 * these steps read and the context menu replaces.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Special;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Test {

    public sealed class AC_ComponentGenerator : GH_Component {

        readonly GH_Version mVersion;

        /// <summary>
        /// Set in the constructor, replaced by a menu click and read each time a cluster is built.
        /// </summary>
        IGH_ObjectProxy mProxy;


        protected override Bitmap Icon {
            get {
                return ImageResources.Test_Comp_CGenerator;
            }
        }

        public override Guid ComponentGuid {
            get {
                return new Guid("{AD3062EE-B480-48C4-9C78-66D2DA98CC9B}");
            }
        }

        public override GH_Exposure Exposure {
            get {
                return GH_Exposure.hidden;
            }
        }

        public AC_ComponentGenerator()
        : base(Resources.Resources.AC_Test_ComponentGenerator_Comp_Name,
               Resources.Resources.AC_Test_ComponentGenerator_Comp_NickName,
               Resources.Resources.AC_Test_ComponentGenerator_Comp_Description,
               Resources.Resources.AC_ARCHICAD,
               Resources.Resources.AC_Test) {

            // Finds the component whose name equals that of a new column component, so the
            // generator copies columns until the menu picks another.
            mProxy = Instances.ComponentServer.FindObjectByName(new Components.AC_Column().Name, true, true);

            mVersion = new GH_Version(1, 0, 0);
        }


        IEnumerable<IGH_Param> CreateMainParameters(GH_Document document) {
            // This instance only supplies the input list and is never added to a document.
            IGH_Component mainComponent = (IGH_Component)mProxy.CreateInstance();
            List<IGH_Param> mainParams = new List<IGH_Param>(mainComponent.Params.Input.Count);

            int x = -200;
            int y = 0;
            foreach (var component_Param in mainComponent.Params.Input) {
                // Each new parameter has the same type as the input but none of its data, and
                // Activator.CreateInstance needs that type to have a public parameterless
                // constructor.
                IGH_Param param = (IGH_Param) Activator.CreateInstance(component_Param.GetType());
                mainParams.Add(param);

                document.AddObject(param, false, int.MaxValue);
                param.Name = component_Param.Name;
                param.NickName = component_Param.Name;
                param.Description = component_Param.Description;
                // Parameters stack in one column at x = -200, with y = 0, 40, 80 and so on.
                param.Attributes.Pivot = new PointF(x, y);

                y += 40;
            }

            return mainParams;
        }


        void CreateMainObjects(GH_Document document, int numberOfObjects) {
            IEnumerable<IGH_Param> mainParams = CreateMainParameters(document);

            int x = 0;
            int y = 0;
            for (int i = 0; i < numberOfObjects; i++) {
                IGH_Component mainComponent = (IGH_Component)mProxy.CreateInstance();

                foreach (var componentParam in mainComponent.Params.Input) {
                    // Inputs are paired by Name, which lines up because the loose parameters
                    // copied their names from the same component type.
                    componentParam.AddSource(mainParams.FirstOrDefault(p => p.Name == componentParam.Name));
                }

                // Layout has to run before Bounds is read below, so that the width and height used
                // for spacing are set.
                mainComponent.CreateAttributes();
                mainComponent.Attributes.PerformLayout();
                // Copies fill rows of 50. When i is a multiple of 50, x returns to 0 and y drops
                // by 50 plus the height; otherwise x moves right by the width plus 20. With width
                // 100 and height 60, copy 0 sits at (0, 110), copy 1 at (120, 110) and copy 50 at
                // (0, 220).
                x = (i % 50 == 0) ? 0 : x + 20 + (int)mainComponent.Attributes.Bounds.Width;
                y = (i % 50 == 0) ? y + 50 + (int)mainComponent.Attributes.Bounds.Height : y;
                mainComponent.Attributes.Pivot = new PointF(x, y);

                document.AddObject(mainComponent, false, int.MaxValue);
            }

            foreach (var param in mainParams) {
                GH_ClusterInputHook hook = new GH_ClusterInputHook(param);

                document.AddObject(hook, false, int.MaxValue);
                // Each input hook sits 250 units left of the parameter it feeds.
                hook.Attributes.Pivot = param.Attributes.Pivot - new SizeF(250, 0);
            }
        }


        GH_Cluster CreateCluster(int numberOfObjects, PointF point) {
            GH_Document doc = new GH_Document();

            CreateMainObjects(doc, numberOfObjects);            

            GH_Cluster cluster = new GH_Cluster();

            // With 12 copies the description is 12, a space, then the component's name.
            cluster.Description = numberOfObjects + " " + mProxy.Desc.Name;
            cluster.CreateAttributes();
            cluster.Attributes.Pivot = point;
            cluster.CreateFromDocument(doc);

            return cluster;
        }


        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu) {
            base.AppendAdditionalComponentMenuItems(menu);

            // Offers every non-hidden component from the library identified by PelbeRenInfo().Id
            // that derives from Components.AC_Elem, sorted by name, with the current one checked.
            var proxies = from proxy in Instances.ComponentServer.FindObjects(new PelbeRenInfo().Id)
                          where proxy.Exposure != GH_Exposure.hidden && proxy.Type.IsSubclassOf(typeof(Components.AC_Elem))
                          orderby proxy.Desc.Name
                          select proxy;

            GH_DocumentObject.Menu_AppendSeparator(menu);

            foreach (var proxy in proxies) {
                GH_DocumentObject.Menu_AppendItem(menu,
                                                  proxy.Desc.Name,
                                                  (object sender, EventArgs Args) => { mProxy = proxy; },
                                                  proxy.Icon,
                                                  true,
                                                  mProxy.Guid == proxy.Guid);
            }
            GH_DocumentObject.Menu_AppendSeparator(menu);
                               
        }


        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) {
            pManager.AddParameter(new Param_Number {
                                                        Name = Resources.Resources.AC_Test_ComponentGenerator_Comp_IParam1_Name,
                                                        NickName = Resources.Resources.AC_Test_ComponentGenerator_Comp_IParam1_NickName,
                                                        Description = Resources.Resources.AC_Test_ComponentGenerator_Comp_IParam1_Description,
                                                        Access = GH_ParamAccess.item,
                                                    });
        }


        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) {

        }


        protected override void SolveInstance(IGH_DataAccess dataAccess) {
            GH_Integer numberOfObjects = null;

            // A missing or invalid count leaves the canvas unchanged.
            if (!dataAccess.GetData<GH_Integer>(0, ref numberOfObjects) || !numberOfObjects.IsValid) { return; }


            GH_Cluster cluster = CreateCluster(numberOfObjects.Value, Attributes.Pivot);

            // The cluster takes this component's pivot and is added before this component removes
            // itself. It is then expired so that it solves.
            OnPingDocument().AddObject(cluster, false, int.MaxValue);
            OnPingDocument().RemoveObject(this, false);

            cluster.ExpireSolution(true);
        }


        public override void AddedToDocument(GH_Document document) {
            Params.Input[0].Name = Resources.Resources.AC_Test_ComponentGenerator_Comp_IParam1_Name;
            Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Test_ComponentGenerator_Comp_IParam1_Name : Resources.Resources.AC_Test_ComponentGenerator_Comp_IParam1_NickName;
            Params.Input[0].Description = Resources.Resources.AC_Test_ComponentGenerator_Comp_IParam1_Description;

            base.AddedToDocument(document);
        }


        /// <summary>
        /// A missing version entry is tolerated, and the base data is still read.
        /// </summary>
        public override bool Read(GH_IReader reader) {
            try {
                reader.GetVersion("AC_ComponentGenerator");
            }
            catch (NullReferenceException) {
                return base.Read(reader);
            }

            return base.Read(reader);
        }


        public override bool Write(GH_IWriter writer) {
            writer.SetVersion("AC_ComponentGenerator", mVersion);

            return base.Write(writer);
        }
    }

}
