/*
 * Stand-in for the Google Analytics plug-in (SA.Analytics.Google): tracking and event hits are
 * written as log lines, nothing is sent.
 */
using UnityEngine;

namespace SA.Analytics.Google
{
    public static class Manager
    {
        public static readonly Client Client = new Client();
        public static void StartTracking() { Debug.Log("GoogleAnalytics: tracking started"); }
    }

    public class Client
    {
        public void SendEventHit(string category, string action, string label)
        {
            Debug.Log("GoogleAnalytics event: " + category + "/" + action + "/" + label);
        }

        public void SendEventHit(string category, string action, string label, int value, bool nonInteraction)
        {
            Debug.Log("GoogleAnalytics event: " + category + "/" + action + "/" + label + " " + value);
        }
    }
}
