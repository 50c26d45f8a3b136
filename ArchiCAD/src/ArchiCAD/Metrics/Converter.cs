using System;

using Rhino;
using Rhino.Geometry;

namespace ArchiCAD.Metrics
{
	/// <summary>
	/// Provides various metric conversion (units, size, ...) methods and functionalities.
	/// </summary>
	public static class Converter
	{
		/// <summary>
		/// Converts model unit system based measurement to a corresponding value, which is understood by 
		/// ArchiCAD. As an example: if your GH document has meter as unit system model, and you would like 
		/// to create a wall definition, please convert your meter based measurement, to cm, because ArchiCAD 
		/// understands cms.
		/// </summary>
		/// <param name="value">The value you would like to convert.</param>
		/// <returns>The converted value.</returns>
		public static double? ToAC( double? value )
		{
			if( value == null ) {
				return null;
			} else {
				return ToAC( value.Value );
			}
		}

		/// <summary>
		/// Converts null or ArchiCAD understandable value to current model unit system based value. As an example: 
		/// if your GH document's model unit system is meter, and you read out a cm value from ArchiCAD, you must 
		/// convert it to understandable format.
		/// </summary>
		/// <param name="value">The value you would like to convert.</param>
		/// <returns>The converted value.</returns>
		public static double? ToGH( double? value )
		{
			if( value == null ) {
				return null;
			} else {
				return ToGH( value.Value );
			}
		}

		/// <summary>
		/// Converts model unit system based measurement to a corresponding value, which is understood by 
		/// ArchiCAD. As an example: if your GH document has meter as unit system model, and you would like 
		/// to create a wall definition, please convert your meter based measurement, to cm, because ArchiCAD 
		/// understands cms.
		/// </summary>
		/// <param name="value">The value you would like to convert.</param>
		/// <returns>The converted value.</returns>
		public static double ToAC( double value ) => value * ( 1.0 / Scale.GetScale() );

		/// <summary>
		/// Converts model unit system based measurement to a corresponding value, which is understood by 
		/// ArchiCAD. As an example: if your GH document has meter as unit system model, and you would like 
		/// to create a wall definition, please convert your meter based measurement, to cm, because ArchiCAD 
		/// understands cms.
		/// </summary>
		/// <param name="value">The value you would like to convert.</param>
		/// <returns>The converted value.</returns>
		public static Point3d ToAC( Point3d value )
		{
			return new Point3d {
				X = ToAC( value.X ),
				Y = ToAC( value.Y ),
				Z = ToAC( value.Z )
			};
		}

		/// <summary>
		/// Converts model unit system based measurement to a corresponding value, which is understood by 
		/// ArchiCAD. As an example: if your GH document has meter as unit system model, and you would like 
		/// to create a wall definition, please convert your meter based measurement, to cm, because ArchiCAD 
		/// understands cms.
		/// </summary>
		/// <param name="value">The value you would like to convert.</param>
		/// <returns>The converted value.</returns>
		public static Vector2d ToAC( Vector2d value )
		{
			return new Vector2d {
				X = ToAC( value.X ),
				Y = ToAC( value.Y )
			};
		}

		/// <summary>
		/// Converts model unit system based measurement to a corresponding value, which is understood by 
		/// ArchiCAD. As an example: if your GH document has meter as unit system model, and you would like 
		/// to create a wall definition, please convert your meter based measurement, to cm, because ArchiCAD 
		/// understands cms.
		/// </summary>
		/// <param name="value">The value you would like to convert.</param>
		/// <returns>The converted value.</returns>
		public static Vector3d ToAC( Vector3d value )
		{
			return new Vector3d {
				X = ToAC( value.X ),
				Y = ToAC( value.Y ),
				Z = ToAC( value.Z )
			};
		}

		/// <summary>
		/// Converts null or ArchiCAD understandable value to current model unit system based value. As an example: 
		/// if your GH document's model unit system is meter, and you read out a cm value from ArchiCAD, you must 
		/// convert it to understandable format.
		/// </summary>
		/// <param name="value">The value you would like to convert.</param>
		/// <returns>The converted value.</returns>
		public static double ToGH( double value ) => value * Scale.GetScale();

		/// <summary>
		/// Converts null or ArchiCAD understandable value to current model unit system based value. As an example: 
		/// if your GH document's model unit system is meter, and you read out a cm value from ArchiCAD, you must 
		/// convert it to understandable format.
		/// </summary>
		/// <param name="value">The value you would like to convert.</param>
		/// <returns>The converted value.</returns>
		public static Point3d ToGH( Point3d value )
		{
			return new Point3d {
				X = ToGH( value.X ),
				Y = ToGH( value.Y ),
				Z = ToGH( value.Z )
			};
		}

		/// <summary>
		/// Converts null or ArchiCAD understandable value to current model unit system based value. As an example: 
		/// if your GH document's model unit system is meter, and you read out a cm value from ArchiCAD, you must 
		/// convert it to understandable format.
		/// </summary>
		/// <param name="value">The value you would like to convert.</param>
		/// <returns>The converted value.</returns>
		public static Vector2d ToGH( Vector2d value )
		{
			return new Vector2d {
				X = ToGH( value.X ),
				Y = ToGH( value.Y )
			};
		}

		/// <summary>
		/// Converts null or ArchiCAD understandable value to current model unit system based value. As an example: 
		/// if your GH document's model unit system is meter, and you read out a cm value from ArchiCAD, you must 
		/// convert it to understandable format.
		/// </summary>
		/// <param name="value">The value you would like to convert.</param>
		/// <returns>The converted value.</returns>
		public static Vector3d ToGH( Vector3d value )
		{
			return new Vector3d {
				X = ToGH( value.X ),
				Y = ToGH( value.Y ),
				Z = ToGH( value.Z )
			};
		}

		/// <summary>
		/// The float components are widened to double before scaling.
		/// </summary>
		public static Vector3d ToGHVector( System.Numerics.Vector3 value )
		{
			return new Vector3d
			{
				X = ToGH( value.X ),
				Y = ToGH( value.Y ),
				Z = ToGH( value.Z )
			};
		}

		public static Point3d ToGHPoint( System.Numerics.Vector3 value )
		{
			return new Point3d
			{
				X = ToGH( value.X ),
				Y = ToGH( value.Y ),
				Z = ToGH( value.Z )
			};
		}

		private static class Scale
		{
			/// <summary>
			/// Returns how many model units make one metre. Matching is done on the enum's name, so
			/// a renamed or unlisted unit falls to the default of 1.0 and is treated as metres;
			/// None and the printer units are treated as metres too.
			/// </summary>
			private static double GetScaleFactor( UnitSystem us )
			{

				switch( us.ToString() ) {
					case "None": return 1.0;
					case "Microns": return 1000000.0;
					case "Millimeters": return 1000.0;
					case "Centimeters": return 100.0;
					case "Meters": return 1.0;
					case "Kilometers": return 0.001;
					case "Microinches": return 39370100.0;
					case "Mils": return 39370.0787;
					case "Inches": return 39.3701;
					case "Feet": return 3.28084;
					case "Miles": return 0.000621371;
					case "Nanometers": return 1000000000.0;
					case "Angstroms": return 10000000000.0;
					case "Decimeters": return 10.0;
					case "Dekameters": return 0.1;
					case "Hectometers": return 0.01;
					case "Megameters": return 0.000001;
					case "Gigameters": return 0.000000001;
					case "Yards": return 1.09361;
					case "PrinterPoint": return 1.0;
					case "PrinterPica": return 1.0;
					case "NauticalMile": return 0.000539957;
					case "Astronomical": return 0.00000000000668458712;
					case "Lightyears": return 0.000000000000000105702341;
					case "Parsecs": return 0.0000000000000000324077929;
					default: return 1.0;
				}
			}

			/// <summary>
			/// Reads the active document's unit system on every call, so results change if the
			/// document or its units change, and this needs an open active document.
			/// </summary>
			public static double GetScale()
			{
				return GetScaleFactor( RhinoDoc.ActiveDoc.ModelUnitSystem );
			}
		}
	}

}
