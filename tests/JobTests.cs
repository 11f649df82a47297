/*
 * These tests play the game end to end. Each starts from GameTest's fresh scene and drives it with
 * host command lines ("tap", "frames", "key", "hold", "release", "slide"). They then check scene
 * objects, static fields, saved PlayerPrefs data and printed output. Play and RiderTo skip the
 * riding by placing the bike so that the rider's trigger overlaps a star, checkpoint or finish.
 * NewRun inside a test resets statics and the scene but keeps the prefs file, so it checks what a
 * later run reads back. Most screen changes are followed by a "frames" wait before anything is
 * asserted.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One short test for each job the game offers, driven from the host as a player does.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void StartShowsTheMainMenuWithItsObjectsAFrameLaterAndMenuMusic()
	{
		// Builds the scene again after the constructor's run and its two frames. This lets the
		// state one frame after start be seen: the menu is up, but Play appears only a frame
		// later.
		Scene.Build();
		Run("frames 1");
		Assert.True(Up("UI/MainMenu"));
		Assert.False(Up("UI/MainMenu/Play"));
		Run("frames 1");
		Assert.True(Up("UI/MainMenu/Play"));
		Assert.True(Sound.menuBGM.isPlaying);
	}

	[Fact]
	public void GarageChoosesOwnedBikesAndBuysOnlyWhatTheSavedMoneyCovers()
	{
		Run("tap GameController ClickPlayFromMenu", "frames 45");
		Assert.True(Up("UI/PlayerSelection"));
		Assert.Equal(0, CakeFactory.iSelectedRider);
		// With no money added, tapping bike 1 neither selects nor buys it. The selection stays at
		// rider 0 and bike 1 stays unowned.
		Run("tap UI/PlayerSelection SelectBike 1");
		Assert.Equal(0, CakeFactory.iSelectedRider);
		Assert.False(Prefs.GetRiderOwnedStatus(1));
		Prefs.IncrementTotalMoney(5000);
		// After 5000 is added, the same tap buys and selects bike 1. The total drops to 1000 and
		// the garage label shows it with a dollar sign.
		Run("tap UI/PlayerSelection SelectBike 1");
		Assert.Equal(1, CakeFactory.iSelectedRider);
		Assert.True(Prefs.GetRiderOwnedStatus(1));
		Assert.Equal(1000, Prefs.GetTotalMoney());
		Assert.Equal("$1000", Text("UI/PlayerSelection/TotalMoney"));
		Run("tap GameController ClickPlayFromPlayerSelection", "frames 45", "tap UI/LevelSelect/Set1/Level01 LoadLevel", "frames 45");
		Assert.Equal(30f, Bike.GetComponent<MotorcycleController>().speed);
		Run("tap GameController ResetRider");
		// ResetRider leaves no rider selected, marked by -1.
		Assert.Equal(-1, CakeFactory.iSelectedRider);
	}

	[Fact]
	public void LevelListPagesLocksStarsAndButtonScales()
	{
		// An unlocked count of 12 opens the list on its second page, the page Play uses for
		// indices 10 and up. There, index 12 (Level13) shows its number and index 13 (Level14) its
		// lock, so an index is open when it is at most the count.
		Prefs.SetUnlockedLevelCount(12);
		Prefs.SetLevelStarCount(0, 2);
		Run("tap GameController ClickPlayFromMenu", "frames 45", "tap GameController ClickPlayFromPlayerSelection", "frames 45");
		Assert.True(Up("UI/LevelSelect/Set2"));
		Assert.False(Up("UI/LevelSelect/Set1"));
		Assert.True(Up("UI/LevelSelect/Set2/Level13/Number"));
		Assert.True(Up("UI/LevelSelect/Set2/Level14/Lock"));
		// LeftPressed pages back to the first set and is given 40 frames to finish.
		Run("tap GameController LeftPressed", "frames 40");
		Assert.False(Up("UI/LevelSelect/Set1/Level01/Lock"));
		// Two saved stars for index 0 light Star2 but not Star3.
		Assert.True(Get<UITexture>("UI/LevelSelect/Set1/Level01/Star2").enabled);
		Assert.False(Get<UITexture>("UI/LevelSelect/Set1/Level01/Star3").enabled);
		// The last argument of these float Equal calls is the number of decimal places compared.
		Assert.Equal(1f, GameObject.Find("UI/LevelSelect/Set1/Level01").transform.localScale.x, 3);
		Run("tap UI/LevelSelect/Set1/Level01 HoverIn", "frames 20");
		Assert.Equal(0.9f, GameObject.Find("UI/LevelSelect/Set1/Level01").transform.localScale.x, 3);
	}

	[Fact]
	public void LoadingALevelPlacesItsLayoutBikeFinishAndLabel()
	{
		Run("tap GameController ClickPlayFromMenu", "frames 45", "tap GameController ClickPlayFromPlayerSelection", "frames 45");
		// In a fresh run index 1 (Level02) is not open, so tapping it leaves the level list up.
		Run("tap UI/LevelSelect/Set1/Level02 LoadLevel", "frames 45");
		Assert.True(Up("UI/LevelSelect"));
		Run("tap UI/LevelSelect/Set1/Level01 LoadLevel", "frames 45");
		// Index 0 shows the instructions first, with time stopped.
		Assert.True(Up("UI/Instructions"));
		Assert.Equal(0f, Time.timeScale);
		// Index 0 places 40 obstacles. PageUp below steps to index 1, which places 50.
		Assert.Equal(40, PlacedCount());
		Assert.Equal(new Vector3(0f, 0.7f, 0f).ToString(), Bike.position.ToString());
		// The finish of index 0 stands at x 218. Later checks use 109, half of it, for the
		// progress slider and the camera scroll.
		Assert.Equal(218f, GameObject.Find("FinishPoint").transform.position.x);
		Run("tap GameController PlayInstructions");
		Assert.Equal("01", Text("UI/InGame/Level"));
		Assert.False(Up("UI/InGame/CheckpointBar"));
		Run("key PageUp");
		Assert.Equal(1, CakeFactory.iCurrentLevel);
		Assert.Equal(50, PlacedCount());
	}

	[Fact]
	public void RidingSpinsTheWheelsBrakesLeansAndRunsTheHud()
	{
		Play(0);
		MotorcycleController bike = Bike.GetComponent<MotorcycleController>();
		// Holding UpArrow for 10 frames spins the rear wheel to about -25 around z and starts the
		// moving sound. The main camera then follows CameraTarget under Body.
		Run("hold UpArrow", "frames 10");
		Assert.True(MotorcycleController.isControllable);
		Assert.Equal(-25f, bike.rearWheel.angularVelocity.z, 1);
		Assert.True(Sound.bikeSounds[(int)BikeSounds.BikeMove].isPlaying);
		Assert.Equal(1.0667f, Sound.bikeSounds[(int)BikeSounds.BikeMove].pitch, 3);
		Assert.Equal(Bike.Find("Body/CameraTarget"), Get<SmoothFollow>("MainCamera").target);
		Run("release UpArrow", "frames 45");
		Assert.NotEqual("00", Text("UI/InGame/TimerMilliSec"));
		// At this spot, with no key held, the rear dust emits nothing. Holding DownArrow and
		// LeftArrow then sets rear drag to 10, lights the tail light, raises the dust emission to
		// 4 and plays LeanBack_In.
		Bike.position = new Vector3(0.9f, 0.4f, 30f);
		Run("frames 2");
		Assert.Equal(0f, Bike.Find("WheelRear/DustEmitter/Dust").GetComponent<ParticleSystem>().emissionRate);
		Run("hold DownArrow", "hold LeftArrow", "frames 4");
		Assert.Equal(10f, bike.rearWheel.drag);
		Assert.True(Bike.Find("Body/TailLight").GetComponent<Halo>().enabled);
		Assert.Equal(4f, Bike.Find("WheelRear/DustEmitter/Dust").GetComponent<ParticleSystem>().emissionRate);
		Assert.True(bike.tGrimRider.GetComponent<Animation>().IsPlaying("LeanBack_In"));
		// The body's angular velocity is zeroed before each 4-frame lean, so each reading holds
		// only what those frames add. fGround records the lean at this spot.
		bike.body.angularVelocity = Vector3.zero;
		Run("frames 4");
		float fGround = bike.body.angularVelocity.z;
		// Leaning with RightArrow instead leaves the body spinning below zero around z.
		Run("release LeftArrow", "hold RightArrow");
		bike.body.angularVelocity = Vector3.zero;
		Run("frames 4", "release RightArrow", "hold LeftArrow");
		Assert.True(bike.body.angularVelocity.z < 0f);
		// At y 10 the same left lean adds more than 0.01 but at most half of fGround. Rear drag is
		// 0 there even though DownArrow is still held.
		Bike.position = new Vector3(0.9f, 10f, 0f);
		Run("frames 2");
		bike.body.angularVelocity = Vector3.zero;
		Run("frames 4");
		Assert.InRange(bike.body.angularVelocity.z, 0.01f, fGround / 2f);
		Assert.Equal(0f, bike.rearWheel.drag);
		// Releasing both keys turns the tail light off and the dust back to 0.
		Run("release DownArrow", "release LeftArrow", "frames 4");
		Assert.False(Bike.Find("Body/TailLight").GetComponent<Halo>().enabled);
		Assert.Equal(0f, Bike.Find("WheelRear/DustEmitter/Dust").GetComponent<ParticleSystem>().emissionRate);
		// At x 109, half of the finish's 218, the progress slider reads 0.5.
		Bike.position = new Vector3(109f, 0f, 0f);
		Run("frames 1");
		Assert.Equal(0.5f, Get<UISlider>("UI/InGame/Progress").value, 2);
		Bike.position = new Vector3(23f, 1.4f, 0f);
		Run("frames 2");
		Assert.False(Sound.gameBGM.isPlaying);
		Bike.position = new Vector3(55f, 1.4f, 0f);
		Run("frames 2");
		Assert.True(Sound.gameBGM.isPlaying);
	}

	[Fact]
	public void AStarTouchedIsHiddenWithItsBlastAndAddsMoney()
	{
		Play(1);
		// Index 1's first star is touched by placing the rider on it. The star hides, its blast
		// object appears and the in-game money shows 20.
		Transform star = Placed(Obstacles.Star)[0];
		RiderTo(star.position);
		Assert.False(star.gameObject.activeSelf);
		Assert.True(Up("StarParticle(Clone)"));
		Assert.Equal("$ 20", Text("UI/InGame/Money"));
	}

	[Fact]
	public void FinishingSavesMoneyStarsAndTheNextLevelThenShowsTheCompleteScreen()
	{
		// The starting 3000 makes the total checkable: at the end it must equal 3000 plus the 1120
		// the complete screen shows as level money. Play(5) loads index 5 (Level06).
		Prefs.IncrementTotalMoney(3000);
		Play(5);
		// Touching the first finish barrel sets the static bFinishBarrel and hides Solo under the
		// third barrel.
		RiderTo(GameObject.Find("FinishPoint/Barrel_Finish/FinishBarrel1").transform.position);
		Assert.True(RiderTrigger.bFinishBarrel);
		Assert.False(GameObject.Find("FinishPoint/Barrel_Finish/FinishBarrel3").transform.Find("Solo").gameObject.activeSelf);
		Run("frames 4");
		Assert.False(MotorcycleController.crashed);
		// Sinking the body 1 below the first flat ground piece crashes the bike within 300 frames.
		// After the finish barrel was reached, no fail screen follows.
		Bike.Find("Body").position = Placed(Obstacles.Ground_Flat)[0].position - new Vector3(0f, 1f, 0f);
		Run("frames 300");
		Assert.True(MotorcycleController.crashed && !Up("UI/LevelFail"));
		// ResetLevel, the finish once more and 150 frames lead to LoadLevel_Next, which loads
		// index 6.
		Run("tap GameController ResetLevel", "frames 45");
		RiderTo(GameObject.Find("FinishPoint").transform.position);
		Run("frames 150", "tap GameController LoadLevel_Next", "frames 45");
		Finish();
		// Finishing index 6 with all its stars saves 3 stars for it. The unlocked count becomes 7,
		// one past the finished index.
		Assert.Equal(3000 + 16 * 70, Prefs.GetTotalMoney());
		Assert.Equal(3, Prefs.GetLevelStarCount(6));
		Assert.Equal(7, Prefs.GetUnlockedLevelCount());
		Assert.True(GameObject.Find("FinishPoint/FireworksParent/Left1").GetComponent<ParticleEmitter>().emit);
		Assert.True(Sound.otherSounds[(int)OtherSounds.Cheer].isPlaying);
		// After 150 more frames the complete screen shows all three stars, the new-stunt and
		// stunts marks and the bike-ready mark, and the bike-ready flag is saved.
		Run("frames 150");
		Assert.True(Up("UI/LevelComplete"));
		Assert.Equal("$ 1120", Text("UI/LevelComplete/LevelMoney"));
		Assert.True(Up("UI/LevelComplete/Star3"));
		Assert.True(Up("UI/LevelComplete/NewStunt"));
		Assert.True(Up("UI/LevelComplete/Stunts"));
		Assert.True(Up("UI/LevelComplete/BikeReady"));
		Assert.True(Prefs.GetBikeReadyStatus_1());
		// Garage and GarageBlink are never up together, and 36 frames later the blink state has
		// flipped.
		bool bBlink = Up("UI/LevelComplete/GarageBlink");
		Assert.NotEqual(bBlink, Up("UI/LevelComplete/Garage"));
		Run("frames 36");
		Assert.NotEqual(bBlink, Up("UI/LevelComplete/GarageBlink"));
		// NewRun keeps the prefs file, so a fresh run can finish index 6 again, and the new-stunt
		// mark shows once more.
		NewRun();
		Play(6);
		Finish();
		Run("frames 150");
		Assert.True(Up("UI/LevelComplete/NewStunt"));
	}

	[Fact]
	public void ABarrelCrashBreaksTheBikeAndShowsTheFailScreenWithAnInterstitial()
	{
		Play(0);
		Transform barrel = Placed(Obstacles.BlastBarrel)[0];
		// The bike is set 0.6 below the first barrel so it crashes within 4 frames. The crash
		// makes the ragdoll hips non-kinematic and gives them the camera, adds a box collider to
		// the fender and slows time.
		Bike.position = barrel.position - new Vector3(0f, 0.6f, 0f);
		Run("frames 4");
		MotorcycleController bike = Bike.GetComponent<MotorcycleController>();
		Assert.True(MotorcycleController.crashed);
		Assert.False(bike.hips.isKinematic);
		Assert.True(Up("UI/Crashed"));
		Assert.True(Sound.otherSounds[(int)OtherSounds.Crash].isPlaying);
		Assert.Equal(bike.hips.transform, Get<SmoothFollow>("MainCamera").target);
		Assert.NotNull(GameObject.Find("Stigma(Clone)/Fender").GetComponent<BoxCollider>());
		Assert.True(Time.timeScale < 1f);
		// Printed() throws away earlier output, so the ad check below sees only what the 400
		// frames print.
		Printed();
		Run("frames 400");
		Assert.True(Up("UI/LevelFail"));
		Assert.Contains("Ad: interstitial (AD_Interstitial)", Printed());
	}

	[Fact]
	public void ACheckpointKeepsThePlaceAndMoneyForTheRespawn()
	{
		Play(10);
		Transform checkpoint = Placed(Obstacles.Checkpoint)[0];
		// Stars are sorted by x, so stars[0] is the first along the track and ahead is the first
		// star past the checkpoint.
		Transform[] stars = Placed(Obstacles.Star).OrderBy(s => s.position.x).ToArray();
		RiderTo(stars[0].position);
		RiderTo(checkpoint.position);
		Assert.True(checkpoint.Find("GreenLight").gameObject.activeSelf);
		Assert.True(checkpoint.GetComponent<AudioSource>().isPlaying);
		Transform ahead = stars.First(s => s.position.x > checkpoint.position.x);
		RiderTo(ahead.position);
		Assert.Equal("$ 220", Text("UI/InGame/Money"));
		// R after a checkpoint respawns the bike on the checkpoint. The money drops from 220 to
		// 110, and the star taken after the checkpoint shows again.
		Run("key R");
		Assert.Equal("$ 110", Text("UI/InGame/Money"));
		Assert.Equal(checkpoint.position.ToString(), Bike.position.ToString());
		Assert.True(ahead.gameObject.activeSelf);
	}

	[Fact]
	public void RestartReloadsTheLevelWithMoneyTimerAndStarsBack()
	{
		Play(1);
		Transform star = Placed(Obstacles.Star)[0];
		RiderTo(star.position);
		// The 70 frames let the timer run. With no checkpoint, R reloads the level with the money
		// and seconds at zero and the star back.
		Run("frames 70", "key R");
		Assert.Equal("$ 0", Text("UI/InGame/Money"));
		Assert.Equal("00", Text("UI/InGame/TimerSec"));
		Assert.True(star.gameObject.activeSelf);
		RiderTo(star.position);
		// ResetLevel from the UI gives the same money and star back.
		Run("tap GameController ResetLevel", "frames 40");
		Assert.Equal("$ 0", Text("UI/InGame/Money"));
		Assert.True(star.gameObject.activeSelf);
	}

	[Fact]
	public void NextLevelAndTheGameCompleteScreenOnceThenHome()
	{
		Play(0);
		// Next from index 0 loads index 1, labelled 02.
		Run("tap GameController LoadLevel_Next", "frames 45");
		Assert.Equal("02", Text("UI/InGame/Level"));
		Run("tap GameController ClickHome", "frames 45");
		// Index 19 is the last level: Next shows the game-complete screen and saves its flag, and
		// Next again returns to the main menu.
		Play(19);
		Run("tap GameController LoadLevel_Next", "frames 70");
		Assert.True(Up("UI/GameComplete"));
		Assert.True(Prefs.GetGameCompleteStatus());
		Run("tap GameController LoadLevel_Next", "frames 40");
		Assert.True(Up("UI/MainMenu"));
	}

	[Fact]
	public void PauseFreezesTimeAndResumeBringsTimeSoundAndMusicBack()
	{
		Play(1);
		// Clears earlier output so the banner check sees only what Escape prints.
		Printed();
		Run("key Escape");
		Assert.True(Up("UI/Pause"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("Ad: banner shown", Printed());
		Assert.False(Sound.gameBGM.isPlaying);
		// One frame after Resume, time runs at 1 again, and game music and the bike start sound
		// play.
		Run("tap GameController Resume", "frames 1");
		Assert.True(Up("UI/InGame"));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Sound.gameBGM.isPlaying);
		Assert.True(Sound.bikeSounds[(int)BikeSounds.BikeStart].isPlaying);
	}

	[Fact]
	public void SettingsFromTheMenuAndFromPauseSaveAndReturn()
	{
		Run("tap GameController ClickSettings", "frames 45");
		Assert.True(Up("UI/Settings"));
		// Opening settings from the menu prints an interstitial ad line.
		Assert.Contains("Ad: interstitial (SochoSdk)", Printed());
		// The sliders set sound to 0.3 and music to 0.5. Leaving settings applies them to menu
		// sounds and menu music.
		Run("slide UI/Settings/Sound 0.3", "slide UI/Settings/Music 0.5", "tap GameController ExitSettings", "frames 45");
		Assert.True(Up("UI/MainMenu"));
		Assert.Equal((0.3f, 0.5f), (Sound.menuSounds[0].volume, Sound.menuBGM.volume));
		// After NewRun both values come back from the prefs file, and the sound level is also on
		// the bike sounds.
		NewRun();
		Assert.Equal((0.3f, 0.5f), (Sound.bikeSounds[0].volume, Sound.menuBGM.volume));
		Play(1);
		// In a level with the music slider at 0.5, game music plays at 0.1.
		Assert.Equal(0.1f, Sound.gameBGM.volume);
		Run("key Escape", "tap GameController ClickSettingsFromPause", "frames 45");
		Assert.True(Up("UI/Settings"));
		Run("tap GameController ExitSettings", "frames 45");
		Assert.True(Up("UI/Pause"));
		// Escape from settings opened from pause returns to pause. It still saves the 0.6 sound
		// level, as the static fSoundLevel shows after NewRun.
		Run("tap GameController ClickSettingsFromPause", "frames 45", "slide UI/Settings/Sound 0.6", "key Escape", "frames 45");
		Assert.True(Up("UI/Pause"));
		NewRun();
		Assert.Equal(0.6f, SoundControl.fSoundLevel);
	}

	[Fact]
	public void InstructionsTurnPagesAndInGameHelpHoldsTime()
	{
		Run("tap GameController ClickInstructions", "frames 45");
		Assert.True(Up("UI/Instructions/Home"));
		// Right and Left turn between the two instruction pages, and CloseInstructions returns to
		// the main menu.
		Run("tap UI/Instructions Right");
		Assert.True(Up("UI/Instructions/Page2"));
		Run("tap UI/Instructions Left");
		Assert.True(Up("UI/Instructions/Page1"));
		Run("tap GameController CloseInstructions", "frames 45");
		Assert.True(Up("UI/MainMenu"));
		Run("tap GameController ClickPlayFromMenu", "frames 45", "tap GameController ClickPlayFromPlayerSelection", "frames 45");
		Run("tap UI/LevelSelect/Set1/Level01 LoadLevel", "frames 45");
		// Entering index 0 shows the instructions with their Play button and time at 0.
		// PlayInstructions brings time back to 1 and the in-game UI.
		Assert.True(Up("UI/Instructions/Play"));
		Assert.Equal(0f, Time.timeScale);
		Run("tap GameController PlayInstructions");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Up("UI/InGame"));
	}

	[Fact]
	public void HomeShowsTheMenuReloadsLevelZeroAndMutesTheIdleBike()
	{
		Play(3);
		// Home from index 3 shows the menu and reloads index 0, which places the same 40 obstacles
		// as at load. It also silences the idle bike sound and plays menu music.
		Run("tap GameController ClickHome", "frames 45");
		Assert.True(Up("UI/MainMenu"));
		Assert.Equal(0, CakeFactory.iCurrentLevel);
		Assert.Equal(40, PlacedCount());
		Assert.Equal(0f, Sound.bikeSounds[(int)BikeSounds.BikeIdle].volume);
		Assert.True(Sound.menuBGM.isPlaying);
	}

	[Fact]
	public void TheBackKeyOnTheMainMenuOpensTheExitMenu()
	{
		Run("key Escape");
		Assert.True(Up("UI/ExitMenu"));
	}

	[Fact]
	public void QuitEndsTheRunAndTheLinksOpenTheirStores()
	{
		// QuitGame prints Quit, but the run goes on and the exit menu stays up. The two link taps
		// print the store addresses they open.
		Run("tap GameController ClickMoreGames", "tap GameController ClickRate", "tap GameController DisplayExitMenu", "tap GameController QuitGame");
		string s = Printed();
		Assert.True(Up("UI/ExitMenu"));
		Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=Placeholder+Developer", s);
		Assert.Contains("Open URL: market://details?id=com.example.stuntbike", s);
		Assert.Contains("Quit", s);
	}

	[Fact]
	public void ProgressLastsToTheNextRun()
	{
		// Finishing index 0 with all stars adds 120 to 4000. The total, 3 stars and unlocked count
		// 1 outlast NewRun, and count 1 opens Level02.
		Prefs.IncrementTotalMoney(4000);
		Play(0);
		Finish();
		NewRun();
		Assert.Equal(4120, Prefs.GetTotalMoney());
		Assert.Equal(3, Prefs.GetLevelStarCount(0));
		Assert.Equal(1, Prefs.GetUnlockedLevelCount());
		// Bike 1 is bought here. After the last level's game-complete screen and QuitGame, a new
		// run has bike 1 owned, the game-complete flag set and 120 left. So the bike took 4000 of
		// 4120, the same price the garage test shows.
		Run("tap GameController ClickPlayFromMenu", "frames 45", "tap UI/PlayerSelection SelectBike 1", "tap GameController ClickPlayFromPlayerSelection", "frames 45");
		Assert.False(Up("UI/LevelSelect/Set1/Level02/Lock"));
		Run("tap GameController ClickHome", "frames 45");
		Play(19);
		Run("tap GameController LoadLevel_Next", "frames 70", "tap GameController QuitGame");
		NewRun();
		Assert.True(Prefs.GetRiderOwnedStatus(1));
		Assert.Equal(120, Prefs.GetTotalMoney());
		Assert.True(Prefs.GetGameCompleteStatus());
	}

	[Fact]
	public void TheCameraFliesTheLevelPathAndScrolls()
	{
		// CameraLust is taken before the level loads. Until SetPath starts a flight, neither the
		// skip nor the scroll control is up.
		CameraLust cameraLust = Get<CameraLust>("CameraLust");
		Run("tap GameController ClickPlayFromMenu", "frames 45", "tap GameController ClickPlayFromPlayerSelection", "frames 45");
		Run("tap UI/LevelSelect/Set1/Level01 LoadLevel", "frames 45", "tap GameController PlayInstructions");
		Assert.False(Up("UI/InGame/CamSkip") || Up("UI/InGame/CamScroll"));
		cameraLust.SetPath(0, Vector3.zero);
		Assert.True(Up("UI/InGame/CamSkip"));
		// The flight moves forward along x and is still not ready after 300 frames. After 400 more
		// it is ready and the scroll bar shows.
		Run("frames 300");
		Assert.True(cameraLust.transform.position.x > 0f);
		Assert.False(CameraLust.bReady);
		Run("frames 400");
		Assert.True(CameraLust.bReady);
		Assert.True(Up("UI/InGame/CamScroll"));
		// Setting the scroll bar to 0.5 and scrolling puts the camera at x 109, half of the
		// finish's 218.
		Get<UIScrollBar>("UI/InGame/CamScroll/ScrollBar").value = 0.5f;
		cameraLust.ScrollCamera();
		Assert.Equal(109f, cameraLust.transform.position.x, 2);
		// UpArrow pressed during the scroll view does not make the bike ready.
		Run("key UpArrow");
		Assert.False(MotorcycleController.isReady);
		// The object is turned off and on, then path 1 is started. Keypad5 after 60 frames ends
		// with the bike ready, scroll shown, skip hidden and the camera back at x 0.
		cameraLust.gameObject.SetActive(false);
		cameraLust.gameObject.SetActive(true);
		cameraLust.SetPath(1, Vector3.zero);
		Run("frames 60", "key Keypad5", "frames 10");
		Assert.True(MotorcycleController.isReady && Up("UI/InGame/CamScroll") && !Up("UI/InGame/CamSkip"));
		Assert.Equal(0f, cameraLust.transform.position.x);
	}

	[Fact]
	public void PopupsScaleInAndHideAndTheStuntCameraMoves()
	{
		Play(1);
		// The BackFlip popup scales in with a menu sound and is gone 60 frames later.
		CakeFactory.instance.ActivatePopup((int)Popups.BackFlip);
		Run("frames 10");
		Assert.True(Up("UI/InGame/Popups/BackFlip"));
		Assert.True(GameObject.Find("UI/InGame/Popups/BackFlip").transform.localScale.x > 0f);
		Assert.True(Sound.menuSounds[4].isPlaying);
		Run("frames 60");
		Assert.False(Up("UI/InGame/Popups/BackFlip"));
		// Calling ActivatePopup again sets its scale to 0 at once, and it grows over the next
		// frames.
		CakeFactory.instance.ActivatePopup((int)Popups.BackFlip);
		Assert.Equal(0f, GameObject.Find("UI/InGame/Popups/BackFlip").transform.localScale.x);
		Run("frames 10");
		Assert.True(GameObject.Find("UI/InGame/Popups/BackFlip").transform.localScale.x > 0f);
		CameraTarget cameraTarget = Bike.Find("Body/CameraTarget").GetComponent<CameraTarget>();
		SmoothFollow follow = Get<SmoothFollow>("MainCamera");
		// Each camera mode moves SmoothFollow's distance: 6 ready, 8 for stunt 1 and 7 initial.
		// The initial mode also targets Body.
		cameraTarget.SetReadyCamera();
		Run("frames 60");
		Assert.Equal(6f, follow.distance, 2);
		cameraTarget.StuntCamera(1);
		Run("frames 120");
		Assert.Equal(8f, follow.distance, 2);
		cameraTarget.SetInitialCamera();
		Run("frames 60");
		Assert.Equal(7f, follow.distance, 2);
		Assert.Equal(Bike.Find("Body"), follow.target);
	}

	[Fact]
	public void SmallPartsSwitchBlinkFollowAndDrive()
	{
		// The object stays inactive while its parts are added and their fields set, and is
		// switched on only afterwards, so no part starts before its fields are in place.
		GameObject go = new GameObject("Parts");
		go.SetActive(false);
		ButtonSwitch buttonSwitch = go.AddComponent<ButtonSwitch>();
		buttonSwitch.buttonUp = new GameObject("Up");
		buttonSwitch.buttonDown = new GameObject("Down");
		UITexture texture = go.AddComponent<UITexture>();
		go.AddComponent<BlinkUITexture>();
		go.AddComponent<CameraFollow2D>().target = GameObject.Find("FinishPoint").transform;
		BikeTest bikeTest = go.AddComponent<BikeTest>();
		bikeTest.body = new GameObject("TestBody").AddComponent<Rigidbody>();
		bikeTest.frontWheel = new GameObject("TestFront").AddComponent<Rigidbody>();
		bikeTest.rearWheel = new GameObject("TestRear").AddComponent<Rigidbody>();
		bikeTest.rearWheel.gameObject.AddComponent<BoxCollider>();
		bikeTest.frontWheel.gameObject.AddComponent<BoxCollider>();
		go.SetActive(true);
		Assert.False(buttonSwitch.buttonDown.activeSelf);
		buttonSwitch.OnDown();
		Assert.Equal((false, true), (buttonSwitch.buttonUp.activeSelf, buttonSwitch.buttonDown.activeSelf));
		buttonSwitch.OnUp();
		Assert.Equal((true, false), (buttonSwitch.buttonUp.activeSelf, buttonSwitch.buttonDown.activeSelf));
		// After 2 frames the blinking texture is off and CameraFollow2D has moved the object to
		// the finish's x 218. BikeTest spins its rear wheel to about -25, like the real bike.
		// After 45 more frames the texture is on again.
		Run("hold UpArrow", "frames 2");
		Assert.False(texture.enabled);
		Assert.Equal(218f, go.transform.position.x);
		Assert.Equal(-25f, bikeTest.rearWheel.angularVelocity.z, 1);
		Run("frames 45");
		Assert.True(texture.enabled);
		FireworksStarter fireworks = Get<FireworksStarter>("FinishPoint/FireworksParent");
		// StartFireworks and StopFireworks switch the left emitters' emit flag.
		fireworks.StartFireworks();
		Assert.True(fireworks.leftFireworks[0].emit);
		fireworks.StopFireworks();
		Assert.False(fireworks.leftFireworks[0].emit);
		// A particle system of duration 0.1 with DestroyParticles is destroyed within 10 frames,
		// and a destroyed object converts to false.
		GameObject particles = new GameObject("Particles");
		particles.AddComponent<ParticleSystem>().duration = 0.1f;
		particles.AddComponent<DestroyParticles>();
		Run("frames 10");
		Assert.False(particles);
	}
}
