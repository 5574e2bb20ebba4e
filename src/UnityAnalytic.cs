using UnityEngine;
using UnityEngine.Cloud.Analytics; 

public class UnityAnalytic : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Analytics starts once per instance, when this component first runs.
		UnityAnalytics.StartSDK ("YOUR_UNITY_ANALYTICS_PROJECT_ID");
	}
}
