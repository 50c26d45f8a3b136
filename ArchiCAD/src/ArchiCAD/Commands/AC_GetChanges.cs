/*
 * Sends the get-changes command with an empty payload over the shared connection, awaits the reply
 * and returns it deserialized as an IAC_Command_Get.
 */
using ArchiCAD.Commands.Get;

namespace ArchiCAD.Commands {
    /// <summary>
    /// This command returns the changes.
    /// </summary>
    public sealed class AC_GetChanges : IAC_Command {
        public AC_GetChanges() {
        }

        public async System.Threading.Tasks.Task<object> Execute() {
            var response = await AC_ConnectionManager.Instance.SendAsync(
                Resources.Resources.AC_JSON_Cmd_GetChanges,
                string.Empty);
            // The result is returned as object, so callers cast it back to use its members.
            var changes = AC_Utility.Object.Deserialize_Remoting<IAC_Command_Get>(response);
            return changes;
        }

    }
}
