/*
 * Static wrappers that build Google Analytics event and screen hits and send them through the
 * shared GoogleAnalyticsV3 instance.
 */
using UnityEngine;

public class GAHelper
{
    public static void StartSession()
    {
        // Only StartSession checks that the instance exists; the logging methods call it directly.
        if (GoogleAnalyticsV3.instance != null)
            GoogleAnalyticsV3.instance.StartSession();
    }

    public static void LogEvent(string eventCategory, string eventAction)
    {
        GoogleAnalyticsV3.instance.LogEvent(new EventHitBuilder()
        .SetEventCategory(eventCategory)
        .SetEventAction(eventAction));
    }

    /// <summary>
    /// Adds a label and a numeric value to the category and action of the hit.
    /// </summary>
    public static void LogEvent(string eventCategory, string eventAction, string eventLabel, long eventValue)
    {
        GoogleAnalyticsV3.instance.LogEvent(new EventHitBuilder()
        .SetEventCategory(eventCategory)
        .SetEventAction(eventAction)
        .SetEventLabel(eventLabel)
        .SetEventValue(eventValue));
    }

    public static void LogScreen(string screenTitle)
    {
        GoogleAnalyticsV3.instance.LogScreen(screenTitle);
    }
}
