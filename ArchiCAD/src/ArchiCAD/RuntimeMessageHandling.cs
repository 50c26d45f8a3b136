/*
 * Keeps a Grasshopper object's runtime messages in step with two connection statuses, one shown at
 * Error level and one at Warning level. The two event handlers add the status text when it reports
 * an error. Otherwise they strip messages matching a fixed resource text by rebuilding the
 * object's message list, then request a redraw. AddRuntimeMessages adds the errors of both
 * statuses at once, without a redraw.
 */
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ArchiCAD
{
    public static class RuntimeMessageHandling
    {
        /// <summary>
        /// Chooses whether ManageRuntimeMessages adds the message or filters matching ones out.
        /// </summary>
        private enum OperationType { Add, Remove }

        public static void ManageConnectionEvent(IGH_ActiveObject obj, ConnectionStatus status)
        {
            // Without an error the message only serves as a filter: its text is the resource text,
            // and removal drops each Error message containing it.
            GH_RuntimeMessage message = new GH_RuntimeMessage(status.HasError ? status.ErrorMessage : Resources.Resources.Connection_Error, GH_RuntimeMessageLevel.Error);
            var operation = status.HasError ? OperationType.Add : OperationType.Remove;
            ManageRuntimeMessages(obj, operation, message);
        }

        public static void ManageConnectionSuspendedEvent(IGH_ActiveObject obj, ConnectionStatus status)
        {
            GH_RuntimeMessage message = new GH_RuntimeMessage(status.HasError ? status.ErrorMessage : Resources.Resources.Connection_Suspended, GH_RuntimeMessageLevel.Warning);
            var operation = status.HasError ? OperationType.Add : OperationType.Remove;
            ManageRuntimeMessages(obj, operation, message);
        }

        public static void AddRuntimeMessages(IGH_ActiveObject obj, ConnectionStatus connectionStatus, ConnectionStatus connectionSuspendedStatus)
        {
            AddRuntimeMessage(obj, connectionStatus, GH_RuntimeMessageLevel.Error);
            AddRuntimeMessage(obj, connectionSuspendedStatus, GH_RuntimeMessageLevel.Warning);
        }

        /// <summary>
        /// Both branches end in OnDisplayExpired(true) so the canvas shows the changed messages;
        /// any other enum value throws.
        /// </summary>
        private static void ManageRuntimeMessages(IGH_ActiveObject obj, OperationType type, GH_RuntimeMessage message)
        {
            switch (type)
            {
                case OperationType.Add:
                    AddRuntimeMessage(obj, message);
                    break;
                case OperationType.Remove:
                    DeleteRuntimeMessage(obj, message);
                    break;
                default:
                    throw new ArgumentException();
            }

            obj.OnDisplayExpired(true);
        }

        private static void AddRuntimeMessage(IGH_ActiveObject obj, GH_RuntimeMessage message)
        {
            // Messages are added only when the object has attributes that are top level; a null
            // Attributes gives false here.
            if (obj.Attributes?.IsTopLevel == true)
            {
                obj.AddRuntimeMessage(message.Type, message.Message);
            }
        }

        private static void AddRuntimeMessage(IGH_ActiveObject obj, ConnectionStatus status, GH_RuntimeMessageLevel level)
        {
            if (status.HasError)
            {
                AddRuntimeMessage(obj, new GH_RuntimeMessage(status.ErrorMessage, level));
            }
        }

        /// <summary>
        /// Removes by rebuilding: the own messages of every level are copied first, then everything
        /// is cleared and the survivors are added back, so the copy must come before
        /// ClearRuntimeMessages.
        /// </summary>
        private static void DeleteRuntimeMessage(IGH_ActiveObject obj, GH_RuntimeMessage message)
        {
            var errorMessages = CollectOwnRuntimeMessages(obj, GH_RuntimeMessageLevel.Error);
            var remarkMessages = CollectOwnRuntimeMessages(obj, GH_RuntimeMessageLevel.Remark);
            var warningMessages = CollectOwnRuntimeMessages(obj, GH_RuntimeMessageLevel.Warning);

            obj.ClearRuntimeMessages();

            // Re-adding goes straight to the object and skips the top-level check in
            // AddRuntimeMessage.
            FilterAndAddRuntimeMessage(obj, errorMessages, message);
            FilterAndAddRuntimeMessage(obj, remarkMessages, message);
            FilterAndAddRuntimeMessage(obj, warningMessages, message);
        }

        private static IEnumerable<GH_RuntimeMessage> CollectOwnRuntimeMessages(IGH_ActiveObject obj, GH_RuntimeMessageLevel level)
        {
            var ownMessages = obj.RuntimeMessages(level);
            // For a component, each message its parameters report removes one matching entry, so
            // only the component's own messages remain.
            if (obj is IGH_Component component)
            {
                foreach (var param in component.Params)
                {
                    var msgs = param.RuntimeMessages(level);
                    foreach (var msg in msgs)
                    {
                        ownMessages.Remove(msg);
                    }
                }
            }

            return ownMessages.Select(m => new GH_RuntimeMessage(m, level));
        }

        private static void FilterAndAddRuntimeMessage(IGH_ActiveObject obj, IEnumerable<GH_RuntimeMessage> messages, GH_RuntimeMessage messageToFilter)
        {
            foreach (var msg in messages)
            {
                // A message is kept if its level differs or its text does not contain the filter
                // text; filtering Error "lost" drops Error "Connection lost" but keeps Warning
                // "Connection lost".
                if (msg.Type != messageToFilter.Type || !msg.Message.Contains(messageToFilter.Message))
                {
                    obj.AddRuntimeMessage(msg.Type, msg.Message);
                }
            }
        }
    }
}
