/*
 * Level select: buttons up to the MaxLevelWin index stay open and the rest are locked. A click
 * saves LevelToLoad and loads Level1.
 */
using UnityEngine;
using UnityEngine.UI;


//LevelManager
public class LevelManager : MonoBehaviour {
	
	public Sprite LockImage;
	public GameObject loading;
	public Button[] LevelButtons;
	
	// Use this for initialization
	void Start () {
		
		// MaxLevelWin 1 leaves buttons 0 and 1 open; index 2 onward gets LockImage and is
		// disabled.
		for(int i = PlayerPrefs.GetInt("MaxLevelWin")+1; i < LevelButtons.Length; i++){
			
			LevelButtons[i].image.sprite = LockImage;
			LevelButtons[i].interactable = false;
			
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
			
			Application.LoadLevel("Main");
			
		}
	}
	public void backClick (){
		
		Application.LoadLevel("Main");
		
	}
	public void LevelClick(int level){
		AdsManager.ShowUnityAdmob();
		loading.SetActive (true);
		PlayerPrefs.SetInt("LevelToLoad", level);
		Application.LoadLevel("Level1");
		
	}
}
