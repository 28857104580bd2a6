/*
 * Routes taps on menu, theme, shark and store buttons by the name of the object carrying this
 * script. A press plays a 0.2 s punch-scale whose oncomplete callback runs OnMouseUpAsButtonkk.
 * That switch loads a scene, moves the shark strip, picks or buys a shark through SelectShark.obj,
 * or starts an in-app purchase.
 */
using UnityEngine;
using System.Collections.Generic;

public class Onbtnclick : MonoBehaviour {

	int nextlevel = 0;

	string btnn;
	static private Dictionary<string,int> aa;
	

	// Use this for initialization
	void Start () {
		
	
	}
	private void OnMouseDown(){
		iTween.PunchScale(gameObject,iTween.Hash("x",0.5,"y",0.5,"time",0.2,"islocal",true,"oncomplete","OnMouseUpAsButtonkk","OnCompleteTarget",gameObject));
		btnn = gameObject.name;
	}
	void OnMouseUpAsButtonkk () {
		
		print("btn====="+ btnn);
		// Cases match GameObject names exactly, spaces and case included, so a renamed object
		// falls through and does nothing.
		switch (btnn){
		

		// SelectShark.goTolevel later reads kk_theme, and only 1 or 2 lead on to a level scene.
		case "surfacebtn":
			StaticVariables.kk_theme = 1;
			Application.LoadLevel("Sharkselection");
		
			break;
		case "underwaterbtn":
			StaticVariables.kk_theme = 2;
			Application.LoadLevel("Sharkselection");
	
			break;
		case "moregamesbtn":
			Application.OpenURL("https://developer.example/moregames");
			Debug.Log("MoreGames");
			break;
		// This keeps whatever kk_theme is already set.
		case "playbtn":
			Application.LoadLevel("Sharkselection");
			break;
		case "leftarrow":
			SelectShark.obj.leftMove();
			break;
		case "rightarrow":
			SelectShark.obj.rightMove();
			print("klklkkl");
			break;
		case "settingsbtn":
			Application.LoadLevel("Settings");
			break;
		case "storebtn":
			Application.LoadLevel("Store");
			break;
		case "NextBtn":
			Application.LoadLevel("Sharkselection");
			break;
		case "homebtn":
			Application.LoadLevel("Menu");
			break;
		// These cases only start a purchase; nothing here unlocks content.
		case "noads":
			Debug.Log("Noads buy...");
			Prime31.GoogleIAB.purchaseProduct ("com.svg.hungryshark1.noads");
			break;
		case "Unlock All Sharks":
			Prime31.GoogleIAB.purchaseProduct ("com.svg.hungryshark1.unlocksharks");
			Debug.Log("unlocksharks buy...");
			break;
		case "unlock all levels":
			Debug.Log("unlock all levels buy...");
			Prime31.GoogleIAB.purchaseProduct ("com.svg.hungryshark1.unlocklevels");
			break;
		case "unlockall":
			Prime31.GoogleIAB.purchaseProduct ("com.svg.hungryshark1.unlocklevelsandsharks");
			Debug.Log("unlcok all buy...");
			break;
		case "restore":
			Debug.Log("restore...");
			break;
		// checkshark compares the passed name against the same shark1 to shark5 strings.
		case "shark3":
			SelectShark.obj.checkshark(btnn);
			break;
		case "shark2":
			SelectShark.obj.checkshark(btnn);
			break;
		case "shark1":
			SelectShark.obj.checkshark(btnn);
			break;
		case "shark4":
			SelectShark.obj.checkshark(btnn);
			break;
		case "shark5":
			SelectShark.obj.checkshark(btnn);
			break;
		case"shark2buy":
			SelectShark.obj.buysharks(btnn);
			break;
		case"shark3buy":
			SelectShark.obj.buysharks(btnn);
			break;
		case"shark4buy":
			SelectShark.obj.buysharks(btnn);
			break;
		case"shark5buy":
			SelectShark.obj.buysharks(btnn);
			break;

		}
	}
}
