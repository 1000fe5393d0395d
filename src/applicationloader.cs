/*
 * Runs the main menu: Awake and Start set up Unity Ads, Chartboost and AdColony, and Start sends a
 * ping when the connection allows it. When game() finds that ping finished and more than 60
 * seconds have passed since the last such click, it shows an ad picked by the stored "adtoshow"
 * counter. Otherwise it loads "scene" at once. Each ad path loads "scene" from its own callback,
 * and the Chartboost close handler is hooked in OnEnable and unhooked in OnDisable.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;

public class applicationloader : MonoBehaviour
{
	private const bool allowCarrierDataNetwork = false;

	private const string pingAddress = "8.8.8.8";

	private const float waitingTime = 2f;

	private string appId = "YOUR_ADCOLONY_APP_ID";

	private string zoneString = "YOUR_ADCOLONY_ZONE_ID";

	public GameObject black;

	private Ping ping;

	private float pingStartTime;

	private void Awake()
	{
		AdColony.OnVideoFinished = this.OnVideoFinished;
		Chartboost.cacheInterstitial(CBLocation.MainMenu);
		if (Advertisement.isSupported)
		{
			Advertisement.allowPrecache = true;
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		}
		else
		{
			Debug.Log("Platform not supported");
		}
		// Time.time is near zero only just after the app launches, so the click timer resets once
		// per launch but not when the menu is reloaded later.
		if (Time.time <= 0f)
		{
			PlayerPrefs.SetFloat("timeforclick", 0f);
			PlayerPrefs.Save();
		}
	}

	public void ConfigureZoneString()
	{
		this.appId = "YOUR_ADCOLONY_APP_ID";
		this.zoneString = "YOUR_ADCOLONY_ZONE_ID";
	}

	/// <summary>
	/// Ends the Chartboost path and hides the overlay that game() turned on.
	/// </summary>
	private void didCloseInterstitial(CBLocation location)
	{
		this.black.SetActive(false);
		Application.LoadLevelAsync("scene");
	}

	public void exit()
	{
		Application.Quit();
	}

	public void game()
	{
		if (this.ping != null)
		{
			bool dropPing = true;
			if (this.ping.isDone)
			{
				// Example: a stored click at 10 and a current time of 75 give 65 > 60, so an ad is
				// shown; the stamp below is updated whether or not an ad ran.
				if (Time.time - PlayerPrefs.GetFloat("timeforclick") > 60f)
				{
					this.black.SetActive(true);
					if (PlayerPrefs.GetInt("adtoshow") == 0)
					{
						ShowOptions showOptions = new ShowOptions();
						showOptions.resultCallback = delegate(ShowResult result)
						{
							Application.LoadLevelAsync("scene");
						};
						Advertisement.Show(null, showOptions);
					}
					if (PlayerPrefs.GetInt("adtoshow") == 1)
					{
						Chartboost.showInterstitial(CBLocation.MainMenu);
					}
					// When no AdColony video is available, the level loads without one.
					if (PlayerPrefs.GetInt("adtoshow") == 2 && AdColony.IsVideoAvailable(this.zoneString))
					{
						AdColony.ShowVideoAd(this.zoneString);
					}
					else if (PlayerPrefs.GetInt("adtoshow") == 2)
					{
						Application.LoadLevelAsync("scene");
					}
					// Rotation: 0 becomes 1, 1 becomes 2, and 2 wraps to 0, so successive ad
					// clicks cycle through the three networks.
					if (PlayerPrefs.GetInt("adtoshow") == 2)
					{
						PlayerPrefs.SetInt("adtoshow", 0);
					}
					else
					{
						PlayerPrefs.SetInt("adtoshow", PlayerPrefs.GetInt("adtoshow") + 1);
					}
					PlayerPrefs.Save();
				}
				else
				{
					Application.LoadLevelAsync("scene");
				}
				PlayerPrefs.SetFloat("timeforclick", Time.time);
				PlayerPrefs.Save();
			}
			else if (Time.time - this.pingStartTime < applicationloader.waitingTime)
			{
				dropPing = false;
			}
			else
			{
				Application.LoadLevelAsync("scene");
			}
			if (dropPing)
			{
				this.ping = null;
			}
		}
		else
		{
			Application.LoadLevelAsync("scene");
		}
	}

	public void leaderboard()
	{
		Application.LoadLevelAsync("leaderboard");
	}

	public void OnAdAvailabilityChange(bool availability, string zoneId)
	{
	}

	private void OnDisable()
	{
		Chartboost.didCloseInterstitial -= this.didCloseInterstitial;
	}

	private void OnEnable()
	{
		Chartboost.didCloseInterstitial += this.didCloseInterstitial;
	}

	private void OnVideoFinished(bool ad_was_shown)
	{
		Application.LoadLevelAsync("scene");
	}

	private void Start()
	{
		this.ConfigureZoneString();
		AdColony.Configure("1.0", this.appId, new string[]
		{
			this.zoneString
		});
		AdColony.OnAdAvailabilityChange = this.OnAdAvailabilityChange;
		NetworkReachability internetReachability = Application.internetReachability;
		bool sendPing;
		// A ping is sent on a local-area network, on carrier data only where allowCarrierDataNetwork
		// is set; without one there are no ads.
		if (internetReachability != NetworkReachability.NotReachable)
		{
			if (internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
			{
				sendPing = applicationloader.allowCarrierDataNetwork;
			}
			else
			{
				sendPing = true;
			}
		}
		else
		{
			sendPing = false;
		}
		if (!sendPing)
		{
			return;
		}
		this.ping = new Ping(applicationloader.pingAddress);
		this.pingStartTime = Time.time;
	}

	private void Update()
	{
	}
}
