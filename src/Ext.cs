/*
 * Shows or hides a component's whole GameObject in one call.
 */
using UnityEngine;

public static class Ext {
	public static void SetActive(this Component c, bool value){
		c.gameObject.SetActive (value);
	}
}
