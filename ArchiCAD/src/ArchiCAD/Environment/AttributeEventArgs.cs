using ArchiCAD.Base;
using ArchiCAD.Model;
using System.Collections.Generic;

namespace ArchiCAD.Environment
{
    /// <summary> Event data which contains Changed Attributes Ids. </summary>
    public class AttributeEventArgs
    {
        /// <summary> List of ids of changed attributes. </summary>
        public IEnumerable<ObjectId> AttributeIds { get; }
        /// <summary>
        /// The sequence is kept as passed, not copied or enumerated, so a lazy query runs again
        /// each time a handler reads it.
        /// </summary>
        public AttributeEventArgs(IEnumerable<ObjectId> attributeIds)
        {
            AttributeIds = attributeIds;
        }
    }

    /// <summary> Event data which contains current Model PenTable. </summary>
    public class ModelPenTableEventArgs
    {
        /// <summary> PenTable of Model. </summary>
        public PenCollection ModelPens { get; }
        public ModelPenTableEventArgs(PenCollection modelPens)
        {
            ModelPens = modelPens;
        }
    }
}
