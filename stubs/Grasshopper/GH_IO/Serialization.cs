// Stand-in for the Grasshopper host: archives of named chunks holding named, indexed items (GH_IO.Serialization).
using System;
using System.Collections.Generic;
using System.Drawing;
using GH_IO.Types;

namespace GH_IO.Serialization
{
	public interface GH_IWriter
	{
		int ChunkCount { get; }
		GH_IWriter CreateChunk(string name);
		GH_IWriter CreateChunk(string name, int index);
		void SetBoolean(string name, bool value);
		void SetInt32(string name, int value);
		void SetInt32(string name, int index, int value);
		void SetDouble(string name, double value);
		void SetDouble(string name, int index, double value);
		void SetString(string name, string value);
		void SetString(string name, int index, string value);
		void SetGuid(string name, Guid value);
		void SetByteArray(string name, byte[] value);
		void SetVersion(string name, GH_Version value);
		void SetPoint3D(string name, GH_Point3D value);
		void SetPoint3D(string name, int index, GH_Point3D value);
	}

	public interface GH_IReader
	{
		int ChunkCount { get; }
		bool ChunkExists(string name);
		GH_IReader FindChunk(string name);
		GH_IReader FindChunk(string name, int index);
		bool ItemExists(string name);
		bool GetBoolean(string name);
		int GetInt32(string name);
		int GetInt32(string name, int index);
		long GetInt64(string name);
		double GetDouble(string name);
		double GetDouble(string name, int index);
		string GetString(string name);
		string GetString(string name, int index);
		Guid GetGuid(string name);
		Guid GetGuid(string name, int index);
		byte[] GetByteArray(string name);
		Color GetDrawingColor(string name);
		GH_Version GetVersion(string name);
		GH_Point3D GetPoint3D(string name);
		GH_Point3D GetPoint3D(string name, int index);
		bool TryGetVersion(string name, ref GH_Version value);
	}

	/// <summary>
	/// Anything that writes itself to an archive and reads itself back.
	/// </summary>
	public interface GH_ISerializable
	{
		bool Write(GH_IWriter writer);
		bool Read(GH_IReader reader);
	}

	/// <summary>
	/// One node of an archive: items and child chunks, each keyed by name and index.
	/// </summary>
	public class GH_Chunk : GH_IWriter, GH_IReader
	{
		private readonly Dictionary<string, object> mItems = new Dictionary<string, object>();
		private readonly List<GH_Chunk> mChunks = new List<GH_Chunk>();

		public GH_Chunk(string name) : this(name, -1)
		{
		}

		public GH_Chunk(string name, int index)
		{
			Name = name;
			Index = index;
		}

		public string Name { get; }
		public int Index { get; }
		public int ChunkCount => mChunks.Count;

		private static string Key(string name, int index)
		{
			return index < 0 ? name : name + "\u0001" + index;
		}

		#region chunks
		public GH_IWriter CreateChunk(string name)
		{
			return CreateChunk(name, -1);
		}

		public GH_IWriter CreateChunk(string name, int index)
		{
			var chunk = new GH_Chunk(name, index);
			mChunks.Add(chunk);
			return chunk;
		}

		public bool ChunkExists(string name)
		{
			return FindChunk(name) != null;
		}

		public GH_IReader FindChunk(string name)
		{
			return FindChunk(name, -1);
		}

		public GH_IReader FindChunk(string name, int index)
		{
			return mChunks.Find(c => c.Name == name && c.Index == index);
		}
		#endregion

		#region items
		private void Set(string name, int index, object value)
		{
			mItems[Key(name, index)] = value;
		}

		private T Get<T>(string name, int index)
		{
			// Reading an item that was never written fails the same way for every type.
			if (!mItems.TryGetValue(Key(name, index), out object value)) throw new NullReferenceException("No item " + name + " in chunk " + Name);
			return (T)value;
		}

		private bool TryGet<T>(string name, ref T value)
		{
			if (!mItems.TryGetValue(Key(name, -1), out object item) || !(item is T)) return false;
			value = (T)item;
			return true;
		}

		public bool ItemExists(string name)
		{
			return mItems.ContainsKey(Key(name, -1));
		}

		public void SetBoolean(string name, bool value) => Set(name, -1, value);
		public void SetInt32(string name, int value) => Set(name, -1, value);
		public void SetInt32(string name, int index, int value) => Set(name, index, value);
		public void SetDouble(string name, double value) => Set(name, -1, value);
		public void SetDouble(string name, int index, double value) => Set(name, index, value);
		public void SetString(string name, string value) => Set(name, -1, value);
		public void SetString(string name, int index, string value) => Set(name, index, value);
		public void SetGuid(string name, Guid value) => Set(name, -1, value);
		public void SetByteArray(string name, byte[] value) => Set(name, -1, value);
		public void SetVersion(string name, GH_Version value) => Set(name, -1, value);
		public void SetPoint3D(string name, GH_Point3D value) => Set(name, -1, value);
		public void SetPoint3D(string name, int index, GH_Point3D value) => Set(name, index, value);

		public bool GetBoolean(string name) => Get<bool>(name, -1);
		public int GetInt32(string name) => Get<int>(name, -1);
		public int GetInt32(string name, int index) => Get<int>(name, index);
		/// <summary>
		/// No setter here stores a long, and an int written by SetInt32 does not unbox as long, so
		/// GetInt64 in this stub throws for every name; the real writer has SetInt64.
		/// </summary>
		public long GetInt64(string name) => Get<long>(name, -1);
		public double GetDouble(string name) => Get<double>(name, -1);
		public double GetDouble(string name, int index) => Get<double>(name, index);
		public string GetString(string name) => Get<string>(name, -1);
		public string GetString(string name, int index) => Get<string>(name, index);
		public Guid GetGuid(string name) => Get<Guid>(name, -1);
		public Guid GetGuid(string name, int index) => Get<Guid>(name, index);
		public byte[] GetByteArray(string name) => Get<byte[]>(name, -1);
		/// <summary>
		/// No setter here stores a Color, so GetDrawingColor in this stub always throws; the real
		/// writer has SetDrawingColor.
		/// </summary>
		public Color GetDrawingColor(string name) => Get<Color>(name, -1);
		public GH_Version GetVersion(string name) => Get<GH_Version>(name, -1);
		public GH_Point3D GetPoint3D(string name) => Get<GH_Point3D>(name, -1);
		public GH_Point3D GetPoint3D(string name, int index) => Get<GH_Point3D>(name, index);

		public bool TryGetVersion(string name, ref GH_Version value) => TryGet(name, ref value);
		#endregion
	}
}
