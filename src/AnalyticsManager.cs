// Stand-in: no analytics service exists here, so each event is written as a log line.
using UnityEngine;

/// <summary>
/// Reports game events with a value.
/// </summary>
public class AnalyticsManager : ManagerInstance<AnalyticsManager>
{
    public void TrackEvent(string eventName, float value)
    {
        Debug.Log("Analytics: " + eventName + " = " + value);
    }
}
