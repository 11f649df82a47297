/*
 * Runs the game's screen flow. It holds the touch flags for riding, switches between the in-game
 * view and each menu panel, and animates two doors that slide shut over the screen, swap panels
 * while closed, then slide open. Button handlers and the Escape key in Update start transition
 * coroutines, and the click handlers do so only while doorOpened is true. Each transition first
 * raises breakTransDoor for two end-of-frame waits, so any door loop still running stops and hides
 * its doors. menuState records the visible screen and picks what Escape does. A level ending goes
 * through MenuSwitchWait, whose delay is cancelled by the static bBreakCoroutine when a reset or
 * respawn comes first.
 */
using System.Collections;
using UnityEngine;


/// <summary>
/// Start looks up the tagged "Cake" and "Sound" objects and the ad components on the main camera
/// once. Later methods use those references without checking them.
/// </summary>
public class TouchZone : MonoBehaviour
{
	/// <summary>
	/// Per-frame door step of every transition.
	/// </summary>
	private const float transDoorSpeed = 50f;

	/// <summary>
	/// Distance of each door from centre when open: the starting pose of every transition and the
	/// end of its opening loop.
	/// </summary>
	private const float transDoorLimit = 650f;

	/// <summary>
	/// Written to storage by ExitSettings before the settings panel closes.
	/// </summary>
	private PlayerPrefsData playerPrefsData;

	private SoundControl soundControl;

	/// <summary>
	/// The driving flags below are set and cleared in pairs by the Press/Release handlers and are
	/// all cleared by ResetAll. This class only writes them.
	/// </summary>
	public bool bFlipBack;

	public bool bFlipFront;

	public bool bAccelerate;

	public bool bBrake;

	public bool bStunt1;

	public bool bStunt2;

	public bool bStunt3;

	public bool bPause;

	public bool bReset;

	/// <summary>
	/// Decides what Escape does in Update. Each transition sets it at the moment the doors are
	/// fully shut and the panels swap.
	/// </summary>
	private MenuState menuState;

	public Transform inGame;

	public Transform mainMenu;

	public Transform playerSelectionMenu;

	public Transform levelSelectMenu;

	public Transform instructionsMenu;

	public Transform pauseMenu;

	public Transform levelFailMenu;

	public Transform levelCompleteMenu;

	public Transform gameCompleteMenu;

	public Transform settingsMenu;

	public Transform exitMenu;

	/// <summary>
	/// Hidden at once by StartMenuAnimation and shown again one frame later by MenuAnim.
	/// </summary>
	public GameObject[] menuObjects;

	/// <summary>
	/// Cancels a pending MenuSwitchWait. Resets, respawns, LoadHome and the garage loads set it;
	/// DisplayLevelFailed and DisplayLevelComplete clear it before their delay starts. Resume also
	/// reads it to choose between the bike start sound and the idle sound.
	/// </summary>
	public static bool bBreakCoroutine;

	/// <summary>
	/// True when settings were opened from the main menu and false when opened from pause.
	/// ExitSettings uses it to choose between going home and returning to the pause panel.
	/// </summary>
	private bool bSettingsHome;

	public GameObject instructionsHome;

	public GameObject instructionsPlay;

	/// <summary>
	/// Static, so it outlasts reloads of this component. Once level 0's instructions have appeared
	/// they are not shown again, because nothing in this class clears it.
	/// </summary>
	public static bool bInstructionsDisplayed;

	/// <summary>
	/// Set on level completion, and it blocks DisplayLevelFailed until ResetAll or the R key clears
	/// it.
	/// </summary>
	public static bool bLevelCompleted;

	public GameObject transDoorL;

	public GameObject transDoorR;

	/// <summary>
	/// Abort signal between door coroutines. A new transition holds it true across two end-of-frame
	/// waits, and any loop that checks it after a yield hides the doors and stops.
	/// </summary>
	private bool breakTransDoor;

	/// <summary>
	/// Click gate. A transition clears it at its start and sets it again only after its doors have
	/// fully reopened. An aborted transition leaves it false for the newer one to restore.
	/// </summary>
	private bool doorOpened;

	/// <summary>
	/// Door sound, played once per closing run at half the sound level.
	/// </summary>
	private AudioSource tranSound;

	/// <summary>
	/// Shown by DisplayLevelFailed and hidden by DisableAllMenu, respawns and each transition that
	/// reaches its shut point.
	/// </summary>
	public GameObject crashed;

	private AD_Banner ad_Banner;

	private AD_Interstitial ad_interstitial;


	private void Start()
	{
		menuState = MenuState.PreMenu;
		menuState = MenuState.MainMenu;
		// If no object carries the tag, FindGameObjectWithTag returns null and the GetComponent
		// call throws.
		playerPrefsData = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();
		soundControl = GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>();
		ad_Banner = Camera.main.GetComponent<AD_Banner>();
		ad_interstitial = Camera.main.GetComponent<AD_Interstitial>();
		tranSound = gameObject.GetComponent<AudioSource>();
		for (int i = 0; i < menuObjects.Length; i++)
		{
			menuObjects[i].SetActive(false);
		}
		// StartMenuAnimation hides menuObjects again and re-enables them one frame later through
		// MenuAnim.
		StartMenuAnimation();
		// Opens the click gate so the first menu button is accepted.
		doorOpened = true;
	}

	private void Update()
	{
		// R restarts play. Levels below 10 reload through Reset; levels 10 and up cancel any
		// pending end screen, hide the crash marker and respawn instead. For example, level 4
		// reloads the level and level 12 respawns.
		if (Input.GetKeyUp(KeyCode.R))
		{
			bLevelCompleted = false;
			if (CakeFactory.iCurrentLevel < 10)
			{
				Reset();
			}
			else
			{
				bBreakCoroutine = true;
				crashed.SetActive(false);
				CollisionSound.bPlaySound = false;
				Respawn();
			}
		}
		// Escape acts as a back button for the current screen. A state with no case, such as
		// PreMenu, ignores it.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			switch (menuState)
			{
			case MenuState.MainMenu:
				DisplayExitMenu();
				break;
			case MenuState.Instructions:
				CloseInstructions();
				break;
			case MenuState.PlayerSelection:
				ClickHome();
				break;
			case MenuState.LevelSelection:
				// From level selection, Escape returns to player selection through the garage
				// transition.
				ClickPlayFromMenu();
				break;
			case MenuState.Pause:
				Resume();
				break;
			case MenuState.LevelFail:
				ClickHome();
				break;
			case MenuState.LevelComplete:
				ClickHome();
				break;
			case MenuState.GameComplete:
				ClickHome();
				break;
			case MenuState.InGame:
				Pause();
				break;
			case MenuState.Settings:
				ExitSettings();
				break;
			}
		}
	}

	/// <summary>
	/// Hides all eleven panels and the crash marker and silences the bike, crash and cheer sounds.
	/// It does not touch menuObjects or the doors, and callers enable the one panel they want
	/// afterwards.
	/// </summary>
	private void DisableAllMenu()
	{
		soundControl.StopAllSounds();
		inGame.gameObject.SetActive(false);
		playerSelectionMenu.gameObject.SetActive(false);
		levelSelectMenu.gameObject.SetActive(false);
		instructionsMenu.gameObject.SetActive(false);
		pauseMenu.gameObject.SetActive(false);
		levelFailMenu.gameObject.SetActive(false);
		levelCompleteMenu.gameObject.SetActive(false);
		gameCompleteMenu.gameObject.SetActive(false);
		mainMenu.gameObject.SetActive(false);
		settingsMenu.gameObject.SetActive(false);
		exitMenu.gameObject.SetActive(false);
		soundControl.Stop_BikeSounds((int)BikeSounds.BikeMove);
		soundControl.Stop_BikeSounds((int)BikeSounds.BikeLeave);
		soundControl.Stop_BikeSounds((int)BikeSounds.BikeIdle);
		soundControl.Stop_OtherSounds((int)OtherSounds.Crash);
		soundControl.Stop_OtherSounds((int)OtherSounds.Cheer);
		crashed.SetActive(false);
	}

	/// <summary>
	/// Clears every driving flag, pause and reset.
	/// </summary>
	public void ResetAll()
	{
		bFlipBack = bFlipFront = bAccelerate = bBrake = bStunt1 = bStunt2 = bStunt3 = false;
		bPause = bReset = false;
		// Also clears the shared pause flag and bLevelCompleted, so a later crash can show the
		// fail screen again.
		SoundControl.bPaused = false;
		bLevelCompleted = false;
	}

	public void PressAccelerate()
	{
		bAccelerate = true;
	}

	public void ReleaseAccelerate()
	{
		bAccelerate = false;
	}

	public void PressBrake()
	{
		bBrake = true;
	}

	public void ReleaseBrake()
	{
		bBrake = false;
	}

	public void PressFlipBack()
	{
		bFlipBack = true;
	}

	public void ReleaseFlipBack()
	{
		bFlipBack = false;
	}

	public void PressFlipFront()
	{
		bFlipFront = true;
	}

	public void ReleaseFlipFront()
	{
		bFlipFront = false;
	}

	/// <summary>
	/// Sets menuState to MainMenu straight away, before MenuAnim has re-shown the menu objects.
	/// </summary>
	public void StartMenuAnimation()
	{
		for (int i = 0; i < menuObjects.Length; i++)
		{
			menuObjects[i].SetActive(false);
		}
		StartCoroutine(MenuAnim());
		menuState = MenuState.MainMenu;
	}

	public void ClickHome()
	{
		// Ignored while a transition is running.
		if (doorOpened)
		{
			StartCoroutine(LoadHome());
		}
	}

	/// <summary>
	/// Time.timeScale 0 freezes physics. The door coroutines still work while paused, because they
	/// move a fixed transDoorSpeed per rendered frame and wait with yield return null rather than
	/// scaled time. The interstitial request is made before the pause screen is built.
	/// </summary>
	public void Pause()
	{
		SochoSdk.Instance.ShowInterstitial();
		Time.timeScale = 0f;
		inGame.gameObject.SetActive(false);
		pauseMenu.gameObject.SetActive(true);
		menuState = MenuState.Pause;
		SoundControl.bPaused = true;
		soundControl.StopAllMusic();
		soundControl.StopAllSounds();
		CollisionSound.bPlaySound = false;
		// Reopens the click gate even if a transition was part way through, so buttons on the
		// pause panel respond.
		doorOpened = true;
		ad_Banner.ShowAd();
	}

	public void Resume()
	{
		// Restores CakeFactory.fDefaultTimeScale, not 1, undoing the zero set by Pause.
		Time.timeScale = CakeFactory.fDefaultTimeScale;
		SoundControl.bPaused = false;
		DisableAllMenu();
		inGame.gameObject.SetActive(true);
		menuState = MenuState.InGame;
		// True after a reset, restart or menu load, which plays the full bike start. Otherwise the
		// bike resumes at idle.
		if (bBreakCoroutine)
		{
			soundControl.Play_BikeStart();
		}
		else
		{
			soundControl.Play_BikeSounds((int)BikeSounds.BikeIdle);
		}
		// Game music plays at a fifth of the music level; for example, a level of 1 gives 0.2.
		soundControl.gameBGM.volume = SoundControl.fMusicLevel / 5f;
		if (!CameraTarget.bDisableGameBGM)
		{
			soundControl.Play_Music_Game();
		}
		CollisionSound.bPlaySound = false;
		ad_Banner.HideAd();
	}

	public void Reset()
	{
		// Resume reads bBreakCoroutine before this method sets it, so the bike sound follows the
		// earlier value. Setting the flag afterwards cancels any end-screen delay still waiting.
		Resume();
		GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>().LoadLevel();
		bBreakCoroutine = true;
	}

	public void ResetLevel()
	{
		if (doorOpened)
		{
			StartCoroutine(RestartLevel());
		}
	}

	/// <summary>
	/// Changes only the state and the level. It leaves panels, time scale and sounds as they are.
	/// </summary>
	public void Respawn()
	{
		menuState = MenuState.InGame;
		GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>().RespawnLevel();
	}

	public void ClickPlayFromMenu()
	{
		if (doorOpened)
		{
			// Goes to player selection, the same as ClickGarage.
			StartCoroutine(LoadGarage());
		}
	}

	public void ClickGarage()
	{
		if (doorOpened)
		{
			StartCoroutine(LoadGarage());
		}
	}

	public void ClickInstructions()
	{
		if (doorOpened)
		{
			StartCoroutine(LoadHelp());
		}
	}

	public void LevelInstructions()
	{
		// Runs once per session. This in-level variant shows the play button and hides the home
		// button, which is the reverse of LoadHelp.
		if (!bInstructionsDisplayed)
		{
			inGame.gameObject.SetActive(false);
			instructionsMenu.gameObject.SetActive(true);
			menuState = MenuState.Instructions;
			instructionsPlay.SetActive(true);
			instructionsHome.SetActive(false);
			// Time stops only at the end of this frame. LoadLevel has set the scale to 1 earlier
			// in the same frame.
			StartCoroutine(TimeScaleZero());
			bInstructionsDisplayed = true;
			soundControl.Stop_BikeSounds((int)BikeSounds.BikeStart);
			soundControl.Stop_BikeSounds((int)BikeSounds.BikeIdle);
		}
	}

	private IEnumerator TimeScaleZero()
	{
		yield return new WaitForEndOfFrame();
		Time.timeScale = 0f;
	}

	public void CloseInstructions()
	{
		// Always returns to the main menu, including from the in-level instructions.
		if (doorOpened)
		{
			StartCoroutine(LoadHome());
		}
	}

	public void PlayInstructions()
	{
		// Uses a scale of 1 rather than CakeFactory.fDefaultTimeScale.
		Time.timeScale = 1f;
		instructionsMenu.gameObject.SetActive(false);
		inGame.gameObject.SetActive(true);
		menuState = MenuState.InGame;
		soundControl.Play_BikeStart();
	}

	public void ClickMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Placeholder+Developer");
	}

	public void ClickRate()
	{
		Application.OpenURL("market://details?id=com.example.stuntbike");
	}

	public void ClickSettings()
	{
		// The interstitial is requested even when the gate is closed and no transition follows.
		SochoSdk.Instance.ShowInterstitial();
		if (doorOpened)
		{
			StartCoroutine(LoadSettings(paused: false));
		}
	}

	public void ClickSettingsFromPause()
	{
		SochoSdk.Instance.ShowInterstitial();
		if (doorOpened)
		{
			StartCoroutine(LoadSettings(paused: true));
		}
	}

	public void ExitSettings()
	{
		// Settings are saved before either branch, so they persist whichever way the panel is
		// left.
		playerPrefsData.Save();
		if (bSettingsHome)
		{
			ClickHome();
		}
		else if (doorOpened)
		{
			StartCoroutine(CloseSettings());
		}
		// Cleared at once, before the doors have closed.
		SoundControl.bSettingsMenu = false;
	}

	public void ClickPlayFromPlayerSelection()
	{
		if (doorOpened)
		{
			StartCoroutine(LoadLevelSelection());
		}
	}

	private IEnumerator LevelMenuSwitch()
	{
		// Waits until the end of the frame, so the level panel that LoadLevelSelection has just
		// activated is live first. With 10 or more unlocked levels RightPressed is called once;
		// with 9 or fewer nothing happens.
		yield return new WaitForEndOfFrame();
		if (playerPrefsData.GetUnlockedLevelCount() > 9)
		{
			gameObject.GetComponent<LevelLoader>().RightPressed();
		}
	}

	public void ClickLevel()
	{
		if (doorOpened)
		{
			StartCoroutine(LoadLevel());
		}
	}

	public void DisplayGameComplete()
	{
		// Switches at once, without doors or a delay, and restores normal time.
		DisableAllMenu();
		Time.timeScale = 1f;
		gameCompleteMenu.gameObject.SetActive(true);
		menuState = MenuState.GameComplete;
	}

	public void DisplayLevelFailed()
	{
		// Blocked once the level is complete, so a crash after finishing cannot replace the
		// complete screen.
		if (!bLevelCompleted)
		{
			// Waits 3 s with the slow-motion dip before the fail panel appears; menuState changes
			// now, before the panel does.
			StartCoroutine(MenuSwitchWait(inGame.gameObject, levelFailMenu.gameObject, 3f, bTimeScale: true));
			menuState = MenuState.LevelFail;
			CakeFactory.bLevelFail = true;
			bBreakCoroutine = false;
			soundControl.Stop_BikeSounds((int)BikeSounds.BikeMove);
			soundControl.Stop_BikeSounds((int)BikeSounds.BikeLeave);
			soundControl.Stop_BikeSounds((int)BikeSounds.BikeIdle);
			crashed.SetActive(true);
		}
	}

	public void DisplayLevelComplete()
	{
		// Waits 2 s of scaled time with no slow-motion dip. The flags set below take effect at
		// once.
		StartCoroutine(MenuSwitchWait(inGame.gameObject, levelCompleteMenu.gameObject, 2f, bTimeScale: false));
		bLevelCompleted = true;
		menuState = MenuState.LevelComplete;
		CakeFactory.bLevelComplete = true;
		bBreakCoroutine = false;
		soundControl.Stop_BikeSounds((int)BikeSounds.BikeMove);
		soundControl.Stop_BikeSounds((int)BikeSounds.BikeLeave);
		soundControl.Stop_BikeSounds((int)BikeSounds.BikeIdle);
	}

	/// <summary>
	/// Delays an end-of-level panel swap and then plays the door transition into it. It never
	/// touches doorOpened, so clicks stay accepted while it waits, and bBreakCoroutine being true
	/// at any check point hides the doors and skips the swap.
	/// </summary>
	private IEnumerator MenuSwitchWait(GameObject current, GameObject next, float time, bool bTimeScale)
	{
		// Waits for any click-started transition to finish before beginning its own.
		while (!doorOpened)
		{
			yield return null;
		}
		if (bTimeScale)
		{
			// This loop has no yield, so the whole drop happens within one frame, stepping by that
			// frame's deltaTime until the scale is 0.6 or just below.
			while (Time.timeScale > 0.6f)
			{
				Time.timeScale -= Time.deltaTime;
			}
			// WaitForSeconds counts scaled time. For the fail case, time 3 gives 1 scaled second,
			// about 1.7 real seconds at a scale of 0.6.
			yield return new WaitForSeconds(time / 3f);
			if (bBreakCoroutine)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				bBreakCoroutine = false;
				yield break;
			}
			// Also runs within one frame and may overshoot 1 by up to one deltaTime; the scale is
			// set to exactly 1 further down.
			while (Time.timeScale < 1f)
			{
				Time.timeScale += Time.deltaTime;
			}
			// For the fail case this is 1.5 more scaled seconds, 2.5 s in total before the doors
			// close.
			yield return new WaitForSeconds(time / 2f);
			if (bBreakCoroutine)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				bBreakCoroutine = false;
				yield break;
			}
		}
		else
		{
			yield return new WaitForSeconds(time);
		}
		if (bBreakCoroutine)
		{
			transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
			transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
			transDoorL.SetActive(false);
			transDoorR.SetActive(false);
			bBreakCoroutine = false;
		}
		else
		{
			Time.timeScale = 1f;
			if (bBreakCoroutine)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				bBreakCoroutine = false;
			}
			else
			{
				// Same abort handshake as the click transitions: any door loop still running sees
				// the flag after its next yield and stops.
				breakTransDoor = true;
				yield return new WaitForEndOfFrame();
				yield return new WaitForEndOfFrame();
				breakTransDoor = false;
				transDoorL.SetActive(true);
				transDoorR.SetActive(true);
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				bool bSoundPlayed = false;
				while (true)
				{
					if (transDoorL.transform.localPosition.x >= 0f)
					{
						crashed.SetActive(false);
						CollisionSound.bPlaySound = false;
						// Some levels respawn the rider instead of showing the fail panel. Level
						// 12 with rider 1 respawns; level 15 with rider 1 shows the panel; level
						// 15 with rider 2 respawns; any level up to 9 always shows it.
						if (next == levelFailMenu.gameObject && CakeFactory.iCurrentLevel > 9 && ((CakeFactory.iCurrentLevel < 14 && CakeFactory.iSelectedRider > 0) || (CakeFactory.iCurrentLevel >= 14 && CakeFactory.iSelectedRider == 2)))
						{
							Respawn();
						}
						else
						{
							current.SetActive(false);
							next.SetActive(true);
							soundControl.Play_Music_Menu();
							// The crash and cheer sounds are set to a seventh of the sound level.
							// For example, a level of 0.7 gives 0.1.
							soundControl.otherSounds[(int)OtherSounds.Crash].volume = SoundControl.fSoundLevel / 7f;
							soundControl.otherSounds[(int)OtherSounds.Cheer].volume = SoundControl.fSoundLevel / 7f;
							soundControl.StopAllSounds();
							// A fail loads an interstitial, while a completion shows the banner
							// instead.
							if (next == levelFailMenu.gameObject)
							{
								ad_interstitial.LoadInterstitialAd();
							}
							else
							{
								ad_Banner.ShowAd();
							}
						}
						// Holds the doors shut for roughly ten frames. Unlike the click
						// transitions, this hold checks breakTransDoor, so a newer transition can
						// cut it off while the doors are closed.
						for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
						{
							yield return null;
							if (breakTransDoor)
							{
								yield break;
							}
						}
						break;
					}
					transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
					transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
					yield return null;
					if (breakTransDoor)
					{
						transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
						transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
						transDoorL.SetActive(false);
						transDoorR.SetActive(false);
						yield break;
					}
					// The left door starts at -650 and only climbs towards 0, so x is already at
					// most 100 after the first step. The sound therefore starts then, unless it is
					// still playing.
					if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
					{
						continue;
					}
					tranSound.volume = SoundControl.fSoundLevel / 2f;
					tranSound.Play();
					bSoundPlayed = true;
				}
				// Opening mirrors closing: 13 steps of 50 from 0 back to -650.
				while (transDoorL.transform.localPosition.x > -transDoorLimit)
				{
					transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
					transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
					yield return null;
					if (breakTransDoor)
					{
						transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
						transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
						transDoorL.SetActive(false);
						transDoorR.SetActive(false);
						yield break;
					}
				}
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
			}
		}
	}

	private IEnumerator MenuAnim()
	{
		// One frame passes with the objects hidden before they are shown again.
		yield return null;
		for (int i = 0; i < menuObjects.Length; i++)
		{
			menuObjects[i].SetActive(true);
		}
		soundControl.ResetMenuMusicVolume();
	}

	public void QuitGame()
	{
		Application.Quit();
	}

	public void ResetRider()
	{
		// -1 marks no rider chosen; the two garage blink flags are cleared with it.
		CakeFactory.iSelectedRider = -1;
		GarageBlink.bGarage1 = GarageBlink.bGarage2 = false;
		ad_Banner.HideAd();
	}

	public void DisplayExitMenu()
	{
		// Overlays the exit panel without hiding the main menu or changing menuState, so Escape
		// pressed again calls this once more.
		exitMenu.gameObject.SetActive(true);
		ad_Banner.HideAd();
	}

	private IEnumerator LoadHome()
	{
		// Closes the gate first, so repeated taps during the animation are ignored.
		doorOpened = false;
		// Restores normal time when leaving from pause. The door steps are fixed per frame and do
		// not depend on the scale.
		Time.timeScale = 1f;
		// Holding the flag across two end-of-frame waits lets every running door loop reach its
		// next check and stop. It is then cleared so this coroutine's own loops do not stop
		// themselves.
		breakTransDoor = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		bool bSoundPlayed = false;
		while (true)
		{
			// Everything here runs while the doors cover the screen, so the panel swap is hidden.
			if (transDoorL.transform.localPosition.x >= 0f)
			{
				crashed.SetActive(false);
				SoundControl.bSettingsMenu = false;
				SoundControl.bPaused = true;
				// Reloads level 0 behind the main menu.
				CakeFactory.iCurrentLevel = 0;
				GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>().LoadLevel();
				DisableAllMenu();
				mainMenu.gameObject.SetActive(true);
				StartMenuAnimation();
				// Cancels any end-of-level delay still pending, so its panel cannot appear over
				// the menu.
				bBreakCoroutine = true;
				soundControl.Play_Music_Menu();
				soundControl.Stop_BikeSounds((int)BikeSounds.BikeMove);
				soundControl.Stop_BikeSounds((int)BikeSounds.BikeStart);
				soundControl.Stop_BikeSounds((int)BikeSounds.BikeLeave);
				soundControl.Stop_BikeSounds((int)BikeSounds.BikeIdle);
				// The bike start and idle sounds are muted at home. The garage loads set them back
				// to fSoundLevel.
				soundControl.bikeSounds[(int)BikeSounds.BikeStart].volume = 0f;
				soundControl.bikeSounds[(int)BikeSounds.BikeIdle].volume = 0f;
				ad_Banner.ShowAd();
				// Holds the doors shut for roughly ten frames. The gate stays closed, so no click
				// can start another transition during the hold.
				for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
				{
					yield return null;
				}
				break;
			}
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
			// The sound starts on the first step, because the left door never rises above 0 in
			// this loop; isPlaying keeps it from overlapping a sound already running.
			if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
			{
				continue;
			}
			tranSound.volume = SoundControl.fSoundLevel / 2f;
			tranSound.Play();
			bSoundPlayed = true;
		}
		// Steps back to -650 in 13 frames. An abort here leaves the doors hidden and doorOpened
		// false.
		while (transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
		}
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		// Reached only when no abort happened, so it reopens the gate for the next click.
		doorOpened = true;
	}

	private IEnumerator RestartLevel()
	{
		doorOpened = false;
		breakTransDoor = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		bool bSoundPlayed = false;
		while (true)
		{
			if (transDoorL.transform.localPosition.x >= 0f)
			{
				// Resume reads bBreakCoroutine while a fail has left it false, so the bike starts
				// at idle. The flag is then set to cancel any end-screen delay still pending.
				Resume();
				crashed.SetActive(false);
				GameObject.FindGameObjectWithTag("Cake").GetComponent<LevelData>().LoadLevel();
				bBreakCoroutine = true;
				menuState = MenuState.InGame;
				for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
				{
					yield return null;
				}
				break;
			}
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
			if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
			{
				continue;
			}
			tranSound.volume = SoundControl.fSoundLevel / 2f;
			tranSound.Play();
			bSoundPlayed = true;
		}
		while (transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
		}
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		doorOpened = true;
	}

	private IEnumerator LoadGarage()
	{
		ad_Banner.HideAd();
		// Closes the gate before waiting, so a second tap during the handshake is ignored.
		doorOpened = false;
		breakTransDoor = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		bool bSoundPlayed = false;
		while (true)
		{
			if (transDoorL.transform.localPosition.x >= 0f)
			{
				DisableAllMenu();
				SoundControl.bPaused = false;
				bBreakCoroutine = true;
				mainMenu.gameObject.SetActive(false);
				playerSelectionMenu.gameObject.SetActive(true);
				levelSelectMenu.gameObject.SetActive(false);
				menuState = MenuState.PlayerSelection;
				// Restores the bike start and idle volumes that LoadHome set to 0.
				soundControl.bikeSounds[(int)BikeSounds.BikeStart].volume = SoundControl.fSoundLevel;
				soundControl.bikeSounds[(int)BikeSounds.BikeIdle].volume = SoundControl.fSoundLevel;
				for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
				{
					yield return null;
				}
				break;
			}
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
			if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
			{
				continue;
			}
			tranSound.volume = SoundControl.fSoundLevel / 2f;
			tranSound.Play();
			bSoundPlayed = true;
		}
		while (transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
		}
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		doorOpened = true;
	}

	/// <summary>
	/// Reaches the same result as LoadGarage, but sets the pause and cancel flags before
	/// DisableAllMenu runs.
	/// </summary>
	private IEnumerator LoadGame()
	{
		ad_Banner.HideAd();
		doorOpened = false;
		breakTransDoor = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		bool bSoundPlayed = false;
		while (true)
		{
			if (transDoorL.transform.localPosition.x >= 0f)
			{
				SoundControl.bPaused = false;
				bBreakCoroutine = true;
				DisableAllMenu();
				mainMenu.gameObject.SetActive(false);
				playerSelectionMenu.gameObject.SetActive(true);
				levelSelectMenu.gameObject.SetActive(false);
				menuState = MenuState.PlayerSelection;
				soundControl.bikeSounds[(int)BikeSounds.BikeStart].volume = SoundControl.fSoundLevel;
				soundControl.bikeSounds[(int)BikeSounds.BikeIdle].volume = SoundControl.fSoundLevel;
				for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
				{
					yield return null;
				}
				break;
			}
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
			if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
			{
				continue;
			}
			tranSound.volume = SoundControl.fSoundLevel / 2f;
			tranSound.Play();
			bSoundPlayed = true;
		}
		while (transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
		}
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		doorOpened = true;
	}

	/// <summary>
	/// Does not call DisableAllMenu. It hides only the main menu and leaves sounds running.
	/// </summary>
	private IEnumerator LoadHelp()
	{
		doorOpened = false;
		breakTransDoor = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		bool bSoundPlayed = false;
		while (true)
		{
			if (transDoorL.transform.localPosition.x >= 0f)
			{
				crashed.SetActive(false);
				instructionsMenu.gameObject.SetActive(true);
				mainMenu.gameObject.SetActive(false);
				menuState = MenuState.Instructions;
				instructionsPlay.SetActive(false);
				instructionsHome.SetActive(true);
				ad_Banner.ShowAd();
				for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
				{
					yield return null;
				}
				break;
			}
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
			if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
			{
				continue;
			}
			tranSound.volume = SoundControl.fSoundLevel / 2f;
			tranSound.Play();
			bSoundPlayed = true;
		}
		while (transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
		}
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		doorOpened = true;
	}

	/// <summary>
	/// paused is true when called from the pause panel: time is held at 0 and menu music plays.
	/// When false, called from the main menu, only the panels change. bSettingsHome records which
	/// case applied, for ExitSettings.
	/// </summary>
	private IEnumerator LoadSettings(bool paused)
	{
		doorOpened = false;
		breakTransDoor = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		bool bSoundPlayed = false;
		while (true)
		{
			if (transDoorL.transform.localPosition.x >= 0f)
			{
				if (!paused)
				{
					mainMenu.gameObject.SetActive(false);
					settingsMenu.gameObject.SetActive(true);
					menuState = MenuState.Settings;
					bSettingsHome = true;
					SoundControl.bSettingsMenu = true;
				}
				else
				{
					Time.timeScale = 0f;
					pauseMenu.gameObject.SetActive(false);
					settingsMenu.gameObject.SetActive(true);
					menuState = MenuState.Settings;
					bSettingsHome = false;
					soundControl.Play_Music_Menu();
					SoundControl.bSettingsMenu = true;
				}
				ad_Banner.ShowAd();
				for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
				{
					yield return null;
				}
				break;
			}
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
			if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
			{
				continue;
			}
			tranSound.volume = SoundControl.fSoundLevel / 2f;
			tranSound.Play();
			bSoundPlayed = true;
		}
		while (transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
		}
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		doorOpened = true;
	}

	/// <summary>
	/// Returns from settings to the pause panel and stops the music. It leaves the time scale at
	/// the 0 set by LoadSettings.
	/// </summary>
	private IEnumerator CloseSettings()
	{
		ad_Banner.HideAd();
		doorOpened = false;
		breakTransDoor = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		bool bSoundPlayed = false;
		while (true)
		{
			if (transDoorL.transform.localPosition.x >= 0f)
			{
				settingsMenu.gameObject.SetActive(false);
				pauseMenu.gameObject.SetActive(true);
				menuState = MenuState.Pause;
				soundControl.StopAllMusic();
				for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
				{
					yield return null;
				}
				break;
			}
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
			if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
			{
				continue;
			}
			tranSound.volume = SoundControl.fSoundLevel / 2f;
			tranSound.Play();
			bSoundPlayed = true;
		}
		while (transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
		}
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		doorOpened = true;
	}

	private IEnumerator LoadLevelSelection()
	{
		doorOpened = false;
		breakTransDoor = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		bool bSoundPlayed = false;
		while (true)
		{
			if (transDoorL.transform.localPosition.x >= 0f)
			{
				// DisableAllMenu already hides player selection, so the next line only repeats
				// that step.
				DisableAllMenu();
				playerSelectionMenu.gameObject.SetActive(false);
				levelSelectMenu.gameObject.SetActive(true);
				menuState = MenuState.LevelSelection;
				// Started while the doors are shut, so any level page change happens behind them.
				StartCoroutine(LevelMenuSwitch());
				ad_Banner.ShowAd();
				for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
				{
					yield return null;
				}
				break;
			}
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
			if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
			{
				continue;
			}
			tranSound.volume = SoundControl.fSoundLevel / 2f;
			tranSound.Play();
			bSoundPlayed = true;
		}
		while (transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
		}
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		doorOpened = true;
	}

	private IEnumerator LoadLevel()
	{
		ad_Banner.HideAd();
		doorOpened = false;
		breakTransDoor = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		bool bSoundPlayed = false;
		while (true)
		{
			if (transDoorL.transform.localPosition.x >= 0f)
			{
				DisableAllMenu();
				// Normal time is set before LevelInstructions, whose deferred zero then pauses the
				// level.
				Time.timeScale = 1f;
				inGame.gameObject.SetActive(true);
				menuState = MenuState.InGame;
				// Level 0 with instructions not yet shown opens them instead of starting the bike;
				// every other case starts the bike. For example, level 0 on a first run shows
				// instructions, and a second visit starts the bike.
				if (CakeFactory.iCurrentLevel != 0 || bInstructionsDisplayed)
				{
					soundControl.Play_BikeStart();
				}
				else
				{
					LevelInstructions();
				}
				soundControl.gameBGM.volume = SoundControl.fMusicLevel / 5f;
				soundControl.Play_Music_Game();
				for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
				{
					yield return null;
				}
				break;
			}
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
			if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
			{
				continue;
			}
			tranSound.volume = SoundControl.fSoundLevel / 2f;
			tranSound.Play();
			bSoundPlayed = true;
		}
		while (transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
		}
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		doorOpened = true;
	}

	/// <summary>
	/// The bare door sequence: the same handshake, close, hold and open as the other transitions,
	/// with nothing changed while the doors are shut.
	/// </summary>
	private IEnumerator ExampleTrans()
	{
		doorOpened = false;
		breakTransDoor = true;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		breakTransDoor = false;
		transDoorL.SetActive(true);
		transDoorR.SetActive(true);
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		bool bSoundPlayed = false;
		while (true)
		{
			if (transDoorL.transform.localPosition.x >= 0f)
			{
				for (float tempTimer = 1f; tempTimer >= 0f; tempTimer -= 0.1f)
				{
					yield return null;
				}
				break;
			}
			transDoorL.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
			if (!(transDoorL.transform.localPosition.x <= 100f) || tranSound.isPlaying || bSoundPlayed)
			{
				continue;
			}
			tranSound.volume = SoundControl.fSoundLevel / 2f;
			tranSound.Play();
			bSoundPlayed = true;
		}
		while (transDoorL.transform.localPosition.x > -transDoorLimit)
		{
			transDoorL.transform.localPosition += new Vector3(-transDoorSpeed, 0f, 0f);
			transDoorR.transform.localPosition += new Vector3(transDoorSpeed, 0f, 0f);
			yield return null;
			if (breakTransDoor)
			{
				transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
				transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
				transDoorL.SetActive(false);
				transDoorR.SetActive(false);
				yield break;
			}
		}
		transDoorL.transform.localPosition = new Vector3(-transDoorLimit, 0f, -1000f);
		transDoorR.transform.localPosition = new Vector3(transDoorLimit, 0f, -1000f);
		transDoorL.SetActive(false);
		transDoorR.SetActive(false);
		doorOpened = true;
	}
}
