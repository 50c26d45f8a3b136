/*
 * Generic base for goo that wraps library-part elements. On read, it restores the owner guid,
 * owner index and library part from an "AC_GDL_Base" entry of major version 1. It then hands the
 * reader on to the geometric base.
 */
using System;
using PelbeRen.Utility;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using Grasshopper;
using Grasshopper.Kernel.Data;
using PelbeRen.Resources;

using GrassHopperConnection;


public abstract class AC_GDLGoo<T>: PelbeRen.AC_GeometricGoo<T> where T: class, IGDLElementManaged
{
	public AC_GDLGoo ()
	{
	}

	public AC_GDLGoo (T elem) : base (elem)
	{
	}

	public AC_GDLGoo (AC_GDLGoo<T> source) : base (source)
	{
	}


	public override bool Read (GH_IReader reader)
	{
		try {
			GH_Version version = reader.GetVersion ("AC_GDL_Base");
			if (version.major == 1) {
				Value.OwnerGuid = reader.GetString ("AC_GDL_Base_Owner_Guid");
				Value.OwnerIndex = reader.GetInt32 ("AC_GDL_Base_Owner_Index");
				Value.LibPart = PelbeRen.Utility.IO.Read<LibPartManaged> (reader.FindChunk ("AC_GDL_Base_LibPart"));
			}
		} catch (Exception ex) {
			// Only a NullReferenceException is swallowed, such as when Value is still null.
			// Reading then still reaches base.Read, and any other error propagates.
			if (ex.GetType () != typeof (NullReferenceException))
				throw;
		}
		return base.Read (reader);
	}
}
