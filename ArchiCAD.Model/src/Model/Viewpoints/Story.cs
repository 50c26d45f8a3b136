/*
 * A story navigator item that adds a floor number and a floor level to the base viewpoint and
 * sorts by floor.
 */
using System;
using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Viewpoints;

[JsonObject(MemberSerialization.OptIn)]
[JsonConverter(typeof(CommandObjectConverter<Story>))]
[TypeInformation("Story_Name", "Story_Description")]
[CommandObject("StoryItem", "storyNavigatorItem")]
[Queryable("API.GetStoryNavigatorItems", typeof(ViewpointQueryDescriptor))]
public sealed class Story : GeneralViewpoint, IComparable
{
    [JsonProperty(PropertyName = "floorNumber", Required = Required.Always)]
    public int FloorNumber { get; init; }

    [JsonProperty(PropertyName = "floorLevel", Required = Required.Always)]
    public double FloorLevel { get; init; }

    public new Version Version => new Version(1, 0, 0);

    /// <summary>
    /// Negates the floor comparison so higher floors come first: for floors 2 and 0, 2.CompareTo(0)
    /// is 1 and the negation gives -1, so floor 2 sorts before floor 0.
    /// </summary>
    public override int CompareTo(object? other) => 
        (other is Story otherStory) ?
            -FloorNumber.CompareTo(otherStory.FloorNumber) :
            base.CompareTo(other);
}
