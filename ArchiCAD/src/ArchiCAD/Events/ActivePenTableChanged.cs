/*
 * JSON event with no data; handling it asks the current project to process pen table changes.
 */
using ArchiCAD.Events;
using Newtonsoft.Json;

namespace ArchiCAD.Events
{
	[JsonObject]
	public sealed class ActivePenTableChanged : IEvent
	{
		public async void HandleEvent()
		{
			await Environment.Environment.Project.NotifyActivePenTableChanges();
		}
	}
}
