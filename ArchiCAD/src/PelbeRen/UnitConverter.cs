using GrassHopperConnection;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace PelbeRen
{
    /// <summary>
    /// Class that helps converting units between GH and ArchiCAD.
    /// </summary>
    public class UnitConverter
    {
        public interface IConverter<A, R>
        {
            R Convert(A inp);
            A Convert(R inp);
            R ConvertFromAC2GrassHopper(A inp);
            A ConvertFromGrassHopper2AC(R inp);
        }

        private interface IConverterRegister
        {
            void RegisterConverter(Dictionary<Tuple<Type, Type>, object> dict);
        }

        public abstract class AbstractConverter<A, R> : IConverterRegister, IConverter<A, R> where A : new() where R : new()
        {
            #region IConverterRegister implementation
            public void RegisterConverter(Dictionary<Tuple<Type, Type>, object> dict)
            {
                // Dictionary.Add throws on a duplicate key, so two converter classes for the same
                // (A, R) pair make the first dictionary access fail.
                dict.Add(new Tuple<Type, Type>(typeof(A), typeof(R)), this);
            }
            #endregion

            /// <summary>
            /// Converts an A to an R.
            /// </summary>
            /// <param name="inp">Inp.</param>
            public R Convert(A inp)
            {
                return this.ConvertFromAC2GrassHopper(inp);
            }

            /// <summary>
            /// Converts an  R to an A.
            /// </summary>
            /// <param name="inp">Inp.</param>
            public A Convert(R inp)
            {
                return this.ConvertFromGrassHopper2AC(inp);
            }

            /// <summary>
            /// Converts from AC, which means the unit is adjusted to the current unit of GH from a known scaling.
            /// </summary>
            /// <param name="inp">Inp.</param>
            public R ConvertFromAC2GrassHopper(A inp)
            {
                // The scale factor counts current model units per meter, read from the active
                // document on every call. A 2.5 m value in a Millimeters document (factor 1000)
                // gives 2500.
                double sf = GetScale(RhinoDoc.ActiveDoc).ScaleFactor;
                R r;
                // For a value-type R, default(R) is non-null and is used as the target. A
                // reference-type R is null by default, so a fresh instance is created for A2R to
                // fill.
                r = default(R) != null ? default(R) : new R();
                this.A2R(inp, ref r, sf);
                return r;
            }

            /// <summary>
            /// Converts from GH, which means the unit is adjusted to the unit of AC from a known scaling.
            /// </summary>
            /// <param name="inp">Inp.</param>
            public A ConvertFromGrassHopper2AC(R inp)
            {
                // The inverse of the AC-to-GH factor. 2500 in a Millimeters document times 1/1000
                // gives 2.5 m.
                double sf = 1.0 / GetScale(RhinoDoc.ActiveDoc).ScaleFactor;
                A a;
                a = default(A) != null ? default(A) : new A();
                this.R2A(ref a, inp, sf);
                return a;
            }

            /// <summary>
            /// Converts from an A to an R with the given scale factor.
            /// </summary>
            /// <param name="a">A, analog to inp.</param>
            /// <param name="r">R, analog to outp.</param>
            /// <param name="sf">Sf is the scaling factor.</param>
            public abstract void A2R(A a, ref R r, double sf);

            /// <summary>
            /// Converts from an R to an A with the given scale factor.
            /// </summary>
            /// <param name="a">An A, analog to outp.</param>
            /// <param name="r">An R, analog to inp.</param>
            /// <param name="sf">Sf is the scaling factor.</param>
            public abstract void R2A(ref A a, R r, double sf);
        }

        /// <summary>
        /// Converts an AC Type (A), like <see cref="ElementStructure"/> to a GrassHopper-Type (which is most often Object from an Rhino libary), e.g. Point3D.
        /// </summary>
        /// <typeparam name="A">The 1st type parameter that should be converted.</typeparam>
        /// <typeparam name="R">The 2nd type parameter, which should be a GrassHopper/Rhino type.</typeparam>
        /// <param name="a">An instation of R Type that should be converted.</param>
        /// <param name="r">Needed as argument since C# only supports single-value return argument.</param>
        public static void ConvertFromAC2GrassHopper<A, R>(A a, out R r) where A : new() where R : new()
        {
            // Looks up the converter registered for exactly (A, R); a pair with no concrete
            // converter class throws KeyNotFoundException instead of falling back to another
            // converter.
            r = (DictionarySingleton.Converters[new Tuple<Type, Type>(typeof(A), typeof(R))] as AbstractConverter<A, R>).ConvertFromAC2GrassHopper(a);
        }

        /// <summary>
        /// Converts an GrassHopper/Rhino Type (R), like Rinho.Geometry.Point2D to an ArchiCAD equivalent (A), like Point2DManaged.
        /// </summary>
        /// <typeparam name="A">The 1st type parameter that should be converted, here ArchiCAD Type same as the ArchiCAD elements are named.</typeparam>
        /// <typeparam name="R">The 2nd type parameter, which should be a GrassHopper/Rhino type, as the GrassHopper component naming conventions are followed.</typeparam>
        /// <param name="r">An instation of R Type that should be converted.</param>
        /// <param name="a">Needed as argument since C# only supports single-value return argument.</param>
        public static void ConvertFromGrassHopper2AC<A, R>(R r, out A a) where A : new() where R : new()
        {
            a = (DictionarySingleton.Converters[new Tuple<Type, Type>(typeof(A), typeof(R))] as AbstractConverter<A, R>).ConvertFromGrassHopper2AC(r);
        }

        /// <summary>
        /// Converts an list of AC Types (A), like <see cref="ElementStructure"/> to an GrassHopper-Type list (which is most often Object from an Rhino libary), e.g. GH.List of Point3D.
        /// </summary>
        /// <typeparam name="A">The 1st type parameter that should be converted.</typeparam>
        /// <typeparam name="R">The 2nd type parameter, which should be a GrassHopper/Rhino type.</typeparam>
        /// <param name="a">List of instantiations of R Type that should be converted.</param>
        /// <param name="res">Needed as argument since C# only supports single-value return argument.</param>
        public static void ConvertFromAC2GrassHopperList<A, R>(IEnumerable<A> a, out List<R> res) where A : new() where R : new()
        {
            res = new List<R>();
            AbstractConverter<A, R> c = DictionarySingleton.Converters[new Tuple<Type, Type>(typeof(A), typeof(R))] as AbstractConverter<A, R>;
            foreach (A elem in a)
            {
                res.Add(c.ConvertFromAC2GrassHopper(elem));
            }
        }

        /// <summary>
        /// Converts an list of GrassHopper/Rhino Types (R), like Rhino.Geometry.Point2D an list of ArchiCAD equivalents (A), like Point2DManaged.
        /// </summary>
        /// <typeparam name="A">The 1st type parameter that should be converted.</typeparam>
        /// <typeparam name="R">The 2nd type parameter, which should be a GrassHopper/Rhino type.</typeparam>
        /// <param name="r">An instation of R Type that should be converted.</param>
        /// <param name="res">Needed as argument since C# only supports single-value return argument.</param>
        public static void ConvertFromGrassHopper2ACList<A, R>(IEnumerable<R> r, out List<A> res) where A : new() where R : new()
        {
            res = new List<A>();
            AbstractConverter<A, R> c = DictionarySingleton.Converters[new Tuple<Type, Type>(typeof(A), typeof(R))] as AbstractConverter<A, R>;
            foreach (R elem in r)
            {
                res.Add(c.ConvertFromGrassHopper2AC(elem));
            }
        }

        /// <summary>
        /// Returns the registered converter as an interface. The lookup throws for an unregistered
        /// pair, just as the static conversion helpers do.
        /// </summary>
        public static IConverter<A, R> GetConverter<A, R>() where A : new() where R : new()
        {
            return (DictionarySingleton.Converters[new Tuple<Type, Type>(typeof(A), typeof(R))] as IConverter<A, R>);
        }

        private class DictionarySingleton
        {
            private static Dictionary<Tuple<Type, Type>, object> converters = null;

            public static Dictionary<Tuple<Type, Type>, object> Converters
            {
                get
                {
                    // Filled lazily on first access with no locking, and kept for the life of the
                    // process.
                    if (converters == null)
                    {
                        converters = FillDictionary();
                    }
                    return converters;
                }
            }

            private static Dictionary<Tuple<Type, Type>, object> FillDictionary()
            {
                Dictionary<Tuple<Type, Type>, object> res = new Dictionary<Tuple<Type, Type>, object>();
                // Matches by the simple name of the direct base type, so only classes deriving
                // straight from AbstractConverter<,> are found; deeper subclasses are skipped.
                // Abstract classes are excluded because they cannot be instantiated.
                Func<Type, bool> gt = t => t.BaseType != null && t.BaseType.Name != null && t.BaseType.Name == typeof(AbstractConverter<,>).Name && !t.IsAbstract;
                foreach (Type t in Assembly.GetAssembly(typeof(AbstractConverter<,>)).GetTypes().Where<Type>(gt))
                {
                    // Each converter needs a public or private parameterless constructor. Its
                    // registration key comes from its own generic arguments.
                    IConverterRegister converter = (IConverterRegister)Activator.CreateInstance(t);
                    converter.RegisterConverter(res);
                }
                return res;
            }
        }

        #region Concrete Converter Types

        private sealed class PointMPoint3dConverter : AbstractConverter<PointManaged, Point3d>
        {
            public override void A2R(PointManaged a, ref Point3d r, double sf)
            {
                r.X = a.x * sf;
                r.Y = a.y * sf;
                r.Z = a.z * sf;
            }

            public override void R2A(ref PointManaged a, Point3d r, double sf)
            {
                a.x = r.X * sf;
                a.y = r.Y * sf;
                a.z = r.Z * sf;
            }
        }

        private sealed class PointMPoint3fConverter : AbstractConverter<PointManaged, Point3f>
        {
            public override void A2R(PointManaged a, ref Point3f r, double sf)
            {
                // Narrowing to float keeps about seven significant digits, so large coordinates in
                // small units lose precision.
                r.X = (float)(a.x * sf);
                r.Y = (float)(a.y * sf);
                r.Z = (float)(a.z * sf);
            }

            public override void R2A(ref PointManaged a, Point3f r, double sf)
            {
                // Each float coordinate is widened to double before scaling.
                a.x = r.X * sf;
                a.y = r.Y * sf;
                a.z = r.Z * sf;
            }
        }

        private sealed class Point3dPoint3dConverter : AbstractConverter<Point3d, Point3d>
        {
            public override void A2R(Point3d a, ref Point3d r, double sf)
            {
                // Scales the position vector from the origin, so every coordinate is multiplied
                // uniformly.
                r = a * sf;
            }

            public override void R2A(ref Point3d a, Point3d r, double sf)
            {
                // Reuses A2R with the roles swapped. sf here is already the inverted factor
                // supplied by ConvertFromGrassHopper2AC.
                this.A2R(r, ref a, sf);
            }
        }

        private sealed class P2MPoint3dConverter : AbstractConverter<Point2DManaged, Point3d>
        {
            public override void A2R(Point2DManaged a, ref Point3d r, double sf)
            {
                r.X = a.X * sf;
                r.Y = a.Y * sf;
                // The 2D source has no height, so Z is always placed on the zero plane.
                r.Z = 0;
            }

            public override void R2A(ref Point2DManaged a, Point3d r, double sf)
            {
                // Z is dropped; only the plan coordinates are carried back.
                a.X = r.X * sf;
                a.Y = r.Y * sf;
            }
        }

        private sealed class PMPMConverter : AbstractConverter<PointManaged, PointManaged>
        {
            public override void A2R(PointManaged a, ref PointManaged r, double sf)
            {
                r.x = a.x * sf;
                r.y = a.y * sf;
                r.z = a.z * sf;
            }

            public override void R2A(ref PointManaged a, PointManaged r, double sf)
            {
                // The same scaling applies in both directions, with the roles swapped.
                this.A2R(r, ref a, sf);
            }
        }
        #endregion

        /// <summary>
        /// Tolerance for snapping near-zero lengths to exactly zero, in the units of the value
        /// being tested.
        /// </summary>
        public static double Eps = 0.00001;
        public static double RadEps = 0.0000001;

        public static double GetScaleFactor(UnitSystem us)
        {
            // Matches on the enum's name. Names not listed, and None, PrinterPoint and
            // PrinterPica, yield 1.0, which treats the model as meters.
            switch (us.ToString())
            {
                case "None":
                    return 1.0;         // unitless
                case "Microns":
                    return 1000000.0;   // micrometers
                case "Millimeters":
                    return 1000.0;      // millimeters
                case "Centimeters":
                    return 100.0;       // centimeters
                case "Meters":
                    // Meters is the reference unit, so every other factor is the number of that
                    // unit in one meter. Feet gives 3.28084, so 2 m becomes 6.56168 ft.
                    return 1.0;         // meters
                case "Kilometers":
                    return 0.001;       // kilometers
                case "Microinches":
                    return 39370100.0;  // microinches
                case "Mils":
                    return 39370.0787;  // mils
                case "Inches":
                    return 39.3701;     // inches
                case "Feet":
                    return 3.28084;     // feet
                case "Miles":
                    return 0.000621371; // miles
                case "Angstroms":
                    return 10000000000.0;// angstroms
                case "Nanometers":
                    return 1000000000.0;// nanometers
                case "Decimeters":
                    return 10.0;        // decimeters
                case "Dekameters":
                    return 0.1;         // dekameters
                case "Hectometers":
                    return 0.01;        // hectometers
                case "Megameters":
                    return 0.000001;    // megameters
                case "Gigameters":
                    return 0.000000001; // gigameters
                case "Yards":
                    return 1.09361;     // yards
                case "PrinterPoint":
                    return 1.0;         // points
                case "PrinterPica":
                    return 1.0;         // picas
                case "NauticalMile":
                    return 0.000539957; // nautical miles
                case "Astronomical":
                    return 0.00000000000668458712;   // astronomical units
                case "Lightyears":
                    return 0.000000000000000105702341;  // lightyears   
                case "Parsecs":
                    return 0.0000000000000000324077929; // parsecs
                default:
                    return 1.0;
            }
        }

        public static GHScale GetScale(RhinoDoc rhinoDoc)
        {
            // Both the label and the factor come from the model unit system.
            GHScale ghScale = new GHScale(rhinoDoc.ModelUnitSystem.ToString(), UnitConverter.GetScaleFactor(rhinoDoc.ModelUnitSystem));
            return ghScale;
        }

        #region Conversion Functions
        public static double ConvertFromAC2GrassHopper(double a)
        {
            // Multiplies meters into model units. With Centimeters (100), 1.2 becomes 120.
            return a * GetScale(RhinoDoc.ActiveDoc).ScaleFactor;
        }

        public static double ConvertFromGrassHopper2AC(double r)
        {
            // Divides model units back to meters. With Feet, 6.56168 becomes about 2.0.
            return r * (1.0 / GetScale(RhinoDoc.ActiveDoc).ScaleFactor);
        }

        public static float ConvertFromGrassHopper2AC(float r)
        {
            // Computed in float, so the factor itself is rounded to single precision.
            return r * (1.0f / (float)GetScale(RhinoDoc.ActiveDoc).ScaleFactor);
        }

        public static double ConvertFromCachedUnitSystem(UnitSystem us, double value)
        {
            // First brings a value stored in an earlier unit system back to meters by dividing by
            // that system's factor, then scales it to the current model units. 250 stored in
            // Centimeters gives 2.5 m, which becomes 2500 in a Millimeters document.
            return ConvertFromAC2GrassHopper(value * (1.0 / GetScaleFactor(us)));
        }

        public static Point3d ConvertFromCachedUnitSystem(UnitSystem us, PointManaged point)
        {
            double scale = GetScaleFactor(us);
            // Dividing by the cached factor converts the point to meters, so the generic converter
            // can then apply the active document's factor.
            point.x *= (1.0 / scale);
            point.y *= (1.0 / scale);
            point.z *= (1.0 / scale);
            Point3d r;

            UnitConverter.ConvertFromAC2GrassHopper<PointManaged, Point3d>(point, out r);
            return r;
        }

        public static void ConvertFromAC2GrassHopper(Point2DManaged point)
        {
            GHScale factor = GetScale(RhinoDoc.ActiveDoc);
            // Results are written back into point and nothing is returned. Coordinates with a
            // magnitude under Eps are tested before scaling and set to exactly 0, so tiny noise
            // from the architecture side does not grow in small units.
            point.X = Math.Abs(point.X)<Eps?0:factor.ScaleFactor * point.X;
            point.Y = Math.Abs(point.Y)<Eps ? 0 : factor.ScaleFactor * point.Y;
        }

        public static Point3d ConvertFromAC2GrassHopper(PointInfoManaged pointInfo)
        {
            Point3d r;

            // The point is taken from pointInfo and converted through the registered
            // PointManaged-to-Point3d converter with the active document's scale.
            UnitConverter.ConvertFromAC2GrassHopper<PointManaged, Point3d>(pointInfo.GetPoint(), out r);
            return r;
        }
        #endregion
    }
}
