namespace PelbeRen
{
    /// <summary>
    /// Names the requests sent through PelbeRenManager.ExecuteCommand. Members have
    /// implicit values in declaration order, so inserting or reordering members changes the numbers
    /// of the ones after it.
    /// </summary>
    public enum PelbeRenCommandStr
    {
        None,
        PutElements,
        SelectElements,
        DeleteElements,
        GetOneACPoint,
        GetMoreACPoint,
        GetDefaultLibPart,
        GetACLibParts,
        GetACLibPartParams,
        ValidateLibPart,
        HasChanges,
        GetOneACElement,
        GetMoreACElement,
        PutHoles,
        SubtractOrAddPolygons,
        GetACViewPoints,
        GetACAttribute,
        GetFavorites,
        ValidateAttribute,
        SendActiveDocumentName,
        DeleteAssociationFromReferencedACElem,
        ValidateViewpoint,
        GetACStories,
        ValidateStory,
        GetPropertyCategories,
        GetACProperties
    };
}
