// Stand-ins for the services around the game: Unity Ads, the Android native plugin's event
// dispatcher and singletons, AdMob, Google Analytics, Play Games sign-in, leaderboard, achievements
// and saved games (kept in memory for the run), Android toasts, messages, dialogs, share and web
// pages, and the Play store (no catalogue; it always answers unpaid). Each prints a line for what it
// is asked to do.
using System;
using System.Collections.Generic;
using System.Linq;
using UnionAssets.FLE;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	/// <summary>
	/// IsReady turns true as soon as Initialize runs and Show only prints, where the Unity Ads SDK
	/// waits for an ad to load and shows it.
	/// </summary>
	public static class Advertisement
	{
		static bool initialized;
		static Advertisement() { Host.resets.Add(() => initialized = false); }
		public static bool isSupported { get { return true; } }
		public static void Initialize(string appId, bool testMode) { initialized = true; Console.WriteLine("[ads] initialized"); }
		public static bool IsReady() { return initialized; }
		public static void Show() { Console.WriteLine("[ads] video ad shown"); }
	}
}

namespace UnionAssets.FLE
{
	public class CEvent
	{
		public CEvent(object data) { this.data = data; }
		public object data { get; }
	}

	public class EventDispatcher
	{
		readonly List<(string name, Delegate listener)> listeners = new List<(string, Delegate)>();
		public void addEventListener(string eventName, Action listener) { listeners.Add((eventName, listener)); }
		public void addEventListener(string eventName, Action<CEvent> listener) { listeners.Add((eventName, listener)); }
		public void removeEventListener(string eventName, Action listener) { listeners.Remove((eventName, listener)); }
		public void removeEventListener(string eventName, Action<CEvent> listener) { listeners.Remove((eventName, listener)); }

		public void dispatch(string eventName, object data = null)
		{
			foreach (var l in listeners.Where(l => l.name == eventName).ToArray())
			{
				if (l.listener is Action a) a();
				else ((Action<CEvent>)l.listener)(new CEvent(data));
			}
		}
	}
}

public class SA_Singleton<T> : EventDispatcher where T : SA_Singleton<T>, new()
{
	static T single;
	public static T instance
	{
		get
		{
			if (single == null)
			{
				single = new T();
				Host.resets.Add(() => single = null);
			}
			return single;
		}
	}
	public static bool IsDestroyed { get { return false; } }
}

public class AndroidNativeExampleBase : MonoBehaviour
{
	public virtual void Awake() { }
}

public enum GADBannerSize { BANNER }

public class GoogleMobileAdBanner
{
	bool shown = true;
	public void Show() { if (!shown) Console.WriteLine("[admob] banner shown"); shown = true; }
	public void Hide() { if (shown) Console.WriteLine("[admob] banner hidden"); shown = false; }
}

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
	public void Init(string adUnitId) { Console.WriteLine("[admob] initialized"); }
	public void SetInterstisialsUnitID(string adUnitId) { }
	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) { return new GoogleMobileAdBanner(); }
	/// <summary>
	/// Reports the ad as loaded at once, inside this call, where a real AdMob load completes later.
	/// </summary>
	public void LoadInterstitialAd() { dispatch("on_interstitial_ad_loaded"); }
	public void ShowInterstitialAd()
	{
		Console.WriteLine("[admob] interstitial ad shown");
		dispatch("on_interstitial_ad_opened");
	}
}

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
	public void StartTracking() { Console.WriteLine("[analytics] tracking started"); }
	public void SendEvent(string category, string action, string label) { Console.WriteLine("[analytics] " + category + " " + action + " " + label); }
}

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnectionResult { public bool IsSuccess; }

public class GooglePlayResult
{
	public bool isSuccess;
	public string message = "";
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;
	public static event Action<GPConnectionState> ActionConnectionStateChanged;

	static GooglePlayConnection()
	{
		Host.resets.Add(() => { state = GPConnectionState.STATE_DISCONNECTED; ActionConnectionResultReceived = null; ActionConnectionStateChanged = null; });
	}

	/// <summary>
	/// Signs in at once without any account prompt, and a second call does nothing.
	/// </summary>
	public void connect()
	{
		if (state == GPConnectionState.STATE_CONNECTED) return;
		state = GPConnectionState.STATE_CONNECTED;
		Console.WriteLine("[play games] player signed in");
		ActionConnectionResultReceived?.Invoke(new GooglePlayConnectionResult { IsSuccess = true });
		ActionConnectionStateChanged?.Invoke(state);
		dispatch("player_connected");
	}
}

public class GPLeaderBoard
{
	public string id;
	public long score;
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public static event Action<string> ActionOAuthTokenLoaded;
	public static event Action<List<string>> ActionAvailableDeviceAccountsLoaded;
	static GooglePlayManager() { Host.resets.Add(() => { ActionOAuthTokenLoaded = null; ActionAvailableDeviceAccountsLoaded = null; }); }

	readonly Dictionary<string, GPLeaderBoard> boards = new Dictionary<string, GPLeaderBoard>();
	readonly Dictionary<string, int> achievements = new Dictionary<string, int>();
	readonly HashSet<string> unlocked = new HashSet<string>();

	/// <summary>
	/// Always hands over the fixed token "local-token".
	/// </summary>
	public void LoadToken() { ActionOAuthTokenLoaded?.Invoke("local-token"); }

	public void SubmitScoreById(string leaderboardId, long score)
	{
		if (!boards.TryGetValue(leaderboardId, out GPLeaderBoard board)) boards[leaderboardId] = board = new GPLeaderBoard { id = leaderboardId };
		board.score = Math.Max(board.score, score);
		dispatch("score_submited", new GooglePlayResult { isSuccess = true });
	}

	/// <summary>
	/// Prints the best score kept in memory instead of opening the Play Games leaderboard screen.
	/// </summary>
	public void ShowLeaderBoardById(string leaderboardId)
	{
		GPLeaderBoard board = GetLeaderBoard(leaderboardId);
		Console.WriteLine("[leaderboard] best score: " + (board == null ? "none" : board.score.ToString()));
	}

	public void LoadLeaderBoards() { dispatch("leaderboards_loaded", new GooglePlayResult { isSuccess = true }); }
	public GPLeaderBoard GetLeaderBoard(string leaderboardId) { boards.TryGetValue(leaderboardId, out GPLeaderBoard b); return b; }

	/// <summary>
	/// Steps add up without limit and never unlock the achievement, unlike Play Games, which caps
	/// them at the achievement's total and unlocks it there.
	/// </summary>
	public void IncrementAchievementById(string achievementId, int numsteps)
	{
		achievements.TryGetValue(achievementId, out int steps);
		achievements[achievementId] = steps + numsteps;
	}

	public void UnlockAchievementById(string achievementId) { unlocked.Add(achievementId); }
	public void ResetAllAchievements() { achievements.Clear(); unlocked.Clear(); }

	public void ShowAchievementsUI()
	{
		Console.WriteLine("[achievements] " + (achievements.Count + unlocked.Count == 0 ? "none yet" : string.Join(", ",
			achievements.Select(a => a.Key + " " + a.Value + " steps").Concat(unlocked.Select(u => u + " unlocked")))));
	}
}

public class GP_SnapshotMeta
{
	public string Title, Description, CoverImageUrl = "";
	public long LastModifiedTimestamp;
}

public class GP_Snapshot
{
	public GP_SnapshotMeta meta;
	public string stringData;
	public byte[] bytes;
}

public class GP_SpanshotLoadResult : GooglePlayResult
{
	public GP_Snapshot Snapshot;
}

public class GooglePlaySavedGamesManager : SA_Singleton<GooglePlaySavedGamesManager>
{
	public static event Action<GP_SpanshotLoadResult> ActionGameSaveResult;
	public static event Action<GP_SpanshotLoadResult> ActionGameSaveLoaded;
	public static event Action<GooglePlayResult> ActionAvailableGameSavesLoaded;
	static GooglePlaySavedGamesManager()
	{
		Host.resets.Add(() => { ActionGameSaveResult = null; ActionGameSaveLoaded = null; ActionAvailableGameSavesLoaded = null; });
	}

	readonly List<GP_Snapshot> snapshots = new List<GP_Snapshot>();
	public List<GP_SnapshotMeta> AvailableGameSaves = new List<GP_SnapshotMeta>();

	/// <summary>
	/// The cover image and played time are ignored; snapshots live in memory only and vanish when
	/// Host.Reset drops this singleton, where Play Games stores them on its servers.
	/// </summary>
	public void CreateNewSnapshot(string name, string description, Texture2D coverImage, string spanshotData, long PlayedTime)
	{
		snapshots.RemoveAll(s => s.meta.Title == name);
		var meta = new GP_SnapshotMeta { Title = name, Description = description, LastModifiedTimestamp = DateTimeOffset.Now.ToUnixTimeMilliseconds() };
		snapshots.Insert(0, new GP_Snapshot { meta = meta, stringData = spanshotData, bytes = System.Text.Encoding.UTF8.GetBytes(spanshotData) });
		Console.WriteLine("[saved games] snapshot " + name + " saved (" + spanshotData.Length + " characters)");
		ActionGameSaveResult?.Invoke(new GP_SpanshotLoadResult { isSuccess = true, message = "saved", Snapshot = snapshots[0] });
	}

	public void LoadAvailableSavedGames()
	{
		AvailableGameSaves = snapshots.Select(s => s.meta).ToList();
		ActionAvailableGameSavesLoaded?.Invoke(new GooglePlayResult { isSuccess = true });
	}

	public void LoadSpanshotByName(string name)
	{
		GP_Snapshot snapshot = snapshots.FirstOrDefault(s => s.meta.Title == name);
		ActionGameSaveLoaded?.Invoke(new GP_SpanshotLoadResult { isSuccess = snapshot != null, message = snapshot == null ? "not found" : "loaded", Snapshot = snapshot });
	}
}

public static class AndroidToast
{
	public static void ShowToastNotification(string text) { Console.WriteLine("[toast] " + text); }
}

public static class AndroidMessage
{
	public static void Create(string title, string message) { Console.WriteLine("[message] " + title + ": " + message); }
}

public enum AndroidDialogResult { YES, NO }

/// <summary>A yes/no dialog; it stays open until the player answers it (Answer).</summary>
public class AndroidDialog
{
	static AndroidDialog open;
	static AndroidDialog() { Host.resets.Add(() => open = null); }
	public event Action<AndroidDialogResult> OnComplete;

	public static AndroidDialog Create(string title, string message)
	{
		Console.WriteLine("[dialog] " + title + " " + message + " (answer yes or no)");
		return open = new AndroidDialog();
	}

	/// <summary>The player's answer to the open dialog; false when none is open.</summary>
	public static bool Answer(bool yes)
	{
		AndroidDialog dialog = open;
		open = null;
		dialog?.OnComplete?.Invoke(yes ? AndroidDialogResult.YES : AndroidDialogResult.NO);
		return dialog != null;
	}
}

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, string subject) { Console.WriteLine("[share] " + caption + " " + message); }
}

public static class AndroidNativeUtility
{
	public static void OpenAppRatingPage(string url) { Console.WriteLine("[open] " + url); }
}

public static class SA_StatusBar
{
	public static string text { set { Console.WriteLine("[status] " + value); } }
}

public class StoreProduct
{
	public string id;
	public string price = "";
}

public class StoreInventory
{
	public List<StoreProduct> products = new List<StoreProduct>();
	/// <summary>
	/// The inventory stays empty, so this gives null for every id, where a loaded store lists its
	/// products.
	/// </summary>
	public StoreProduct GetProductDetails(string id) { return products.FirstOrDefault(p => p.id == id); }
}

public class StorePurchase
{
	public string sku;
	public bool isSuccess;
	public string message;
}

/// <summary>The Play store. It has no catalogue and answers every purchase unpaid.</summary>
public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
	public static event Action<StorePurchase> ActionProductPurchased;
	/// <summary>Whether the store takes the payment for a product id: never, here.</summary>
	public static Func<string, bool> pays = id => false;
	static AndroidInAppPurchaseManager() { Host.resets.Add(() => { ActionProductPurchased = null; pays = id => false; }); }

	readonly List<string> asked = new List<string>();
	public StoreInventory inventory = new StoreInventory();

	public void addProduct(string id) { asked.Add(id); }
	public void loadStore() { Console.WriteLine("[store] connected; " + asked.Count + " products asked for, none in the catalogue"); }

	/// <summary>
	/// Answers at once and, unless a test sets pays, always as not paid.
	/// </summary>
	public void purchase(string id)
	{
		bool paid = pays(id);
		Console.WriteLine("[store] purchase " + id + ": " + (paid ? "paid" : "not paid"));
		ActionProductPurchased?.Invoke(new StorePurchase { sku = id, isSuccess = paid, message = paid ? "paid" : "payment not completed" });
	}
}
