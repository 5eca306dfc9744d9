using UnityEngine;

// No analytics service here: the event is written to the log.
public class AnalyticsManager : Singleton<AnalyticsManager>
{
    public void LogEvent(AnalyticsEventCategory category, string action, string label, long value)
    {
        Debug.Log(string.Format("Analytics: {0} {1} {2} {3}", category, action, label, value));
    }
}
