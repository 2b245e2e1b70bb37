using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class FlurryHelper
{
    public static void StartSession(string appId)
    {
        // The session is started before Flurry's own log output is switched off.
        FlurryAnalytics.startSession(appId, true);
        FlurryAnalytics.setLogEnabled(false);
    }
        
    //Log Event
    public static void LogEvent(string eventName)
    {
        //Log Event in Google Analytics:
        GAHelper.LogEvent(eventName, "tapped");
        
        // The same name also goes to Google Analytics above, as the category with the action
        // "tapped".
        FlurryAnalytics.logEvent(eventName);
    }

    //Log Event for Dictionary
    public static void LogEvent(string eventName, params string[] properties)
    {
        // Store parameters
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        
        // properties alternate key and value. An odd count throws at the last key, and a repeated
        // key throws from Dictionary.Add. For example, ("mode","net","score","40") gives two
        // pairs, so Flurry gets one event and Google Analytics gets two hits.
        for (int i = 0; i < properties.Length; i += 2)
        {
            parameters.Add(properties[i], properties[i + 1]);
        }
        
        // Log Event in Flurry
        FlurryAnalytics.logEvent(eventName, parameters);

        // Log event in Google Analytics:
        foreach (KeyValuePair<string, string> parameter in parameters)
        {
            GAHelper.LogEvent(eventName, parameter.Key.ToString(), parameter.Value.ToString(), 1);
        }
    }

    /// <summary>
    /// Sends one Google Analytics hit per pair, each with value 1. An empty dictionary reaches only
    /// Flurry.
    /// </summary>
    public static void LogEvent(string eventName, Dictionary<string, string> pars)
    {
        // Sending event to Flurry:
        FlurryAnalytics.logEvent(eventName, pars);
        
        // Sending event to Google Analytics:
        foreach (KeyValuePair<string, string> parameter in pars)
        {
            GAHelper.LogEvent(eventName, parameter.Key.ToString(), parameter.Value.ToString(), 1);
        }
    }
}
