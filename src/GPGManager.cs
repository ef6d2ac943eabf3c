/*
 * Connects the game to AdMob ads, Google Analytics and Google Play Games services through
 * singleton controllers, and saves and restores progress in the cloud. Awake registers this
 * component in Vars.gpgmanager and keeps it alive across scene loads. It subscribes connection,
 * score and saved-game listeners via init, then sets up the banner and interstitial; Update later
 * hides the banner once. Leaderboard, achievement and save calls act only when the Play connection
 * is in STATE_CONNECTED, and several of them request a connection otherwise. A cloud save turns
 * Vars fields and PlayerPrefs strings into quoted JSON text with getSaveData, and loading reverses
 * this in resetData after the player confirms a dialog, then reloads the Main scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.Xml.Serialization;
using LitJson;
using UnionAssets.FLE;


public class GPGManager : AndroidNativeExampleBase {

	public override void Awake() {
		// DontDestroyOnLoad keeps this component and its subscriptions alive through the
		// Application.LoadLevel call in resetData.
		DontDestroyOnLoad(this.gameObject);
		// resetData reaches the banner through this static reference rather than through this.
		Vars.gpgmanager = (GPGManager)gameObject.GetComponent(typeof(GPGManager));
		// Subscriptions are made before any ad setup; ActionGameSaveLoaded stays subscribed for
		// the object's lifetime and is removed only in OnDestroy.
		init ();
		var appId = "ADMOB_BANNER_UNIT_ID_PLACEHOLDER";
		var interstitialAppId = "ADMOB_INTERSTITIAL_UNIT_ID_PLACEHOLDER";
		// Init with the banner unit id comes first; the interstitial id, the two event listeners,
		// banner creation and the first interstitial load all follow it.
		SA_Singleton<AndroidAdMobController>.instance.Init(appId);
		SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID(interstitialAppId);
		SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_opened", OnInterstisialsOpen);

		// A banner is created only when the public field is still empty, so a value already
		// present is kept; the new one is anchored bottom centre with the BANNER size.
		if(banner == null) {
			banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.BANNER);
		}

		// Requests the first interstitial; readiness is reported later through
		// OnInterstisialsLoaded setting the flag.
		SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
	}

	/// <summary>
	/// Handler for on_interstitial_ad_loaded; showAd shows an ad only after this has set the flag.
	/// </summary>
	private void OnInterstisialsLoaded() {
		IsInterstisialsAdReady = true;
		
	}
	
	
	/// <summary>
	/// Handler for on_interstitial_ad_opened: the flag is cleared and the next ad requested, so
	/// showAd sees not-ready until that load finishes.
	/// </summary>
	private void OnInterstisialsOpen() {
		IsInterstisialsAdReady = false;
		SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
	}
	/// <summary>
	/// When no ad is ready this only requests one, so the call shows nothing at that moment; the
	/// ready flag is cleared by the open event, not here.
	/// </summary>
	public void showAd() {
		if(IsInterstisialsAdReady) {
			SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();
			SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
		} else {
			SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
		}
	}

	
	/// <summary>
	/// Both banner methods do nothing while banner is null.
	/// </summary>
	public void showBanner() {
		if(banner != null ) {
			banner.Show();
		}
	}
	public void hideBanner() {
		if(banner != null) {
			banner.Hide();
		}

	}
	
	/// <summary>
	/// Assigned in Awake when empty; resetData also hides it through Vars.gpgmanager.
	/// </summary>
	public GoogleMobileAdBanner banner;
	/// <summary>
	/// //배너 호출 지연 
	/// </summary>
	private bool bannerInit;

	/// <summary>
	/// Hides the banner once, on the first frame where it exists, with bannerInit as the one-time
	/// guard; after that it stays hidden until showBanner is called.
	/// </summary>
	void Update() {
		if(bannerInit == false && banner != null) {
			bannerInit = true;
			banner.Hide();
		}
			

	}
	/// <summary>
	/// Set by OnInterstisialsLoaded, cleared by OnInterstisialsOpen, read by showAd.
	/// </summary>
	bool IsInterstisialsAdReady = false;
	private void Start() {

		SA_Singleton<AndroidGoogleAnalytics>.instance.StartTracking();
		// The analytics event is sent one second after tracking starts; Invoke finds setAnalitics
		// by this name string, so renaming the method means changing the string too.
		Invoke("setAnalitics",1);

	}

	private void setAnalitics() {

		// Stays "Null" on every platform other than Android.
		var country = "Null";
		
		if(Application.platform == RuntimePlatform.Android) {

			// Reads the country of the device's default Java Locale through JNI, which may be an
			// empty string when the locale has no country; both Java handles are disposed by the
			// using blocks.
			using(var actClass = new AndroidJavaClass("java.util.Locale")) {
				
				using(var localeInstance = actClass.CallStatic<AndroidJavaObject>("getDefault")) {
					country = localeInstance.Call<string>("getCountry");
				}
			}

		}
		// Sends one event with "GameStart", the country and the current stage as text, e.g. stage
		// 12 is sent as "12".
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("GameStart",country,Vars.stage.ToString());
	}

	//옵저버 블럭 시작//

	public void init() {

			// String-keyed listeners go through the singleton instances, while the Action events
			// are static and added with +=; OnDestroy removes this same set, so each listener
			// added here needs a matching removal there.
			SA_Singleton<GooglePlayConnection>.instance.addEventListener("player_connected",  OnPlayerConnected);
			SA_Singleton<GooglePlayConnection>.instance.addEventListener("player_disconnected", OnPlayerDisconnected);

			GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
			GooglePlayConnection.ActionConnectionStateChanged += ActionConnectionStateChanged;

			SA_Singleton<GooglePlayManager>.instance.addEventListener ("score_submited", OnScoreSubmited);
			
			//subscribe for call back events
			GooglePlayManager.ActionOAuthTokenLoaded += ActionOAuthTokenLoaded;
			GooglePlayManager.ActionAvailableDeviceAccountsLoaded += ActionAvailableDeviceAccountsLoaded;
			GooglePlaySavedGamesManager.ActionGameSaveLoaded += ActionGameSaveLoaded;
				// Requests the OAuth token; the result arrives at ActionOAuthTokenLoaded.
				SA_Singleton<GooglePlayManager>.instance.LoadToken ();
		
		
		
		
		// When the player is already connected, the handler is run directly so connected logic
		// also happens when the connection came before these subscriptions.
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			OnPlayerConnected ();
		}
	}


	
	void OnDestroy() {
		Debug.Log ("OnDestroy");
		// The ad time is saved before any unsubscribing, so it is written even when the Play
		// singletons are already gone.
		saveAdTime ();
		// Each group, including its static Action events, is removed only while its singleton
		// reports it is not destroyed.
		if(!SA_Singleton<GooglePlayConnection>.IsDestroyed) {
			SA_Singleton<GooglePlayConnection>.instance.removeEventListener ("player_connected", OnPlayerConnected);
			SA_Singleton<GooglePlayConnection>.instance.removeEventListener ("player_disconnected", OnPlayerDisconnected);
			
			GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;
			GooglePlayConnection.ActionConnectionStateChanged -= ActionConnectionStateChanged;
		}

		if(!SA_Singleton<GooglePlayManager>.IsDestroyed) {
			SA_Singleton<GooglePlayManager>.instance.removeEventListener ("score_submited", OnScoreSubmited);

			GooglePlayManager.ActionOAuthTokenLoaded -= ActionOAuthTokenLoaded;
			GooglePlayManager.ActionAvailableDeviceAccountsLoaded -= ActionAvailableDeviceAccountsLoaded;

			GooglePlaySavedGamesManager.ActionGameSaveLoaded -= ActionGameSaveLoaded;
		}
		
	} 

	//옵저버블럭 끝//


	//WEB LOGIN 버튼///
	public void ConnectCheck() {
		// Connects when not connected; when already connected it runs OnPlayerConnected directly,
		// the same handler the player_connected event uses.
		if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED) {
			SA_Singleton<GooglePlayConnection>.instance.connect ();
		} else {
			OnPlayerConnected();
		}
	}

	///리더보드 호출
	public void loadLeaderBoards() {
		// The listener is added on each call and removed by OnLeaderBoardsLoaded on the first
		// result, which makes it one-shot.
		SA_Singleton<GooglePlayManager>.instance.addEventListener ("leaderboards_loaded", OnLeaderBoardsLoaded);
		SA_Singleton<GooglePlayManager>.instance.LoadLeaderBoards();
	}

	/// 리더보드 UI 표시
	public void showLeaderBoard() {
		// Shows the board only when connected; otherwise it only starts a connection, and nothing
		// here shows the board once connected.
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById (LEADERBOARD_ID);
		}else {
			SA_Singleton<GooglePlayConnection>.instance.connect ();
		}
	}


	///리더보드 스테이지 업데이트
	public void submitClearStage() {
		// Submits Vars.stage as the score for LEADERBOARD_ID; while disconnected the score is
		// dropped with no retry or connect attempt.
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			SA_Singleton<GooglePlayManager>.instance.SubmitScoreById (LEADERBOARD_ID, Vars.stage);
		}
	}



	///업적 관리UI호출
	public void showAchievementsUI() {
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			SA_Singleton<GooglePlayManager>.instance.ShowAchievementsUI();
		}else {
			SA_Singleton<GooglePlayConnection>.instance.connect ();
		}
	}
	///업적 들어오면 누적
	public void incrementAchievement(string aId) {
		// Adds one step to achievement aId; does nothing while disconnected.
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			SA_Singleton<GooglePlayManager>.instance.IncrementAchievementById (aId,1);
		} 
	}
	///업적 리셋
	public void ResetAchievement() {
		// Unlike the other Play calls here, this one is not gated on the connection state.
		SA_Singleton<GooglePlayManager>.instance.ResetAllAchievements();
	}

	/// <summary>
	/// 리더보드
	/// </summary>
	void OnLeaderBoardsLoaded (CEvent e) {
		// Removes itself first, so a later loadLeaderBoards call adds exactly one listener again.
		SA_Singleton<GooglePlayManager>.instance.removeEventListener ("leaderboards_loaded", OnLeaderBoardsLoaded);
		
		var result = e.data as GooglePlayResult;
		// On success with no board for LEADERBOARD_ID it returns early; on failure the message
		// goes to the status bar and UpdateBoardInfo still runs, as it does on success when the
		// board exists.
		if(result.isSuccess) {
			if (SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard(LEADERBOARD_ID) == null) {

				return;
			}
		}  else {
			SA_StatusBar.text = result.message;
		}
		
		
		UpdateBoardInfo ();
	}
	/// <summary>
	/// Shared by leaderboard loading, display and score submission.
	/// </summary>
	private const string LEADERBOARD_ID = "LEADERBOARD_ID_PLACEHOLDER";

	void UpdateBoardInfo () {

		GPLeaderBoard lb = SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard(LEADERBOARD_ID);
		if(lb != null) {
		} else {
		}
	}


	

	void OnScoreSubmited (CEvent e) {
	}

	void OnScoreUpdated() {
		UpdateBoardInfo ();
	}





	void OnPlayerDisconnected() {
	}
	
	void OnPlayerConnected() {
	}



	void OnPlayerConnectionChange(GPConnectionState connectionState) {
	}
	
	void OnPlayerConnectionResultReceived(GooglePlayConnectionResult result) {
	}

	void ActionAvailableDeviceAccountsLoaded(List<string> accounts) {
	}
	
	void ActionConnectionStateChanged(GPConnectionState connectionState) {
		switch(connectionState) {
		case GPConnectionState.STATE_CONNECTED:
			break;
		case GPConnectionState.STATE_DISCONNECTED:
			
			break;
		}
	}
	
	void ActionConnectionResultReceived(GooglePlayConnectionResult result) {
		if(result.IsSuccess) {
		} else {
		}
	}

	void ActionOAuthTokenLoaded(string token) {
	}

	/// <summary>
	/// Saves only when connected; otherwise it starts a connection, and nothing here retries the
	/// save after connecting.
	/// </summary>
	public void CreateNewSnapshot() {
		
		Debug.Log ("CreateNewSnapshot");
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			// Runs as a coroutine because the capture has to wait for the end of the frame.
			StartCoroutine (MakeScreenshotAndSaveGameData());
		}else {
			SA_Singleton<GooglePlayConnection>.instance.connect ();
		}
	}

	private IEnumerator MakeScreenshotAndSaveGameData() {
		// ReadPixels reads the current render target, so waiting until the frame has finished
		// rendering makes it read the completed frame.
		yield return new WaitForEndOfFrame();
		
		// Captures a 2 by 2 pixel region from the bottom-left screen corner into an RGB24 texture
		// without mipmaps; Apply uploads the pixels before the texture is passed to the save call.
		int width = 2;
		int height = 2;

		Texture2D Screenshot = new Texture2D(width, height, TextureFormat.RGB24, false);
		// 화면 캡쳐를 Texture2D 에 pixel 단위로 저장한다.
		Screenshot.ReadPixels( new Rect(0f, 0f, width, height), 0, 0);
		Screenshot.Apply();
		
		
	
		// Builds the JSON text of all progress values; resetData reads it back by key.
		string  saveData= getSaveData();
		
		// Every snapshot is sent with this fixed played time of 20000, not a measured one.
		long TotalPlayedTime = 20000;
		
		string currentSaveName = "Herosfate";
		// Local time as year.month.day then hour:minute, with the hour unpadded; the load dialog
		// later shows this text.
		string description = System.DateTime.Now.ToString("yyyy.MM.dd H:mm");

		// Subscribed right before the request; ActionGameSaveResult unsubscribes itself, so each
		// save gets one result handler.
		GooglePlaySavedGamesManager.ActionGameSaveResult += ActionGameSaveResult;
		SA_Singleton<GooglePlaySavedGamesManager>.instance.CreateNewSnapshot (currentSaveName, description, Screenshot, saveData, TotalPlayedTime);
		
		// The texture is destroyed in the same frame that the snapshot call is made.
		Destroy(Screenshot);

		
		
	}
	
	/// <summary>
	/// One-shot handler: it is removed first, then the message is logged and a toast reports
	/// success or failure.
	/// </summary>
	private void ActionGameSaveResult(GP_SpanshotLoadResult result) {
		GooglePlaySavedGamesManager.ActionGameSaveResult -= ActionGameSaveResult;
		Debug.Log ("ActionGameSaveResult: " + result.message);
		if(result.isSuccess) {
			AndroidToast.ShowToastNotification("Game save complete!!");
		} else {
			AndroidToast.ShowToastNotification("Game save failed!!");
		}
	}

	/// <summary>
	/// Builds the save text by concatenation in a fixed key order; every value, numbers included,
	/// is written in quotes, e.g. gold 350 becomes "gold":"350", so it comes back as a JSON string
	/// and resetData parses it with int.Parse.
	/// </summary>
	private string getSaveData() {
		
		string saveData = "{";
		saveData+="\""+"date"+"\""+":"+"\""+Vars.date+"\""+","; 
		saveData+="\""+"dailyEvent"+"\""+":"+"\""+Vars.dailyEvent+"\""+","; 
		saveData+="\""+"tutorial"+"\""+":"+"\""+Vars.tutorial+"\""+","; 

		saveData+="\""+"gem"+"\""+":"+"\""+Vars.gem+"\""+","; 
		saveData+="\""+"soul"+"\""+":"+"\""+Vars.soul+"\""+","; 
		saveData+="\""+"gold"+"\""+":"+"\""+Vars.gold+"\""+","; 
		saveData+="\""+"stage"+"\""+":"+"\""+Vars.stage+"\""+","; 

		saveData+="\""+"rune_level_1"+"\""+":"+"\""+Vars.rune_level_1+"\""+","; 
		saveData+="\""+"rune_level_2"+"\""+":"+"\""+Vars.rune_level_2+"\""+","; 
		saveData+="\""+"rune_level_3"+"\""+":"+"\""+Vars.rune_level_3+"\""+","; 
		saveData+="\""+"rune_level_4"+"\""+":"+"\""+Vars.rune_level_4+"\""+","; 

		saveData+="\""+"addTapPower"+"\""+":"+"\""+Vars.addTapPower+"\""+","; 
		saveData+="\""+"autoSkill"+"\""+":"+"\""+Vars.autoSkill+"\""+","; 
		saveData+="\""+"lucky"+"\""+":"+"\""+Vars.lucky+"\""+","; 
		saveData+="\""+"autoGet"+"\""+":"+"\""+Vars.autoGet+"\""+","; 


		saveData+="\""+"hero_1_att"+"\""+":"+"\""+Vars.hero_1_att+"\""+","; 
		saveData+="\""+"hero_1_addAttLevel"+"\""+":"+"\""+Vars.hero_1_addAttLevel+"\""+","; 
		saveData+="\""+"hero_1_addSkillLevel"+"\""+":"+"\""+Vars.hero_1_addSkillLevel+"\""+","; 
		saveData+="\""+"hero_1_weaponNum"+"\""+":"+"\""+Vars.hero_1_weaponNum+"\""+","; 
		saveData+="\""+"hero_1_armorNum"+"\""+":"+"\""+Vars.hero_1_armorNum+"\""+","; 

		saveData+="\""+"hero_2_enable"+"\""+":"+"\""+Vars.hero_2_enable+"\""+","; 
		saveData+="\""+"hero_2_att"+"\""+":"+"\""+Vars.hero_2_att+"\""+","; 
		saveData+="\""+"hero_2_addAttLevel"+"\""+":"+"\""+Vars.hero_2_addAttLevel+"\""+","; 
		saveData+="\""+"hero_2_addSkillLevel"+"\""+":"+"\""+Vars.hero_2_addSkillLevel+"\""+","; 
		saveData+="\""+"hero_2_weaponNum"+"\""+":"+"\""+Vars.hero_2_weaponNum+"\""+","; 
		saveData+="\""+"hero_2_armorNum"+"\""+":"+"\""+Vars.hero_2_armorNum+"\""+","; 

		saveData+="\""+"hero_3_enable"+"\""+":"+"\""+Vars.hero_3_enable+"\""+","; 
		saveData+="\""+"hero_3_att"+"\""+":"+"\""+Vars.hero_3_att+"\""+","; 
		saveData+="\""+"hero_3_addAttLevel"+"\""+":"+"\""+Vars.hero_3_addAttLevel+"\""+","; 
		saveData+="\""+"hero_3_addSkillLevel"+"\""+":"+"\""+Vars.hero_3_addSkillLevel+"\""+","; 
		saveData+="\""+"hero_3_weaponNum"+"\""+":"+"\""+Vars.hero_3_weaponNum+"\""+","; 
		saveData+="\""+"hero_3_armorNum"+"\""+":"+"\""+Vars.hero_3_armorNum+"\""+","; 

		saveData+="\""+"hero_4_enable"+"\""+":"+"\""+Vars.hero_4_enable+"\""+","; 
		saveData+="\""+"hero_4_att"+"\""+":"+"\""+Vars.hero_4_att+"\""+","; 
		saveData+="\""+"hero_4_addAttLevel"+"\""+":"+"\""+Vars.hero_4_addAttLevel+"\""+","; 
		saveData+="\""+"hero_4_addSkillLevel"+"\""+":"+"\""+Vars.hero_4_addSkillLevel+"\""+","; 
		saveData+="\""+"hero_4_weaponNum"+"\""+":"+"\""+Vars.hero_4_weaponNum+"\""+","; 
		saveData+="\""+"hero_4_armorNum"+"\""+":"+"\""+Vars.hero_4_armorNum+"\""+","; 

		saveData+="\""+"hero_5_enable"+"\""+":"+"\""+Vars.hero_5_enable+"\""+","; 
		saveData+="\""+"hero_5_att"+"\""+":"+"\""+Vars.hero_5_att+"\""+","; 
		saveData+="\""+"hero_5_addAttLevel"+"\""+":"+"\""+Vars.hero_5_addAttLevel+"\""+","; 
		saveData+="\""+"hero_5_addSkillLevel"+"\""+":"+"\""+Vars.hero_5_addSkillLevel+"\""+","; 
		saveData+="\""+"hero_5_weaponNum"+"\""+":"+"\""+Vars.hero_5_weaponNum+"\""+","; 
		saveData+="\""+"hero_5_armorNum"+"\""+":"+"\""+Vars.hero_5_armorNum+"\""+","; 

		// Collection and item entries are copied from PlayerPrefs as stored comma-separated text;
		// a key that was never set gives an empty string.
		saveData+="\""+"w_collect_1"+"\""+":"+"\""+PlayerPrefs.GetString("w_collect_1")+"\""+","; 
		saveData+="\""+"w_collect_2"+"\""+":"+"\""+PlayerPrefs.GetString("w_collect_2")+"\""+","; 
		saveData+="\""+"w_collect_3"+"\""+":"+"\""+PlayerPrefs.GetString("w_collect_3")+"\""+","; 
		saveData+="\""+"w_collect_4"+"\""+":"+"\""+PlayerPrefs.GetString("w_collect_4")+"\""+","; 
		saveData+="\""+"w_collect_5"+"\""+":"+"\""+PlayerPrefs.GetString("w_collect_5")+"\""+","; 
		saveData+="\""+"a_collect_1"+"\""+":"+"\""+PlayerPrefs.GetString("a_collect_1")+"\""+","; 
		saveData+="\""+"a_collect_2"+"\""+":"+"\""+PlayerPrefs.GetString("a_collect_2")+"\""+","; 
		saveData+="\""+"items_1"+"\""+":"+"\""+PlayerPrefs.GetString("items_1")+"\""+","; 
		saveData+="\""+"items_2"+"\""+":"+"\""+PlayerPrefs.GetString("items_2")+"\""+","; 
		saveData+="\""+"items_3"+"\""+":"+"\""+PlayerPrefs.GetString("items_3")+"\""+","; 
		saveData+="\""+"items_4"+"\""+":"+"\""+PlayerPrefs.GetString("items_4")+"\""+","; 
		saveData+="\""+"items_5"+"\""+":"+"\""+PlayerPrefs.GetString("items_5")+"\""+","; 
		saveData+="\""+"armor_1"+"\""+":"+"\""+PlayerPrefs.GetString("armor_1")+"\""+","; 
		// The last pair has no trailing comma, so the object closes at the brace without an empty
		// member.
		saveData+="\""+"armor_2"+"\""+":"+"\""+PlayerPrefs.GetString("armor_2")+"\""; 
		
		
		saveData += "}";
		Debug.Log("saveData:"+saveData);
		return saveData;
	}

	//Cloud Save////

	public void LoadSavedGames() {
		Debug.Log ("LoadSavedGames");
		// Only when connected is the one-shot handler subscribed and the list of saves requested;
		// otherwise a connection is started and nothing retries.
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			GooglePlaySavedGamesManager.ActionAvailableGameSavesLoaded += ActionAvailableGameSavesLoaded;
			SA_Singleton<GooglePlaySavedGamesManager>.instance.LoadAvailableSavedGames();
		}else {
			SA_Singleton<GooglePlayConnection>.instance.connect ();
		}
	}
	
	private void ActionAvailableGameSavesLoaded(GooglePlayResult res) {
		// Removed first, so each LoadSavedGames call handles exactly one list result.
		GooglePlaySavedGamesManager.ActionAvailableGameSavesLoaded -= ActionAvailableGameSavesLoaded;
		
		if(res.isSuccess) {
			
			// Only the first entry of AvailableGameSaves is loaded, by its title; with no saves
			// nothing happens and no message is shown.
			if(SA_Singleton<GooglePlaySavedGamesManager>.instance.AvailableGameSaves.Count > 0) {
				
				GP_SnapshotMeta meta = SA_Singleton<GooglePlaySavedGamesManager>.instance.AvailableGameSaves[0];
				SA_Singleton<GooglePlaySavedGamesManager>.instance.LoadSpanshotByName(meta.Title);
			}
		} else {
			AndroidMessage.Create("Fail", "Available Game Saves Load failed");
		}
	}


	
	/// <summary>
	/// Permanent listener from init, so it receives every snapshot load result, including the ones
	/// started by LoadSpanshotByName.
	/// </summary>
	private void ActionGameSaveLoaded(GP_SpanshotLoadResult result) {
		if(result.isSuccess) {
			Debug.Log("Snapshot.Title: " + result.Snapshot.meta.Title);
			Debug.Log("Snapshot.Description: " + result.Snapshot.meta.Description);
			Debug.Log("Snapshot.CoverImageUrl): " + result.Snapshot.meta.CoverImageUrl);
			Debug.Log("Snapshot.LastModifiedTimestamp: " + result.Snapshot.meta.LastModifiedTimestamp);
			Debug.Log("Snapshot.stringData: " + result.Snapshot.stringData);
			Debug.Log("Snapshot.bytes.Length: " + result.Snapshot.bytes.Length);
			
			// The parsed JSON stays in loadData until the player answers the dialog, when
			// resetData reads it.
			loadData = JsonMapper.ToObject(result.Snapshot.stringData);


			// The dialog shows the snapshot description, which CreateNewSnapshot set to the save
			// time.
			AndroidDialog dialog = AndroidDialog.Create("Data Loaded!!",
			                "DATE : " + result.Snapshot.meta.Description);
			
			dialog.OnComplete += OnSpanshotLoadDialogComplete;
			
		} else {
			AndroidMessage.Create("Fail", "Game Saves failed!");
			
		}
	}
	
	/// <summary>
	/// Only YES applies the save; any other answer leaves current progress as it is and loadData
	/// unused.
	/// </summary>
	private void OnSpanshotLoadDialogComplete(AndroidDialogResult res) {
		switch(res) {
		case AndroidDialogResult.YES:
			resetData();
			break;
		}
	}


	/// <summary>
	/// Holds the last successfully loaded snapshot; it is null until one loads, and each new load
	/// replaces it.
	/// </summary>
	private JsonData loadData;

	
	/// <summary>
	/// Each numeric key is parsed into its Vars field and written to PlayerPrefs under the same
	/// key, in getSaveData's order. The writes happen one by one, so an int.Parse failure partway
	/// leaves the earlier values already changed.
	/// </summary>
	void resetData() {


		Vars.date =  int.Parse(loadData["date"].ToString());
		PlayerPrefs.SetInt("date", Vars.date);

		Vars.dailyEvent =  int.Parse(loadData["dailyEvent"].ToString());
		PlayerPrefs.SetInt("dailyEvent", Vars.dailyEvent);

		Vars.tutorial =  int.Parse(loadData["tutorial"].ToString());
		PlayerPrefs.SetInt("tutorial", Vars.tutorial);


		/// variables ///
		Vars.gem =  int.Parse(loadData["gem"].ToString());
		PlayerPrefs.SetInt("gem", Vars.gem);

		Vars.soul =  int.Parse(loadData["soul"].ToString());
		PlayerPrefs.SetInt("soul", Vars.soul);


		Vars.gold =  int.Parse(loadData["gold"].ToString());
		PlayerPrefs.SetInt("gold", Vars.gold);



		Vars.stage =  int.Parse(loadData["stage"].ToString());
		PlayerPrefs.SetInt("stage", Vars.stage);


		//룬 

		Vars.rune_level_1 =  int.Parse(loadData["rune_level_1"].ToString());
		PlayerPrefs.SetInt("rune_level_1", Vars.rune_level_1);

		Vars.rune_level_2 =  int.Parse(loadData["rune_level_2"].ToString());
		PlayerPrefs.SetInt("rune_level_2", Vars.rune_level_2);

		Vars.rune_level_3 =  int.Parse(loadData["rune_level_3"].ToString());
		PlayerPrefs.SetInt("rune_level_3", Vars.rune_level_3);

		Vars.rune_level_4 =  int.Parse(loadData["rune_level_4"].ToString());
		PlayerPrefs.SetInt("rune_level_4", Vars.rune_level_4);

		////


		Vars.addTapPower =  int.Parse(loadData["addTapPower"].ToString());
		PlayerPrefs.SetInt("addTapPower", Vars.addTapPower);

		Vars.autoSkill =  int.Parse(loadData["autoSkill"].ToString());
		PlayerPrefs.SetInt("autoSkill", Vars.autoSkill);


		Vars.lucky =  int.Parse(loadData["lucky"].ToString());
		PlayerPrefs.SetInt("lucky", Vars.lucky);


		Vars.autoGet =  int.Parse(loadData["autoGet"].ToString());
		PlayerPrefs.SetInt("autoGet", Vars.autoGet);


		/// hero ///
		Vars.hero_1_att =  int.Parse(loadData["hero_1_att"].ToString());
		PlayerPrefs.SetInt("hero_1_att", Vars.hero_1_att);

		Vars.hero_1_addAttLevel =  int.Parse(loadData["hero_1_addAttLevel"].ToString());
		PlayerPrefs.SetInt("hero_1_addAttLevel", Vars.hero_1_addAttLevel);


		Vars.hero_1_addSkillLevel =  int.Parse(loadData["hero_1_addSkillLevel"].ToString());
		PlayerPrefs.SetInt("hero_1_addSkillLevel", Vars.hero_1_addSkillLevel);


		Vars.hero_1_weaponNum =  int.Parse(loadData["hero_1_weaponNum"].ToString());
		PlayerPrefs.SetInt("hero_1_weaponNum", Vars.hero_1_weaponNum);


		Vars.hero_1_armorNum =  int.Parse(loadData["hero_1_armorNum"].ToString());
		PlayerPrefs.SetInt("hero_1_armorNum", Vars.hero_1_armorNum);

		///
		Vars.hero_2_enable =  int.Parse(loadData["hero_2_enable"].ToString());
		PlayerPrefs.SetInt("hero_2_enable", Vars.hero_2_enable);

		Vars.hero_2_att =  int.Parse(loadData["hero_2_att"].ToString());
		PlayerPrefs.SetInt("hero_2_att", Vars.hero_2_att);

		Vars.hero_2_addAttLevel =  int.Parse(loadData["hero_2_addAttLevel"].ToString());
		PlayerPrefs.SetInt("hero_2_addAttLevel", Vars.hero_2_addAttLevel);


		Vars.hero_2_addSkillLevel =  int.Parse(loadData["hero_2_addSkillLevel"].ToString());
		PlayerPrefs.SetInt("hero_2_addSkillLevel", Vars.hero_2_addSkillLevel);


		Vars.hero_2_weaponNum =  int.Parse(loadData["hero_2_weaponNum"].ToString());
		PlayerPrefs.SetInt("hero_2_weaponNum", Vars.hero_2_weaponNum);


		Vars.hero_2_armorNum =  int.Parse(loadData["hero_2_armorNum"].ToString());
		PlayerPrefs.SetInt("hero_2_armorNum", Vars.hero_2_armorNum);

		///
		Vars.hero_3_enable =  int.Parse(loadData["hero_3_enable"].ToString());
		PlayerPrefs.SetInt("hero_3_enable", Vars.hero_3_enable);

		Vars.hero_3_att =  int.Parse(loadData["hero_3_att"].ToString());
		PlayerPrefs.SetInt("hero_3_att", Vars.hero_3_att);

		Vars.hero_3_addAttLevel =  int.Parse(loadData["hero_3_addAttLevel"].ToString());
		PlayerPrefs.SetInt("hero_3_addAttLevel", Vars.hero_3_addAttLevel);


		Vars.hero_3_addSkillLevel =  int.Parse(loadData["hero_3_addSkillLevel"].ToString());
		PlayerPrefs.SetInt("hero_3_addSkillLevel", Vars.hero_3_addSkillLevel);


		Vars.hero_3_weaponNum =  int.Parse(loadData["hero_3_weaponNum"].ToString());
		PlayerPrefs.SetInt("hero_3_weaponNum", Vars.hero_3_weaponNum);


		Vars.hero_3_armorNum =  int.Parse(loadData["hero_3_armorNum"].ToString());
		PlayerPrefs.SetInt("hero_3_armorNum", Vars.hero_3_armorNum);

		///
		Vars.hero_4_enable =  int.Parse(loadData["hero_4_enable"].ToString());
		PlayerPrefs.SetInt("hero_4_enable", Vars.hero_4_enable);
		
		Vars.hero_4_att =  int.Parse(loadData["hero_4_att"].ToString());
		PlayerPrefs.SetInt("hero_4_att", Vars.hero_4_att);
		
		Vars.hero_4_addAttLevel =  int.Parse(loadData["hero_4_addAttLevel"].ToString());
		PlayerPrefs.SetInt("hero_4_addAttLevel", Vars.hero_4_addAttLevel);

		
		Vars.hero_4_addSkillLevel =  int.Parse(loadData["hero_4_addSkillLevel"].ToString());
		PlayerPrefs.SetInt("hero_4_addSkillLevel", Vars.hero_4_addSkillLevel);

		
		Vars.hero_4_weaponNum =  int.Parse(loadData["hero_4_weaponNum"].ToString());
		PlayerPrefs.SetInt("hero_4_weaponNum", Vars.hero_4_weaponNum);

		
		Vars.hero_4_armorNum =  int.Parse(loadData["hero_4_armorNum"].ToString());
		PlayerPrefs.SetInt("hero_4_armorNum", Vars.hero_4_armorNum);

		///
		Vars.hero_5_enable =  int.Parse(loadData["hero_5_enable"].ToString());
		PlayerPrefs.SetInt("hero_5_enable", Vars.hero_5_enable);
		
		Vars.hero_5_att =  int.Parse(loadData["hero_5_att"].ToString());
		PlayerPrefs.SetInt("hero_5_att", Vars.hero_5_att);
		
		Vars.hero_5_addAttLevel =  int.Parse(loadData["hero_5_addAttLevel"].ToString());
		PlayerPrefs.SetInt("hero_5_addAttLevel", Vars.hero_5_addAttLevel);

		
		Vars.hero_5_addSkillLevel =  int.Parse(loadData["hero_5_addSkillLevel"].ToString());
		PlayerPrefs.SetInt("hero_5_addSkillLevel", Vars.hero_5_addSkillLevel);

		
		Vars.hero_5_weaponNum =  int.Parse(loadData["hero_5_weaponNum"].ToString());
		PlayerPrefs.SetInt("hero_5_weaponNum", Vars.hero_5_weaponNum);

		
		Vars.hero_5_armorNum =  int.Parse(loadData["hero_5_armorNum"].ToString());
		PlayerPrefs.SetInt("hero_5_armorNum", Vars.hero_5_armorNum);





		
		// The comma-separated strings go to PlayerPrefs unchanged and are read back below to
		// rebuild the lists and arrays.
		PlayerPrefs.SetString("w_collect_1",loadData["w_collect_1"].ToString());
		PlayerPrefs.SetString("w_collect_2",loadData["w_collect_2"].ToString());
		PlayerPrefs.SetString("w_collect_3",loadData["w_collect_3"].ToString());
		PlayerPrefs.SetString("w_collect_4",loadData["w_collect_4"].ToString());
		PlayerPrefs.SetString("w_collect_5",loadData["w_collect_5"].ToString());
		PlayerPrefs.SetString("a_collect_1",loadData["a_collect_1"].ToString());
		PlayerPrefs.SetString("a_collect_2",loadData["a_collect_2"].ToString());
		PlayerPrefs.SetString("items_1",loadData["items_1"].ToString());
		PlayerPrefs.SetString("items_2",loadData["items_2"].ToString());
		PlayerPrefs.SetString("items_3",loadData["items_3"].ToString());
		PlayerPrefs.SetString("items_4",loadData["items_4"].ToString());
		PlayerPrefs.SetString("items_5",loadData["items_5"].ToString());
		PlayerPrefs.SetString("armor_1",loadData["armor_1"].ToString());
		PlayerPrefs.SetString("armor_2",loadData["armor_2"].ToString());





		string items1 = PlayerPrefs.GetString("items_1");
		string items2 = PlayerPrefs.GetString("items_2");
		string items3 = PlayerPrefs.GetString("items_3");
		string items4 = PlayerPrefs.GetString("items_4");
		string items5 = PlayerPrefs.GetString("items_5");
		string armors1 = PlayerPrefs.GetString("armor_1");
		string armors2 = PlayerPrefs.GetString("armor_2");		
		// Split on comma; the loop stops before the last piece, so stored text is expected to end
		// with a comma: "3,7," splits into "3","7","" and yields [3,7]. An empty string gives one
		// empty piece and an empty list.
		string[] items1Arr = items1.Split("," [0]);
		// Each list is replaced by a new one, not appended to.
		Vars.items_1 = new List<int>();
		for(int i=0; i<items1Arr.Length-1;i++) {
			Vars.items_1.Add(int.Parse(items1Arr[i]));
		}
		
		string[] items2Arr = items2.Split("," [0]);
		Vars.items_2 = new List<int>();
		for(int i=0; i<items2Arr.Length-1;i++) {
			Vars.items_2.Add(int.Parse(items2Arr[i]));
		}
		
		string[] items3Arr = items3.Split("," [0]);
		Vars.items_3 = new List<int>();
		for(int i=0; i<items3Arr.Length-1;i++) {
			Vars.items_3.Add(int.Parse(items3Arr[i]));
		}
		
		string[] items4Arr = items4.Split("," [0]);
		Vars.items_4 = new List<int>();
		for(int i=0; i<items4Arr.Length-1;i++) {
			Vars.items_4.Add(int.Parse(items4Arr[i]));
		}
		
		string[] items5Arr = items5.Split("," [0]);
		Vars.items_5 = new List<int>();
		for(int i=0; i<items5Arr.Length-1;i++) {
			Vars.items_5.Add(int.Parse(items5Arr[i]));
		}
		
		string[] armors1Arr = armors1.Split("," [0]);
		Vars.armor_1 = new List<int>();
		for(int i=0; i<armors1Arr.Length-1;i++) {
			Vars.armor_1.Add(int.Parse(armors1Arr[i]));
		}
		
		string[] armors2Arr = armors2.Split("," [0]);
		Vars.armor_2 = new List<int>();
		for(int i=0; i<armors2Arr.Length-1;i++) {
			Vars.armor_2.Add(int.Parse(armors2Arr[i]));
		}
		
		
		// All collection arrays are zeroed first, so slots past the saved list's length end up 0;
		// the bound comes from weaponCollect_1 for all five weapon arrays and from armorCollect_1
		// for both armor arrays.
		for(int i=0; i<Vars.weaponCollect_1.Length;i++) {
			Vars.weaponCollect_1[i] = 0;
			Vars.weaponCollect_2[i] = 0;
			Vars.weaponCollect_3[i] = 0;
			Vars.weaponCollect_4[i] = 0;
			Vars.weaponCollect_5[i] = 0;
		}
		
		for(int i=0; i<Vars.armorCollect_1.Length;i++) {
			Vars.armorCollect_1[i] = 0;
			Vars.armorCollect_2[i] = 0;
			
		}
		
		string weapon_1 = PlayerPrefs.GetString("w_collect_1");
		string weapon_2 = PlayerPrefs.GetString("w_collect_2");
		string weapon_3 = PlayerPrefs.GetString("w_collect_3");
		string weapon_4 = PlayerPrefs.GetString("w_collect_4");
		string weapon_5 = PlayerPrefs.GetString("w_collect_5");
		string armor_1 = PlayerPrefs.GetString("a_collect_1");
		string armor_2 = PlayerPrefs.GetString("a_collect_2");
		
		
		// Same trailing-comma rule as the item lists; the saved text must not hold more values
		// than the target array, or the indexed write throws.
		string[] sp_weapon_2 = weapon_1.Split("," [0]);
		string[] sp_weapon_4 = weapon_2.Split("," [0]);
		string[] sp_weapon_5 = weapon_3.Split("," [0]);
		string[] sp_weapon_6 = weapon_4.Split("," [0]);
		string[] sp_weapon_7 = weapon_5.Split("," [0]);
		
		string[] sp_armor_9 = armor_1.Split("," [0]);
		string[] sp_armor_10 = armor_2.Split("," [0]);
		
		
		// Example: w_collect_1 holding "1,0,1," sets weaponCollect_1[0..2] to 1, 0, 1 and leaves
		// the rest 0.
		for(int i=0; i<sp_weapon_2.Length-1;i++) {
			Vars.weaponCollect_1[i]  = int.Parse(sp_weapon_2[i]);
		}
		for(int i=0; i<sp_weapon_4.Length-1;i++) {
			Vars.weaponCollect_2[i]  = int.Parse(sp_weapon_4[i]);
		}
		for(int i=0; i<sp_weapon_5.Length-1;i++) {
			Vars.weaponCollect_3[i]  = int.Parse(sp_weapon_5[i]);
		}
		for(int i=0; i<sp_weapon_6.Length-1;i++) {
			Vars.weaponCollect_4[i]  = int.Parse(sp_weapon_6[i]);
		}
		for(int i=0; i<sp_weapon_7.Length-1;i++) {
			Vars.weaponCollect_5[i]  = int.Parse(sp_weapon_7[i]);
		}
		
		for(int i=0; i<sp_armor_9.Length-1;i++) {
			Vars.armorCollect_1[i]  = int.Parse(sp_armor_9[i]);
		}
		for(int i=0; i<sp_armor_10.Length-1;i++) {
			Vars.armorCollect_2[i]  = int.Parse(sp_armor_10[i]);
		}


		// Hides the banner through the static reference and unpauses before the scene reload.
		Vars.gpgmanager.banner.Hide ();
		Vars.pause = false;
		// Reloading Main makes the scene start again from the restored Vars and PlayerPrefs.
		Application.LoadLevel("Main");

		
	}

	/// <summary>
	/// 업적
	/// </summary>
	private string[] achievementIds = new string[6]{"ACHIEVEMENT_ID_1_PLACEHOLDER","ACHIEVEMENT_ID_2_PLACEHOLDER","ACHIEVEMENT_ID_3_PLACEHOLDER","ACHIEVEMENT_ID_4_PLACEHOLDER","ACHIEVEMENT_ID_5_PLACEHOLDER","ACHIEVEMENT_ID_6_PLACEHOLDER"};

	/// <summary>
	/// num indexes achievementIds from 1: 1 to 3 add count steps, e.g. num 2 increments
	/// achievementIds[1] by count, while 4 and 5 unlock outright and ignore count. Any other num,
	/// including 6, makes no call, and nothing is sent while disconnected.
	/// </summary>
	public void unlockAchievmnet(int num, int count) {
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			if(num == 1) {

				SA_Singleton<GooglePlayManager>.instance.IncrementAchievementById(achievementIds[num-1], count); 
			}
			if(num == 2) {
				SA_Singleton<GooglePlayManager>.instance.IncrementAchievementById(achievementIds[num-1], count); 
			}
			if(num == 3) {
				SA_Singleton<GooglePlayManager>.instance.IncrementAchievementById(achievementIds[num-1], count); 
			}
			if(num == 4) {
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById (achievementIds[num-1]); 
			}
			if(num == 5) {
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById (achievementIds[num-1]); 
			}
		}
	}

	void OnApplicationPause(bool b) {
		if(b) {
		} else {
		}
	}


	/// <summary>
	/// Writes Vars.adTime to PlayerPrefs under "adTime"; OnDestroy calls it so the value is stored
	/// when this object is destroyed.
	/// </summary>
	public void saveAdTime() {
		
		PlayerPrefs.SetFloat ("adTime", Vars.adTime);
		Debug.Log ("saveAdTime     Vars.adTime " + Vars.adTime);
	}

}
