using System;
using Rhino.DocObjects;
using Rhino.Display;
using ArchiCAD.Model.Geometry;

namespace ArchiCAD.Base
{
  /// <summary>
  ///   Material class that represents an ArchiCAD material that is used in graphic rendering of objects.
  /// </summary>
  public class AC_DisplayMaterial : IEquatable<AC_DisplayMaterial>
  {
    /// <summary>
    /// The hashcode that is used for comparison.
    /// </summary>
    private readonly int mIndex;

    /// <summary>
    /// Material data instance that contains the material properties.
    /// </summary>
    private readonly DisplayMaterial mMaterial;

    /// <summary>
    /// Rhino material data instance that contains the material properties.
    /// </summary>
    public DisplayMaterial Material => mMaterial;

    /// <summary>
    /// Initializes a new <see cref="AC_DisplayMaterial"/> instance.
    /// </summary>
    /// <param name="materialData">Material data that contains the material properties.</param>
    public AC_DisplayMaterial(MaterialData materialData)
    {
      // Equality and hashing rest only on this hash of the source data. Two materials built from
      // data with equal hashes compare equal even if their properties differ.
      mIndex = materialData.GetHashCode();
      Material material = new Material
      {
        DiffuseColor  = materialData.SurfaceColor,
        SpecularColor = materialData.SpecularColor,
        EmissionColor = materialData.EmissionColor,
        Shine         = materialData.Shine < 1e-05 ? 0.0 : (1.0 - materialData.Shine / 10000.0) * 256.0,
        Transparency  = materialData.Transparency / 100.0
      };
      // Reflectivity is set only when SpecularReflection is above 7. Otherwise the Rhino default
      // is kept.
      if (materialData.SpecularReflection > 7.0)
        material.Reflectivity = ShineConverter(materialData.Shine / 10000.0 * materialData.SpecularReflection);
      mMaterial = new DisplayMaterial(material);
    }

    /// <summary>
    /// Initializes a new <see cref="AC_DisplayMaterial"/> instance.
    /// </summary>
    /// <param name="diffuse">Diffuse color of the display material.</param>
    public AC_DisplayMaterial(System.Drawing.Color diffuse)
    {
      // Colour-only materials take their index from the ARGB value, so materials with different
      // colours compare unequal.
      mIndex = diffuse.ToArgb();
      mMaterial = new DisplayMaterial(diffuse);
    }

    private double ShineConverter(double shine)
    {
      // For some reason ArchiCAD and Rhino have different ideas on how to interpret the value of the “shine” field.
      double shineRatio;
      // This is a piecewise-linear map onto a 0 to 100 scale. For example, 1 gives 25, 11 gives
      // 50, 36 gives 75 and 100 gives 100; an input of 50 gives round(14 * 25 / 64 + 75) = 80.
      if (shine > 36.0)
        shineRatio = Math.Round((shine - 36.0) * 25 / 64.0 + 75.0);
      else if (shine > 11.0)
        shineRatio = Math.Round(shine - 11.0 + 50.0);
      else if (shine > 1.0)
        shineRatio = Math.Round((shine - 1.0) / 0.4 + 25.0);
      else
        shineRatio = Math.Round(shine / 0.04);
      // Inputs above 100 would map past 100, so the ratio is clamped before it is scaled to the 0
      // to 1 range.
      if (shineRatio > 100.0)
        shineRatio = 100.0;
      return shineRatio / 100.0;
    }

    /// <summary>
    /// Determines whether the specified <see cref="AC_DisplayMaterial"/> is equal to this instance.
    /// </summary>
    /// <param name="other">The <see cref="AC_DisplayMaterial"/> to compare with this instance.</param>
    /// <returns><c>true</c> if the specified <see cref="AC_DisplayMaterial"/> is equal to this instance; otherwise, <c>false</c>.</returns>
    public bool Equals(AC_DisplayMaterial other)
    {
      if (other == null)
        return false;
      return ReferenceEquals(this, other) || mIndex == other.mIndex;
    }

    /// <summary>
    /// Determines whether the specified <see cref="T:System.Object" />, is equal to this instance.
    /// </summary>
    /// <param name="obj">The <see cref="T:System.Object" /> to compare with this instance.</param>
    /// <returns>
    ///   <c>true</c> if the specified <see cref="T:System.Object" /> is equal to this instance; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals(object obj)
    {
      return obj is AC_DisplayMaterial displayMaterial && Equals(displayMaterial);
    }

    /// <summary>
    /// Returns a hash code for this instance.
    /// </summary>
    /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
    public override int GetHashCode()
    {
      return mIndex.GetHashCode();
    }
  }
}
