/*
 * Plays the main menu's opening: on start the store, play and settings buttons bounce up from zero
 * scale at 0.7, 1.0 and 1.2 s, and two seconds later GameConfig.mee.ShowAd runs.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public GameObject titleShark;
	public GameObject titleadv;
	public GameObject playbtn;
	public GameObject storebtn;
	public GameObject settingsbtn;
	public GameObject moregamesbtn;
	// Use this for initialization
	void Start () {
	
		anim();
		// Invoke finds showMenuAd by its name, so renaming that method stops the ad without a
		// compile error.
		Invoke("showMenuAd",2f);
		
	
		
		
	}

	void anim(){
		
		iTween.ScaleFrom(storebtn,iTween.Hash("x",0,"y",0,"delay",0.7,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
	
		iTween.ScaleFrom(playbtn,iTween.Hash("x",0,"y",0,"delay",1.0,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(settingsbtn,iTween.Hash("x",0,"y",0,"delay",1.2,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));


	}
	
		void showMenuAd()
	{
		GameConfig.mee.ShowAd();
	}
	
	
	
}
