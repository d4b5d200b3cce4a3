/*
 * Stand-in for the GameAnalytics SDK: each event is written as a log line, nothing is sent. The
 * SDK's enums stay in src/GameAnalyticsSDK; the status is taken as an Enum so this library needs
 * no reference to the game.
 */
using System;
using UnityEngine;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static void NewProgressionEvent(Enum progressionStatus, string progression01, string progression02, int score)
        {
            Debug.Log("GameAnalytics progression: " + progressionStatus + " " + progression01 + " " + progression02 + " " + score);
        }

        public static void NewDesignEvent(string eventName)
        {
            Debug.Log("GameAnalytics design: " + eventName);
        }
    }
}
