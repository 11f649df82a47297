/*
 * Tests the game's rules by driving whole scenes through GameTest helpers. Play starts a level by
 * index, Run replays scripted key, tap and frame-wait commands, and RiderTo moves the rider to a
 * point such as the finish. Up reports whether a scene object is active. Each test arranges saved
 * prefs or the menu state first, then starts play, steps frames and checks static game state,
 * prefs or visible UI.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: pools, stars, unlocks, crashes, respawns and the back key.</summary>
public class RuleTests : GameTest
{
	/// <summary>
	/// Expected PlacedCount for each level index 0 to 19; index 17 expects 98.
	/// </summary>
	static readonly int[] iObstaclesPerLevel = { 40, 50, 63, 51, 50, 30, 44, 42, 41, 54, 54, 44, 54, 65, 87, 82, 97, 98, 98, 101 };

	[Fact]
	public void PoolsAreReleasedAndReusedFromLevelToLevel()
	{
		Play(0);
		// Nineteen PageUp presses walk from level 0 to 19. The extra press after the loop must
		// leave it at 19, and two PageDowns then land on 17.
		for (int level = 1; level < 20; level++)
		{
			Run("key PageUp");
			Assert.Equal(iObstaclesPerLevel[level], PlacedCount());
		}
		Run("key PageUp");
		Assert.Equal(19, CakeFactory.iCurrentLevel);
		Run("key PageDown", "key PageDown");
		Assert.Equal(iObstaclesPerLevel[17], PlacedCount());
	}

	[Fact]
	public void TheCheckpointBarShowsFromTheEleventhLevel()
	{
		Play(9);
		// The label shows index plus one, so index 9 reads 10 and LoadLevel_Next opens the
		// eleventh level.
		Assert.Equal("10", Text("UI/InGame/Level"));
		Assert.False(Up("UI/InGame/CheckpointBar"));
		Run("tap GameController LoadLevel_Next", "frames 45");
		Assert.True(Up("UI/InGame/CheckpointBar"));
	}

	/// <summary>
	/// With 400 money, StarAnim counts 10 stars, but only 3 are saved and at most three star
	/// objects show.
	/// </summary>
	[Theory]
	[InlineData(119, 2, 2)]
	[InlineData(400, 3, 10)]
	public void StarsAreMoneyOverAThirdOfTheLevelsCoinsAndTheSavedCountStopsAtThree(int iMoney, int iSaved, int iShown)
	{
		Play(0);
		CakeFactory.instance.IncrementCurrentMoney(iMoney);
		RiderTo(GameObject.Find("FinishPoint").transform.position);
		Assert.Equal(iSaved, Prefs.GetLevelStarCount(0));
		Assert.Equal(iShown, StarAnim.iStars);
		Run("frames 160");
		// Counts how many of Star1 to Star3 are active, so the expected value is capped at 3.
		Assert.Equal(System.Math.Min(iShown, 3), Enumerable.Range(1, 3).Count(i => Up("UI/LevelComplete/Star" + i)));
	}

	[Fact]
	public void AWorseReplayKeepsTheBestStarCount()
	{
		// Finishing with no added money must not lower an earlier saved count of 2.
		Prefs.SetLevelStarCount(1, 2);
		Play(1);
		RiderTo(GameObject.Find("FinishPoint").transform.position);
		Assert.Equal(2, Prefs.GetLevelStarCount(1));
	}

	/// <summary>
	/// Finishing level 0 with 5 levels open leaves 5, and finishing the last index with 19 open
	/// stays at 19.
	/// </summary>
	[Theory]
	[InlineData(0, 5, 5)]
	[InlineData(19, 19, 19)]
	public void FinishingOpensTheNextLevelOnlyPastTheHighestOpen(int iLevel, int iOpen, int iOpenAfter)
	{
		Prefs.SetUnlockedLevelCount(iOpen);
		Play(iLevel);
		RiderTo(GameObject.Find("FinishPoint").transform.position);
		Assert.Equal(iOpenAfter, Prefs.GetUnlockedLevelCount());
	}

	/// <summary>
	/// Level 10 respawns with bike 1 but not bike 0. Level 14 needs bike 2, and level 9 never
	/// respawns.
	/// </summary>
	[Theory]
	[InlineData(9, 1, false)]
	[InlineData(10, 0, false)]
	[InlineData(10, 1, true)]
	[InlineData(14, 1, false)]
	[InlineData(14, 2, true)]
	public void ACrashRespawnsFromLevelTenWithTheRightBikeElseFails(int iLevel, int iBike, bool bRespawn)
	{
		Prefs.SetRiderOwnedStatus(iBike, true);
		// The bike is chosen through the selection screen before returning home, so Play uses it.
		Run("tap GameController ClickPlayFromMenu", "frames 45", "tap UI/PlayerSelection SelectBike " + iBike, "tap GameController ClickHome", "frames 45");
		Play(iLevel);
		// Sets the bike 0.6 below the first blast barrel to force a crash.
		Bike.position = Placed(Obstacles.BlastBarrel)[0].position - new Vector3(0f, 0.6f, 0f);
		Run("frames 300");
		Assert.Equal(bRespawn, !Up("UI/LevelFail"));
		Assert.Equal(bRespawn, Up("UI/InGame") && !MotorcycleController.crashed);
		// Escape opens the pause screen only when play resumed after the crash.
		Run("key Escape");
		Assert.Equal(bRespawn, Up("UI/Pause"));
	}

	[Fact]
	public void AWeightAndTheGroundCrashTooAndBonesSoundOnCollisions()
	{
		Play(13);
		Transform weight = Placed(Obstacles.AnimGroup1)[0].Find("WeightBlock");
		Bike.position = weight.position - new Vector3(0f, 0.6f, 0f);
		Run("frames 3");
		Assert.True(MotorcycleController.crashed);
		Run("tap GameController ResetLevel", "frames 45");
		Assert.False(MotorcycleController.crashed);
		Transform ground = Placed(Obstacles.Ground_Flat)[0];
		// Stopping the bones sound first means isPlaying afterwards can only come from the ground
		// crash.
		Sound.otherSounds[(int)OtherSounds.Bones].Stop();
		RiderTo(ground.position);
		Assert.True(MotorcycleController.crashed);
		Assert.False(Bike.GetComponent<MotorcycleController>().hips.isKinematic);
		Run("frames 2");
		Assert.True(Up("BoneParticle(Clone)"));
		Assert.True(Sound.otherSounds[(int)OtherSounds.Bones].isPlaying);
	}

	[Fact]
	public void TheBackKeyStepsBackOnEachScreen()
	{
		Run("tap GameController ClickInstructions", "frames 45", "key Escape", "frames 45");
		Assert.True(Up("UI/MainMenu"));
		Run("tap GameController ClickSettings", "frames 45", "key Escape", "frames 45");
		Assert.True(Up("UI/MainMenu"));
		Run("tap GameController ClickPlayFromMenu", "frames 45", "key Escape", "frames 45");
		Assert.True(Up("UI/MainMenu"));
		Run("tap GameController ClickPlayFromMenu", "frames 45", "tap GameController ClickPlayFromPlayerSelection", "frames 45", "key Escape", "frames 45");
		Assert.True(Up("UI/PlayerSelection"));
		Run("tap GameController ClickHome", "frames 45");
		Play(1);
		// The first Escape pauses and the second resumes, leaving the in-game screen up.
		Run("key Escape", "key Escape");
		Assert.True(Up("UI/InGame"));
		RiderTo(GameObject.Find("FinishPoint").transform.position);
		Run("frames 160", "key Escape", "frames 45");
		Assert.True(Up("UI/MainMenu"));
		Play(1);
		Bike.position = Placed(Obstacles.BlastBarrel)[0].position - new Vector3(0f, 0.6f, 0f);
		Run("frames 300", "key Escape", "frames 45");
		Assert.True(Up("UI/MainMenu"));
		Play(1);
		Bike.position = Placed(Obstacles.BlastBarrel)[0].position - new Vector3(0f, 0.6f, 0f);
		while (!Up("UI/LevelFail")) Run("frames 1");
		// Waiting for the fail screen itself checks that Escape there reaches the menu without the
		// door shown.
		Run("key Escape", "frames 45");
		Assert.True(Up("UI/MainMenu") && !Up("UI/DoorL"));
	}
}
