/*
 * Removes matching text at one level from a Grasshopper object's runtime messages. It snapshots
 * the Error, Blank and Warning lists, clears every message, then re-adds the survivors.
 */
using System.Linq;
using Grasshopper.Kernel;

namespace ArchiCAD
{
    public static class AC_ExtensionMethods
    {
        public static void DeleteRuntimeMessage(this GH_ActiveObject obj, GH_RuntimeMessageLevel level, string str)
        {
            // Each filter drops a message only when both text and level match. Example: warnings
            // ["a","b","a"] with Warning "a" leave ["b"], while errors keep any "a".
            var retainedError = obj.RuntimeMessages(GH_RuntimeMessageLevel.Error).Where(message => !(message == str && level == GH_RuntimeMessageLevel.Error)).ToList();
            var retainedBlank = obj.RuntimeMessages(GH_RuntimeMessageLevel.Blank).Where(message => !(message == str && level == GH_RuntimeMessageLevel.Blank)).ToList();
            var retainedWarning = obj.RuntimeMessages(GH_RuntimeMessageLevel.Warning).Where(message => !(message == str && level == GH_RuntimeMessageLevel.Warning)).ToList();
            // Clearing needs the lists built first. Survivors come back grouped by level (errors,
            // then blanks, then warnings), keeping their order within a level.
            obj.ClearRuntimeMessages();
            foreach (var error in retainedError)
            {
                obj.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, error);
            }
            foreach (var blank in retainedBlank)
            {
                obj.AddRuntimeMessage(GH_RuntimeMessageLevel.Blank, blank);
            }
            foreach (var warning in retainedWarning)
            {
                obj.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, warning);
            }
        }
    }
}
