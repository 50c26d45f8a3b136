/*
 * Fetches property settings for ARCHICAD elements, one element ID per iteration, through requests
 * run asynchronously. The request builder gathers each iteration's ID in order, then CreateTask
 * looks up every ID and wraps the results in a GenericDataStore whose positions follow that
 * registration order. SolveInstance then reads the store back by iteration index. The order
 * matters: a missing ID still takes a slot, so later results stay aligned with their iterations.
 */
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Grasshopper.Kernel;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.Parameters;

namespace ArchiCAD.Components
{
    public sealed class GetPropertySettings : AsyncComponent<PropertySettings>
    {
        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Get_Property_Settings;

        public override System.Guid ComponentGuid => new System.Guid("{113D7887-8A7A-4646-AF78-797512362479}");

        public GetPropertySettings()
            : base(Resources.Resources.GetPropertySettingsComponent_Name,
                        Resources.Resources.GetPropertySettingsComponent_Nickname,
                        Resources.Resources.GetPropertySettingsComponent_Description,
                        Resources.Resources.AC_ARCHICAD,
                        Resources.Resources.AC_Deconstruct_Settings)
        {
        }

        /// <summary>
        /// Reads the entry for the current iteration by index. For example, iteration 2 gets the
        /// settings of the third registered ID. Any exception is reported as a runtime error on the
        /// component instead of being thrown.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess da, IDataStore dataStore)
        {
            try
            {
                da.SetData(0, dataStore.Get(da.Iteration));
            }
            catch (System.Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Parameters.ElementId ()
            {
                Name = Resources.Resources.GetPropertySettings_InputParam_Name,
                NickName = Resources.Resources.GetPropertySettings_InputParam_Nickname,
                Description = Resources.Resources.GetPropertySettings_InputParam_Description
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new PersistentParams.AC_Property_Settings ()
            {
                Name = Resources.Resources.GetPropertySettings_OutputParam_Name,
                NickName = Resources.Resources.GetPropertySettings_OutputParam_Nickname,
                Description = Resources.Resources.GetPropertySettings_OutputParam_Description,
                Optional = true
            });
        }

        protected override IRequestBuilder CreateRequestBuilder() => new PropertyRequestBuilder();

        public class PropertyRequestBuilder : IRequestBuilder
        {
            private IList<ObjectId> ElementIds { get; } = new List<ObjectId>();
            /// <summary>
            /// Taken from the current project when the builder is created, and reused for every
            /// lookup this builder makes.
            /// </summary>
            private IPropertyProvider PropertyProvider = Environment.Environment.Project.PropertyProvider;

            public async Task<IDataStore> CreateTask()
            {
                // With no registered IDs the store is empty, and no command is executed.
                if (ElementIds.Count == 0)
                {
                    return new GenericDataStore(Enumerable.Empty<PropertySettings>());
                }

                var propertySettingsList = new List<PropertySettings>();
                // IDs are awaited one at a time in list order, so index i of the result list
                // always belongs to ID i.
                foreach (var elementId in ElementIds)
                {
                    // A null placeholder skips the lookup and stores null, so the slot is kept.
                    var propertySettings = elementId == null ? null : await GetPropertySettings(elementId);
                    propertySettingsList.Add(propertySettings);
                }

                return new GenericDataStore(propertySettingsList);
            }

            public void RegisterRequest(IGH_DataAccess dataAccess)
            {
                var id = new Types.ElementId();
                // An iteration without a readable ID registers a null placeholder, so every later
                // ID keeps its position in the store.
                if (dataAccess.GetData(0, ref id))
                {
                    ElementIds.Add(new ObjectId(id.Value));
                }
                else
                {
                    ElementIds.Add(null);
                }
            }
            /// <summary>
            /// Runs three commands in sequence. It first gets the element's classifications across
            /// every classification system the provider knows. It then gets all property IDs of the
            /// element, and then the values for exactly those IDs.
            /// </summary>
            async Task<PropertySettings> GetPropertySettings (ObjectId elemId)
            {
                try
                {
                    var classificationSystemIds = PropertyProvider.GetClassificationSystems().Select(x => x.Id);
                    var classificationItemIds = await Environment.Environment.Project.CommandExecutor.Execute(new Commands.Http.GetClassificationsOfElement(elemId, classificationSystemIds));
                    var propertyIds = await Environment.Environment.Project.CommandExecutor.Execute(new Commands.Http.GetAllPropertyIdsOfElement(elemId));
                    var values = await Environment.Environment.Project.CommandExecutor.Execute(new Commands.Http.GetPropertyValuesOfElement(elemId, propertyIds));
                    // Pairs IDs and values by position and stops at the shorter sequence. For
                    // example, 3 IDs and 2 values give 2 properties.
                    var properties = propertyIds.Zip(values, (k, v) => new Model.Property(k, v));
                    return new PropertySettings(classificationItemIds, properties);
                }
                catch (System.Exception)
                {

                }
                // Reached only when any step above throws; that element's slot then holds null.
                return null;
            }
        }
    }
}
