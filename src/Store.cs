/*
 * Runs the store screen. On start it publishes itself through obj and bounces its title, offers
 * and buttons up from zero scale: the title at 0.2 s, the three offers and their buy buttons at
 * 0.6 s, home at 0.8 s and no-ads at 0.9 s. Its two public methods write ownership straight into
 * PlayerPrefs under the same _sharkBought keys that SelectShark reads.
 */
using UnityEngine;

public class Store : MonoBehaviour {
	public GameObject StoreTitle;
	public GameObject unlocksharks;
	public GameObject unlocksharksbuy;
	public GameObject unlocklevels;
	public GameObject unlocklevelsbuy;
	public GameObject unlockall;
	public GameObject unlockallbuy;
	public GameObject homebtn;
	public GameObject NoAds;
	public static Store obj;
	
	
	
	// Use this for initialization
	void Start () {
		obj = this;
		
		anim();
		
	}
	void anim(){
		
		// ScaleFrom starts each object at zero scale and grows it back to its scene scale with a
		// bounce.
		iTween.ScaleFrom(StoreTitle,iTween.Hash("x",0,"y",0,"delay",0.2,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlocksharks,iTween.Hash("x",0,"y",0,"delay",0.6,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlocksharksbuy,iTween.Hash("x",0,"y",0,"delay",0.6,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlocklevels,iTween.Hash("x",0,"y",0,"delay",0.6,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlocklevelsbuy,iTween.Hash("x",0,"y",0,"delay",0.6,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlockall,iTween.Hash("x",0,"y",0,"delay",0.6,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(unlockallbuy,iTween.Hash("x",0,"y",0,"delay",0.6,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(homebtn,iTween.Hash("x",0,"y",0,"delay",0.8,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(NoAds,iTween.Hash("x",0,"y",0,"delay",0.9,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
	
	}
	//for unlocking sharks in store settings....
	public void unlockSharks(){
		
		// Sets all four flags that SelectShark.checkshark tests for shark2 to shark5; shark1 needs
		// none.
		PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1);
		PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1);
		PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1);
		PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);
		
		
	}
	public void unlockallLevelsSharks(){
		// Same as unlockSharks, plus _islandUnlocked set to 5.
		PlayerPrefs.SetInt(SharkGameEnum._islandUnlocked,5);
		PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1);
		PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1);
		PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1);
		PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);
		
		
	}
	
}
