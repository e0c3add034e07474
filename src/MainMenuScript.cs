/*
 * Main menu: it shows the banner and then an AdMob interstitial at once when AdsCheck is true.
 * Otherwise it shows a loading panel and a StartApp interstitial 6 s later. It restores the mute
 * choice from the sound pref, and its buttons toggle sound, the hint and the store panel or go to
 * level select.
 */
using UnityEngine;
using UnityEngine.UI;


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
		// MainSceneHandler.Start sets AdsCheck true, so a menu opened after a level takes the
		// AdMob branch.
		if(AdsCheck)
			AdsManager.ShowAdmobInterstitial();
		else{
			
			Loading.SetActive (true);
			Invoke ("ShowStartappAd", 6f);
			
		}
		
		// A sound pref of 0, also the value when it is unset, means sound on; 1 means muted.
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
	/// <summary>
	/// Flips the stored pref and applies it at once, so the next Start restores the same state.
	/// </summary>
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
	
	/// <summary>
	/// This runs 6 s after Start, and the loading panel hides 1 s later, at 7 s.
	/// </summary>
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
