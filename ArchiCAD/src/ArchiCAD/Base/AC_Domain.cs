using System;
using System.Runtime.Serialization;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
  /// <summary>
  /// Represents a contiguous set of real values.
  /// </summary>
  [Serializable]
  [DataContract]
  public class AC_Domain
  {
    /// <summary>The maximum value of the domain.</summary>
    [DataMember(Name = "Max")]
    private double mMaximum;

    /// <summary>The minimum value of the domain.</summary>
    [DataMember(Name = "Min")]
    private double mMinimum;

    /// <summary>
    /// Gets the <see cref="AC_Domain"/> interval values.
    /// </summary>
    public Interval Interval => new Interval(mMinimum, mMaximum);

    /// <summary>
    /// Gets or sets the maximum value of the domain.
    /// </summary>
    public double Maximum
    {
      get { return mMaximum; }
      set { mMaximum = value; }
    }

    /// <summary>
    /// Gets or sets the minimum value of the domain.
    /// </summary>
    public double Minimum
    {
      get { return mMinimum; }
      set { mMinimum = value; }
    }

    /// <summary>
    /// Default <see cref="AC_Domain"/> constructor.
    /// </summary>
    public AC_Domain()
    {
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Domain"/> instance.
    /// </summary>
    /// <param name="min">Minimum value.</param>
    /// <param name="max">Maximum value.</param>
    public AC_Domain(double min, double max)
    {
      mMinimum = min;
      mMaximum = max;
    }

    /// <summary>
    /// Initializes a new <see cref="AC_Domain"/> instance.
    /// </summary>
    /// <param name="interval"><see cref="AC_Domain"/> values in interval.</param>
    public AC_Domain(Interval interval)
    {
      // Interval.Min and Max are the sorted ends, so a decreasing interval loses its direction.
      mMinimum = interval.Min;
      mMaximum = interval.Max;
    }

    /// <summary>
    /// This wraps the interval's Min and Max directly, with no unit conversion. Use ConvertToAc
    /// when units must change.
    /// </summary>
    public static implicit operator AC_Domain(Interval interval)
    {
      return new AC_Domain(interval);
    }

    /// <summary>
    /// This is a plain copy with no unit conversion. A null domain throws here.
    /// </summary>
    public static implicit operator Interval(AC_Domain domain)
    {
      return domain.Interval;
    }

    /// <summary>
    /// Converts Grasshopper Interval to ArchiCAD AC_Domain.
    /// </summary>
    /// <param name="interval">The Grasshopper Interval that will be converted.</param>
    /// <returns>The AC_Domain result of the conversion.</returns>
    public static AC_Domain ConvertToAc(Interval interval)
    {
      // Each end is converted on its own, so any order between Min and Max is kept as it is and
      // not re-sorted.
      double x = AC_Utility.Geometry.ConvertToAc(interval.Min, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      double y = AC_Utility.Geometry.ConvertToAc(interval.Max, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      return new AC_Domain(x, y);
    }

    /// <summary>
    /// Converts ArchiCAD AC_Domain to Rhino Interval.
    /// </summary>
    /// <param name="domain">The AC_Domain that will be converted.</param>
    /// <returns>The Interval result of the conversion.</returns>
    public static Interval ConvertToGh(AC_Domain domain)
    {
      double x = AC_Utility.Geometry.ConvertToGh(domain.Minimum, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      double y = AC_Utility.Geometry.ConvertToGh(domain.Maximum, AC_Utility.ConnectionToReInfo.DoubleReturnType);
      return new Interval(x, y);
    }
  }
}
