/*
 * Button handlers that open a URL and show or hide objects; Resume also sets time scale back to 1.
 */
using UnityEngine;

public class pausepanel : MonoBehaviour {

	public void RateGame(string url)
	{
		Application.OpenURL(url);
	}
	public void Resume(GameObject g)
	{
		
		g.SetActive(false);
		Time.timeScale = 1;
	}
	public void ShowObj(GameObject g)
	{
		g.SetActive(true);
	}
	public void HideObj(GameObject g)
	{
		g.SetActive(false);
	}
}
