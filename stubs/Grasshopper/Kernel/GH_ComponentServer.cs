// Stand-in for the Grasshopper host: the catalogue of the objects the loaded plug-in assemblies offer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace Grasshopper.Kernel
{
	/// <summary>
	/// One object type a plug-in offers, described by an instance made when the catalogue was built.
	/// </summary>
	public interface IGH_ObjectProxy
	{
		IGH_InstanceDescription Desc { get; }
		Guid Guid { get; }
		GH_Exposure Exposure { get; }
		Type Type { get; }
		Bitmap Icon { get; }
		IGH_DocumentObject CreateInstance();
	}

	public class GH_ComponentServer
	{
		private sealed class ObjectProxy : IGH_ObjectProxy
		{
			public ObjectProxy(IGH_DocumentObject sample, Guid libraryGuid)
			{
				Desc = new GH_InstanceDescription(sample);
				Guid = sample.ComponentGuid;
				Exposure = sample.Exposure;
				Type = sample.GetType();
				Icon = sample.Icon_24x24;
				LibraryGuid = libraryGuid;
			}

			public IGH_InstanceDescription Desc { get; }
			public Guid Guid { get; }
			public GH_Exposure Exposure { get; }
			public Type Type { get; }
			public Bitmap Icon { get; }
			public Guid LibraryGuid { get; }

			/// <summary>
			/// A new object of the type, with its attributes, ready to be put into a document.
			/// </summary>
			public IGH_DocumentObject CreateInstance()
			{
				var obj = (IGH_DocumentObject)Activator.CreateInstance(Type);
				obj.CreateAttributes();
				return obj;
			}
		}

		private readonly List<ObjectProxy> mProxies = new List<ObjectProxy>();
		private bool mLoaded;

		/// <summary>
		/// Builds the catalogue once, from every loaded assembly that says what it is with a GH_AssemblyInfo.
		/// An object made while the catalogue is built finds only the objects made before it.
		/// </summary>
		private void Load()
		{
			if (mLoaded) return;
			mLoaded = true;
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
			{
				Type[] types;
				try
				{
					types = assembly.GetExportedTypes();
				}
				catch (Exception)
				{
					continue;
				}
				var infoType = types.FirstOrDefault(t => typeof(GH_AssemblyInfo).IsAssignableFrom(t) && !t.IsAbstract);
				if (infoType == null) continue;
				var libraryGuid = ((GH_AssemblyInfo)Activator.CreateInstance(infoType)).Id;
				foreach (var type in types.Where(t => typeof(IGH_DocumentObject).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null))
					mProxies.Add(new ObjectProxy((IGH_DocumentObject)Activator.CreateInstance(type), libraryGuid));
			}
		}

		public IGH_ObjectProxy FindObjectByName(string name, bool ignoreCase, bool ignoreSpaces)
		{
			Load();
			string Clean(string s) => ignoreSpaces ? s?.Replace(" ", string.Empty) : s;
			var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			return mProxies.FirstOrDefault(p => string.Equals(Clean(p.Desc.Name), Clean(name), comparison));
		}

		public IEnumerable<IGH_ObjectProxy> FindObjects(Guid libraryGuid)
		{
			Load();
			return mProxies.Where(p => p.LibraryGuid == libraryGuid).ToList<IGH_ObjectProxy>();
		}
	}
}
