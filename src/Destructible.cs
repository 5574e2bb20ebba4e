using UnityEngine;

public class Destructible : MonoBehaviour {

	public GameObject destroyedVersion;
	/// <summary>
	/// The parameterless call below resolves to Object.Destroy, not this method.
	/// </summary>
	public void Destroy () {
		// Instantiate a destroyed object in place of destructible object
		Instantiate(destroyedVersion,transform.position,transform.rotation);

		// Destroy this object 
		Destroy(gameObject);
	}
}
