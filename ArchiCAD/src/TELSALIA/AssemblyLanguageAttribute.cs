/*
 * Attribute holding one read-only language identifier string, exposed as LangId, allowed once per
 * target.
 */
using System;

namespace TELSALIA
{
	[AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
	sealed class AssemblyLanguageAttribute : Attribute
	{
		private readonly string id;

		public AssemblyLanguageAttribute(string id)
		{
			this.id = id;
		}

		public string LangId
		{
			get { return id; }
		}
	}
}
