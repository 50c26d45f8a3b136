// Stand-in for the BIM application: the commands it serves, each read from and written to the in-memory model.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ArchicadStandIn
{
	public sealed partial class StandInServer
	{
		JObject ElementStore => (JObject)Model["elements"];

		JObject Stored(string guid) => (JObject)ElementStore[guid];

		JArray Attributes(string type) => (JArray)Model["attributes"][type] ?? throw new StandInError("Unknown attribute type: " + type);

		JObject Navigator => (JObject)Model["navigator"];

		IEnumerable<JObject> ClassificationItems =>
			Model["classificationSystems"].SelectMany(system => system["items"].OfType<JObject>().SelectMany(item => Flatten(item, "children")));

		string RequireElement(JToken elementId)
		{
			string guid = Unwrap(elementId, "elementId");
			return Stored(guid) != null ? guid : throw new StandInError("No element " + guid);
		}

		/// <summary>Answers {"<idsField>":[{"<idKey>":{"guid":G}}..]} with {"<resultField>":[{"<objectName>":{..}}..]}.</summary>
		static JObject Query(JObject parameters, string idsField, string idKey, string resultField, string objectName, Func<string, JObject> find)
		{
			var objects = new JArray();
			foreach (JToken id in (JArray)parameters[idsField])
			{
				string guid = Unwrap(id, idKey);
				JObject found = find(guid);
				objects.Add(found != null ? Wrap(objectName, found) : Wrap("error", ErrorOf("No " + objectName + " " + guid)));
			}
			return Wrap(resultField, objects);
		}

		JObject Api(string name, JObject p)
		{
			switch (name)
			{
				case "API.IsAlive":
					return new JObject { ["isAlive"] = true };
				case "API.GetProductInfo":
					// Only the version is answered in this stub; Archicad's own API.GetProductInfo
					// also gives the build number and the language code.
					return new JObject { ["version"] = Version };
				case "API.GetActivePenTables":
					// Only the model view pen table is named here; Archicad's
					// API.GetActivePenTables also answers with the layout book's pen table.
					return new JObject { ["modelViewPenTableId"] = IdOf("attributeId", (string)Model["activePenTable"]) };
				case "API.GetPenTableAttributes":
					return Query(p, "attributeIds", "attributeId", "attributes", "penTableAttribute", id => ById(Model["penTables"], "attributeId", id));
				case "API.GetAttributesByType":
					return Wrap("attributeIds", new JArray(Attributes((string)p["attributeType"]).Select(a => IdOf("attributeId", Unwrap(a, "attributeId")))));
				case "API.GetAttributeFolderStructure":
					Attributes((string)p["attributeType"]);
					return Wrap("attributeFolder", FolderNode((JObject)Model["folders"][(string)p["attributeType"]]));
				case "API.GetAttributeFolders":
					return Query(p, "attributeFolderIds", "attributeFolderId", "attributeFolders", "attributeFolder", FindFolder);
				case "API.GetNavigatorItemTree":
					return Wrap("navigatorTree", Wrap("rootItem", NavigatorNode(Navigator)));
				case "API.GetClassificationSystemIds":
					return Wrap("classificationSystemIds", new JArray(Model["classificationSystems"].Select(s => IdOf("classificationSystemId", Unwrap(s, "classificationSystemId")))));
				case "API.GetClassificationSystems":
					return Query(p, "classificationSystemIds", "classificationSystemId", "classificationSystems", "classificationSystem",
						id => ById(Model["classificationSystems"], "classificationSystemId", id) is JObject s ? Without(s, "items") : null);
				case "API.GetAllClassificationsInSystem":
				{
					string id = Key(p["classificationSystemId"]["guid"]);
					JObject system = ById(Model["classificationSystems"], "classificationSystemId", id) ?? throw new StandInError("No classification system " + id);
					return Wrap("classificationItems", new JArray(system["items"].Select(item => ClassificationNode((JObject)item))));
				}
				case "API.GetDetailsOfClassificationItems":
					return Query(p, "classificationItemIds", "classificationItemId", "classificationItems", "classificationItem",
						id => ById(ClassificationItems, "classificationItemId", id) is JObject item ? Without(item, "children", "availableProperties") : null);
				case "API.GetClassificationItemAvailability":
				{
					var list = new JArray();
					foreach (JToken id in (JArray)p["classificationItemIds"])
						if (ById(ClassificationItems, "classificationItemId", Unwrap(id, "classificationItemId")) is JObject item)
							list.Add(Wrap("classificationItemAvailability", new JObject { ["classificationItemId"] = item["classificationItemId"], ["availableProperties"] = item["availableProperties"] }));
					return Wrap("classificationItemAvailabilityList", list);
				}
				case "API.GetAllPropertyIds":
					return Wrap("propertyIds", new JArray(Model["properties"].Select(d => IdOf("propertyId", Unwrap(d, "propertyId")))));
				case "API.GetAllPropertyGroupIds":
					return Wrap("propertyGroupIds", new JArray(Model["propertyGroups"].Select(g => IdOf("propertyGroupId", Unwrap(g, "propertyGroupId")))));
				case "API.GetDetailsOfProperties":
					return Query(p, "properties", "propertyId", "propertyDefinitions", "propertyDefinition",
						id => ById(Model["properties"], "propertyId", id) is JObject d ? Without(d, "defaultValue") : null);
				case "API.GetPropertyGroups":
					return Query(p, "propertyGroupIds", "propertyGroupId", "propertyGroups", "propertyGroup", id => ById(Model["propertyGroups"], "propertyGroupId", id));
				case "API.GetAllPropertyIdsOfElements":
					return Wrap("propertyIdsOfElements", new JArray(((JArray)p["elements"]).Select(e => Wrap("propertyIdsOfElement", new JObject
					{
						["elementId"] = Wrap("guid", RequireElement(e)),
						["propertyIds"] = new JArray(Model["properties"].Select(d => IdOf("propertyId", Unwrap(d, "propertyId")))),
					}))));
				case "API.GetPropertyValuesOfElements":
					return Wrap("propertyValuesForElements", new JArray(((JArray)p["elements"]).Select(e => Wrap("propertyValues", PropertyValues(RequireElement(e), (JArray)p["properties"])))));
				case "API.GetClassificationsOfElements":
					return Wrap("elementClassifications", new JArray(((JArray)p["elements"]).Select(e =>
					{
						string element = RequireElement(e);
						return Wrap("classificationIds", new JArray(((JArray)p["classificationSystemIds"]).Select(s =>
						{
							string system = Unwrap(s, "classificationSystemId");
							JToken item = Model["classifications"][element]?[system];
							return Wrap("classificationId", new JObject { ["classificationSystemId"] = Wrap("guid", system), ["classificationItemId"] = item == null ? JValue.CreateNull() : Wrap("guid", item) });
						})));
					})));
				case "API.GetProfileAttributePreview":
					return Query(p, "attributeIds", "attributeId", "previewImages", "image",
						id => ById(Attributes("Profile"), "attributeId", id) is JObject profile ? new JObject { ["content"] = ProfilePreview(profile, (int)p["imageWidth"], (int)p["imageHeight"]) } : null);
			}

			// API.Get<Type>Attributes and API.Get<Kind>NavigatorItems, e.g. API.GetLayerAttributes, API.GetStoryNavigatorItems.
			Match match = Regex.Match(name, "^API\\.Get(\\w+)Attributes$");
			if (match.Success && Model["attributes"][match.Groups[1].Value] != null)
			{
				string type = match.Groups[1].Value;
				return Query(p, "attributeIds", "attributeId", "attributes", char.ToLowerInvariant(type[0]) + type.Substring(1) + "Attribute", id => ById(Attributes(type), "attributeId", id));
			}
			match = Regex.Match(name, "^API\\.Get(BuiltInContainer|Story|Section|Elevation|InteriorElevation|Worksheet|Detail|Document3D)NavigatorItems$");
			if (match.Success)
			{
				string kind = match.Groups[1].Value;
				string type = kind == "BuiltInContainer" ? "UndefinedItem" : kind == "Document3D" ? "DocumentFrom3DItem" : kind + "Item";
				return Query(p, "navigatorItemIds", "navigatorItemId", "navigatorItems", char.ToLowerInvariant(kind[0]) + kind.Substring(1) + "NavigatorItem", id =>
				{
					JObject node = Flatten(Navigator, "children").FirstOrDefault(n => Unwrap(n, "navigatorItemId") == id && (string)n["type"] == type);
					if (node == null)
						return null;
					JObject item = Without(node, "type", "children");
					if (type == "UndefinedItem")
						item["contentIds"] = new JArray(node["children"].Select(c => IdOf("navigatorItemId", Unwrap(c, "navigatorItemId"))));
					return item;
				});
			}
			throw new StandInError("Unknown command " + name);
		}

		/// <summary>Stores the element under the guid, and the property values and classification items its Properties carry.</summary>
		JObject Store(string guid, JObject element)
		{
			var stored = (JObject)element.DeepClone();
			stored["Guid"] = guid;
			ElementStore[guid] = stored;
			if (stored["Properties"] is JObject settings)
			{
				foreach (JToken property in settings["Properties"] ?? new JArray())
					Table("propertyValues", guid)[Unwrap(property, "propertyId")] = property["propertyValue"]["value"].DeepClone();
				foreach (JToken item in settings["Classifications"] ?? new JArray())
				{
					string id = Unwrap(item, "classificationItemId");
					JToken system = Model["classificationSystems"].FirstOrDefault(s => s["items"].OfType<JObject>().SelectMany(i => Flatten(i, "children")).Any(i => Unwrap(i, "classificationItemId") == id))
						?? throw new StandInError("No classification item " + id);
					Table("classifications", guid)[Unwrap(system, "classificationSystemId")] = id;
				}
			}
			return stored;
		}

		JObject Table(string part, string guid) => (JObject)(Model[part][guid] ?? (Model[part][guid] = new JObject()));

		void RemoveElement(string guid)
		{
			foreach (string part in new[] { "elements", "locked", "propertyValues", "classifications" })
				((JObject)Model[part]).Remove(guid);
		}

		JArray PropertyValues(string element, JArray propertyIds)
		{
			var values = new JArray();
			foreach (JToken id in propertyIds)
			{
				string property = Unwrap(id, "propertyId");
				JObject definition = ById(Model["properties"], "propertyId", property);
				values.Add(definition == null
					? Wrap("error", ErrorOf("No property " + property))
					: Wrap("propertyValue", new JObject { ["type"] = definition["type"], ["value"] = (Model["propertyValues"][element]?[property] ?? definition["defaultValue"]).DeepClone() }));
			}
			return values;
		}

		static JObject FolderNode(JObject folder) => new JObject
		{
			["attributeFolderId"] = folder["attributeFolderId"].DeepClone(),
			["subfolders"] = new JArray(folder["subfolders"].Select(sub => Wrap("attributeFolder", FolderNode((JObject)sub)))),
		};

		JObject FindFolder(string id)
		{
			foreach (JProperty type in ((JObject)Model["folders"]).Properties())
			{
				var pending = new Stack<(JObject Folder, List<string> Path)>();
				pending.Push(((JObject)type.Value, new List<string>()));
				while (pending.Count > 0)
				{
					var (folder, path) = pending.Pop();
					if (Unwrap(folder, "attributeFolderId") == id)
						return new JObject
						{
							["attributeFolderId"] = folder["attributeFolderId"].DeepClone(),
							["attributeType"] = type.Name,
							["attributeIds"] = folder["attributeIds"].DeepClone(),
							["path"] = new JArray(path),
							["attributeFolderIds"] = new JArray(folder["subfolders"].Select(sub => IdOf("attributeFolderId", Unwrap(sub, "attributeFolderId")))),
						};
					foreach (JObject sub in folder["subfolders"])
						pending.Push((sub, path.Concat(new[] { (string)sub["name"] }).ToList()));
				}
			}
			return null;
		}

		static JObject NavigatorNode(JObject node) => new JObject
		{
			["navigatorItemId"] = node["navigatorItemId"].DeepClone(),
			["type"] = node["type"],
			["children"] = new JArray(node["children"].Select(child => Wrap("navigatorItem", NavigatorNode((JObject)child)))),
		};

		static JObject ClassificationNode(JObject item)
		{
			JObject node = Without(item, "availableProperties");
			node["children"] = new JArray(item["children"].Select(child => ClassificationNode((JObject)child)));
			return Wrap("classificationItem", node);
		}

		/// <summary>A PNG of the profile's width-by-height outline, centred in an image of the size asked for.</summary>
		static string ProfilePreview(JObject profile, int width, int height)
		{
			using (var bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1)))
			using (var graphics = Graphics.FromImage(bitmap))
			using (var stream = new MemoryStream())
			{
				// This stub draws a grey box of the profile's stored width and height, not the
				// profile's real shape as Archicad's preview does.
				double w = (double)profile["width"], h = (double)profile["height"];
				double scale = 0.8 * Math.Min(bitmap.Width / w, bitmap.Height / h);
				graphics.Clear(Color.White);
				graphics.FillRectangle(Brushes.DimGray, (float)(bitmap.Width - w * scale) / 2, (float)(bitmap.Height - h * scale) / 2, (float)(w * scale), (float)(h * scale));
				bitmap.Save(stream, ImageFormat.Png);
				return Convert.ToBase64String(stream.ToArray());
			}
		}

		/// <summary>The add-on commands; a name may come with or without the AC_JSON_Cmd_ prefix.</summary>
		JObject AddOn(string name, JObject p)
		{
			switch (name.StartsWith("AC_JSON_Cmd_", StringComparison.Ordinal) ? name.Substring("AC_JSON_Cmd_".Length) : name)
			{
				case "StartEventProcessing":
					Model["session"] = p?.DeepClone();
					return new JObject();
				case "GetChanges":
					return mEvents.Count > 0 ? mEvents.Dequeue() : new JObject { ["Type"] = 0 };
				case "CreateElements":
				{
					// A batch replaces what the same owner (the component's guid in UserData) made before: its stored
					// elements give their guids back in order, and those left over are removed.
					var previous = new Dictionary<string, Queue<string>>();
					var created = new JArray();
					foreach (JObject element in (JArray)p["Elements"])
					{
						string owner = (string)element["UserData"]?["Guid"];
						if (owner != null && !previous.ContainsKey(owner))
							previous[owner] = new Queue<string>(ElementStore.Properties().Where(e => (string)e.Value["UserData"]?["Guid"] == owner).Select(e => e.Name));
						string guid = owner != null && previous[owner].Count > 0 ? previous[owner].Dequeue() : Guid.NewGuid().ToString();
						created.Add(Store(guid, element).DeepClone());
					}
					foreach (string guid in previous.Values.SelectMany(left => left))
						RemoveElement(guid);
					return Wrap("Elements", created);
				}
				case "UpdateElements":
				case "RefreshElements":
				{
					var elements = p["Elements"] as JArray ?? new JArray();
					foreach (JObject element in elements)
						Store(Key(element["Guid"]), element);
					var guids = p["Guids"] as JArray ?? new JArray(elements.Select(e => e["Guid"]));
					return Wrap("Elements", new JArray(guids.Select(g => Stored(Key(g))?.DeepClone() ?? JValue.CreateNull())));
				}
				case "DeleteElements":
					foreach (JToken g in (JArray)p["Guids"])
						RemoveElement(Key(g));
					return new JObject();
				case "DeleteElementRefs":
					foreach (JObject element in (JArray)p["Elements"])
						if (Stored(Key(element["Guid"])) is JObject stored && (string)stored["UserData"]?["Guid"] == (string)element["UserData"]?["Guid"])
							stored.Remove("UserData");
					return new JObject();
				case "LockElements":
					foreach (JToken g in (JArray)p["Guids"])
						Model["locked"][Key(g)] = (bool)p["Lock"];
					return new JObject();
				case "SelectElements":
					Model["selection"] = new JArray(((JArray)p["Guids"]).Select(Key));
					return new JObject();
				case "GetElements":
				{
					var found = ElementStore.Properties().Select(e => e.Value).Where(e => (int?)e["Type"] == (int)p["Type"]);
					// An element taken from the model is read back whole from it: it counts as deconstructed from now on.
					var taken = ((bool?)p["IsSingle"] == true ? found.Take(1) : found).ToList();
					foreach (JToken e in taken)
						e["IsDeconstructed"] = true;
					return Wrap("Elements", new JArray(taken.Select(e => e.DeepClone())));
				}
				case "GetElementsPreview":
					return Wrap("Previews", new JArray(((JArray)p["Guids"]).Select(g => Stored(Key(g))?["Preview"]?.DeepClone() ?? new JObject())));
				case "GetPoints":
				{
					var points = ((JArray)Model["points"]).Select(point => point.DeepClone());
					return Wrap("Points", new JArray((bool?)p["IsSingle"] == true ? points.Take(1) : points));
				}
				case "UpdatePoints":
					return Wrap("Points", new JArray(((JArray)p["Points"])
						.Select(point => Model["points"].FirstOrDefault(stored => (string)stored["ACElemGuid"] == (string)point["ACElemGuid"]))
						.Where(stored => stored != null).Select(stored => stored.DeepClone())));
				case "GetFavorites":
					return Wrap("Favorites", Model["favorites"].DeepClone());
				case "ValidateFavorite":
					return Wrap("IsValid", Model["favorites"].Any(f => (string)f["Name"] == (string)p["Favorite"]["Name"] && (int)f["Type"] == (int)p["Favorite"]["Type"]));
				case "GetDefaultLibPart":
				{
					JToken part = Model["libParts"].FirstOrDefault(l => (int)l["TypeID"] == (int)p["Type"]);
					return part != null ? Wrap("LibraryPart", part.DeepClone()) : new JObject();
				}
				case "GetLibParts":
					return Wrap("LibraryParts", new JArray(Model["libParts"].Where(l => (int)l["TypeID"] == (int)p["Type"]).Select(l => l.DeepClone())));
				case "GetLibPartParams":
				{
					JToken part = Model["libParts"].FirstOrDefault(l => (string)l["OwnID"] == (string)p["OwnID"] || (int)l["Index"] == (int)p["Index"] && (int)l["TypeID"] == (int)p["Type"]);
					return Wrap("Parameters", (part ?? throw new StandInError("No library part " + p["OwnID"]))["Parameters"].DeepClone());
				}
				case "ValidateLibPart":
				{
					JToken sent = p["LibraryPart"];
					JToken part = Model["libParts"].FirstOrDefault(l => (string)l["OwnID"] == (string)sent["OwnID"] || (string)l["FullName"] == (string)sent["FullName"] && (int)l["Index"] == (int)sent["Index"]);
					return part != null ? Wrap("LibraryPart", part.DeepClone()) : new JObject();
				}
				case "CreateLibPart":
				{
					var created = new JArray();
					foreach (JToken builder in (JArray)p["Builders"])
					{
						var part = new JObject
						{
							["Category"] = 0,
							["FullName"] = "Embedded Library\\" + (string)builder["Name"],
							["Index"] = Model["libParts"].Max(l => (int)l["Index"]) + 1,
							["IsValid"] = true,
							["OwnID"] = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}",
							["Parameters"] = new JArray(),
							["TypeID"] = 6,
							["Owner"] = Key(p["Guid"]),
						};
						((JArray)Model["libParts"]).Add(part);
						created.Add(part.DeepClone());
					}
					return Wrap("LibraryParts", created);
				}
				case "DeleteLibPart":
					foreach (JToken part in Model["libParts"].Where(l => (string)l["Owner"] == Key(p["Guid"])).ToList())
						part.Remove();
					return new JObject();
				case "GetHotlinkModule":
				{
					string location = (string)p["Location"];
					if (string.IsNullOrEmpty(location) || !File.Exists(location))
						return new JObject { ["Message"] = "No module file at " + location };
					JObject modules = (JObject)Model["hotlinkModules"];
					modules[location] = modules[location] ?? Guid.NewGuid().ToString();
					return Wrap("HotlinkModule", Wrap("hotlinkModule", new JObject
					{
						["Id"] = Wrap("guid", modules[location]),
						["Name"] = Path.GetFileNameWithoutExtension(location),
						["Location"] = location,
						["Stories"] = new JArray(Flatten(Navigator, "children").Where(n => (string)n["type"] == "StoryItem")
							.Select(s => new JObject { ["Name"] = s["name"], ["FloorNumber"] = s["floorNumber"], ["Elevation"] = s["floorLevel"] })),
						["StoryRange"] = 1,
						["FloorRefInd"] = 0,
						["FloorDiff"] = 0,
					}));
				}
			}
			throw new StandInError("Unknown add-on command " + name);
		}

		/// <summary>Bare commands carry no name: an empty body asks for every list at once; one object is told by its fields.</summary>
		static string BareName(JObject body)
		{
			if (body == null)
				return "GetNavigatorItems/GetStoryItems/GetProperties/GetElementClassifications";
			foreach (string field in new[] { "Attribute", "NavigatorItem", "StoryItem" })
				if (body[field] != null)
					return "Validate" + field;
			if (body["FileName"] != null)
				return "SendDocumentName";
			return body["Type"] != null ? "GetAttributes" : "(unknown bare request)";
		}

		JObject Bare(string name, JObject body)
		{
			switch (name)
			{
				case "GetAttributes":
					return Wrap("Attributes", new JArray(OldStyleAttributes((int)body["Type"])));
				case "ValidateAttribute":
				{
					JToken sent = body["Attribute"];
					JObject found = OldStyleAttributes((int)body["Type"]).FirstOrDefault(a => (string)a["Guid"] == (string)sent["Guid"] || (string)a["Name"] == (string)sent["Name"]);
					if (found == null)
					{
						found = (JObject)sent.DeepClone();
						found["IsValid"] = false;
					}
					return Wrap("Attribute", found);
				}
				case "ValidateNavigatorItem":
				case "ValidateStoryItem":
				{
					string field = name.Substring("Validate".Length);
					JToken sent = body[field];
					JObject found = OldStyleNavigator().FirstOrDefault(n => sent["Guid"] != null && (string)n["Guid"] == (string)sent["Guid"]);
					return Wrap(field, found ?? sent.DeepClone());
				}
				case "SendDocumentName":
					Model["document"] = body.DeepClone();
					return new JObject();
				case "GetNavigatorItems/GetStoryItems/GetProperties/GetElementClassifications":
					return new JObject
					{
						["NavigatorItems"] = new JArray(OldStyleNavigator()),
						["StoryItems"] = new JArray(OldStyleNavigator().Where(n => (string)n["Type"] == "StoryItem")),
						["Properties"] = new JArray(Model["properties"].Select(d => new JObject
						{
							["Guid"] = Unwrap(d, "propertyId"),
							["Name"] = d["name"],
							["Group"] = ById(Model["propertyGroups"], "propertyGroupId", Unwrap(d["group"], "propertyGroupId"))?["name"],
							["Type"] = d["type"],
						})),
						["ElementClassifications"] = new JArray(Model["classificationSystems"].Select(s => new JObject
						{
							["Guid"] = Unwrap(s, "classificationSystemId"),
							["Name"] = s["name"],
							["EditionVersion"] = s["version"],
							["Classifications"] = new JArray(s["items"].OfType<JObject>().SelectMany(i => Flatten(i, "children"))
								.Select(i => new JObject { ["Guid"] = Unwrap(i, "classificationItemId"), ["Name"] = i["id"] + " " + i["name"] })),
						})),
					};
			}
			throw new StandInError("Unknown bare request");
		}

		/// <summary>Attributes in the older form {Flags,Guid,Index,IsValid,Name,Type}, Type being the older attribute type number.</summary>
		IEnumerable<JObject> OldStyleAttributes(int type)
		{
			var names = new Dictionary<int, string> { [2] = "Layer", [3] = "Line", [4] = "Fill", [5] = "Composite", [6] = "Surface", [9] = "ZoneCategory", [11] = "Profile", [17] = "BuildingMaterial" };
			IEnumerable<JToken> attributes = type == 1
				? ById(Model["penTables"], "attributeId", (string)Model["activePenTable"])["pens"].Select(pen => pen["pen"])
				: Attributes(names.TryGetValue(type, out string typeName) ? typeName : "#" + type);
			return attributes.Select((a, i) => new JObject
			{
				["Flags"] = 0,
				["Guid"] = type == 1 ? Guid.Empty.ToString() : Unwrap(a, "attributeId"),
				["Index"] = type == 1 ? (int)a["index"] : i + 1,
				["IsValid"] = true,
				["Name"] = type == 1 ? a["description"] : a["name"],
				["Type"] = type,
			});
		}

		IEnumerable<JObject> OldStyleNavigator() => Flatten(Navigator, "children").Skip(1).Select(n => new JObject
		{
			["Guid"] = Unwrap(n, "navigatorItemId"),
			["Type"] = n["type"],
			["Prefix"] = n["prefix"],
			["Name"] = n["name"],
			["Index"] = n["floorNumber"],
			["Level"] = n["floorLevel"],
		});
	}
}
