// Stand-in for Firebase analytics: events are recorded and printed, never sent.
namespace Firebase.Analytics;

public static class FirebaseAnalytics
{
	public static List<string> loggedEvents = new();

	public static void LogEvent(string name)
	{
		loggedEvents.Add(name);
		Console.WriteLine("Analytics event " + name);
	}
}
