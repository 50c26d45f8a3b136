/*
 * Declares delegate types for events and result callbacks used by the viewpoint, story, library
 * part, attribute and property managers. The (sender, args) delegates are event signatures. The
 * ones taking a list or a single managed item are callbacks that receive the answer to a request,
 * with the same shape as ShowSelector and OnACViewpointValidate in the viewpoint parameters.
 */
using System.Collections.Generic;
using GrassHopperConnection;

namespace PelbeRen
{
    ///////////////////////////////////////////////////
    // PelbeRen
    ///////////////////////////////////////////////////
    public delegate void PelbeRenChangedDelegate(object sender, ConnectionChangedEventArgs args);
    /// <summary>
    /// Receives the favorites found for one settings type, paired with that type.
    /// </summary>
    public delegate void SettingFavoritesDelegate(SettingsTypeManaged type, List<SettingsFavoriteManaged> favoites);

    ///////////////////////////////////////////////////
    // ArchiCADViewpointManager
    ///////////////////////////////////////////////////
    public delegate void ViewpointCreatedDelegate(object sender, ViewpointChangedEventArgs args);
    /// <summary>
    /// Carries only the sender, so a handler cannot tell which viewpoint is meant; the viewpoint
    /// parameters answer it by revalidating every item they hold.
    /// </summary>
    public delegate void ViewpointValidateDelegate(object sender);
    public delegate void ViewpointDeletedDelegate(object sender, ViewpointChangedEventArgs args);
    public delegate void ViewpointChangedDelegate(object sender, ViewpointChangedEventArgs args);

    /// <summary>
    /// GetViewpointsDelegate and GetViewPointsDelegate differ only in letter case; they are
    /// distinct types with the same signature, so a value of one is not assignable to the other,
    /// although a method such as ShowSelector converts to either.
    /// </summary>
    public delegate void GetViewpointsDelegate(List<NavigatorItemManaged> items);
    public delegate void GetViewPointsDelegate(List<NavigatorItemManaged> items);
    /// <summary>
    /// Called with a single item, like OnACViewpointValidate, which replaces the stored viewpoint
    /// with the one passed in.
    /// </summary>
    public delegate void ValidateViewpointDelegate(NavigatorItemManaged item);

    ///////////////////////////////////////////////////
    // ArchiCADStorieManager
    ///////////////////////////////////////////////////
    public delegate void StoryCreatedDelegate(object sender, StoryChangedEventArgs args);
    public delegate void StoryValidateDelegate(object sender);
    public delegate void StoryDeletedDelegate(object sender, StoryChangedEventArgs args);
    public delegate void StoryChangedDelegate(object sender, StoryChangedEventArgs args);

    /// <summary>
    /// The same case-only pairing as the viewpoint list delegates: GetstoriesDelegate and
    /// GetStoriesDelegate are separate types.
    /// </summary>
    public delegate void GetstoriesDelegate(List<NavigatorItemManaged> items);
    public delegate void GetStoriesDelegate(List<NavigatorItemManaged> items);
    public delegate void ValidateStoryDelegate(NavigatorItemManaged item);

    ///////////////////////////////////////////////////
    // HasChanges
    ///////////////////////////////////////////////////
    public delegate void AvailableAttributesDelegate(object sender, AvailableAttributesArgs args);

    ///////////////////////////////////////////////////
    // ArchiCADLibPartManager
    ///////////////////////////////////////////////////
    internal delegate void LibPartsChangedDelegate(object sender, System.EventArgs args);
    /// <summary>
    /// The list-returning delegates are result callbacks for the matching Get commands in
    /// PelbeRenCommandStr.
    /// </summary>
    public delegate void GetLibPartsDelegate(List<LibPartManaged> libParts);
    public delegate void ValidateLibPartDelegate(LibPartManaged newLibPart);
    public delegate void GetDefaultLibPartDelegate(LibPartManaged defaultLibPart);
    /// <summary>
    /// Passes the library part together with its parameter list, so one callback can serve requests
    /// for several parts.
    /// </summary>
    public delegate void GetLibPartParamsDelegate(LibPartManaged libPart, List<ParameterDataManaged> LibPartParams);

    ///////////////////////////////////////////////////
    // ArchiCADAttributeManager
    ///////////////////////////////////////////////////
    public delegate void AttributeCreatedDelegate(object sender, AttributesChangedEventArgs args);
    public delegate void AttributeValidateDelegate(object sender);
    public delegate void AttributeDeletedDelegate(object sender, AttributesChangedEventArgs args);
    public delegate void AttributeChangedDelegate(object sender, AttributesChangedEventArgs args);

    public delegate void GetAttributesDelegate(List<ElementAttributeManaged> attributes);
    public delegate void ValidateAttributeDelegate(ElementAttributeManaged attr);
    public delegate void GetElemCategoriesDelegate(List<ElemCategoryManaged> categories);

    ///////////////////////////////////////////////////
    // ArchiCADPropertyManager
    ///////////////////////////////////////////////////
    internal delegate void PropertiesChangedDelegate(object sender, System.EventArgs args);
    public delegate void GetPropertiesDelegate(List<PropertyManaged> properties);
}
