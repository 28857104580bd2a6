/*
 * Runs the shark selection screen. It shows the saved cash, unlocks sharks from the level count,
 * moves aside the price and buy objects of owned sharks, and lets the player page a strip of five
 * sharks left and right. Onbtnclick calls rightMove, leftMove, checkshark and buysharks through
 * the static obj, which is set in Start. Ownership lives in PlayerPrefs under the four
 * SharkGameEnum._sharkBought keys, index 0 for shark2 through index 3 for shark5, and shark1 needs
 * none. Choosing an owned shark records it in StaticVariables and loads the loading scene.
 */
using UnityEngine;

public class SelectShark : MonoBehaviour {
	
	/// <summary>
	/// Index of the shark in view on the strip, from 0 for shark1 up to totalBikes - 1 = 4 for
	/// shark5. rightMove and leftMove keep it in that range.
	/// </summary>
	int clickCount =0;
	public GameObject homebtn;
	public GameObject moregamesbtn;
	public GameObject shark2cost;
	public GameObject shark3cost;
	public GameObject shark4cost;
	public GameObject shark5cost;
	public GameObject Bikes;
	public GameObject shark2buy;
	public GameObject shark3buy;
	public GameObject shark4buy;
	public GameObject shark5buy;
	public  GameObject nomoney;
	public TextMesh totalMoney;
	/// <summary>
	/// Set in Start; Onbtnclick calls this screen's methods through it.
	/// </summary>
	public  static SelectShark obj;
	
	
	
	RaycastHit hit = new RaycastHit();
	Ray ray = new  Ray();
	
	
	int totalBikes = 5;
	/// <summary>
	/// Negated wherever it is used, so each step moves the strip +15 in x.
	/// </summary>
	int increase = -15;
	
	public float nomoneypos = -4f;
	
	// Use this for initialization
	void Start () {
		anim();
		// PlayerPrefs.GetInt returns 0 for a missing key, so a new player sees 0.
		totalMoney.text = PlayerPrefs.GetInt(SharkGameEnum._inGameCash).ToString();
		obj = this;
		checkSharkUnlock();
		
		
	}
	void anim(){
		
		iTween.ScaleFrom(homebtn,iTween.Hash("x",0,"y",0,"delay",0.5,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		iTween.ScaleFrom(moregamesbtn,iTween.Hash("x",0,"y",0,"delay",0.7,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
	}
	void goTolevel(){
		

		
		// Both themes lead to the same level-selection scene through the loading scene. Any other
		// kk_theme value leaves the player on this screen.
		if (StaticVariables.kk_theme == 1){
			StaticVariables._loadScene = "LevelSelectionMain";
			Application.LoadLevel("LoadingScene");
		}
		else if (StaticVariables.kk_theme == 2){
			StaticVariables._loadScene = "LevelSelectionMain";
			Application.LoadLevel("LoadingScene");
		}
		
	}
	//for unlocking sharks....
	void checkSharkUnlock(){
		// Unlocked-level thresholds 18, 28, 38 and 48 grant shark2 to shark5. For example, with 30
		// levels, entries 0 and 1 become 1. This method only ever writes 1, so it never clears a
		// flag.
		if (PlayerPrefs.GetInt("UnlockedLevels") >= 18){
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1);
		}
		if (PlayerPrefs.GetInt("UnlockedLevels") >= 28){
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1);
		}
		if (PlayerPrefs.GetInt("UnlockedLevels") >= 38){
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1);
		}
		if (PlayerPrefs.GetInt("UnlockedLevels") >= 48){
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);
		}
		
		// An owned shark's price and buy objects are moved to x = 100 in 0.01 s rather than
		// deactivated.
		if (PlayerPrefs.GetInt(SharkGameEnum._sharkBought[0]) == 1){
			iTween.MoveTo(shark2cost,iTween.Hash("x",100,"time",0.01f));
			iTween.MoveTo(shark2buy,iTween.Hash("x",100,"time",0.01f));
		}
		if (PlayerPrefs.GetInt(SharkGameEnum._sharkBought[1]) == 1){
			iTween.MoveTo(shark3cost,iTween.Hash("x",100,"time",0.01f));
			iTween.MoveTo(shark3buy,iTween.Hash("x",100,"time",0.01f));
			
		}
		if (PlayerPrefs.GetInt(SharkGameEnum._sharkBought[2]) == 1){
			iTween.MoveTo(shark4cost,iTween.Hash("x",100,"time",0.01f));
			iTween.MoveTo(shark4buy,iTween.Hash("x",100,"time",0.01f));
		}
		if (PlayerPrefs.GetInt(SharkGameEnum._sharkBought[3]) == 1){
			iTween.MoveTo(shark5cost,iTween.Hash("x",100,"time",0.01f));
			iTween.MoveTo(shark5buy,iTween.Hash("x",100,"time",0.01f));
		}
		
	}
	//OPEN STORE PAGE....
	public void buysharks(string btnname){

		Application.LoadLevel("Store");
		
	}
	// close the popup displaying... low on cash...
	void PopUpClose() {
		// Moves the nomoney popup to y = -10 after a 1 s delay.
		iTween.MoveTo(nomoney,iTween.Hash("y",-10,"delay",1,"time",0.01f));
	}
	
	/// <summary>
	/// shark1 is always free. shark2 to shark5 need _sharkBought[n - 2] to be 1; for example,
	/// shark4 checks index 2. A locked or unknown name does nothing.
	/// </summary>
	public void checkshark(string sharkname){
		Debug.Log("shark2 unlocked%d" + PlayerPrefs.GetInt(SharkGameEnum._sharkBought[0]));
		if(sharkname == "shark1"){
				StaticVariables._sharkSelected = 1;
				goTolevel();
			
		}
		if(sharkname == "shark2" && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[0]) == 1){
				StaticVariables._sharkSelected = 2;
				goTolevel();
			
		}
		if(sharkname == "shark3" && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[1]) == 1){
				StaticVariables._sharkSelected = 3;
				goTolevel();
			
		}
		if(sharkname == "shark4" && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[2]) == 1){
				StaticVariables._sharkSelected = 4;
				goTolevel();
		}
		if (sharkname == "shark5" && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[3]) == 1){
				StaticVariables._sharkSelected = 5;
				goTolevel();
		}
		
		
	}
	
	public void rightMove(){
			
		// Stops at clickCount 4, the last of five sharks, so a further right tap is ignored.
		if(clickCount < (totalBikes-1))
		{
			
			
			clickCount++;
			
			
			// If the strip is still at x = 0, the count is forced to 1 whatever it was, so the
			// next target is x = 15.
			if(Bikes.transform.position.x == 0)
			{
				
				clickCount =1;
				
			}
			print("clicked by user %d" + clickCount);
			if(clickCount == 0){
				print("shark seleceted %d" + clickCount);
				shark2cost.SetActive(false);
				shark3cost.SetActive(false);
				shark4cost.SetActive(false);
				shark5cost.SetActive(false);
				shark2buy.SetActive(false);
				shark3buy.SetActive(false);
				shark4buy.SetActive(false);
				shark5buy.SetActive(false);
			}
			// Shows only the current shark's price and buy objects when its flag is 0. For an
			// owned shark these blocks change nothing.
			if (clickCount== 1 && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[0]) == 0){
				print("shark seleceted %d" + clickCount);
				shark2cost.SetActive(true);
				shark3cost.SetActive(false);
				shark4cost.SetActive(false);
				shark5cost.SetActive(false);
				shark2buy.SetActive(true);
				shark3buy.SetActive(false);
				shark4buy.SetActive(false);
				shark5buy.SetActive(false);
			}
			if (clickCount == 2 && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[1]) == 0){
				print("shark seleceted %d" + clickCount);
				shark2cost.SetActive(false);
				shark3cost.SetActive(true);
				shark4cost.SetActive(false);
				shark5cost.SetActive(false);
				shark2buy.SetActive(false);
				shark3buy.SetActive(true);
				shark4buy.SetActive(false);
				shark5buy.SetActive(false);
			}
			if(clickCount ==3 && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[2]) == 0){
				print("shark seleceted %d" + clickCount);
				shark2cost.SetActive(false);
				shark3cost.SetActive(false);
				shark4cost.SetActive(true);
				shark5cost.SetActive(false);
				shark2buy.SetActive(false);
				shark3buy.SetActive(false);
				shark4buy.SetActive(true);
				shark5buy.SetActive(false);
			}
			if(clickCount ==4 && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[3]) == 0){
				print("shark seleceted %d" + clickCount);
				shark2cost.SetActive(false);
				shark3cost.SetActive(false);
				shark4cost.SetActive(false);
				shark5cost.SetActive(true);
				shark2buy.SetActive(false);
				shark3buy.SetActive(false);
				shark4buy.SetActive(false);
				shark5buy.SetActive(true);
			}
			
			if(Bikes.transform.position.x != -300)
			{
				
				// For example, clickCount 2 targets x = 2 * 15 = 30 over 0.5 s.
				iTween.MoveTo(Bikes,iTween.Hash("x",clickCount*-increase,"time",0.5f));
			}
			
			
		}
		
		
		
	}
	public void leftMove(){
		print("left move");
		if(clickCount > 0)
		{
			// Taps are ignored while the strip sits exactly at x = 0, even if clickCount is above
			// 0.
			if(Bikes.transform.position.x != 0)
			{
				clickCount--;
				
				if(clickCount < 1)
				{
					
					// When the count reaches 0 the strip returns to x = 0. Otherwise it moves to the
					// place of the shark now in view, even while an earlier move is still running.
					iTween.MoveTo(Bikes,iTween.Hash("x",clickCount*increase,"time",0.5));
				}
				else
				{
					
					iTween.MoveTo(Bikes,iTween.Hash("x",clickCount*-increase,"time",0.5f));
				}
				// First hides every price and buy object when back at shark1 or when any shark is
				// owned. The checks below then show the current shark's pair if its flag is 0. For
				// example, at clickCount 2 with shark2 owned and shark3 not, all are hidden and
				// then shark3's pair appears.
				if(clickCount == 0  || PlayerPrefs.GetInt(SharkGameEnum._sharkBought[0]) ==1   || PlayerPrefs.GetInt(SharkGameEnum._sharkBought[1]) ==1  || PlayerPrefs.GetInt(SharkGameEnum._sharkBought[2]) ==1  || PlayerPrefs.GetInt(SharkGameEnum._sharkBought[3]) ==1){
					print("shark seleceted %d" + clickCount);
					shark2cost.SetActive(false);
					shark3cost.SetActive(false);
					shark4cost.SetActive(false);
					shark5cost.SetActive(false);
					shark2buy.SetActive(false);
					shark3buy.SetActive(false);
					shark4buy.SetActive(false);
					shark5buy.SetActive(false);
				}
				if (clickCount == 1 && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[0]) == 0 ){
					
					print("shark seleceted %d" + clickCount);
					shark2cost.SetActive(true);
					shark3cost.SetActive(false);
					shark4cost.SetActive(false);
					shark5cost.SetActive(false);
					shark2buy.SetActive(true);
					shark3buy.SetActive(false);
					shark4buy.SetActive(false);
					shark5buy.SetActive(false);
					
				}
				if ( clickCount == 2 && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[1]) == 0  ){
					print("shark seleceted %d" + clickCount);
					shark2cost.SetActive(false);
					shark3cost.SetActive(true);
					shark4cost.SetActive(false);
					shark5cost.SetActive(false);
					shark2buy.SetActive(false);
					shark3buy.SetActive(true);
					shark4buy.SetActive(false);
					shark5buy.SetActive(false);
				}
				if (clickCount == 3 && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[2]) == 0){
					print("shark seleceted %d" + clickCount);
					shark2cost.SetActive(false);
					shark3cost.SetActive(false);
					shark4cost.SetActive(true);
					shark5cost.SetActive(false);
					shark2buy.SetActive(false);
					shark3buy.SetActive(false);
					shark4buy.SetActive(true);
					shark5buy.SetActive(false);
				}
				if (clickCount ==4 && PlayerPrefs.GetInt(SharkGameEnum._sharkBought[3]) == 0){
					print("shark seleceted %d" + clickCount);
					shark2cost.SetActive(false);
					shark3cost.SetActive(false);
					shark4cost.SetActive(false);
					shark5cost.SetActive(true);
					shark2buy.SetActive(false);
					shark3buy.SetActive(false);
					shark4buy.SetActive(false);
					shark5buy.SetActive(true);
				}
				
			}
		}
		
	}
}
