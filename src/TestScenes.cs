/*
 * Holds four public flags; Start and OnGui are empty, so nothing here reads them.
 */
using UnityEngine;

public class TestScenes : MonoBehaviour {
	public bool isMenu = false;
	public bool isLF = false;
	public bool isLC = false;
	public bool isIngame = false;
	// Use this for initialization
	void Start () {
		
	}
	void OnGui ()
	{
		
		
	}
}
