/*
 * Sets up a level: hides the banner, sets AdsCheck for the menu and reads LevelToLoad. On the
 * first Update it activates wave child LevelToLoad − 1 and moves the Player camera to the matching
 * camera place.
 */
using UnityEngine;
using UnityEngine.UI;


//Manager Scene
public class MainSceneHandler : MonoBehaviour {
	
	public bool WaveStart;
	public int LoadLevel;
	public static int CurrentLevel;
	public GameObject CameraPositions;
	
	
	Image Instruction;
	// Use this for initialization
	void Start () {
		
		AdsManager.HideBanner ();
		MainMenuScript.AdsCheck = true;
		// The instruction is the Canvas child fifth from the end, which is index 0 when there are
		// five.
		Instruction = GameObject.Find ("Canvas").transform.GetChild (GameObject.Find ("Canvas").transform.childCount - 5).GetComponent<Image> ();
		WaveStart=true;
		LoadLevel = PlayerPrefs.GetInt("LevelToLoad");
		// Above level 4 the instruction Image is destroyed at once; otherwise it fades after 5 s.
		if(LoadLevel > 4)
			Destroy (Instruction);
		else
			Invoke ("InactiveInstruction", 5f);
		
	}
	
	// Update is called once per frame
	void Update () {
		if(WaveStart){
			CurrentLevel = LoadLevel;
			transform.GetChild(LoadLevel-1).gameObject.SetActive(true);
			GameObject.FindGameObjectWithTag("Player").transform.localPosition = CameraPositions.transform.GetChild(LoadLevel-1).transform.localPosition;
			WaveStart = false;
		}
	}
	
	public void InactiveInstruction (){
		Instruction.CrossFadeAlpha (0, 1, false);
		Destroy (Instruction, 2f);
	}
	
}
