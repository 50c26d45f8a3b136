/*
 * Declares the library part contract for settings: the interface exposes LibPart as read-only, and
 * the abstract base class makes it settable.
 */
using System;
using PelbeRen.ArchiCADAttributes;
using GH_IO.Types;
using arch = PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADSettings
{
	public interface IGDLSettings {

		LibPartManaged LibPart { get; }
	}

	public abstract class GDLSettings : GenericSettings, IGDLSettings, IGenericSettings
	{
		#region Properties

		public LibPartManaged LibPart { get; set; }

		#endregion

		#region Methods
		public GH_Version Version => new GH_Version(1, 0, 0);
		#endregion
	}
}
