/*
 * Plain 2D polyline data. Arc2DManaged stores two int indices, begInd and endInd, and an angle.
 * PolyLine2DManaged stores lists of Point2DManaged vertices, Arc2DManaged arcs and int
 * openingInds, plus a version field. Both of its constructors set version to a new 1.0.0, and
 * neither copies the contents of the lists.
 */
using System;
using System.Collections.Generic;

namespace GrassHopperConnection
{
	/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="Arc2DManaged"]/*' />
	public class Arc2DManaged
	{
		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="Arc2DManaged"]/constructor[@name="Arc2DManaged(System.Int32,&#x20;System.Int32,&#x20;System.Double)"]/*' />
		public Arc2DManaged(int begInd, int endInd, double angle)
		{
			this.begInd = begInd;
			this.endInd = endInd;
			this.angle = angle;
		}

		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="Arc2DManaged"]/constructor[@name="Arc2DManaged(Arc2DManaged)"]/*' />
		public Arc2DManaged(Arc2DManaged other)
		{
			// All three fields are value types, so the copy is fully independent of the source.
			this.begInd = other.begInd;
			this.endInd = other.endInd;
			this.angle = other.angle;
		}

		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="Arc2DManaged"]/constructor[@name="Arc2DManaged()"]/*' />
		public Arc2DManaged()
		{
			this.begInd = 0;
			this.endInd = 0;
			this.angle = 0;
		}
		
		// PUBLIC FIELDS
		
		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="Arc2DManaged"]/field[@name="begInd"]/*' />
		public int begInd;

		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="Arc2DManaged"]/field[@name="endInd"]/*' />
		public int endInd;

		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="Arc2DManaged"]/field[@name="angle"]/*' />
		public double angle;
	}


	/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="PolyLine2DManaged"]/*' />
	public class PolyLine2DManaged
	{
		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="PolyLine2DManaged"]/constructor[@name="PolyLine2DManaged(System.Collections.Generic.List&lt;Point2DManaged&gt;&#x20;,&#x20;System.Collections.Generic.List&lt;Arc2DManaged&gt;,&#x20;System.Collections.Generic.List&#x20;&lt;&#x20;System.Int32&#x20;&gt;)"]/*' />
		public PolyLine2DManaged(List<Point2DManaged> vertices, List<Arc2DManaged> polyArcs, List<int> openingInds)
		{
			// The lists are stored as passed, including null. No check ties the arc indices or
			// openingInds to the number of vertices.
			this.vertices = vertices;
			this.polyArcs = polyArcs;
			this.openingInds = openingInds;
			this.version = new Version(1,0,0);
		}

		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="PolyLine2DManaged"]/constructor[@name="PolyLine2DManaged(PolyLine2DManaged)"]/*' />
		public PolyLine2DManaged(PolyLine2DManaged other)
		{
			// Only the references are copied, so both objects share the same three lists and edits
			// to one appear in the other. The version is not taken from the source but set anew to
			// 1.0.0.
			this.vertices = other.vertices;
			this.polyArcs = other.polyArcs;
			this.openingInds = other.openingInds;
			this.version = new Version(1,0,0);
		}
		
		// PUBLIC FIELDS
		
		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="PolyLine2DManaged"]/field[@name="version"]/*' />
		public Version version;

		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="PolyLine2DManaged"]/field[@name="vertices"]/*' />
		public List<Point2DManaged> vertices;

		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="PolyLine2DManaged"]/field[@name="polyArcs"]/*' />
		public List<Arc2DManaged> polyArcs;

		/// <include file='doc/GH_ManagedPoly.xml' path='doc/class[@name="PolyLine2DManaged"]/field[@name="openingInds"]/*' />
		public List<int> openingInds;
	}
}
