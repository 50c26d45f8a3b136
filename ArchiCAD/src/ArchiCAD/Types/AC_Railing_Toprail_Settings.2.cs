/*
 * Wraps each kind of railing part settings in its own sealed AC_Settings container: toprails,
 * handrails, rails, posts, inner posts, panels, balusters, baluster sets, patterns, ends,
 * connections, segments and nodes. Every class follows one pattern. It has a parameterless
 * constructor and a constructor that passes base-layer settings to the base class, and it takes
 * its name and description from resource strings. Its CastFrom stores a matching base-layer
 * settings object as the value and leaves every other source to the base class. The classes share
 * no state with one another.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
	/// <summary>
	/// Wrapper for Railing Toprail Settings.
	/// </summary>
	public sealed class AC_Railing_Toprail_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_Toprail_Settings>
	{
		public AC_Railing_Toprail_Settings()
		{
		}

		/// <summary>
		/// Passes the toprail settings to the AC_Settings base constructor instead of assigning
		/// Value here.
		/// </summary>
		public AC_Railing_Toprail_Settings(ArchiCAD.Base.AC_Railing_Toprail_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_Toprail_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_Toprail_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Matches a base-layer toprail settings object or any subclass of it. A null source
			// fails the is-test and falls through to the base class.
			if (source is ArchiCAD.Base.AC_Railing_Toprail_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_Toprail_Settings)source;
				return true;
			}

			// Every other source is judged by the base class's CastFrom, and its true or false is
			// returned unchanged.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Handrail Settings.
	/// </summary>
	public sealed class AC_Railing_Handrail_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_Handrail_Settings>
	{
		public AC_Railing_Handrail_Settings()
		{
		}

		/// <summary>
		/// Passes the handrail settings to the base constructor, the same path every railing part
		/// wrapper here uses.
		/// </summary>
		public AC_Railing_Handrail_Settings(ArchiCAD.Base.AC_Railing_Handrail_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_Handrail_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_Handrail_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Assigns base-layer handrail settings straight to Value, replacing any settings held
			// before, and reports success without asking the base class.
			if (source is ArchiCAD.Base.AC_Railing_Handrail_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_Handrail_Settings)source;
				return true;
			}

			// Sources of any other type go to the base class's casting.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Rail Settings.
	/// </summary>
	public sealed class AC_Railing_Rail_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_Rail_Settings>
	{
		public AC_Railing_Rail_Settings()
		{
		}

		/// <summary>
		/// Builds the wrapper around existing rail settings through the base constructor.
		/// </summary>
		public AC_Railing_Rail_Settings(ArchiCAD.Base.AC_Railing_Rail_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_Rail_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_Rail_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Matches base-layer rail settings, including any subclass, and stores the source as
			// the value.
			if (source is ArchiCAD.Base.AC_Railing_Rail_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_Rail_Settings)source;
				return true;
			}

			// When the source is not rail settings, the base class decides.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Post Settings.
	/// </summary>
	public sealed class AC_Railing_Post_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_Post_Settings>
	{
		public AC_Railing_Post_Settings()
		{
		}

		/// <summary>
		/// Wraps the given post settings by passing them to the AC_Settings constructor.
		/// </summary>
		public AC_Railing_Post_Settings(ArchiCAD.Base.AC_Railing_Post_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_Post_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_Post_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// A post settings source replaces the current value and returns true at once.
			if (source is ArchiCAD.Base.AC_Railing_Post_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_Post_Settings)source;
				return true;
			}

			// Non-post sources, null included, are decided by the base class.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Inner Post Settings.
	/// </summary>
	public sealed class AC_Railing_InnerPost_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_InnerPost_Settings>
	{
		public AC_Railing_InnerPost_Settings()
		{
		}

		/// <summary>
		/// Takes inner post settings and forwards them to the base constructor.
		/// </summary>
		public AC_Railing_InnerPost_Settings(ArchiCAD.Base.AC_Railing_InnerPost_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_InnerPost_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_InnerPost_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// The check is on the inner post settings type, and a match becomes the value
			// directly.
			if (source is ArchiCAD.Base.AC_Railing_InnerPost_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_InnerPost_Settings)source;
				return true;
			}

			// Any source that fails that check goes through the base class's casting.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Panel Settings.
	/// </summary>
	public sealed class AC_Railing_Panel_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_Panel_Settings>
	{
		public AC_Railing_Panel_Settings()
		{
		}

		/// <summary>
		/// Forwards the panel settings to the base constructor.
		/// </summary>
		public AC_Railing_Panel_Settings(ArchiCAD.Base.AC_Railing_Panel_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_Panel_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_Panel_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Panel settings become the value with no conversion step, and the cast succeeds.
			if (source is ArchiCAD.Base.AC_Railing_Panel_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_Panel_Settings)source;
				return true;
			}

			// Otherwise the base class decides whether the panel wrapper accepts the source.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Baluster Settings.
	/// </summary>
	public sealed class AC_Railing_Baluster_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_Baluster_Settings>
	{
		public AC_Railing_Baluster_Settings()
		{
		}

		/// <summary>
		/// Forwards the baluster settings to the base constructor.
		/// </summary>
		public AC_Railing_Baluster_Settings(ArchiCAD.Base.AC_Railing_Baluster_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_Baluster_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_Baluster_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// A baluster settings source is stored as the value. Baluster set settings are matched
			// by their own wrapper below.
			if (source is ArchiCAD.Base.AC_Railing_Baluster_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_Baluster_Settings)source;
				return true;
			}

			// Other sources are passed to the base class's CastFrom.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Balusterset Settings.
	/// </summary>
	public sealed class AC_Railing_BalusterSet_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_BalusterSet_Settings>
	{
		public AC_Railing_BalusterSet_Settings()
		{
		}

		/// <summary>
		/// Forwards the baluster set settings to the base constructor.
		/// </summary>
		public AC_Railing_BalusterSet_Settings(ArchiCAD.Base.AC_Railing_BalusterSet_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_BalusterSet_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_BalusterSet_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Baluster set settings are stored directly as the value, and the cast succeeds.
			if (source is ArchiCAD.Base.AC_Railing_BalusterSet_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_BalusterSet_Settings)source;
				return true;
			}

			// Anything else, null included, falls to the base class.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Pattern Settings.
	/// </summary>
	public sealed class AC_Railing_Pattern_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_Pattern_Settings>
	{
		public AC_Railing_Pattern_Settings()
		{
		}

		/// <summary>
		/// Wraps existing pattern settings through the base constructor.
		/// </summary>
		public AC_Railing_Pattern_Settings(ArchiCAD.Base.AC_Railing_Pattern_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_Pattern_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_Pattern_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// A pattern settings source becomes the value and true is returned at once.
			if (source is ArchiCAD.Base.AC_Railing_Pattern_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_Pattern_Settings)source;
				return true;
			}

			// Non-pattern sources fall back to the base class's rules.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Rail End Settings.
	/// </summary>
	public sealed class AC_Railing_RailEnd_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_RailEnd_Settings>
	{
		public AC_Railing_RailEnd_Settings()
		{
		}

		/// <summary>
		/// Forwards the rail end settings to the base constructor.
		/// </summary>
		public AC_Railing_RailEnd_Settings(ArchiCAD.Base.AC_Railing_RailEnd_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_RailEnd_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_RailEnd_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Only rail end settings, or a subclass of them, are assigned here as the value.
			if (source is ArchiCAD.Base.AC_Railing_RailEnd_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_RailEnd_Settings)source;
				return true;
			}

			// Every other source is handed to the base class, and its result is returned.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Toprail End Settings.
	/// </summary>
	public sealed class AC_Railing_ToprailEnd_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_ToprailEnd_Settings>
	{
		public AC_Railing_ToprailEnd_Settings()
		{
		}

		/// <summary>
		/// Forwards the toprail end settings to the base constructor.
		/// </summary>
		public AC_Railing_ToprailEnd_Settings(ArchiCAD.Base.AC_Railing_ToprailEnd_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_ToprailEnd_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_ToprailEnd_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Toprail end settings replace any current value and the cast reports success.
			if (source is ArchiCAD.Base.AC_Railing_ToprailEnd_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_ToprailEnd_Settings)source;
				return true;
			}

			// A null source or another type is left to the base class.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Handrail End Settings.
	/// </summary>
	public sealed class AC_Railing_HandrailEnd_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_HandrailEnd_Settings>
	{
		public AC_Railing_HandrailEnd_Settings()
		{
		}

		/// <summary>
		/// Forwards the handrail end settings to the base constructor.
		/// </summary>
		public AC_Railing_HandrailEnd_Settings(ArchiCAD.Base.AC_Railing_HandrailEnd_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_HandrailEnd_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_HandrailEnd_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Handrail end settings are stored as the value without involving the base class.
			if (source is ArchiCAD.Base.AC_Railing_HandrailEnd_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_HandrailEnd_Settings)source;
				return true;
			}

			// All remaining sources go through the base class's casting.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Rail Connection Settings.
	/// </summary>
	public sealed class AC_Railing_RailConnection_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_RailConnection_Settings>
	{
		public AC_Railing_RailConnection_Settings()
		{
		}

		/// <summary>
		/// Forwards the rail connection settings to the base constructor.
		/// </summary>
		public AC_Railing_RailConnection_Settings(ArchiCAD.Base.AC_Railing_RailConnection_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_RailConnection_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_RailConnection_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// A rail connection settings source becomes the value, and true is returned.
			if (source is ArchiCAD.Base.AC_Railing_RailConnection_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_RailConnection_Settings)source;
				return true;
			}

			// Sources that are not rail connection settings are judged by the base class.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Toprail Connection Settings.
	/// </summary>
	public sealed class AC_Railing_ToprailConnection_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_ToprailConnection_Settings>
	{
		public AC_Railing_ToprailConnection_Settings()
		{
		}

		/// <summary>
		/// Forwards the toprail connection settings to the base constructor.
		/// </summary>
		public AC_Railing_ToprailConnection_Settings(ArchiCAD.Base.AC_Railing_ToprailConnection_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_ToprailConnection_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_ToprailConnection_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Toprail connection settings are assigned directly, replacing whatever value was
			// held.
			if (source is ArchiCAD.Base.AC_Railing_ToprailConnection_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_ToprailConnection_Settings)source;
				return true;
			}

			// Otherwise the base class's CastFrom decides and its result is passed back.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Handrail Connection Settings.
	/// </summary>
	public sealed class AC_Railing_HandrailConnection_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_HandrailConnection_Settings>
	{
		public AC_Railing_HandrailConnection_Settings()
		{
		}

		/// <summary>
		/// Forwards the handrail connection settings to the base constructor.
		/// </summary>
		public AC_Railing_HandrailConnection_Settings(ArchiCAD.Base.AC_Railing_HandrailConnection_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_HandrailConnection_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_HandrailConnection_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// A handrail connection settings source is stored as the value and the cast succeeds.
			if (source is ArchiCAD.Base.AC_Railing_HandrailConnection_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_HandrailConnection_Settings)source;
				return true;
			}

			// Null and all other types fall through to the base class.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Segment Settings.
	/// </summary>
	public sealed class AC_Railing_Segment_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_Segment_Settings>
	{
		public AC_Railing_Segment_Settings()
		{
		}

		/// <summary>
		/// Forwards the segment settings to the base constructor.
		/// </summary>
		public AC_Railing_Segment_Settings(ArchiCAD.Base.AC_Railing_Segment_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_Segment_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_Segment_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Segment settings become the value directly, and true is returned without calling the
			// base class.
			if (source is ArchiCAD.Base.AC_Railing_Segment_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_Segment_Settings)source;
				return true;
			}

			// Non-segment sources are left to the base class's casting.
			return base.CastFrom(source);
		}
	}
	
	/// <summary>
	/// Wrapper for Railing Node Settings.
	/// </summary>
	public sealed class AC_Railing_Node_Settings : AC_Settings<ArchiCAD.Base.AC_Railing_Node_Settings>
	{
		public AC_Railing_Node_Settings()
		{
		}

		/// <summary>
		/// Forwards the node settings to the base constructor.
		/// </summary>
		public AC_Railing_Node_Settings(ArchiCAD.Base.AC_Railing_Node_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Railing_Node_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Railing_Node_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// Node settings, or a subclass of them, are stored as the value and the cast succeeds.
			if (source is ArchiCAD.Base.AC_Railing_Node_Settings) {
				Value = (ArchiCAD.Base.AC_Railing_Node_Settings)source;
				return true;
			}

			// Every other source, null included, is decided by the base class.
			return base.CastFrom(source);
		}
	}
}
