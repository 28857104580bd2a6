/*
 * Drives a loading screen: one object fades out and then turns the camera background white and the
 * text black, another fades in after 2 s, this object spins, and the label's dots cycle.
 */
using UnityEngine;

public class PromiseLoading : MonoBehaviour {
	
	public GameObject timuzlogo;
	public GameObject plystore;
	public TextMesh loadingTxt;
	public Camera thisCam;
	
	void Awake(){
		
	
		
		loadingTxt.text = "Loading.";
		
		iTween.FadeTo(plystore,iTween.Hash("a",0,"time",1.5,"delay",0,"oncomplete","changeCamColor","oncompletetarget",gameObject));
		iTween.FadeFrom(timuzlogo,iTween.Hash("a",0,"time",2,"delay",2));
		
		
		InvokeRepeating("loadingprogress",1f,0.5f);
	}
	void changeCamColor(){
		
		thisCam.backgroundColor = Color.white;
		loadingTxt.color = Color.black;
	}
	void Update(){
		transform.Rotate(Vector3.back*3);
	}
	
	
	void loadingprogress(){
		
		loadingTxt.text = loadingTxt.text + ".";
		// Starting from the 8-character Loading., the label shows one to three dots, and the
		// 11-character string resets.
		if (loadingTxt.text.Length>10){
			loadingTxt.text = "Loading.";
		}
	}
}
