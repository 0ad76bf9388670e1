/*
 * Runs a parking level's HUD and flow. OnEnable resets the timer and health, hides the star icons
 * and initializes the level. Update starts play on the first throttle or reverse input, pauses
 * with the HUD panel's visibility, advances elapsed time and ticks the level. Crashes and timeouts
 * go through setContinueFailPanel, and winGame records stars. Both swap panels through
 * UserInterface and show an interstitial.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameHud : CustomUnitySingleton<GameHud>{ 

    /// <summary>
    /// Seconds taken off elapsed time when continuing after a non-timeout fail, clamped at zero: 25
    /// becomes 15, and 7 becomes 0.
    /// </summary>
    const int BONUS_TIME = 10;
	public GameObject hudPanel;
	public GameObject gameContainer;
	public GameObject tutorialPanel;
	public GameObject failPanel;
	public GameObject completePanel;
    public ParkingBar parkingBar;
    public Text heartLabel;
    public GameObject[] starsObjects;
	public PlayerCar playerCar;
	public Text timeLabel;
    public GameObject blackScreen;
	/// <summary>
	/// Set to 0 on a crash or abandon and to 1 on a timeout; FailPanel indexes its titles with it.
	/// </summary>
	internal int failReasonIndex;
	internal LevelClass currentLevel;
	
    /// <summary>
    /// Seconds spent in Game state outside parking; timeLevel[2] is the limit, and timeLevel[0] and
    /// [1] are the star thresholds.
    /// </summary>
    internal float levelTime;
	internal ParkingState currentState;
    internal int health;

    bool hasGameContinued;

    public enum ParkingState
    {
        Pause,
        Init,
        Game,
        End
    }

    void OnEnable()
    {
        blackScreen.SetActive(true);
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
		
		UserInterface.Instance.setPanelEnabled();

        UserInterface.Instance.setBasePanel(hudPanel);
		parkingBar.gameObject.SetActive(false);
        gameContainer.SetActive(true);

        AnalyticsManager.Instance.levelEvent("LevelStart", -1);

        hasGameContinued = false;
        levelTime = 0;
        currentState = ParkingState.Init;
        // The level is read from LevelContainer before its map is activated and initialize runs,
        // so Update works on that same object.
        currentLevel = LevelContainer.Instance.currentLevel;
        LevelContainer.Instance.setActiveMap(currentLevel.mapObject);
        LevelContainer.Instance.setActiveLevel(DataManager.Instance.currentLevelNormal);
		
        currentLevel.initialize();

        foreach (GameObject star in starsObjects)
        {
            star.SetActive(false);
        }
        health = DataManager.Instance.maxHealth;
        heartLabel.text = health.ToString();
        blackScreen.SetActive(false);
    }
	
	public void ShowInterstitial()
	{
		print ("ShowingAdIZI");
        AdsHandler.Instance.LoadAd();
	}


    void OnDisable()
    {
        StopAllCoroutines();
		if(gameContainer != null){
        gameContainer.SetActive(false);
		}
    }

    public void endTutorial()
    {
		
    }

    public void startGame()
    {
        currentState = ParkingState.Game;
        blackScreen.SetActive(false);
    }

    void Update()
    {
        timeLabel.text = UtilParking.FormatSeconds(currentLevel.timeLevel[2] - levelTime);
        for (int i = 0; i < starsObjects.Length; i++)
        {
            Utils.setVisibleTween(starsObjects[i], (i < finalStars));
        }
		
		// Init ends on the first throttle or reverse input, and the timer does not run until then.
		if(currentState == ParkingState.Init){
			if(GameController.Instance.throttle > 0 || GameController.Instance.reverse > 0){
				currentState = ParkingState.Game;
			}
		}
		
        // Game pauses while UserInterface reports the HUD panel inactive and resumes once it is
        // active again; End is never changed here.
        if (currentState == ParkingState.Game && !UserInterface.Instance.isPanelActive(hudPanel))
        {
            currentState = ParkingState.Pause;
        }

        if (currentState == ParkingState.Pause && UserInterface.Instance.isPanelActive(hudPanel))
        {
            currentState = ParkingState.Game;
        }
        // Elapsed time freezes while the level reports parking, so the parking countdown does not
        // use up the time limit.
        if (currentState == ParkingState.Game && !currentLevel.isParking)
        {
            levelTime += Time.deltaTime;
            if (levelTime >= currentLevel.timeLevel[2])
            {
				setContinueFailPanel(1);
            }
        }
		if(currentState == ParkingState.Game){
		    currentLevel.mUpdate();
		}
		
		// The car's rigidbody is paused in Pause and End, and runs in Game and Init.
		if(playerCar.currentSkin != null) playerCar.currentSkin.GetComponent<EVP.RigidbodyPause>().pause = currentState != ParkingState.Game && currentState != ParkingState.Init;
    }
	
	/// <summary>
	/// The bar fills as 1 - value, so value 0.3 shows 0.7, and it tweens out once value reaches
	/// 0.9; the countdown shows only while parking.
	/// </summary>
	public void closeToPark(float value, bool isParking, float winTime){
		parkingBar.gameObject.SetActive(true);
		Utils.setActiveTween(parkingBar.gameObject, value < 0.9f);
		parkingBar.progressBar.value = 1 - value;
		parkingBar.countDownObject.SetActive(isParking);
		parkingBar.timerLabel.text = CustomUnitySingletonPersistent<LocalDataManager>.Instance.localizedText("WaitKey")+" " + Mathf.RoundToInt(winTime);
	}
	
	/// <summary>
	/// Ends play and hides the HUD; once the base panel is cleared, an interstitial loads, the fail
	/// panel tweens in and the black screen fades out.
	/// </summary>
	public void setContinueFailPanel(int reason){
		blackScreen.SetActive(true);
		failReasonIndex = reason;
		currentState = ParkingState.End;
		hudPanel.SetActive(false);
		
	    UserInterface.Instance.setNewBasePanel(null, ()=>{
			ShowInterstitial();
			Utils.playTween(failPanel, true, null, (a)=>{
				Utils.playTween(blackScreen, false, 0.6f,(b)=>{
			        blackScreen.SetActive(false);	
			    });
			});
		});
	}
	
	public void clickAbandonLevel(){
		failReasonIndex = 0;
		currentState = ParkingState.End;

		ShowInterstitial();
		UserInterface.Instance.setNewBasePanel(null, ()=>{
			Utils.playTween(failPanel, true, null, null);
		});
	}
	
	/// <summary>
	/// Level state is restored before the video plays, but play resumes and the HUD returns only in
	/// the video's completion callback.
	/// </summary>
	public void clickContinueForFree(){
	    continueLevelFromFail();
	    PersistentLocalSingleton<GlobalAdManager>.Instance.showVideoAds(()=>{
			AnalyticsManager.Instance.levelEvent("LevelContinueWithAds", -1);
			currentState = ParkingState.Game;
			UserInterface.Instance.setNewBasePanel(hudPanel, null);
		}, "rewardedVideo");
	}
	
	public void continueLevelFromFail(){
		// A timeout restarts the clock at zero; other failures only take off BONUS_TIME.
		if(failReasonIndex == 1){
		    levelTime = 0;
		}else{
			levelTime = levelTime >= BONUS_TIME? levelTime - BONUS_TIME: 0;
		}
		health = DataManager.Instance.maxHealth;
		heartLabel.text = health.ToString();
		hasGameContinued = true;
		failPanel.SetActive(false);
        hudPanel.SetActive(true);
	}
	public void winGame()
    {
        blackScreen.SetActive(true);
        currentState = ParkingState.End;
        hudPanel.SetActive(false);	
	    AnalyticsManager.Instance.levelEvent("LevelWin", finalStars);
        DataManager.Instance.levelComplete(finalStars);
		
		UserInterface.Instance.setNewBasePanel(null, ()=>{
			ShowInterstitial();
			Utils.playTween(completePanel, true, null, (a)=>{
				Utils.playTween(blackScreen, false, 0.6f,(b)=>{
			        blackScreen.SetActive(false);	
			    });
			});
		});
    }



	
    public int finalStars{
        // With thresholds 30, 60 and 90, 25 seconds gives 3 stars, 45 gives 2 and 70 gives 1;
        // after a continue, 25 seconds gives 2.
        get{return levelTime < currentLevel.timeLevel[0] && !hasGameContinued? 3: (levelTime < currentLevel.timeLevel[1]? 2: 1);}
    }

    public void onPlayerCollision()
    {
        // Collisions at zero health are ignored, so the fail panel opens once, when health first
        // reaches 0.
        if (health > 0)
        {
            health--;
            heartLabel.text = health.ToString();
            if (health == 0)
            {
                setContinueFailPanel(0);
			
            }
        }
    }

    public void restartClick()
    {
		parkingBar.gameObject.SetActive(false);
        UserInterface.Instance.changeScreen(ScreenName.Game, null, ()=>{
			ShowInterstitial();
		});
    }
    public void clickContinueFromWin()
    {
        DataManager.Instance.setNextLevel();
        UserInterface.Instance.changeScreen(ScreenName.Garage, null, ()=>{});
    }
    public void clickContinueFromFail()
    {
        currentState = ParkingState.End;
		hudPanel.SetActive(false);
	    // After the rewarded video, the level is saved as complete with one star before returning
	    // to the garage.
	    PersistentLocalSingleton<GlobalAdManager>.Instance.showVideoAds(()=>{
			print("Fail ads continue end!!!");
			DataManager.Instance.levelComplete(1); 
			 AnalyticsManager.Instance.levelEvent("LevelContinueFromLose", finalStars);
			 UserInterface.Instance.changeScreen(ScreenName.Garage);
		}, "rewardedVideo");
	}
	
    public void levelClick()
    {
        currentState = ParkingState.Init;
        UserInterface.Instance.changeScreen(ScreenName.Titlescreen, UserInterface.Instance.levelSelect, ()=>{
			ShowInterstitial();
		
		});
    }
    public void menuClick()
    {
         currentState = ParkingState.Init;
        UserInterface.Instance.changeScreen(ScreenName.Titlescreen, null, ()=>{
			
		
		});
    }
	
	public void garageClick(){
		currentState = ParkingState.Init;
        UserInterface.Instance.changeScreen(ScreenName.Garage, null, ()=>{
			
		
		});
	}

    public void resetProgress()
    {
        DataManager.Instance.resetProgress();
    }

    public void hitCheckPoint()
    {

    }
}
