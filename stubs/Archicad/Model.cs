// Stand-in for the BIM application: the small project every run starts from.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ArchicadStandIn
{
	public sealed partial class StandInServer
	{
		static string NewId() => Guid.NewGuid().ToString();

		static JObject Rgb(double red, double green, double blue) => new JObject { ["red"] = red, ["green"] = green, ["blue"] = blue };

		/// <summary>Stores an attribute (its wire fields) and lists it in the root folder of its type; returns its guid.</summary>
		static string AddAttribute(JObject model, string typeName, string name, JObject fields)
		{
			string id = NewId();
			var attribute = new JObject { ["attributeId"] = Wrap("guid", id), ["name"] = name };
			attribute.Merge(fields);
			var attributes = (JObject)model["attributes"];
			if (attributes[typeName] == null)
			{
				attributes[typeName] = new JArray();
				model["folders"][typeName] = new JObject { ["attributeFolderId"] = Wrap("guid", NewId()), ["name"] = "", ["attributeIds"] = new JArray(), ["subfolders"] = new JArray() };
			}
			((JArray)attributes[typeName]).Add(attribute);
			((JArray)model["folders"][typeName]["attributeIds"]).Add(IdOf("attributeId", id));
			return id;
		}

		static JObject NavigatorItem(string type, string prefix, string name, params JObject[] children) => new JObject
		{
			["navigatorItemId"] = Wrap("guid", NewId()),
			["type"] = type,
			["prefix"] = prefix,
			["name"] = name,
			["children"] = new JArray(children),
		};

		static JObject StoryItem(int floor, double level, string name)
		{
			JObject story = NavigatorItem("StoryItem", floor + ".", name);
			story["floorNumber"] = floor;
			story["floorLevel"] = level;
			return story;
		}

		static JObject LibParam(string name, string description, double value) => new JObject
		{
			["Dim1"] = 0, ["Dim2"] = 0, ["Flags"] = 0, ["IsChecked"] = false, ["IsControlled"] = false,
			["Name"] = name, ["NameDescription"] = description, ["TypeID"] = 2, ["TypeMod"] = 0, ["Value"] = value,
		};

		static JObject LibPart(int index, int typeId, string fullName, params JObject[] parameters) => new JObject
		{
			["Category"] = 0, ["FullName"] = fullName, ["Index"] = index, ["IsValid"] = true,
			["OwnID"] = "{" + NewId().ToUpperInvariant() + "}", ["Parameters"] = new JArray(parameters), ["TypeID"] = typeId,
		};

		static JObject CreateModel()
		{
			var model = new JObject
			{
				["attributes"] = new JObject(),
				["folders"] = new JObject(),
				["elements"] = new JObject(),
				["locked"] = new JObject(),
				["selection"] = new JArray(),
				["propertyValues"] = new JObject(),
				["classifications"] = new JObject(),
				["hotlinkModules"] = new JObject(),
			};

			string penTable = NewId();
			model["activePenTable"] = penTable;
			// The one pen table here holds only four pens, with indexes 1 to 4, while a pen table
			// in the real application holds 255 pens.
			model["penTables"] = new JArray(new JObject
			{
				["attributeId"] = Wrap("guid", penTable),
				["name"] = "Model pens",
				["pens"] = new JArray(
					new[] { (1, Rgb(0, 0, 0), "Contour", 0.18), (2, Rgb(0.8, 0, 0), "Cut line", 0.35), (3, Rgb(0, 0, 0.8), "Annotation", 0.13), (4, Rgb(0.5, 0.5, 0.5), "Hidden", 0.1) }
						.Select(pen => Wrap("pen", new JObject { ["index"] = pen.Item1, ["color"] = pen.Item2, ["description"] = pen.Item3, ["weight"] = pen.Item4 }))),
			});

			string structural = AddAttribute(model, "Layer", "Structural - Bearing", new JObject { ["isWireframe"] = false, ["isHidden"] = false, ["isLocked"] = false });
			AddAttribute(model, "Layer", "Interior - Walls", new JObject { ["isWireframe"] = false, ["isHidden"] = false, ["isLocked"] = false });
			AddAttribute(model, "Layer", "Site & Landscape", new JObject { ["isWireframe"] = false, ["isHidden"] = true, ["isLocked"] = false });
			AddAttribute(model, "Line", "Solid Line", new JObject { ["height"] = 0.0, ["lineType"] = 0, ["period"] = 0.0, ["displayScale"] = 1.0 });
			AddAttribute(model, "Fill", "Empty Fill", new JObject { ["pattern"] = 0, ["appearanceType"] = 0, ["subType"] = 3 });
			string solid = AddAttribute(model, "Fill", "Solid Fill", new JObject { ["pattern"] = 0, ["appearanceType"] = 0, ["subType"] = 2 });
			AddAttribute(model, "Surface", "Paint - White", new JObject { ["surfaceColor"] = Rgb(1, 1, 1), ["fillId"] = IdOf("attributeId", solid) });
			string concreteSurface = AddAttribute(model, "Surface", "Concrete - Smooth", new JObject { ["surfaceColor"] = Rgb(0.6, 0.6, 0.6), ["fillId"] = null, ["texture"] = new JObject { ["name"] = "Concrete" } });
			string concrete = AddAttribute(model, "BuildingMaterial", "Concrete - Structural", new JObject
			{
				["cutFillId"] = IdOf("attributeId", solid), ["cutSurfaceId"] = IdOf("attributeId", concreteSurface), ["cutFillPenIndex"] = 1, ["id"] = "BM-01", ["connectionPriority"] = 800,
			});
			AddAttribute(model, "Composite", "Wall - 300 Concrete", new JObject
			{
				["totalThickness"] = 0.3,
				["compositeSkins"] = new JArray(Wrap("compositeSkin", new JObject { ["isCore"] = true, ["thickness"] = 0.3, ["buildingMaterialId"] = IdOf("attributeId", concrete), ["framePenIndex"] = 1 })),
				["useWith"] = new JArray("Wall", "Slab", "Roof", "Shell"),
			});
			AddAttribute(model, "Profile", "Column 300x300", new JObject
			{
				["hasCoreSkin"] = true, ["widthStretchable"] = false, ["minimumWidth"] = 0.3, ["width"] = 0.3,
				["heightStretchable"] = false, ["minimumHeight"] = 0.3, ["height"] = 0.3,
				["profileModifiers"] = new JArray(Wrap("profileModifier", new JObject { ["name"] = "Width", ["value"] = 0.3 })),
				["useWith"] = new JArray("Column", "Beam"),
			});
			AddAttribute(model, "ZoneCategory", "Living", new JObject { ["color"] = Rgb(0.9, 0.8, 0.5), ["categoryCode"] = "LIV" });
			AddAttribute(model, "ZoneCategory", "Circulation", new JObject { ["color"] = Rgb(0.7, 0.85, 0.9), ["categoryCode"] = "CIR" });

			// One layer sits in a subfolder of the layers' root folder.
			var layers = (JObject)model["folders"]["Layer"];
			JToken moved = layers["attributeIds"].First(id => Unwrap(id, "attributeId") == structural);
			moved.Remove();
			((JArray)layers["subfolders"]).Add(new JObject { ["attributeFolderId"] = Wrap("guid", NewId()), ["name"] = "Structure", ["attributeIds"] = new JArray(moved), ["subfolders"] = new JArray() });

			model["navigator"] = NavigatorItem("UndefinedItem", "", "Project",
				StoryItem(-1, -3.0, "Basement"), StoryItem(0, 0.0, "Ground Floor"), StoryItem(1, 3.0, "First Floor"),
				NavigatorItem("SectionItem", "S-01", "Section A"), NavigatorItem("ElevationItem", "N-01", "North Elevation"),
				NavigatorItem("InteriorElevationItem", "IE-01", "Kitchen"), NavigatorItem("WorksheetItem", "W-01", "Worksheet"),
				NavigatorItem("DetailItem", "D-01", "Detail 1"), NavigatorItem("DocumentFrom3DItem", "3D-01", "Axonometry"));

			string group = NewId();
			model["propertyGroups"] = new JArray(new JObject { ["propertyGroupId"] = Wrap("guid", group), ["name"] = "Stand-in Properties" });
			JObject Property(string name, string type, JToken defaultValue, JArray enumValues = null) => new JObject
			{
				["propertyId"] = Wrap("guid", NewId()), ["name"] = name, ["description"] = name + " of the element", ["type"] = type, ["isEditable"] = true,
				["group"] = IdOf("propertyGroupId", group), ["possibleEnumValues"] = enumValues, ["defaultValue"] = defaultValue,
			};
			JObject EnumValueId(string value) => new JObject { ["type"] = "NonLocalizedValue", ["displayValue"] = value, ["nonLocalizedValue"] = value };
			JObject fireRating = Property("Fire Rating", "SingleEnum", EnumValueId("EI30"),
				new JArray(new[] { "EI30", "EI60" }.Select(v => Wrap("enumValue", new JObject { ["enumValueId"] = EnumValueId(v), ["displayValue"] = v, ["nonLocalizedValue"] = v }))));
			JObject cost = Property("Cost", "Number", 0.0);
			JObject note = Property("Note", "String", "");
			model["properties"] = new JArray(fireRating, cost, note);

			JObject Item(string id, string name, JObject[] available, params JObject[] children) => new JObject
			{
				["classificationItemId"] = Wrap("guid", NewId()), ["id"] = id, ["name"] = name, ["description"] = name + " (stand-in classification)",
				["children"] = new JArray(children), ["availableProperties"] = new JArray(available.Select(d => IdOf("propertyId", Unwrap(d, "propertyId")))),
			};
			model["classificationSystems"] = new JArray(new JObject
			{
				["classificationSystemId"] = Wrap("guid", NewId()), ["name"] = "Stand-in Classification", ["version"] = "1.0",
				["items"] = new JArray(
					Item("EL", "Elements", new JObject[0], Item("EL-W", "Wall", new[] { fireRating, cost }), Item("EL-C", "Column", new[] { cost })),
					Item("SP", "Spaces", new[] { note })),
			});

			model["favorites"] = new JArray(
				new JObject { ["Name"] = "Exterior Wall 300", ["Type"] = 1 }, new JObject { ["Name"] = "Interior Wall 100", ["Type"] = 1 },
				new JObject { ["Name"] = "Column 300x300", ["Type"] = 2 }, new JObject { ["Name"] = "Slab 200", ["Type"] = 8 });

			model["libParts"] = new JArray(
				LibPart(1, 4, "Standard Library\\Windows\\Window 1.0", LibParam("A", "Width", 0.9), LibParam("B", "Height", 1.2), LibParam("ZZYZX", "Depth", 0.1)),
				LibPart(2, 5, "Standard Library\\Doors\\Door 1.0", LibParam("A", "Width", 0.9), LibParam("B", "Height", 2.1), LibParam("ZZYZX", "Depth", 0.1)),
				LibPart(3, 6, "Standard Library\\Furniture\\Table", LibParam("A", "Width", 1.6), LibParam("B", "Depth", 0.8), LibParam("ZZYZX", "Height", 0.75)),
				LibPart(4, 39, "Standard Library\\Curtain Wall\\Frame Generic", LibParam("A", "Width", 0.05), LibParam("B", "Depth", 0.15)),
				LibPart(5, 40, "Standard Library\\Curtain Wall\\Panel Generic", LibParam("A", "Width", 1.0), LibParam("B", "Height", 1.0)));

			// Hotspots a user could pick, each standing on its own point element.
			model["points"] = new JArray(
				new JObject { ["ACElemGuid"] = NewId(), ["Point"] = new JObject { ["X"] = 0.0, ["Y"] = 0.0, ["Z"] = 0.0 } },
				new JObject { ["ACElemGuid"] = NewId(), ["Point"] = new JObject { ["X"] = 5.0, ["Y"] = 0.0, ["Z"] = 0.0 } });
			return model;
		}
	}
}
