/*
 * Lists element type identifiers as named integer codes, each member with an explicit value
 * starting at zero, so the numbers stay fixed however the members are reordered.
 */
namespace PelbeRen
{
    public enum API_ElemTypeID
    {
        /// <summary>
        /// Zero is the enum's default, so an uninitialised field of this type reads as this member.
        /// </summary>
        API_ZombieElemID = 0,
        API_WallID = 1,
        API_ColumnID = 2,
        API_BeamID = 3,
        API_WindowID = 4,
        API_DoorID = 5,
        API_ObjectID = 6,
        API_LampID = 7,
        API_SlabID = 8,
        API_RoofID = 9,
        API_MeshID = 10,
        API_DimensionID = 11,
        API_RadialDimensionID = 12,
        API_LevelDimensionID = 13,
        API_AngleDimensionID = 14,
        API_TextID = 15,
        API_LabelID = 16,
        API_ZoneID = 17,
        API_HatchID = 18,
        API_LineID = 19,
        API_PolyLineID = 20,
        API_ArcID = 21,
        API_CircleID = 22,
        API_SplineID = 23,
        API_HotspotID = 24,
        API_CutPlaneID = 25,
        API_CameraID = 26,
        API_CamSetID = 27,
        /// <summary>
        /// No member has the value 28, so casting 28 to this type gives an unnamed value that
        /// matches none of the names.
        /// </summary>
        API_SectElemID = 29,
        API_DrawingID = 30,
        API_PictureID = 31,
        API_DetailID = 32,
        API_ElevationID = 33,
        API_InteriorElevationID = 34,
        API_WorksheetID = 35,
        API_HotlinkID = 36,
        API_CurtainWallID = 37,
        API_CurtainWallSegmentID = 38,
        API_CurtainWallFrameID = 39,
        API_CurtainWallPanelID = 40,
        API_CurtainWallJunctionID = 41,
        API_CurtainWallAccessoryID = 42,
        API_ShellID = 43,
        API_SkylightID = 44,
        API_MorphID	= 45,
        API_ChangeMarkerID = 46
    };
}
