/*
 * Polls the connection manager for pending change commands and hands each one to the manager
 * singleton that owns that kind of data. The single shared instance builds a timer in its private
 * constructor, and once Start is called the timer runs GetCommand on every tick. Each tick asks
 * for the next change, deserializes it and switches on its type. It then selects elements, expires
 * the document, updates attribute, navigator or story caches, or wipes and revalidates caches when
 * the connection starts or ends. OnConnectionChangedEvent slows the polling rate while the
 * connection is down.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using ArchiCAD.Commands.Get;
using Grasshopper;
using Application = System.Windows.Forms.Application;
using Timer = System.Timers.Timer;

namespace ArchiCAD.Commands
{
    public sealed class AC_CommandGetter
    {
        #region Constructor
        private AC_CommandGetter()
        {
            mTimer = new Timer();
            // Starts at 200 ms, which is five polls a second, whatever the connection state is,
            // until the first connection change event sets the rate.
            mTimer.Interval = 200;
            mTimer.Elapsed += GetCommand;
            // Through SynchronizingObject the timer raises Elapsed by way of this Grasshopper
            // editor control, so GetCommand and the manager calls it makes run on that control's
            // thread and not on a thread-pool thread.
            mTimer.SynchronizingObject = Instances.DocumentEditor;

            // Subscribing here means interval changes follow the connection from the moment the
            // instance exists, even before Start.
            AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
        }
        /// <summary>
        /// Built by the static initializer on first use of the class, and the constructor is
        /// private, so there is exactly one poller. Its timer does nothing until Start is called.
        /// </summary>
        private static readonly AC_CommandGetter mInstance = new AC_CommandGetter();
        #endregion

        #region Dtor
        /// <summary>
        /// Stops polling and detaches from the connection manager, so no further ticks or interval
        /// changes reach this instance.
        /// </summary>
        ~AC_CommandGetter()
        {
            mTimer.Stop();
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
        }
        #endregion

        #region PublicMethods
        public void
        Start()
        {
            mTimer.Start();
        }

        public void
        Stop()
        {
            mTimer.Stop();
        }
        #endregion

        #region GetCommands
        /// <summary>
        /// Runs once per tick. Because it is async void, it hands control back to the timer at its
        /// first await. With AutoReset left at its default, the next tick can therefore fire before
        /// this one finishes, and two polls can be in flight at once.
        /// </summary>
        private async void
        GetCommand(
            object sender,
            ElapsedEventArgs args
        )
        {
            string
            lJSON_Get = await AC_ConnectionManager.Instance.CheckAsync(Resources.Resources.AC_JSON_Cmd_GetChanges, string.Empty).ConfigureAwait(true);
            var
            lCommand = AC_Utility.Object.Deserialize_Remoting<IAC_Command_Get>(lJSON_Get);
            // A reply that does not deserialize to a command yields null, and the tick then does
            // nothing.
            if (lCommand == null)
            {
                return;
            }

            AC_Command_Get_Type
            lType = lCommand.Type;
            // Each case casts to the concrete class for its Type value. A deserialized object
            // whose class does not match its Type value throws InvalidCastException.
            switch (lType)
            {
                case AC_Command_Get_Type.No_Changes:
                    AC_NoChanges
                    lNoChaneges = (AC_NoChanges)lCommand;
                    // Even when nothing changed, the reply's Title is passed to the connection
                    // manager's modal-window check.
                    AC_ConnectionManager.Instance.CheckOnACModalWindowOpened(lNoChaneges.Title);

                    break;
                case AC_Command_Get_Type.Select:
                    AC_Select
                    lSelect = (AC_Select)lCommand;
                    AC_ObjectManager.Instance.SelectElements(lSelect.ElementGuids);

                    break;
                case AC_Command_Get_Type.Refresh:
                    AC_DocumentManager.Instance.ExpireActiveDocumentSolution(true);

                    break;
                case AC_Command_Get_Type.LibPart_Changes:
                    AC_LibPartManager.Instance.OnLibPartsChanged();

                    break;
                case AC_Command_Get_Type.Attribute_Created:
                    AC_Attribute_Created
                    lAttributeCreated = (AC_Attribute_Created)lCommand;
                    // Passes the attribute's runtime class together with the attribute itself. The
                    // changed and deleted cases below follow the same pattern.
                    AC_AttributeManager.Instance.AddAttribute(lAttributeCreated.Attribute.GetType(), lAttributeCreated.Attribute);

                    break;
                case AC_Command_Get_Type.Attribute_Changed:
                    AC_Attribute_Changed
                    lAttributeChanged = (AC_Attribute_Changed)lCommand;
                    AC_AttributeManager.Instance.ChangeAttribute(lAttributeChanged.Attribute.GetType(), lAttributeChanged.Attribute);

                    break;
                case AC_Command_Get_Type.Attribute_Deleted:
                    AC_Attribute_Deleted
                    lAttributeDeleted = (AC_Attribute_Deleted)lCommand;
                    AC_AttributeManager.Instance.DeleteAttribute(lAttributeDeleted.Attribute.GetType(), lAttributeDeleted.Attribute);

                    break;
                case AC_Command_Get_Type.Navigator_Created:
                    AC_NavItem_Created
                    lNavigatorCreated = (AC_NavItem_Created)lCommand;
                    AC_NavigatorItemManager.Instance.AddNavigatorItem(lNavigatorCreated.NavigatorItem);

                    break;
                case AC_Command_Get_Type.Navigator_Changed:
                    AC_NavItem_Changed
                    lNavigatorChanged = (AC_NavItem_Changed)lCommand;
                    AC_NavigatorItemManager.Instance.ChangeNavigatorItem(lNavigatorChanged.NavigatorItem);

                    break;
                case AC_Command_Get_Type.NaviItem_Deleted:
                    AC_NavItem_Deleted
                    lNavigatorDeleted = (AC_NavItem_Deleted)lCommand;
                    AC_NavigatorItemManager.Instance.DeleteNavigatorItem(lNavigatorDeleted.NavigatorItem);

                    break;
                case AC_Command_Get_Type.Connection_Started:
                    // On reconnect the document is re-sent first. Then all six caches are wiped,
                    // and only after that are attributes, story items and navigator items
                    // validated, so validation starts from emptied caches.
                    AC_DocumentManager.Instance.SendDocumentOnReconnection();

                    AC_AttributeManager.Instance.WipeCaches();
                    AC_NavigatorItemManager.Instance.WipeCaches();
                    AC_LibPartManager.Instance.WipeCaches();
                    AC_StoryItemManager.Instance.WipeCaches();
                    AC_PropertyManager.Instance.WipePropertyCaches();
                    AC_PropertyManager.Instance.WipeClassificationCaches();

                    AC_AttributeManager.Instance.ValidateAttribute();
                    AC_StoryItemManager.Instance.ValidateStoryItem();
                    AC_NavigatorItemManager.Instance.ValidatenavigatorItem();

                    break;
                case AC_Command_Get_Type.Connection_Ended:
                    // On disconnect the same six caches are wiped, but the document is not re-sent
                    // and nothing is validated.
                    AC_AttributeManager.Instance.WipeCaches();
                    AC_NavigatorItemManager.Instance.WipeCaches();
                    AC_LibPartManager.Instance.WipeCaches();
                    AC_StoryItemManager.Instance.WipeCaches();
                    AC_PropertyManager.Instance.WipePropertyCaches();
                    AC_PropertyManager.Instance.WipeClassificationCaches();

                    break;
                case AC_Command_Get_Type.StoryEvent:
                    AC_StoryEvent
                    lStoryEvent = (AC_StoryEvent)lCommand;
                    AC_StoryItemManager.Instance.ExpireStoryEvent(lStoryEvent.EventType, lStoryEvent.StoryItem);

                    break;
                case AC_Command_Get_Type.Property_Changed:
                    AC_PropertyManager.Instance.OnPropertiesChanged();

                    break;
                case AC_Command_Get_Type.Classification_Changed:
                    AC_PropertyManager.Instance.OnClassificationsChanged();

                    break;
                case AC_Command_Get_Type.Preview_Changed:
                    AC_Preview_Changed
                    lPreview = (AC_Preview_Changed)lCommand;
                    // This is the only awaited handler, so the tick's work stays pending until the
                    // previews have been fetched.
                    await AC_ObjectManager.Instance.GetElementsPreviewAsync(lPreview.Guids).ConfigureAwait(true);

                    break;
                default:
                    // Any type not listed throws. In an async void method the exception is raised
                    // on the synchronization context and is not returned to the timer.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region EventHandlers
        private void
        OnConnectionChangedEvent(
            object sender,
            AC_ConnectionChangedEventArgs args
        )
        {
            // Connected gives 200 ms, or five polls a second. Disconnected gives 1000 ms, or one
            // poll a second. Setting Interval on a running timer restarts its countdown.
            mTimer.Interval = args.ConnectionState
                ? 200
                : 1000;
        }
        #endregion

        #region MemberVariables
        private readonly Timer mTimer;
        public static AC_CommandGetter Instance => mInstance;
        #endregion
    }
}
