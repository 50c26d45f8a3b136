/*
 * A plain settings holder in which every property reads and writes one private field with no
 * checks or conversion. Most of the values are nullable, so a caller can leave any of them null
 * and that null comes back unchanged. Dispose holds nothing of its own: it calls the overridable
 * Dispose(bool) hook and then stops finalization.
 */
using System;
namespace GrassHopperConnection
{
	public class CWFrameSettingsManaged : IDisposable
	{
		/// <summary>
		/// Unlike Category, this is a plain int, so it reads 0 until a caller sets it.
		/// </summary>
		private int objectType;
		private double? a1;
		private double? a2;
		private double? b1;
		private double? b2;
		private double? gapDepth;
		private double? gapWidth;
		private bool? useOwnMaterial;
		private MaterialAttributeManaged material;
		private int? category;

		private LibPartManaged libPart;
		private SettingsFavoriteManaged favorite;
		private PropertySettingsManaged mPropertySettings;

		public CWFrameSettingsManaged() { }

		/// <summary>
		/// FrameWidthStart, FrameWidthEnd, FrameHeightStart and FrameHeightEnd are backed by a1,
		/// a2, b1 and b2, in that order.
		/// </summary>
		public double? FrameWidthStart
		{
			get {return this.a1;}
			set {this.a1 = value;}
		}

		public double? FrameWidthEnd
		{
			get {return this.a2;}
			set {this.a2 = value;}
		}

		public double? FrameHeightStart
		{
			get {return this.b1;}
			set {this.b1 = value;}
		}

		public double? FrameHeightEnd
		{
			get {return this.b2;}
			set {this.b2 = value;}
		}

		public double? GapDepth
		{
			get {return this.gapDepth;}
			set {this.gapDepth = value;}
		}

		public double? GapWidth
		{
			get {return this.gapWidth;}
			set {this.gapWidth = value;}
		}

		public bool? UseOwnMaterial
		{
			get {return this.useOwnMaterial;}
			set {this.useOwnMaterial = value;}
		}

		public MaterialAttributeManaged Material
		{
			get {return this.material;}
			set {this.material = value;}
		}

		public int ObjectType
		{
			get { return this.objectType; }
			set { this.objectType = value; }
		}

		public LibPartManaged LibPart
		{
			get { return this.libPart; }
			set { this.libPart = value; }
		}

		public PropertySettingsManaged PropertySettings
		{
			get { return this.mPropertySettings; }
			set { this.mPropertySettings = value; }
		}

		public SettingsFavoriteManaged Favorite
		{
			get { return this.favorite; }
			set { this.favorite = value; }
		}

		public int? Category
		{
			get { return this.category; }
			set { this.category = value; }
		}

        /// <summary>
        /// Dispose calls this with disposing true. It releases nothing here, so a subclass can
        /// override it to add its own cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

		public void Dispose()
        {
            Dispose(true);
            // This runs after Dispose(true), so the runtime skips finalization for an object that
            // has already been cleaned up.
            GC.SuppressFinalize(this);
        }
	}
}
