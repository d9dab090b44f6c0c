// Stands in for the Umeng (友盟) analytics Unity SDK: Analytics.Event records the event id and reports "analytics: ID".
using System.Collections.Generic;
using StandIn;

namespace Umeng
{
	public class Analytics
	{
		public static List<string> RecordedEvents = new List<string>();

		public static void Event(string eventId)
		{
			RecordedEvents.Add(eventId);
			Engine.Emit("analytics: " + eventId);
		}
	}
}
