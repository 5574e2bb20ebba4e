/*
 * Holds the key names for saved player data. On Awake, it writes a default for each key not yet
 * stored, so later reads find a value, and it never overwrites a value that is already saved.
 */
using UnityEngine;

public class ManagerPlayerpref : MonoBehaviour {

	public const string HeadShoot = "HeadShoot" ;
	public const string Kill = "Kill" ;
	public const string WinPVP = "WinPVP" ;
	public const string WinPVBOT = "WinPVBOT" ;
	public const string Deaths = "Deaths" ;
	public const string Level = "Level" ;
	public const string NamePlayer = "NamePlayer";
	public const string Gold = "Gold" ;
	public const string ExpCurr = "ExpCurrent";
	public const string FirtHelp = "Help" ;
	public const string LevelUnlock = "LevelUnlock" ;
	public const string Typecontroll = "Typecontroll" ;
	public const string UnlockGun31 = "UnlockGun31" ;
	public const string UnlockGun43 = "UnlockGun43" ;
	public const string NumberGunUnlock = "NumberGunUnlock";
	public const string UnqueID = "UqueID";
	public const string Myrank = "myrank";



	void Awake(){
		if (!PlayerPrefs.HasKey (Kill)) {
			PlayerPrefs.SetInt (Kill , 0);
		}
		if (!PlayerPrefs.HasKey (Typecontroll)) {
			// A new player starts with control type 1, which the control selection screen shows as
			// the second marker.
			PlayerPrefs.SetInt (Typecontroll , 1);
		}
		if (!PlayerPrefs.HasKey (Myrank)) {
			// The rank is stored as a string, while the counters are stored as ints.
			PlayerPrefs.SetString (Myrank , "1");
		}

		if (!PlayerPrefs.HasKey (HeadShoot)) {
			PlayerPrefs.SetInt (HeadShoot , 0);
		}
		if (!PlayerPrefs.HasKey (WinPVP)) {
			PlayerPrefs.SetInt (WinPVP , 0);
		}
		if (!PlayerPrefs.HasKey (WinPVBOT)) {
			PlayerPrefs.SetInt (WinPVBOT , 0);
		}
		if (!PlayerPrefs.HasKey (Deaths)) {
			PlayerPrefs.SetInt (Deaths , 0);
		}
		if (!PlayerPrefs.HasKey (Gold)) {
			PlayerPrefs.SetInt (Gold , 0);
		}
		if (!PlayerPrefs.HasKey (ExpCurr)) {
			// Experience is stored as a float, so it must be read with GetFloat.
			PlayerPrefs.SetFloat (ExpCurr , 0f);
		}
		if (!PlayerPrefs.HasKey (Level)) {
			PlayerPrefs.SetInt (Level , 0);
		}
		if (!PlayerPrefs.HasKey (NamePlayer)) {
			// The int overload of Random.Range excludes its upper bound, so names run from Player0
			// to Player998.
			string name =   "Player" + Random.Range(0,999).ToString() ;
			PlayerPrefs.SetString (NamePlayer, name);
		}
		if (!PlayerPrefs.HasKey (FirtHelp)) {
			PlayerPrefs.SetInt (FirtHelp, 0);
		}
		if (!PlayerPrefs.HasKey (UnlockGun31)) {
			PlayerPrefs.SetInt (UnlockGun31 , 0) ; 
		}
		if (!PlayerPrefs.HasKey (UnlockGun43)) {
			PlayerPrefs.SetInt (UnlockGun43 , 0) ; 
		}
		if (!PlayerPrefs.HasKey (LevelUnlock)) {
			// Level unlocking and the unlocked-gun count start at one rather than zero.
			PlayerPrefs.SetInt (LevelUnlock , 1) ; 
		}
		if (!PlayerPrefs.HasKey (NumberGunUnlock)) {
			PlayerPrefs.SetInt (NumberGunUnlock , 1) ; 
		}
		// This must run after the name default above, because the ID includes the stored player
		// name.
		if (!PlayerPrefs.HasKey (UnqueID)) {

			float random =  Random.Range(0f,9999f);
			string nameplayer = PlayerPrefs.GetString(ManagerPlayerpref.NamePlayer);
			string deviceiD = SystemInfo.deviceUniqueIdentifier;
			// The ID joins the device identifier, the player name and a random float from 0 to
			// 9999, giving for example the device id followed by Player42 and 1234.567.
			string stut =deviceiD + nameplayer + random.ToString();
			Debug.Log (stut +"idd" );
			PlayerPrefs.SetString (UnqueID , stut);

		}
	}
}
