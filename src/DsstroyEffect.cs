using UnityEngine;

public class DsstroyEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The effect removes itself three seconds after it starts, so spawned effects don't pile
		// up.
		Destroy (gameObject, 3f);
	}

}
