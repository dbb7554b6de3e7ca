using GoogleMobileAds.Api;
using UnityEngine;

public class Scoreboard : MonoBehaviour {
    private float timeLeft=30;
	BannerView bannerView;
	private InterstitialAd interstitial;
    public GameObject hint_pos;
    public GameObject found_pos;
    public GameObject[] hints;
    public Sprite[] founds;
	public GameObject[] obj_founds;
    public GameObject circle;
    public GameObject panelCompleted;
    public GameObject panelTimeout;
    public GameObject bar;
    public GameObject ad_pos;

    float barStep;
    int hintIndex;
    int foundIndex;
    int timeout;

    // Use this for initialization
    void Start () {
        audio.Play();
		hintIndex = 0;
		foundIndex = 0;
		timeout = 0;
		var size = Screen.width / Screen.dpi;
		Debug.Log ("Screen Width: " + size);
		RequestBanner ();
		RequestInterstitial ();

        Instantiate(hints[hintIndex],hint_pos.transform.position,hint_pos.transform.rotation);
        found_pos.GetComponent<SpriteRenderer>().sprite = founds[foundIndex];
        hintIndex++;
        barStep = bar.transform.localScale.y / this.timeLeft;
        barStep = barStep * 0.02f;
    }
	
    void FixedUpdate()
    {
		if (this.timeLeft == 30) {
			bannerView.Show ();
		}
        this.timeLeft -= Time.deltaTime;
        
        if (timeLeft > 0 && foundIndex < 5)
        {
            bar.transform.localScale -= new Vector3(0, barStep, 0);
            clickFound();
        }else if (foundIndex > 4)
        {
            audio.Stop();
            Debug.Log("Level Completed");
            int nextLevel = PlayerPrefs.GetInt("Level_Selected");
			nextLevel++;
			Debug.Log("Next Level: "+nextLevel+" Active: "+PlayerPrefs.GetInt("Level_Active"));
			if (nextLevel < 11) {
				if(PlayerPrefs.GetInt("Level_Active") < nextLevel){
					PlayerPrefs.SetInt("Level_Active",nextLevel);
					Debug.Log("Yes Activated");
				}
			}

            panelCompleted.SetActive(true);
        }else
        {
            audio.Stop();
            timeout = 1;
            Debug.Log("Game Over");
            panelTimeout.SetActive(true);
        }

    }
	
	private void clickFound(){
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                Vector2 tapPosition = new Vector2(touch.position.x, touch.position.y);
                
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(tapPosition), Vector2.zero);
                
                if (hit)
                {
                    if (hit.transform.tag.Equals("found"))
                    {
                        showRing(hit.transform.name);
                        Debug.Log("founds Index: " + foundIndex);
                        foundIndex++;
                        found_pos.GetComponent<SpriteRenderer>().sprite = founds[foundIndex];
                    }
                }
            }else if(touch.phase == TouchPhase.Ended)
            {
                Vector2 tapPosition = new Vector2(touch.position.x, touch.position.y);

                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(tapPosition), Vector2.zero);

                if (hit)
                {
                    if (hit.transform.tag.Equals("hint") && hintIndex < 3)
                    {
                        Debug.Log("Hint index: "+hintIndex);
                        Destroy(hit.transform.gameObject);
                        Instantiate(hints[hintIndex],hint_pos.transform.position,hint_pos.transform.rotation);
                        getHint();
                        found_pos.GetComponent<SpriteRenderer>().sprite = founds[foundIndex];
                    }
                }

            }
        }
    }
    private void showRing(string name)
    {
        if (name.Equals("1a") || name.Equals("1b"))
        {
            Instantiate(circle, obj_founds[0].transform.position, obj_founds[0].transform.rotation);
            Instantiate(circle, obj_founds[1].transform.position, obj_founds[1].transform.rotation);
            Destroy(obj_founds[0].gameObject);
            Destroy(obj_founds[1].gameObject);
        }else if (name.Equals("2a") || name.Equals("2b"))
        {
            Instantiate(circle, obj_founds[2].transform.position, obj_founds[2].transform.rotation);
            Instantiate(circle, obj_founds[3].transform.position, obj_founds[3].transform.rotation);
            Destroy(obj_founds[2].gameObject);
            Destroy(obj_founds[3].gameObject);
        }else if (name.Equals("3a") || name.Equals("3b"))
        {
            Instantiate(circle, obj_founds[4].transform.position, obj_founds[4].transform.rotation);
            Instantiate(circle, obj_founds[5].transform.position, obj_founds[5].transform.rotation);
            Destroy(obj_founds[4].gameObject);
            Destroy(obj_founds[5].gameObject);
        }else if (name.Equals("4a") || name.Equals("4b"))
        {
            Instantiate(circle, obj_founds[6].transform.position, obj_founds[6].transform.rotation);
            Instantiate(circle, obj_founds[7].transform.position, obj_founds[7].transform.rotation);
            Destroy(obj_founds[6].gameObject);
            Destroy(obj_founds[7].gameObject);
        }else if (name.Equals("5a") || name.Equals("5b"))
        {
            Instantiate(circle, obj_founds[8].transform.position, obj_founds[8].transform.rotation);
            Instantiate(circle, obj_founds[9].transform.position, obj_founds[9].transform.rotation);
            Destroy(obj_founds[8].gameObject);
            Destroy(obj_founds[9].gameObject);
        }
    }

    public void getHint()
    {
        if (hintIndex < 3 && foundIndex < 5)
        {
            for (int i = 0; i < 10; i += 2)
            {
                if (obj_founds[i].gameObject != null)
                {
                    Instantiate(circle, obj_founds[i].transform.position, obj_founds[i].transform.rotation);
                    Instantiate(circle, obj_founds[i + 1].transform.position, obj_founds[i + 1].transform.rotation);
                    Destroy(obj_founds[i].gameObject);
                    Destroy(obj_founds[i + 1].gameObject);
                    foundIndex++;
                    hintIndex++;
				
                    break;
                }
            }
        }
    }

    public void setNextLevel()
    {
		bannerView.Hide ();
		bannerView.Destroy ();
		ShowInterstitial ();
        int currentLevel = PlayerPrefs.GetInt("Level_Selected");
        currentLevel += 1;
        if (currentLevel <= 10)
        {
        }
        else
        {
            currentLevel = 1;
        }
        PlayerPrefs.SetInt("Level_Selected", currentLevel);
        Application.LoadLevel("level" + currentLevel);
    }

    public void ReloadLevel()
    {
		bannerView.Hide ();
		bannerView.Destroy ();
		interstitial.Destroy ();
        Application.LoadLevel(Application.loadedLevel);
    }

    public void ExitGame()
    {
		bannerView.Hide ();
        Application.Quit();
    }

    public void MainMenu()
    {
		bannerView.Hide ();
		bannerView.Destroy ();
		interstitial.Destroy ();
        Application.LoadLevel("levels");
    }

    void OnApplicationPause(bool pauseStatus)
    {
		if (pauseStatus) {
			Application.Quit();
		}
    }

	#region Ads
	private void RequestBanner()
	{
		#if UNITY_ANDROID
		string adUnitId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
		#elif UNITY_IPHONE
		string adUnitId = "YOUR_IOS_BANNER_AD_UNIT_ID";
		#else
		string adUnitId = "unexpected_platform";
		#endif
		if(Screen.width / Screen.dpi < 7){
			bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
		}else{
			bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		}
		
		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}


	private void RequestInterstitial()
	{
		#if UNITY_ANDROID
		string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
		#elif UNITY_IPHONE
		string adUnitId = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
		#else
		string adUnitId = "unexpected_platform";
		#endif
		
		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
	
	// Returns an ad request.
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.Build();
	}
	
	private void ShowInterstitial(){
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			print("Interstitial is not ready yet.");
		}
	}
	#endregion
	
	#region BannerEvents
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
		
	}
	
	void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	#endregion
	
	#region InterstitialEvents
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosed event received");
		interstitial.Destroy ();
	}
	
	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
	#endregion
}
