/*
 * Reads model data in its wire JSON form (layers, stories, line types and multi-enum property
 * values) and checks the fields and type names it yields. Ids are written back the way a query
 * request writes them. WriteIds takes the type's query descriptor, builds a serializer around the
 * converter type the descriptor names, and wraps the id array under the field name it gives. A
 * story lacking a required field reads as null instead of throwing.
 */
using System;
using System.Linq;
using ArchiCAD.Metadata;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Viewpoints;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ArchiCAD.Tests
{
    public class ModelLibraryTests
    {
        /// <summary>
        /// Fixed guid texts are spliced into both the input and the expected JSON, so the id read
        /// in is the one written out.
        /// </summary>
        const string G1 = "11111111-2222-3333-4444-555555555555";
        const string G2 = "66666666-7777-8888-9999-000000000000";

        // Writes ids the way a query request does: through the converter of the type's query descriptor.
        static JToken WriteIds<T>(params ObjectId[] ids)
        {
            IQueryDescriptor descriptor = AttributeAccessor.Get<QueryableAttribute>(typeof(T)).GetQueryDescriptor();
            // The converter is created through its parameterless constructor and is the only
            // converter added to the default serializer.
            var serializer = JsonSerializer.CreateDefault(new JsonSerializerSettings { Converters = { (JsonConverter)Activator.CreateInstance(descriptor.ParametersConverter) } });
            return new JObject(new JProperty(descriptor.ParametersFieldName, JArray.FromObject(ids, serializer)));
        }

        [Fact]
        public void LayerAndStoryItemReadFromTheWireAndTheirIdsWriteBack()
        {
            var layer = JObject.Parse("{\"layerAttribute\":{\"attributeId\":{\"guid\":\"" + G1 + "\"},\"name\":\"Layer 1\",\"isWireframe\":false,\"isHidden\":true,\"isLocked\":false}}").ToObject<Layer>();
            Assert.Equal(("Layer 1", false, true, false), (layer.Name, layer.IsWireframe, layer.IsHidden, layer.IsLocked));
            Assert.Equal("Layer", AttributeAccessor.Get<TypeInformationAttribute>(typeof(Layer)).Name);
            Assert.Equal("{\"attributeIds\":[{\"attributeId\":{\"guid\":\"" + G1 + "\"}}]}", WriteIds<Layer>(layer.Id).ToString(Formatting.None));

            var story = JObject.Parse("{\"storyNavigatorItem\":{\"navigatorItemId\":{\"guid\":\"" + G2 + "\"},\"prefix\":\"1.\",\"name\":\"Ground\",\"floorNumber\":1,\"floorLevel\":3.5}}").ToObject<Story>();
            Assert.Equal(("1. Ground", 1, 3.5), (story.ToString(), story.FloorNumber, story.FloorLevel));
            // The name the type database looks up, StoryItem, differs from the type-information
            // name, Story; both map to the same class.
            Assert.Equal(typeof(Story), ObjectTypeDatabase.QueryByName("StoryItem"));
            Assert.Equal("Story", AttributeAccessor.Get<TypeInformationAttribute>(typeof(Story)).Name);
            Assert.Equal("{\"navigatorItemIds\":[{\"navigatorItemId\":{\"guid\":\"" + G2 + "\"}}]}", WriteIds<Story>(story.Id).ToString(Formatting.None));
        }

        [Fact]
        public void LineTypeReadsLineAndDashItems()
        {
            // The lineItems array mixes a dashItem entry and a lineItem entry; the checks below
            // show each lands in its own list, DashItems or LineItems.
            var lineType = JObject.Parse("{\"lineAttribute\":{\"attributeId\":{\"guid\":\"" + G1 + "\"},\"name\":\"Dashed\",\"height\":0,\"lineType\":\"DashedLine\",\"period\":3,\"displayScale\":1," +
                "\"lineItems\":[{\"dashItem\":{\"gap\":1,\"dash\":2}},{\"lineItem\":{\"centerOffset\":0,\"endAngle\":0,\"begPosition\":{\"x\":0,\"y\":0},\"length\":3,\"radius\":0,\"begAngle\":0,\"endPosition\":{\"x\":3,\"y\":0.5},\"lineItemType\":\"LineItemType\"}}]}}").ToObject<LineType>();
            Assert.Equal(LineCategory.DashedLine, lineType.LineCategory);
            // The wire's gap 1 and dash 2 read as Gap and Line.
            Assert.Equal((1f, 2f), (lineType.DashItems.Single().Gap, lineType.DashItems.Single().Line));
            Assert.Equal(new System.Numerics.Vector2(3, 0.5f), lineType.LineItems.Single().EndPos);
        }

        [Fact]
        public void MultiEnumPropertyValueWrittenToTheWireReadsBack()
        {
            var id = JObject.Parse("{\"type\":\"DisplayValue\",\"displayValue\":\"EI60\"}").ToObject<EnumValueId>();
            var written = JsonConvert.SerializeObject(new PropertyValue(new System.Collections.Generic.List<EnumValueId> { id }, PropertyDefinitionType.MultiEnum));
            Assert.Equal("EI60", JsonConvert.DeserializeObject<PropertyValue>(written).EnumValueIdList.Single().DisplayValue);
        }

        [Fact]
        public void StoryItemMissingARequiredFieldReadsAsNull()
        {
            // Unlike the story above, this one has no floorLevel, and ToObject gives null rather
            // than throwing.
            Assert.Null(JObject.Parse("{\"storyNavigatorItem\":{\"navigatorItemId\":{\"guid\":\"" + G2 + "\"},\"prefix\":\"1.\",\"name\":\"Ground\",\"floorNumber\":1}}").ToObject<Story>());
        }
    }
}
