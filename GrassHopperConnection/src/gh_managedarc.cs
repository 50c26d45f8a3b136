/*
 * Polyline geometry with arcs. PolyArcManaged holds three points and an angle for one arc.
 * PolyLineManaged stores one or more sub-polylines in flat form: all vertices in one list, all
 * arcs in another, and in pends, for each sub-polyline, the index just past its last vertex.
 * ConvertFromList merges separate polylines into that flat form and ConvertToList splits it back,
 * giving each arc to every vertex whose x and y match its start point. The counts nVertices,
 * nPolyArcs and nSubPolys drive the loops and must not exceed the lengths of their lists, or
 * indexing throws ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;

namespace GrassHopperConnection
{
	/// <include file='doc/GH_ManagedArc.xml' path='doc/class[@name="PolyArcManaged"]/*' />
	public class PolyArcManaged
	{
		/// <include file='doc/GH_ManagedArc.xml' path='doc/class[@name="PolyArcManaged"]/constructor[@name="PolyArcManaged(PointManaged&#x20;,PointManaged&#x20;,PointManaged&#x20;,System.Double)"]/*' />
		public PolyArcManaged(PointManaged startPoint, PointManaged midPoint, PointManaged endPoint, double arcAngle)
		{
			this.startPoint = startPoint;
			this.midPoint = midPoint;
			this.endPoint = endPoint;
			this.arcAngle = arcAngle;
		}

		/// <include file='doc/GH_ManagedArc.xml' path='doc/class[@name="PolyArcManaged"]/constructor[@name="PolyArcManaged(PolyArcManaged)"]/*' />
		public PolyArcManaged(PolyArcManaged other)
		{
			this.startPoint = other.startPoint;
			this.midPoint = other.midPoint;
			this.endPoint = other.endPoint;
			this.arcAngle = other.arcAngle;
		}

		/// <include file='doc/GH_ManagedArc.xml' path='doc/class[@name="PolyArcManaged"]/constructor[@name="PolyArcManaged()"]/*' />
		public PolyArcManaged()
		{
			// Only the angle is set, so the three point fields keep their default values until
			// they are assigned.
			this.arcAngle = 0;
		}
		
		// PUBLIC FIELDS

		/// <include file='doc/GH_ManagedArc.xml' path='doc/class[@name="PolyArcManaged"]/field[@name="startPoint"]/*' />
		public PointManaged startPoint;

		/// <include file='doc/GH_ManagedArc.xml' path='doc/class[@name="PolyArcManaged"]/field[@name="midPoint"]/*' />
		public PointManaged midPoint;

		/// <include file='doc/GH_ManagedArc.xml' path='doc/class[@name="PolyArcManaged"]/field[@name="endPoint"]/*' />
		public PointManaged endPoint;

		/// <include file='doc/GH_ManagedArc.xml' path='doc/class[@name="PolyArcManaged"]/field[@name="arcAngle"]/*' />
		public double arcAngle;
	}


	/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/*' />
	public class PolyLineManaged
	{
		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/constructor[@name="PolyLineManaged(System.Int32,&#x20;System.Int32,&#x20;System.Int32,&#x20;System.Collections.Generic.List&lt;PointManaged&gt;&#x20;,&#x20;System.Collections.Generic.List&lt;PolyArcManaged&gt;,&#x20;System.Collections.Generic.List&#x20;&lt;&#x20;System.Int32&#x20;&gt;)"]/*' />
		public PolyLineManaged(int nVertices, int nPolyArcs, int nSubPolys, List<PointManaged> vertices, List<PolyArcManaged> polyArcs, List<int> pends)
		{
			this.nVertices = nVertices;
			this.nPolyArcs = nPolyArcs;
			this.nSubPolys = nSubPolys;
			this.vertices = vertices;
			this.polyArcs = polyArcs;
			this.pends = pends;
		}

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/constructor[@name="PolyLineManaged(System.Int32,&#x20;System.Int32,&#x20;System.Collections.Generic.List&lt;PointManaged&gt;&#x20;,&#x20;System.Collections.Generic.List&lt;PolyArcManaged&gt;)"]/*' />
		public PolyLineManaged(int nVertices, int nPolyArcs, List<PointManaged> vertices, List<PolyArcManaged> polyArcs)
		{
			this.nVertices = nVertices;
			this.nPolyArcs = nPolyArcs;
			// A polyline built this way is a single sub-polyline whose pends holds just nVertices;
			// for example, 5 vertices give pends [5].
			this.nSubPolys = 1;
			this.vertices = vertices;
			this.polyArcs = polyArcs;
			List<int> t = new List<int>();
			this.pends = t;
			t.Add(nVertices);
		}

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/constructor[@name="PolyLineManaged(PolyLineManaged)"]/*' />
		public PolyLineManaged(PolyLineManaged other)
		{
			this.nVertices = other.nVertices;
			this.nPolyArcs = other.nPolyArcs;
			this.nSubPolys = other.nSubPolys;
			// Fresh lists are made, and every vertex and arc is rebuilt through its copy
			// constructor, so the new polyline does not share its lists with the source.
			vertices = new List<PointManaged>();
			polyArcs = new List<PolyArcManaged>();
			pends = new List<int>();
			int t, x = 0;
			if (0 < other.nVertices)
			{
				do
				{
					vertices.Add(new PointManaged(other.vertices[x]));
					x++;
				}
				while (x < other.nVertices);
			}
			t = 0;
			if (0 < other.nPolyArcs)
			{
				do
				{
					polyArcs.Add(new PolyArcManaged(other.polyArcs[t]));
					t++;
				}
				while (t < other.nPolyArcs);
			}
			// pends holds ints, so AddRange copies the values, and other.pends must not be null.
			pends.AddRange(other.pends);
		}

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/constructor[@name="PolyLineManaged()"]/*' />
		public PolyLineManaged()
		{
			this.nVertices = 0;
			this.nPolyArcs = 0;
			this.nSubPolys = 0;
			this.vertices = new List<PointManaged>();
			this.polyArcs = new List<PolyArcManaged>();
			this.pends = new List<int>();
		}
		
		// PUBLIC FIELDS

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/field[@name="nVertices"]/*' />
		public int nVertices;

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/field[@name="nPolyArcs"]/*' />
		public int nPolyArcs;

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/field[@name="nSubPolys"]/*' />
		public int nSubPolys;

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/field[@name="vertices"]/*' />
		public List<PointManaged> vertices;

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/field[@name="polyArcs"]/*' />
		public List<PolyArcManaged> polyArcs;

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/field[@name="pends"]/*' />
		public List<int> pends;

		// STATIC METHODS

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/method[@name="ConvertFromList(System.Collections.Generic.List&lt;PolyLineManaged&gt;)"]/*' />
		public static PolyLineManaged ConvertFromList(List<PolyLineManaged> list)
		{
			int t, x, y, z;
			List<PolyArcManaged> polyArcs;
			List<PointManaged> vertices = new List<PointManaged>();
			polyArcs = new List<PolyArcManaged>();
			List<int> pends = new List<int>();
			// z is the running vertex total of the polylines already merged, and it becomes the
			// offset of the current one in the merged list.
			z = 0;
			t = 0;
			// An empty input list yields a polyline with zero counts, zero sub-polylines and empty
			// lists.
			if (0 < list.Count)
			{
				do
				{
					y = 0;
					if (0 < list[t].nVertices)
					{
						do
						{
							PointManaged vertex = new PointManaged(list[t].vertices[y]);
							vertices.Add(vertex);
							y++;
						}
						while (y < list[t].nVertices);
					}
					x = 0;
					if (0 < list[t].nPolyArcs)
					{
						do
						{
							PolyArcManaged arc = new PolyArcManaged(list[t].polyArcs[x]);
							polyArcs.Add(arc);
							x++;
						}
						while (x < list[t].nPolyArcs);
					}
					// Each pends entry is this polyline's vertex count plus all earlier counts.
					// For example, inputs with 4 and 3 vertices give pends [4, 7] and 7 vertices
					// in total, with the second polyline's vertices at indices 4 to 6.
					pends.Add(list[t].nVertices + z);
					z += list[t].nVertices;
					t++;
				}
				while (t < list.Count);
			}
			// The counts come from the built lists, so the result's nVertices and nPolyArcs always
			// match its lists, even when an input's counts are smaller than its lists.
			PolyLineManaged polyLine = new PolyLineManaged(vertices.Count, polyArcs.Count, list.Count, vertices, polyArcs, pends);
			return polyLine;
		}

		/// <include file='doc/GH_Managedpline.xml' path='doc/class[@name="PolyLineManaged"]/method[@name="ConvertToList(PolyLineManaged)"]/*' />
		public static List<PolyLineManaged> ConvertToList(PolyLineManaged poly)
		{
			int t, x, y;
			List<PolyArcManaged> polyArcs;
			List<PointManaged> vertices;
			int z;
			List<PolyLineManaged> outPolys = new List<PolyLineManaged>();
			z = 0;
			y = 0;
			// With nSubPolys equal to 0, the result is an empty list.
			if (0 < poly.nSubPolys)
			{
				do
				{
					vertices = new List<PointManaged>();
					polyArcs = new List<PolyArcManaged>();
					x = z;
					// Sub-polyline y covers vertex indices from the previous pends value (0 for
					// the first) up to pends[y] - 1. With pends [4, 7], the first gets 0 to 3 and
					// the second gets 4 to 6. If pends[y] is not above that start, the
					// sub-polyline is still emitted, with no vertices.
					if (z < poly.pends[y])
					{
						do
						{
							PointManaged vertex = new PointManaged(poly.vertices[x]);
							vertices.Add(vertex);
							t = 0;
							if (0 < poly.nPolyArcs)
							{
								do
								{
									// Arcs are matched by start point x and y within 0.000001, and
									// z is not checked. Every arc is tested against every vertex,
									// so an arc whose start matches several vertices is copied
									// once per match, into each sub-polyline that owns one.
									if ((Math.Abs(poly.polyArcs[t].startPoint.x - poly.vertices[x].x) < 0.000001) && (Math.Abs(poly.polyArcs[t].startPoint.y - poly.vertices[x].y) < 0.000001))
									{
										PolyArcManaged arc = new PolyArcManaged(poly.polyArcs[t]);
										polyArcs.Add(arc);
									}
									t++;
								}
								while (t < poly.nPolyArcs);
							}
							x++;
						}
						while (x < poly.pends[y]);
					}
					// Each output is built by the single-sub-polyline constructor, so its
					// nSubPolys is 1 and its pends holds only its own vertex count.
					PolyLineManaged outPoly = new PolyLineManaged(vertices.Count, polyArcs.Count, vertices, polyArcs);
					outPolys.Add(outPoly);
					// The next sub-polyline starts where this one ended.
					z = poly.pends[y];
					y++;
				}
				while (y < poly.nSubPolys);
			}
			return outPolys;
		}
	}
}
