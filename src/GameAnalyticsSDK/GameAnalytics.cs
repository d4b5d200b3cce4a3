/*
 * Enumerations for GameAnalytics events: error severity, resource flow direction, progression
 * status and gender. Each one has Undefined as 0 and fixed explicit values.
 */
using UnityEngine;

namespace GameAnalyticsSDK
{
    public enum GAErrorSeverity
	{
		Undefined = 0,
		Debug = 1,
		Info = 2,
		Warning = 3,
		Error = 4,
		Critical = 5
	}

    public enum GAResourceFlowType
    {
        Undefined = 0,
        Source = 1,
        Sink = 2
    }

    public enum GAProgressionStatus
    {
        Undefined = 0,
        Start = 1,
        Complete = 2,
        Fail = 3
    }

	public enum GAGender
    {
        Undefined = 0,
		male = 1, 
		female = 2
	}
}
