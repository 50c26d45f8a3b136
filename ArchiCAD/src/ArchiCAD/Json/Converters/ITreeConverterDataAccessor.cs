/*
 * Tells a tree converter where to find the root, each node, its data and its children within a
 * JSON token.
 */
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Json.Converters
{
    public interface ITreeConverterDataAccessor
    {
        JToken AccessNodeField(JToken token);
        JToken AccessRootField(JToken token);
        JToken AccessDataField(JToken token);
        JToken AccessChildrenField(JToken token);
    }
}
