/*
 * Attribute holding one language id string, set at construction and read back through LangId.
 */
using System;

namespace TELSALIA
{
	[AttributeUsage (AttributeTargets.All, Inherited = true, AllowMultiple = false)]
	sealed class AssemblyLanguageAttribute : Attribute
	{
		readonly string id;
		public AssemblyLanguageAttribute (string id)
		{
			this.id = id;
		}

		public string LangId { get { return this.id; } }
	}
}
