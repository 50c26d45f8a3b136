/*
 * Holds curtain wall data as mutable property bags. CWPanelSettingsManaged carries panel settings
 * and CWSchemeSettingsManaged carries grid-scheme settings. CurtainWallManaged, a
 * GenericElementManaged, ties them together with geometry such as the reference line, contour,
 * base plane and domain, and with frame and panel materials. Every property reads or writes one
 * backing field directly, with no validation or copying, so callers share the list and object
 * references they pass in. Most scalar settings are nullable, so each can be left without a value
 * independently of the others.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Declared outside the GrassHopperConnection namespace, so it lives in the global namespace and
/// needs no using directive to be referenced.
/// </summary>
public interface ITransformable
{
  ITransformable CloneForTransform();
}

namespace GrassHopperConnection
{
  #region Curtainwall Common settings

  /// <summary>
  /// CurtainWallManaged holds two separate instances of these panel settings, exposed as Main and
  /// Distinct.
  /// </summary>
  public class CWPanelSettingsManaged : IDisposable
  {
    /// <summary>
    /// Unlike the other scalar settings here, this is a plain int, so it always has a value and
    /// reads 0 until set.
    /// </summary>
    private int objectType;

    /// <summary>
    /// Nullable, so null stays distinct from a set value such as 0.0; the same holds for the other
    /// nullable fields below.
    /// </summary>
    private double? thickness;
    private bool? useOwnMaterial;
    private MaterialAttributeManaged outerSurfaceMaterial;
    private MaterialAttributeManaged innerSurfaceMaterial;
    private MaterialAttributeManaged cutSurfaceMaterial;
    private int? category;
    private LibPartManaged libPart;

    private SettingsFavoriteManaged favorite;

    private PropertySettingsManaged mPropertySettings;

    public CWPanelSettingsManaged()
    {
    }

    #region IDisposable Members

    /// <summary>
    /// Follows the standard dispose pattern by calling the virtual overload with true and then
    /// telling the GC that no finalization is needed. Any resource release belongs in an override
    /// of Dispose(bool).
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The body is empty, so disposing an instance releases nothing. Here the flag is true when the
    /// call comes from Dispose.
    /// </summary>
    protected virtual void Dispose(bool t)
    {
    }

    #endregion

    public double? Thickness
    {
      get
      {
        return thickness;
      }
      set
      {
        thickness = value;
      }
    }

    public bool? UseOwnMaterial
    {
      get
      {
        return useOwnMaterial;
      }
      set
      {
        useOwnMaterial = value;
      }
    }

    public MaterialAttributeManaged OuterSurfaceMaterial
    {
      get
      {
        return outerSurfaceMaterial;
      }
      set
      {
        outerSurfaceMaterial = value;
      }
    }

    public MaterialAttributeManaged InnerSurfaceMaterial
    {
      get
      {
        return innerSurfaceMaterial;
      }
      set
      {
        innerSurfaceMaterial = value;
      }
    }

    public MaterialAttributeManaged CutSurfaceMaterial
    {
      get
      {
        return cutSurfaceMaterial;
      }
      set
      {
        cutSurfaceMaterial = value;
      }
    }

    public int ObjectType
    {
      get
      {
        return objectType;
      }
      set
      {
        objectType = value;
      }
    }

    public LibPartManaged LibPart
    {
      get
      {
        return libPart;
      }
      set
      {
        libPart = value;
      }
    }

    public PropertySettingsManaged PropertySettings
    {
      get
      {
        return mPropertySettings;
      }
      set
      {
        mPropertySettings = value;
      }
    }

    public SettingsFavoriteManaged Favorite
    {
      get
      {
        return favorite;
      }
      set
      {
        favorite = value;
      }
    }

    public int? Category
    {
      get
      {
        return category;
      }
      set
      {
        category = value;
      }
    }
  }

  /// <summary>
  /// The lists are held by reference, so adding to a list obtained from Primary, Secondary or
  /// Pattern changes this object's state.
  /// </summary>
  public class CWSchemeSettingsManaged : IDisposable
  {
    private System.Collections.Generic.List<double> primary;
    private System.Collections.Generic.List<double> secondary;
    private System.Collections.Generic.List<byte> pattern;
    private double? secGridAngle;
    private int? gridOrig;

    private SettingsFavoriteManaged favorite;

    public CWSchemeSettingsManaged()
    {
    }

    #region IDisposable Members

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool t)
    {
    }

    #endregion

    /// <summary>
    /// The constructor assigns nothing, so this reads null until a list is set.
    /// </summary>
    public System.Collections.Generic.List<double> Primary
    {
      get
      {
        return primary;
      }
      set
      {
        primary = value;
      }
    }

    public System.Collections.Generic.List<double> Secondary
    {
      get
      {
        return secondary;
      }
      set
      {
        secondary = value;
      }
    }

    public System.Collections.Generic.List<byte> Pattern
    {
      get
      {
        return pattern;
      }
      set
      {
        pattern = value;
      }
    }

    public double? SecGridAngle
    {
      get
      {
        return secGridAngle;
      }
      set
      {
        secGridAngle = value;
      }
    }

    public int? GridOrig
    {
      get
      {
        return gridOrig;
      }
      set
      {
        gridOrig = value;
      }
    }

    /// <summary>
    /// Has the same shape as the Favorite property on CWPanelSettingsManaged, with a separate field
    /// per instance.
    /// </summary>
    public SettingsFavoriteManaged Favorite
    {
      get
      {
        return favorite;
      }
      set
      {
        favorite = value;
      }
    }
  }
  #endregion //Curtainwall Common settings

  /// <summary>
  /// A curtain wall element that inherits its identifiers from GenericElementManaged. It layers
  /// scheme, frame and panel settings over its geometry.
  /// </summary>
  public class CurtainWallManaged : GenericElementManaged
  {
    PolyLine2DManaged refLine;
    PolyLine2DManaged contour;
    ManagedInterval<double> domain;
    /// <summary>
    /// The explicit false matches the bool default.
    /// </summary>
    bool isFlipped = false;
    TransContainer basePlane;
    List<SegmentDataManaged> segmentData;

    BuildingMaterialAttributeManaged mFrameMaterial;
    BuildingMaterialAttributeManaged mPanelMaterial;

    double? mOffset;
    double? mThickness;
    CWSchemeSettingsManaged mCWScheme;
    CWFrameSettingsManaged mBoundarySett;
    CWFrameSettingsManaged mMullSett;
    CWFrameSettingsManaged mTransSett;
    CWPanelSettingsManaged mMainSett;
    CWPanelSettingsManaged mDistinctSett;

    /// <summary>
    /// Passes the component identifier, element identifier and index to the base constructor.
    /// Contour is nulled explicitly, and the other fields keep their defaults.
    /// </summary>
    public CurtainWallManaged(string componentGuid, string ACElementGuid, Int32 index)
      : base(componentGuid, ACElementGuid, index)
    {
      contour = null;
    }

    /// <summary>
    /// Implicitly calls the base parameterless constructor, so the identifiers are whatever that
    /// constructor leaves them as.
    /// </summary>
    public CurtainWallManaged()
    {
      contour = null;
    }
    public BuildingMaterialAttributeManaged FrameMaterial
    {
      get
      {
        return mFrameMaterial;
      }
      set
      {
        mFrameMaterial = value;
      }
    }

    public BuildingMaterialAttributeManaged PanelMaterial
    {
      get
      {
        return mPanelMaterial;
      }
      set
      {
        mPanelMaterial = value;
      }
    }

    public double? Offset
    {
      get
      {
        return mOffset;
      }
      set
      {
        mOffset = value;
      }
    }

    public double? Thickness
    {
      get
      {
        return mThickness;
      }

      set
      {
        mThickness = value;
      }
    }

    public CWSchemeSettingsManaged CWScheme
    {
      get
      {
        return mCWScheme;
      }
      set
      {
        mCWScheme = value;
      }
    }

    /// <summary>
    /// Boundary, Mullion and Trans each wrap a separate CWFrameSettingsManaged field.
    /// </summary>
    public CWFrameSettingsManaged Boundary
    {
      get
      {
        return mBoundarySett;
      }
      set
      {
        mBoundarySett = value;
      }
    }

    public CWFrameSettingsManaged Mullion
    {
      get
      {
        return mMullSett;
      }
      set
      {
        mMullSett = value;
      }
    }

    public CWFrameSettingsManaged Trans
    {
      get
      {
        return mTransSett;
      }
      set
      {
        mTransSett = value;
      }
    }

    public CWPanelSettingsManaged Main
    {
      get
      {
        return mMainSett;
      }
      set
      {
        mMainSett = value;
      }
    }

    public CWPanelSettingsManaged Distinct
    {
      get
      {
        return mDistinctSett;
      }
      set
      {
        mDistinctSett = value;
      }
    }

    /// <summary>
    /// A fixed tag that lets callers tell a curtain wall apart from other GenericElementManaged
    /// kinds without a type check.
    /// </summary>
    public override ElementType Type
    {
      get
      {
        return ElementType.ElementTypeCurtainwall;
      }
    }

    /// <summary>
    /// Declared virtual rather than override, so a subclass can report another version. Each read
    /// builds a new Version object for 1.0.0.
    /// </summary>
    public virtual Version Version
    {
      get
      {
        return new Version(1, 0, 0);
      }
    }

    public PolyLine2DManaged RefLine
    {
      get
      {
        return refLine;
      }
      set
      {
        refLine = value;
      }
    }

    public bool IsFlipped
    {
      get
      {
        return isFlipped;
      }
      set
      {
        isFlipped = value;
      }
    }

    public TransContainer BasePlane
    {
      get
      {
        return basePlane;
      }
      set
      {
        basePlane = value;
      }
    }

    public PolyLine2DManaged Contour
    {
      get
      {
        return contour;
      }
      set
      {
        contour = value;
      }
    }

    public ManagedInterval<double> Domain
    {
      get
      {
        return domain;
      }
      set
      {
        domain = value;
      }
    }

    /// <summary>
    /// Has no setter, so the list can only be changed in place through the reference this returns.
    /// </summary>
    public List<SegmentDataManaged> SegmentData
    {
      get { return this.segmentData; }
    }

    /// <summary>
    /// Nested, so code outside this class names it CurtainWallManaged.SegmentDataManaged.
    /// </summary>
    public class SegmentDataManaged
    {
      /// <summary>
      /// A public field sits beside a getter-only property, so callers can replace the list through
      /// the field even though the property cannot.
      /// </summary>
      public List<PointManaged> schemeBasePoints;

      public List<PointManaged> SchemeBasePoints
      {
        get { return this.schemeBasePoints; }
      }
    };

    override public ITransformable CloneForTransform()
    {
      return null;
    }
  };
}
