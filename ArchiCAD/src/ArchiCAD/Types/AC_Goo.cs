/*
 * Base for non-geometric ArchiCAD items in Grasshopper. It is valid whenever a value is held and
 * exposes the item's runtime messages and a clone helper for derived Duplicate methods.
 */
using System;
using System.Collections.Generic;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types; 

using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;

using ArchiCAD.Base;

namespace ArchiCAD.Types
{

    public abstract class AC_Goo<T> : GH_Goo<T>, IAC_Goo where T : class, IAC_Item
    {
        public override bool IsValid => Value != null;

        public IEnumerable<AC_RuntimeMessage> RunTimeMessages
        {
            get
            {
                // An empty wrapper reports an empty message list rather than null.
                if (Value == null)
                    return new List<AC_RuntimeMessage>();
                return Value.RunTimeMessages;
            }
        }

        protected AC_Goo() : base()
        {
        }

        protected AC_Goo(T elem) : base(elem)
        {
        }

        protected T CloneValue()
        {
            return AC_Utility.Object.Clone<T>(Value);
        }
    }
}
