/*
 * Slides the surface and underwater choices, then the home and more-games buttons, in from local x
 * = 15 on start, each over 0.5 s and starting 0.2 s apart.
 */
using UnityEngine;

public class Themeselnew : MonoBehaviour {
	
	
	public GameObject surface;
	public GameObject underwater;
	public GameObject homebtn ;
	public GameObject moregamesbtn;
	
	// Use this for initialization
	void Start () {
		
		anim();
	}
	
	void anim(){
		
		
		// MoveFrom jumps to x = 15 and tweens back, so each object ends at its scene-placed
		// position.
		iTween.MoveFrom(surface,iTween.Hash("x",15,"time",0.5,"delay",0.2,"easetype",iTween.EaseType.easeInOutQuint,"islocal",true));
		iTween.MoveFrom(underwater,iTween.Hash("x",15,"time",0.5,"delay",0.4,"easetype",iTween.EaseType.easeInOutQuint,"islocal",true));
		
		iTween.MoveFrom(homebtn,iTween.Hash("x",15,"time",0.5,"delay",0.6,"easetype",iTween.EaseType.easeInOutQuint,"islocal",true));
		iTween.MoveFrom(moregamesbtn,iTween.Hash("x",15,"time",0.5,"delay",0.8,"easetype",iTween.EaseType.easeInOutQuint,"islocal",true));
		
		
	}
}
