using UnityEngine;
using UnityEngine.UI;


//LevelManager
public class LevelManager : MonoBehaviour {
	
	public Sprite LockImage;
	public GameObject loading;
	public Button[] LevelButtons;
	
	// Use this for initialization
	void Start () {
		
		// Buttons up to index MaxLevelWin stay open and the rest are locked; with MaxLevelWin 2,
		// buttons 0 to 2 stay playable.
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

//MainMenuScript
public class MainMenuScript : MonoBehaviour {
	
	public Button SoundButton;
	public Sprite SoundOnSprite, SoundOffSprite;
	public static bool AdsCheck = false;
	public Image hint;
	public GameObject Loading;
	Collider[] myColliders;
	public GameObject Store;
	
	void Start () {
		
		AdsManager.ShowBanner ();
		if(AdsCheck)
			AdsManager.ShowAdmobInterstitial();
		else{
			
			Loading.SetActive (true);
			// The loading panel covers the 6 second wait and stays up 1 second after the ad.
			Invoke ("ShowStartappAd", 6f);
			
		}
		
		// A "sound" value of 0, which is also the value when unset, means sound on, and 1 means
		// muted.
		if(PlayerPrefs.GetInt("sound")==0){
			
			AudioListener.volume = 1f;
			SoundButton.image.sprite = SoundOnSprite;
		}
		else {
			
			AudioListener.volume = 0f;
			SoundButton.image.sprite = SoundOffSprite;
			
		}
		
	}
	
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
			Application.Quit();
	}
	
	public void GamesClick (){
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		
	}
	public void soundClick(){
		
		if(PlayerPrefs.GetInt("sound")==1){
			
			PlayerPrefs.SetInt("sound", 0);
			AudioListener.volume = 1f;
			SoundButton.image.sprite = SoundOnSprite;
		}
		else {
			
			PlayerPrefs.SetInt("sound", 1);
			AudioListener.volume = 0f;
			SoundButton.image.sprite = SoundOffSprite;
			
		}
	}
	
	public void HintClick(){
		hint.gameObject.SetActive (true);
		AdsManager.HideBanner ();
	}
	
	public void HintImageClick(){
		hint.gameObject.SetActive (false);
		AdsManager.ShowBanner ();
	}
	
	public void MainClick (){
		
		Application.LoadLevel ("LevelManager");
		
	}
	
	public void ShowStartappAd (){
		AdsManager.ShowStartAppInterstitial ();
		Invoke ("HideLoading", 1f);
	} 
	
	public void HideLoading (){
		Loading.SetActive (false);
	}
	
	public void StoreClicked(){
		Store.SetActive (true);
	}
	
	public void StoreBackClicked(){
		Store.SetActive (false);
	}
	
}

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
		// AdsCheck is static, so it survives the scene load and makes the menu show the Admob
		// interstitial instead of the delayed StartApp one.
		MainMenuScript.AdsCheck = true;
		// The instruction image is found as the fifth-from-last child of Canvas, so reordering
		// Canvas children changes what gets faded or destroyed.
		Instruction = GameObject.Find ("Canvas").transform.GetChild (GameObject.Find ("Canvas").transform.childCount - 5).GetComponent<Image> ();
		WaveStart=true;
		LoadLevel = PlayerPrefs.GetInt("LevelToLoad");
		if(LoadLevel > 4)
			Destroy (Instruction);
		else
			Invoke ("InactiveInstruction", 5f);
		
	}
	
	// Update is called once per frame
	void Update () {
		if(WaveStart){
			CurrentLevel = LoadLevel;
			// Levels are numbered from 1, so level 3 activates child 2 and takes camera position
			// child 2; both child lists must share that order.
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
