/*
 * Drives the pause panel, which hides by sitting far off-screen at x 6000 and returns there when
 * close() clears Vars.pause. The music and sound toggles flip Vars.bgm or Vars.snd between 0 and
 * 1, dim the matching sprite to half alpha when off, store the value in PlayerPrefs and play the
 * button sound. The other handlers pass leaderboards, achievements, saving and loading to
 * Vars.gpgmanager, and pass sharing and rating pages to the Android native plugin.
 */
using UnityEngine;

public class Panel_pause : MonoBehaviour
{
	public UISprite bgm;
	public UISprite snd;
	public GameObject goodReward;
	public GameObject shareReward;
	public GameObject backBtn;
	int good;
	int shared;

	
	void Start(){
		
		// The return-to-title button appears only when Vars.test is set.
		backBtn.SetActive(false);
		if(Vars.test){
			
			backBtn.SetActive(true);
		}
		transform.localPosition = new Vector3(6000, 0, 0);

		// Alpha 0.5 marks a switched-off setting, and the toggles set 1.0 for on.
		if (Vars.bgm == 0)
			bgm.alpha = 0.5f;
		
		if (Vars.snd == 0)
			snd.alpha = 0.5f;

		good = 1;
		shared = 1;

		if(good == 1)
			goodReward.SetActive(false);

		if(shared == 1)
			shareReward.SetActive(false);
	}

	void setBgm(){
		
		if (Vars.bgm == 0) {
			bgm.alpha = 1.0f;
			Vars.bgm = 1;
		}else{
			
			bgm.alpha = 0.5f;
			Vars.bgm = 0;
		}
		PlayerPrefs.SetInt ("bgm", Vars.bgm);

		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1.0f);
	}

	void setSnd(){
		
		if (Vars.snd == 0) {
			snd.alpha = 1.0f;
			Vars.snd = 1;
		}else{
			
			snd.alpha = 0.5f;
			Vars.snd = 0;
		}
		PlayerPrefs.SetInt ("snd", Vars.snd);
		Singleton<AudioManager>.Instance.Play(Vars.sound.getSnd("btn"), 1.0f);
	}
	
	void openLeader(){
		Vars.gpgmanager.showLeaderBoard();
	}
	void openAchive(){
		Vars.gpgmanager.showAchievementsUI();
	}

	void share(){

		// The soul reward is paid only while shared is 0, and shared is then saved as 1 under
		// "shared", so later calls just open the share intent.
		if(shared == 0){
			Vars.soul += 50;
			PlayerPrefs.SetInt("soul", Vars.soul);
			shared = 1;
			PlayerPrefs.SetInt("shared", shared);
			shareReward.SetActive(false);
		}
		AndroidSocialGate.StartShareIntent("Hero's Fate","https://play.google.com/store/apps/details?id=com.quadeLor.herosfate", string.Empty);
	}

	void rate(){
		AndroidNativeUtility.OpenAppRatingPage("market://details?id=com.quadeLor.herosfate");
	}

	void facebook(){
		
		if(good == 0){
			Vars.gem += 50;
			PlayerPrefs.SetInt("gem", Vars.gem);
			good = 1;
			PlayerPrefs.SetInt("good",good);
			goodReward.SetActive(false);
		}
		AndroidNativeUtility.OpenAppRatingPage("https://www.facebook.com/HEROFATE");

	}

	void close(){
		Vars.pause = false;
		Vars.gpgmanager.banner.Hide();
		transform.localPosition = new Vector3 (6000, 0, 0);
		Singleton<AudioManager> .Instance.Play(Vars.sound.getSnd("btn"), 1.0f);
	}


	void back(){
		Singleton<AudioManager>.Instance.StopMusic ();
		Vars.gpgmanager.banner.Hide();
		Vars.pause = false;
		Application.LoadLevel("Title");
		Singleton<AudioManager> .Instance.Play(Vars.sound.getSnd("btn"), 1f);
	}

	void dataSave(){
		
		Vars.gpgmanager.CreateNewSnapshot ();
		
	}
	void dataLoad(){
		
		Vars.gpgmanager.LoadSavedGames();
		
	}
	
}
