/*
 * Builds and runs the levels of a side-scrolling bike course from hand-entered data. At start it
 * creates one pool of hidden copies per obstacle type, then records every level as parallel
 * per-level arrays of type index, position, Euler rotation and scale. A level is placed by
 * LoadLevel, by the PageUp and PageDown keys, or by a reset request from the touch zone: the
 * copies held by the previous level are released first, then SetupLevel respawns the bike, moves
 * the finish point and camera, and takes the next free copies of each type from the pools.
 * iActiveObstacleCount is the shared cursor into every pool, so each placement must be matched by
 * a release of that same level before the next placement, or the cursors drift and run past a
 * pool's end. RespawnLevel restarts the current level from the point last saved by SetRespawn
 * without moving any obstacle, and Update keeps the progress and checkpoint sliders in step with
 * the bike.
 */
using UnityEngine;
using System.Collections;

public class LevelData : MonoBehaviour {
    /// <summary>
    /// Found by tag in Start. It supplies the level number text, the money reads and writes used by
    /// respawn, and the per-level reset that SetupRamps calls.
    /// </summary>
    CakeFactory cakeFactory;
    /// <summary>
    /// Polled every frame for bReset, and reset again after each reset request and each LoadLevel
    /// call.
    /// </summary>
    TouchZone touchZone;
    /// <summary>
    /// Its fireworks are stopped on each reset request, each LoadLevel call and each respawn.
    /// </summary>
    FireworksStarter fireworksStarter;

    /// <summary>
    /// Bike prefab. A fresh instance is made from it on every level setup and every respawn, always
    /// at the prefab's own position and rotation before being moved to the start or respawn point.
    /// </summary>
    public GameObject Player;
    /// <summary>
    /// One prefab per obstacle type, indexed by the same integers passed to SetObstacle and by the
    /// Obstacles enum used in Start and RespawnLevel.
    /// </summary>
    public GameObject[] obstacles;
    /// <summary>
    /// Pool size per type. A type needs at least as many copies as the largest number of its
    /// entries in any one level, because SetupLevel takes copies by index. Example: level 16 lists
    /// type 16 twenty-nine times, so an iObstaclesCount[16] below 29 throws an
    /// IndexOutOfRangeException when that level is placed.
    /// </summary>
    public int[] iObstaclesCount;
    /// <summary>
    /// Slot count per level, read for every index below iMaxLevel. If a level gets fewer slots than
    /// its SetObstacle calls, recording throws; if it gets more, the spare slots keep their
    /// defaults of type 0 with position, rotation and scale all zero, and SetupLevel still places
    /// them.
    /// </summary>
    public int[] iObstaclesPerLevel;
    /// <summary>
    /// Number of levels, copied from the static on CakeFactory. The data recorded below fills
    /// levels 0 through 19, so this must be at least 20 or recording throws at the first
    /// out-of-range level.
    /// </summary>
    int iMaxLevel;

    /// <summary>
    /// Indexed [level][slot]. This array and the three on the next line run in parallel, so one
    /// slot's type, position, Euler rotation and scale share the same pair of indices.
    /// </summary>
    int[][] iObstacleOrder;
    Vector3[][] v3ObstaclePositions, v3ObstacleRotations, v3ObstacleScales;
    Vector3[][] v3TweenPath;
    /// <summary>
    /// Parent of every pooled copy. SetupLevel writes localScale, so the holder's own scale
    /// multiplies the size of every obstacle.
    /// </summary>
    Transform tObstacleHolder;
    /// <summary>
    /// Toggled off and on at every level setup to re-run its enable handling; its position is not
    /// changed here.
    /// </summary>
    public GameObject finishBarrel;
    /// <summary>
    /// Moved for each level in SetupRamps. Its x is also the divisor for both slider values in
    /// Update.
    /// </summary>
    Transform tFinishPoint;
    /// <summary>
    /// goObstacles[type][i] is the i-th pooled copy of that type; the inner lengths come from
    /// iObstaclesCount.
    /// </summary>
    GameObject[][] goObstacles;
    /// <summary>
    /// Per type, how many copies counted from index 0 are in use, which is also the index of the
    /// next free copy. SetupLevel raises it once per entry and DeactivateObstacles lowers it once
    /// per entry.
    /// </summary>
    int[] iActiveObstacleCount;
    /// <summary>
    /// Current bike instance, replaced on each level setup and each respawn.
    /// </summary>
    GameObject goPlayer;
    Transform tCameraLust;
    /// <summary>
    /// Transform of goPlayer, reassigned each time goPlayer is replaced. Update reads its Body
    /// child every frame, so every bike instance needs a child named Body.
    /// </summary>
    Transform tStigma, tMainCamera;

    /// <summary>
    /// Speed for each bike, indexed by the number passed to SetStigmaSpeed.
    /// </summary>
    public int[] iBikeSpeed;
    /// <summary>
    /// Applied to each new bike instance. It stays 0 until SetStigmaSpeed runs, and a change
    /// reaches only bikes made after it.
    /// </summary>
    int iCurrentBikeSpeed;

    /// <summary>
    /// Write cursor for SetObstacle: the level being filled and its next free slot. Only
    /// SetupLevelObstacleOrder sets them.
    /// </summary>
    int iLevelNum, iObstacleNum;
    /// <summary>
    /// Set each frame to the bike's share of the distance from x 0 to the finish.
    /// </summary>
    public UISlider levelProg;
    /// <summary>
    /// Shown only for level index 10 and above; its value is the checkpoint's share of the distance
    /// to the finish.
    /// </summary>
    public UISlider levelCheckpoint;

    /// <summary>
    /// Where RespawnLevel puts the new bike: the level start after SetupRamps, or whatever
    /// SetRespawn last stored.
    /// </summary>
    Vector3 respawnPos;
    /// <summary>
    /// Money restored on respawn. SetupRamps sets it back to 0 on every level setup, and SetRespawn
    /// captures the current amount.
    /// </summary>
    int respawnMoney;

	/// <summary>
	/// Runs once. It resolves scene objects, makes a first bike, builds the pools and records all
	/// level data, but places no level; the first placement comes from LoadLevel or a PageUp press.
	/// </summary>
	void Start () 
    {
        // FindGameObjectWithTag and GameObject.Find return null when nothing matches, and the
        // chained GetComponent or .transform then throws, so the scene must contain every tagged
        // and named object looked up here.
        cakeFactory = GameObject.FindGameObjectWithTag("Cake").GetComponent<CakeFactory>();
        touchZone = GameObject.FindGameObjectWithTag("GameController").GetComponent < TouchZone > ();
        // The path form finds an object named FireworksParent that is a child of one named
        // FinishPoint, not any object of that name.
        fireworksStarter = GameObject.Find("FinishPoint/FireworksParent").GetComponent<FireworksStarter>();
        tCameraLust = GameObject.Find("CameraLust").transform;

        // SetupLevelObstacleOrder sets this again. The level arrays and the PageUp bound both use
        // it.
        iMaxLevel = CakeFactory.iMaxLevel;

        // Gives Update a bike with a Body to read before any level is placed; SetupRamps destroys
        // this instance and makes another at the first level setup.
        goPlayer = Instantiate(Player, Player.transform.position, Player.transform.rotation);
        tStigma = goPlayer.transform;
        // Camera found by tag here. SetupRamps and RespawnLevel also reach it through Camera.main,
        // which returns a camera tagged MainCamera, so both routes point to the same camera only
        // while there is one such camera.
        tMainCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
        tFinishPoint = GameObject.Find("FinishPoint").transform;
        tObstacleHolder = GameObject.Find("ObstacleHolder").transform;

        // One pool for each Obstacles type. The obstacles and iObstaclesCount inspector arrays need
        // an entry for each type, or this loop and InstantiateGameObjects throw.
        goObstacles = new GameObject[(int)Obstacles.EnumLength][];
        // Every cursor starts at 0; InstantiateGameObjects sets them to 0 again.
        iActiveObstacleCount = new int[(int)Obstacles.EnumLength];
        for (int i = 0; i < (int)Obstacles.EnumLength; i++)
        {
            goObstacles[i] = new GameObject[iObstaclesCount[i]];
        }


        v3TweenPath = new Vector3[iMaxLevel][];

        // Must follow the pool allocation above, because it fills the existing goObstacles arrays
        // in place instead of creating them.
        InstantiateGameObjects();
        // Only records data. It reads no pool state, so it could run in either order with
        // InstantiateGameObjects.
        SetupLevelObstacleOrder();

        respawnPos = Vector3.zero;
        respawnMoney = 0;
	}

	/// <summary>
	/// Each frame: keyboard level stepping, then reset requests, then the two slider values.
	/// </summary>
	void Update () 
    {
        // PageUp moves forward only while a higher level index exists below iMaxLevel. A negative
        // index means no level is placed, so nothing is released: from -1, PageUp places level 0
        // directly.
        if (Input.GetKeyUp(KeyCode.PageUp) && CakeFactory.iCurrentLevel < iMaxLevel - 1)
        {
            if (CakeFactory.iCurrentLevel >= 0)
                DeactivateObstacles(CakeFactory.iCurrentLevel);

            // The index is changed only after the release, because DeactivateObstacles must walk
            // the entries of the level that is actually placed.
            CakeFactory.iCurrentLevel++;
            SetupLevel(CakeFactory.iCurrentLevel);
            // Keeps iPreviousLevel naming the placed level, so a later LoadLevel releases the
            // right set of copies.
            CakeFactory.iPreviousLevel = CakeFactory.iCurrentLevel;
        }

        else if (Input.GetKeyUp(KeyCode.PageDown) && CakeFactory.iCurrentLevel > 0)
        {
            // PageDown follows the same release, step, place and record sequence, and stops at
            // level 0.
            if (CakeFactory.iCurrentLevel >= 0)
                DeactivateObstacles(CakeFactory.iCurrentLevel);

            CakeFactory.iCurrentLevel--;
            SetupLevel(CakeFactory.iCurrentLevel);
            CakeFactory.iPreviousLevel = CakeFactory.iCurrentLevel;
        }

        // A reset request rebuilds the current level in place. Releasing and then retaking the
        // same entries hands each entry the same copy index as before, and SetupLevel writes the
        // stored pose back over any copy that moved.
        if (touchZone.bReset)
        {
            DeactivateObstacles(CakeFactory.iCurrentLevel);
            SetupLevel(CakeFactory.iCurrentLevel);
            // Both crash flags are static on MotorcycleController and are cleared together in one
            // chained assignment.
            MotorcycleController.crash = MotorcycleController.crashed = false;
            touchZone.ResetAll();
            fireworksStarter.StopFireworks();
        }

        // Example: on level 0 the finish is at x 218, so a Body at x 109 gives 0.5 and one at x
        // 54.5 gives 0.25. This is float division, so a finish at x 0 gives infinity or NaN
        // instead of throwing.
        levelProg.value = tStigma.Find("Body").position.x / tFinishPoint.position.x;
        // Index 10 and up, the same range for which LoadLevel shows the checkpoint bar. The tagged
        // object is searched for every frame; if none exists, reading .transform throws.
        if (CakeFactory.iCurrentLevel > 9)
            levelCheckpoint.value = GameObject.FindGameObjectWithTag("Checkpoint").transform.position.x / tFinishPoint.position.x;
    }

    /// <summary>
    /// Fills each pool with inactive copies parked under the holder and sets every cursor to 0.
    /// Copies from an earlier run of this method would stay in the scene, because the arrays are
    /// overwritten without destroying them.
    /// </summary>
    void InstantiateGameObjects ()
    {
        for (int i = 0; i < goObstacles.Length; i++)
        {
            iActiveObstacleCount[i] = 0;

            for (int j = 0; j < goObstacles[i].Length; j++)
            {
                // The parking spot at y -100 is temporary: SetupLevel overwrites position,
                // rotation and scale before it activates a copy.
                goObstacles[i][j] = Instantiate(obstacles[i], new Vector3(0f, -100f, 0f), Quaternion.identity);
                // Assigning transform.parent keeps the world position, so the copy stays at y -100
                // under the holder.
                goObstacles[i][j].transform.parent = tObstacleHolder;
                goObstacles[i][j].SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Records the contents of every level. Each level block sets the write cursor, then calls
    /// SetObstacle once per entry, and the entries fill slots in call order. Within a level the
    /// order decides only which pooled copy each entry gets, not where that copy appears.
    /// </summary>
    void SetupLevelObstacleOrder()
    {
        iMaxLevel = CakeFactory.iMaxLevel;
        
        iObstacleOrder = new int[iMaxLevel][];
        v3ObstaclePositions = new Vector3[iMaxLevel][];
        v3ObstacleRotations = new Vector3[iMaxLevel][];
        v3ObstacleScales = new Vector3[iMaxLevel][];
        // A level whose iObstaclesPerLevel entry is 0 gets empty arrays, and any SetObstacle call
        // for that level then throws.
        for (int i = 0; i < iMaxLevel; i++)
        {
            iObstacleOrder[i] = new int[iObstaclesPerLevel[i]];
            v3ObstaclePositions[i] = new Vector3[iObstaclesPerLevel[i]];
            v3ObstacleRotations[i] = new Vector3[iObstaclesPerLevel[i]];
            v3ObstacleScales[i] = new Vector3[iObstaclesPerLevel[i]];
        }

        //LEVEL 0
        iLevelNum = 0;
        // The slot cursor must be reset at every level boundary, or the next level's writes start
        // at the previous level's count. Level 0 has 28 entries of mixed types plus 12 of type 0,
        // 40 in all, so iObstaclesPerLevel[0] must be at least 40.
        iObstacleNum = 0;

        // The two-argument form stores rotation zero and scale one.
        SetObstacle(13, new Vector3(0f, 0f, 30f));
        SetObstacle(43, new Vector3(23f, 0f, 0f));
        SetObstacle(16, new Vector3(21f, 0f, 0f));
        SetObstacle(44, new Vector3(55f, 0f, 0f));

        // Four-argument form: the rotation is in degrees and is applied as world eulerAngles, and
        // the scale is applied as localScale under the holder.
        SetObstacle(3, new Vector3(75.96f, 1.574f, 0f), new Vector3(16, -90, 0), new Vector3(1f, 1f, 1.643f));

        // Level 0 uses type 19 six times and type 18 five times (this cluster plus the three type
        // 18 entries further on), so those pools need at least six and five copies.
        SetObstacle(19, new Vector3(77.73f, .83f, 0f));
        SetObstacle(18, new Vector3(79.51f, .83f, 0f), new Vector3(0, -180f, 0f));
        SetObstacle(19, new Vector3(81.26f, .83f, 0f), new Vector3(0, 90, 0f));
        SetObstacle(18, new Vector3(83.02f, .83f, 0f), new Vector3(0f, 180, 0f));
        SetObstacle(19, new Vector3(84.8f, .83f, 0f), new Vector3(0, 180, 0f));
        SetObstacle(19, new Vector3(86.62f, .83f, 0f));
        SetObstacle(19, new Vector3(79.915f, 2.568f, 0f));
        SetObstacle(29, new Vector3(81.37f, 2.557f, 0f), new Vector3(0, 10f, 0));
        SetObstacle(19, new Vector3(82.85f, 2.568f, 0f), new Vector3(-90, 0, 0));
        SetObstacle(29, new Vector3(88.83f, .58f, 0f), new Vector3(-80, 90f, -90));

        SetObstacle(1, new Vector3(87.51f, 1.72f, 0f), new Vector3(22.83f, 90, 0), new Vector3(1, 1, 1.66f));

        // Entries of different types can sit at the same or overlapping positions; each takes its
        // own pooled copy, so nothing here checks for overlap.
        SetObstacle(45, new Vector3(115f, 0f, 0f));

        SetObstacle(1, new Vector3(140.06f, .4273f, 0f), new Vector3(-16, 90, 0), new Vector3(1, 1, 0.8556f));

        SetObstacle(21, new Vector3(147.63f, -.19f, 0f));

        SetObstacle(1, new Vector3(150.63f, 1.658f, 0f), new Vector3(-17.255f, 90, 0), new Vector3(0.679f, 1, 1.0488f));
        SetObstacle(27, new Vector3(152.55f, 1.618f, 0f), new Vector3(-16, 90, -90));

        SetObstacle(20, new Vector3(158.657f, 1.232f, 0f));

        SetObstacle(18, new Vector3(166.4f, .865f, 0f), new Vector3(0, 90, 0));
        SetObstacle(18, new Vector3(168.14f, .865f, 0f), new Vector3(0, 0, 90));
        SetObstacle(18, new Vector3(169.84f, .865f, 0f));
        SetObstacle(29, new Vector3(172.72f, .57f, 0f), new Vector3(-90, 0, 0));

        SetObstacle(1, new Vector3(174.66f, 0.744f, 0f), new Vector3(12.48f, 90, 0), new Vector3(0.72f, 1, 1.63f));

        SetObstacle(46, new Vector3(195f, 0f, 0f));

        // The run of type 0 entries comes after the other entries in every level. Here it spans x
        // 10 to 206, short of the level 0 finish at x 218 set in SetupRamps.
        SetObstacle(0, new Vector3(10f, 2f, 0f));

        SetObstacle(0, new Vector3(24f, 3f, 0f));

        SetObstacle(0, new Vector3(42f, 1f, 0f));

        SetObstacle(0, new Vector3(54f, 3.5f, 0f));

        SetObstacle(0, new Vector3(69f, 1f, 0f));

        SetObstacle(0, new Vector3(84.4f, 5f, 0f));

        SetObstacle(0, new Vector3(100f, 1f, 0f));

        SetObstacle(0, new Vector3(118f, 3f, 0f));

        SetObstacle(0, new Vector3(142f, 2f, 0f));

        SetObstacle(0, new Vector3(159f, 4f, 0f));

        SetObstacle(0, new Vector3(184f, 1f, 0f));

        SetObstacle(0, new Vector3(206f, 2f, 0f));

        //LEVEL 1
        iLevelNum = 1;
        // Level 1 has 38 entries of mixed types plus 12 of type 0, 50 in all.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(150f, 0f, 40f));

        SetObstacle(47, new Vector3(20f, 0f, 0f));
        // Placed on top of the type 47 entry at x 20. Entries are independent copies, so stacking
        // one on another only works while both stay at these stored values.
        SetObstacle(4, new Vector3(20.85f, 2.57f, 0f), new Vector3(-15.8f, -90f, 0f), new Vector3(0.63f, 0.6f, 0.6f) );
        SetObstacle(19, new Vector3(24.33f, 2.4f, 0.1f), new Vector3(-77.15f, -94.73f, 94.84f));

        SetObstacle(3, new Vector3(46.2f, 1.49f, 0), new Vector3(10.3f, -90, 0), new Vector3(1.247f, 1.247f, 1.5f));

        SetObstacle(38, new Vector3(48.2f, 0, 0), new Vector3(0, 0, 0), new Vector3(.9f, .9f, .9f));
        SetObstacle(25, new Vector3(55.6f, 0, 0), new Vector3(0, 90, 0));

        SetObstacle(7, new Vector3(56.8f, 4, 0), new Vector3(0, -90, 0), new Vector3(0.9f, 1.21f, 1.4f));
        SetObstacle(18, new Vector3(61.22f, 4, 0), new Vector3(0, -93, 0));
        SetObstacle(19, new Vector3(63.3f, .77f, 0), new Vector3(0, 18, 0), new Vector3(0.9f, 0.9f, 0.9f));

        SetObstacle(38, new Vector3(65, 1, 0), new Vector3(21.43f, 90, 0), new Vector3(1, 1, 1.31f));
        // A non-zero z moves a copy off the z 0 line where most entries of this level sit;
        // SetupLevel stores z like any other coordinate.
        SetObstacle(39, new Vector3(70, 0, 3), new Vector3(0, 90, 0));
        SetObstacle(1, new Vector3(74.2f, 1.89f, 0), new Vector3(-3.35f, 90, 0), new Vector3(1, 1, 1.27f));
        SetObstacle(19, new Vector3(78, 1.18f, 0), new Vector3(0, 155, 0));
        SetObstacle(1, new Vector3(81.7f, 1.89f, 0), new Vector3(3.5f, 90, 0), new Vector3(1, 1, 1.27f));
        SetObstacle(39, new Vector3(86, 0, -2), new Vector3(0, 90, 0));
        SetObstacle(28, new Vector3(88.5f, 0.57f, 0), new Vector3(0, 90, -90));


        SetObstacle(1, new Vector3(90.7f, 0.73f, 0.1f), new Vector3(-13f, -90f, 0), new Vector3(1f, 1f, 1.4f));

        SetObstacle(1, new Vector3(104.5f, 0.965f, 0), new Vector3(22, -90, 0), new Vector3(0.9f, 1, 1));
        SetObstacle(29, new Vector3(106.9f, 0.84f, 0), new Vector3(2, 50, 1));


        SetObstacle(16, new Vector3(109f, 0f, 0f));

        SetObstacle(44, new Vector3(122, 0f, 0f));
        SetObstacle(7, new Vector3(138.17f, 1f, 0f), new Vector3(0, -90, 0f), new Vector3(1, 1.24f, 1.2f));
        SetObstacle(18, new Vector3(142.16f, 1.05f, 0f), new Vector3(-4, 90, 0f), new Vector3(1.05f, 1.05f, 1.05f));


        SetObstacle(38, new Vector3(145.5f, 0, 0f), new Vector3(4.7f, -90, 0f));

        SetObstacle(26, new Vector3(152.8f, 0, 0), new Vector3(0, 90, 0), new Vector3(1, 0.8f, 1.1f));

        SetObstacle(3, new Vector3(156f, 3.49f, 0), new Vector3(-42.5f, 90f, 0f), new Vector3(1, 0.92f, 1.45f));
        SetObstacle(17, new Vector3(157.4f, 3.17f, 0.9f), new Vector3(-90, 0, 0));

        SetObstacle(36, new Vector3(160, 0, 1.5f));


        SetObstacle(5, new Vector3(164f, 5.18f, 0), new Vector3(-18, 90, -1), new Vector3(0.9f, 0.57f, 0.52f));

        SetObstacle(35, new Vector3(168f, 0, 0));

        SetObstacle(2, new Vector3(169.84f, 5.24f, 0), new Vector3(0, 90, 0));

        SetObstacle(25, new Vector3(174.7f, 1.44f, 0), new Vector3(16, 90, 0), new Vector3(0.8f, 0.8f, 0.8f));


        // Listed between entries at x 174.7 and 228; the type 0 run that follows is the last part
        // of the level.
        SetObstacle(48, new Vector3(194f, 0f, 0f));

        SetObstacle(46, new Vector3(228f, 0f, 0f));

        SetObstacle(22, new Vector3(238f, .963f, 0f), new Vector3(0, 0, 0), new Vector3(0.845f, 0.845f, 0.845f));
        SetObstacle(30, new Vector3(244.5f, .67f, 0f), new Vector3(0, 90f, -90f));

        SetObstacle(1, new Vector3(245.8f, 0.91f, 0f), new Vector3(16.49f, 90, 0), new Vector3(0.754f, 1, 1.4f));

        SetObstacle(0, new Vector3(16, 4f, 0f));

        SetObstacle(0, new Vector3(37, 1f, 0f));

        SetObstacle(0, new Vector3(61, 6f, 0f));

        SetObstacle(0, new Vector3(78, 3f, 0f));

        SetObstacle(0, new Vector3(102, 2f, 0f));

        SetObstacle(0, new Vector3(123, 2f, 0f));

        SetObstacle(0, new Vector3(147, 4f, 0f));

        SetObstacle(0, new Vector3(164, 5.64f, 0f));

        SetObstacle(0, new Vector3(183.8f, 4, 0f));

        SetObstacle(0, new Vector3(204, 4f, 0f));

        SetObstacle(0, new Vector3(223, 4f, 0f));

        SetObstacle(0, new Vector3(242.6f, 3f, 0f));

        //LEVEL 2
        iLevelNum = 2;
        // Level 2 closes at the finish x 300 set in SetupRamps; its type 0 entries reach x 284.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(70f, 0f, 40f));

        SetObstacle(45, new Vector3(43f, 0f, 0f), new Vector3(0, 0, 0), new Vector3(1.1f, 1.1f, 1.1f));
        // Entries need not be sorted by x: this one at x 94 comes before an entry at x 71.65.
        // Placement uses the stored position only.
        SetObstacle(15, new Vector3(94f, .049f, 0f));

        SetObstacle(1, new Vector3(71.65f, 0.86f, 0f), new Vector3(-18, 90, 0), new Vector3(.7f, 1, 1.15f));
        SetObstacle(30, new Vector3(73.2f, .74f, -.1f), new Vector3(0, -90, -90));

        SetObstacle(39, new Vector3(80, 0, 0));
        SetObstacle(3, new Vector3(87.2f, 2.8f, 0f), new Vector3(7.5f, -90, 0), new Vector3(.95f, 1f, 1.64f));
        SetObstacle(19, new Vector3(88, 1.3f, 0), new Vector3(0, 51, 0), new Vector3(1.1f, 1.1f, 1.1f));

        SetObstacle(39, new Vector3(96, 0, 0));
        SetObstacle(20, new Vector3(96, 2.89f, 0), new Vector3(0, 0, 0), new Vector3(.98f, .98f, .95f));
        SetObstacle(1, new Vector3(106.3f, 2.8f, 0), new Vector3(-13, -90, 0), new Vector3(.7f, 1, 2));
        SetObstacle(18, new Vector3(104, 1.26f, 0), new Vector3(0, -37, 0));
        SetObstacle(30, new Vector3(104, 2.7f, 0), new Vector3(-12, 90, -90));

        SetObstacle(39, new Vector3(112, 0, 0));
        SetObstacle(3, new Vector3(119.45f, 2.8f, 0f), new Vector3(11.9f, -90, 0), new Vector3(.95f, 1f, 1.64f));

        SetObstacle(38, new Vector3(121f, .94f, -1.3f), new Vector3(71, 90, 90), new Vector3(.8f, .8f, .8f));
        // Types 15 and 39 appear three times each in this level, some turned 65 or 155 degrees
        // about y.
        SetObstacle(15, new Vector3(119.5f, .05f, 10), new Vector3(0, 65, 0));
        SetObstacle(39, new Vector3(122.6f, 0, 3), new Vector3(0, 65, 0));
        SetObstacle(25, new Vector3(122.6f, 1.695f, 3), new Vector3(0, -25, 0), new Vector3(0.78f, 0.78f, 0.78f));
        SetObstacle(4, new Vector3(128.5f, 2.8f, 0f), new Vector3(-26.5f, 90, 0), new Vector3(.82f, 1.73f, 1.2f));
        SetObstacle(18, new Vector3(127.2f, 1.12f, 0.07f), new Vector3(0, 0f, 0), new Vector3(1.2f, 1.2f, 1.2f));
        SetObstacle(15, new Vector3(149, 0, 7), new Vector3(0, 155, 0));
        SetObstacle(39, new Vector3(135.6f, 0, 0.93f), new Vector3(0, 155, 0));
        SetObstacle(2, new Vector3(139, 0.875f, 0), new Vector3(-0.5f, 90,0), new Vector3(1.4f, 2.6f, 2.6f));

        SetObstacle(1, new Vector3(160, .95f, 0), new Vector3(18, -90, 0), new Vector3(.75f, 1, 1.4f));
        SetObstacle(27, new Vector3(161.5f, .67f, 0), new Vector3(50, 90, -90));

        SetObstacle(22, new Vector3(168.1f, 1.05f, 0f), new Vector3(0, 0, 0), new Vector3(0.845f, 0.845f, 0.845f));

        SetObstacle(1, new Vector3(174.8f, 3.15f, 0f), new Vector3(16.5f, -90, 0), new Vector3(.8f, 1, 1.47f));
        SetObstacle(21, new Vector3(180, .96f, -.2f), new Vector3(0, 13, 0), new Vector3(0.86f, 0.855f, 0.855f));
        SetObstacle(28, new Vector3(177.3f, 2.87f, 0f), new Vector3(0, 157f, 0f));
        SetObstacle(19, new Vector3(179.1f, 2.87f, 0f), new Vector3(-90, 13f, 0f));
        SetObstacle(18, new Vector3(181.4f, 3.0f, .05f), new Vector3(0f, 171, 0f), new Vector3(1.2f, 1.2f, 1.2f));
        SetObstacle(37, new Vector3(180.9f, 4.3f, 0f), new Vector3(-17f, 90, 0));

        SetObstacle(26, new Vector3(187.78f, 1.3f, 0), new Vector3(14, 90, 0), new Vector3(1, 0.8f, 1.1f));

        SetObstacle(38, new Vector3(195.7f, -.12f, 0f), new Vector3(3.5f, 90, 0));

        SetObstacle(37, new Vector3(198.1f, .46f, -.1f), new Vector3(8.2f, 119.7f, -4.65f));
        SetObstacle(37, new Vector3(199.87f, .62f, 0f), new Vector3(16f, 90f, 0f));


        SetObstacle(46, new Vector3(222f, 0f, 0f));


        SetObstacle(3, new Vector3(246.53f, 1.49f, 0), new Vector3(10.3f, -90, 0), new Vector3(1.247f, 1.247f, 1.5f));

        SetObstacle(38, new Vector3(248.53f, 0, 0), new Vector3(0, 0, 0), new Vector3(.9f, .9f, .9f));
        SetObstacle(26, new Vector3(255.93f, 0, 0), new Vector3(0, 90, 0), new Vector3(1,1, 1.33f));

        SetObstacle(7, new Vector3(257.13f, 4, 0), new Vector3(0, -90, 0), new Vector3(0.9f, 1.21f, 1.4f));
        SetObstacle(19, new Vector3(261.55f, 4, 0), new Vector3(0, -93, 0));
        SetObstacle(18, new Vector3(263.6f, 0.82f, 0), new Vector3(0, 18, 0), new Vector3(0.95f, 0.95f, 0.95f));

        SetObstacle(38, new Vector3(265.35f, 1.1f, 0), new Vector3(20.2f, 90, 0), new Vector3(1, 1, 1.31f));
        SetObstacle(38, new Vector3(272f, -.28f, 0), new Vector3(0.0f, 90, 0), new Vector3(1, 1, 1.31f));
        SetObstacle(38, new Vector3(278.1f, -.28f, 0), new Vector3(0f, 90, 0), new Vector3(1, 1, 1.31f));


        SetObstacle(37, new Vector3(281.32f, .46f, -.12f), new Vector3(8.2f, 119.7f, -4.66f));
        SetObstacle(37, new Vector3(283.07f, .62f, 0f), new Vector3(16f, 90f, 0f));

        SetObstacle(0, new Vector3(16, 1f, 0f));

        SetObstacle(0, new Vector3(43, 3f, 0f));

        SetObstacle(0, new Vector3(66, 1f, 0f));

        SetObstacle(0, new Vector3(87, 4f, 0f));

        SetObstacle(0, new Vector3(105, 4f, 0f));

        SetObstacle(0, new Vector3(124, 5f, 0f));

        SetObstacle(0, new Vector3(143, 1f, 0f));

        SetObstacle(0, new Vector3(160, 2f, 0f));

        SetObstacle(0, new Vector3(186, 5f, 0f));

        SetObstacle(0, new Vector3(210, 1f, 0f));

        SetObstacle(0, new Vector3(235, 1f, 0f));

        SetObstacle(0, new Vector3(251, 3.7f, 0f));

        SetObstacle(0, new Vector3(264, 4.6f, 0f));

        SetObstacle(0, new Vector3(284, 2f, 0f));

        //LEVEL 3
        iLevelNum = 3;
        // Level 3 finishes at x 290, and its bike start is at y 1 instead of the y 0.7 used for
        // levels 0 to 2.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(100f, 0f, 30f));

        SetObstacle(43, new Vector3(20, 0f, 0f));
        SetObstacle(16, new Vector3(18, 0f, 0f));
        SetObstacle(46, new Vector3(50f, 0f, 0f));

        SetObstacle(1, new Vector3(70.9f, 0.6f, 0f), new Vector3(-33, 90f, 0f), new Vector3(.5f, 1, .6f));
        SetObstacle(18, new Vector3(72.8f, .7f, 0f), new Vector3(0, 0, 0), new Vector3(.8f, .8f, .8f));

        SetObstacle(39, new Vector3(75, 0, 0), new Vector3(0, 90f, 0));
        SetObstacle(1, new Vector3(79.3f, 1.75f, 0f), new Vector3(0, 90, 0), new Vector3(.9f, 1, 1.4f));
        SetObstacle(39, new Vector3(84, 0, -2), new Vector3(0, 90, 0));

        SetObstacle(18, new Vector3(87f, .71f, 0f), new Vector3(0, 90, 0), new Vector3(.8f, .8f, .8f));

        SetObstacle(29, new Vector3(88.32f, .6f, 0f), new Vector3(90f, 0, 0));

        // Two entries of the same type in one level take two consecutive copies from that type's
        // pool.
        SetObstacle(15, new Vector3(123, 0, 0f));
        SetObstacle(15, new Vector3(168, 0, 0f));

        SetObstacle(37, new Vector3(117.4f, .8f, 0f), new Vector3(-27f, 90, 0));

        SetObstacle(39, new Vector3(125, 0, 0f));

        SetObstacle(7, new Vector3(128, 2.57f, 0f), new Vector3(0, -90, 0), new Vector3(1, 1.2f, 1));

        SetObstacle(23, new Vector3(138, 1.745f, 0f));

        SetObstacle(38, new Vector3(146.4f, 1.25f, 0f), new Vector3(-12f, -90, 0), new Vector3(0.65f, 0.65f, 1.3f));

        SetObstacle(39, new Vector3(155.26f, 0, 0f));
        SetObstacle(3, new Vector3(156.32f, 2.6f, 0f), new Vector3(-32f, 90, 0), new Vector3(.9f, .8f, 1.3f));
        SetObstacle(19, new Vector3(160f, 2.56f, 0f));

        SetObstacle(38, new Vector3(146.4f, 1.25f, 0f), new Vector3(-12f, -90, 0), new Vector3(0.65f, 0.65f, 1.3f));

        SetObstacle(1, new Vector3(164f, 2.62f, 0f), new Vector3(15f, 90, 0), new Vector3(.6f, 1, 1.4f));

        SetObstacle(39, new Vector3(172.2f, 0f, 0f));
        SetObstacle(1, new Vector3(174.4f, 2.2f, 0f), new Vector3(-28, 90, 0), new Vector3(.6f, 1, .5f));
        SetObstacle(28, new Vector3(175.87f, 2.3f, 0f), new Vector3(-90, 0, 0));


        SetObstacle(38, new Vector3(179.2f, 2.46f, 0f), new Vector3(29, -90, 0));

        SetObstacle(30, new Vector3(181, 5.4f, 0f), new Vector3(55, 90, -90));

        SetObstacle(34, new Vector3(186.48f, 0f, 0f), new Vector3(0, 90, 0));

        SetObstacle(2, new Vector3(191.76f, 5.24f, 0), new Vector3(0, 90, 0), new Vector3(1, 1f, 1.4f));

        SetObstacle(35, new Vector3(195f, 0f, 0f));

        SetObstacle(5, new Vector3(204, 4.74f, 0), new Vector3(-15, 90, -1), new Vector3(1.4f, 1.1f, 1.25f));

        SetObstacle(35, new Vector3(213f, 0f, 0f));

        SetObstacle(24, new Vector3(220.6f, 3, 0), new Vector3(0, 0, -18));

        SetObstacle(48, new Vector3(240f, 0f, 0f));

        SetObstacle(44, new Vector3(273f, 0f, 0f));

        SetObstacle(0, new Vector3(13, 3f, 0f));

        SetObstacle(0, new Vector3(25, 3f, 0f));

        SetObstacle(0, new Vector3(50, 6f, 0f));

        SetObstacle(0, new Vector3(66, 1f, 0f));

        SetObstacle(0, new Vector3(88, 2f, 0f));

        SetObstacle(0, new Vector3(100, 1.5f, 0f));

        SetObstacle(0, new Vector3(121, 2.5f, 0f));
        
        SetObstacle(0, new Vector3(133, 3.6f, 0f));

        SetObstacle(0, new Vector3(151, 3f, 0f));

        SetObstacle(0, new Vector3(166, 3f, 0f));

        SetObstacle(0, new Vector3(185, 6f, 0f));

        SetObstacle(0, new Vector3(205, 4f, 0f));

        SetObstacle(0, new Vector3(240, 6.7f, 0f));

        SetObstacle(0, new Vector3(257, 1f, 0f));

        SetObstacle(0, new Vector3(273, 4f, 0f));



        //LEVEL 4
        iLevelNum = 4;
        // Level 4 also finishes at x 290; its type 0 entries run from x 15 to 274.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(25f, 0f, 30f));

        SetObstacle(43, new Vector3(23, 0f, 0f));
        SetObstacle(16, new Vector3(20.65f, 0f, 0f));
        SetObstacle(16, new Vector3(57.5f, 0f, 0f));

        SetObstacle(49, new Vector3(64f, 0f, 0f));

        SetObstacle(41, new Vector3(105f, 3.2f, 0));
        SetObstacle(42, new Vector3(103f, 2f, 0), new Vector3(0, 90, 0));

        // Type 10 entries come in a pair at z 3.5 and -3.5 with equal x and y; the same mirrored
        // pair, usually next to a type 42 at the same x, recurs in levels 8, 10, 11, 13, 16, 17
        // and 18.
        SetObstacle(10, new Vector3(103f, 7.81f, 3.5f), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(103f, 7.81f, -3.5f), new Vector3(0, 90, 0));
        SetObstacle(1, new Vector3(102.5f, 5.5f, 0), new Vector3(30.6f, 90, 0), new Vector3(.77f, 1, .74f));
        SetObstacle(17, new Vector3(102.5f, 4.57f, 1.1f), new Vector3(-90, 0, 0), new Vector3(1.2f, 1.2f, 1.2f));

        SetObstacle(18, new Vector3(104.3f, 4.6f, 0));
        SetObstacle(37, new Vector3(105.4f, 4f, .57f), new Vector3(7, -14, 0), new Vector3(1f, 1f, .6f));
        SetObstacle(37, new Vector3(106f, 4.6f, -.2f), new Vector3(9, 12f, 0));
        SetObstacle(37, new Vector3(107f, 3.9f, -.2f), new Vector3(-5, 26, 7));

        SetObstacle(37, new Vector3(131f, 0, 0.57f), new Vector3(0, 35.7f, 0));

        SetObstacle(7, new Vector3(143.8f, 1.35f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.9f, 1.5f));

        SetObstacle(25, new Vector3(154.8f, 3, 0), new Vector3(-28.5f, 90, 0));

        SetObstacle(22, new Vector3(173, 2.8f, 0f), new Vector3(0, 0, 0), new Vector3(2.5f, 2.2f, 2.2f));
        
        SetObstacle(7, new Vector3(171.9f, 7.12f, 0), new Vector3(0, -90, 0), new Vector3(1, 2.25f, 1.7f));
        SetObstacle(26, new Vector3(181.1f, 5.63f, 0), new Vector3(0, 90, 0));
        SetObstacle(17, new Vector3(186.62f, 8.88f, 1), new Vector3(-90, 0, 0), new Vector3(1.2f, 1.2f, 1.2f));

        SetObstacle(25, new Vector3(191.6f, 3, 0), new Vector3(-28.5f, -90, -9.5f));

        SetObstacle(3, new Vector3(215f, 1f, 0f), new Vector3(11, -90, 0), new Vector3(1, .89f, 1.1f));
        
        SetObstacle(23, new Vector3(221.6f, 1.1f, 0f), new Vector3(0, 0, 0), new Vector3(.8f, .9f, .8f));
        SetObstacle(21, new Vector3(231.5f, 1.33f, 0f), new Vector3(0, 0f, 0), new Vector3(1f, 1.1f, 1f));
        
        SetObstacle(20, new Vector3(245.3f, 1.65f, 0), new Vector3(0f, 0f, 0), new Vector3(1.5f, 1.3f, 1.1f));

        SetObstacle(3, new Vector3(243, 4.05f, 0), new Vector3(2f, -90f, 0));
        SetObstacle(19, new Vector3(246f, 4.1f, 0), new Vector3(0, -90f, 0));
        SetObstacle(1, new Vector3(249f, 5f, 0), new Vector3(0, -90f, 0), new Vector3(1, 1, 1.2f));
        SetObstacle(19, new Vector3(251, 4.1f, 0));

        SetObstacle(38, new Vector3(255.6f, 1.35f, 0), new Vector3(25f, 90, 0));

        SetObstacle(38, new Vector3(261, -.1f, 0), new Vector3(0.0f, 90, 0));
        SetObstacle(38, new Vector3(265.6f, -.1f, 0), new Vector3(0f, 90, 0));
        SetObstacle(38, new Vector3(270, -.27f, 0), new Vector3(4f, 90, 0));

        SetObstacle(0, new Vector3(15, 3f, 0f));

        SetObstacle(0, new Vector3(27, 3f, 0f));

        SetObstacle(0, new Vector3(43, 1f, 0f));

        SetObstacle(0, new Vector3(60, 2f, 0f));

        SetObstacle(0, new Vector3(77, 2f, 0f));

        SetObstacle(0, new Vector3(94, 4f, 0f));

        SetObstacle(0, new Vector3(104, 6.2f, 0f));
        
        SetObstacle(0, new Vector3(120, 2f, 0f));

        SetObstacle(0, new Vector3(143, 2f, 0f));

        SetObstacle(0, new Vector3(161, 7f, 0f));

        SetObstacle(0, new Vector3(177, 9.4f, 0f));

        SetObstacle(0, new Vector3(202, 1f, 0f));

        SetObstacle(0, new Vector3(226, 4f, 0f));

        SetObstacle(0, new Vector3(257, 4f, 0f));
        
        SetObstacle(0, new Vector3(274, 1f, 0f));


        //LEVEL 5
        iLevelNum = 5;
        // Level 5 finishes at x 310; its type 0 entries reach x 291.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(275f, 0f, 30f));
        SetObstacle(45, new Vector3(30, 0f, 0f));
        SetObstacle(41, new Vector3(76f, 3.31f, 0));

        SetObstacle(1, new Vector3(74.5f, 5.4f, 0), new Vector3(-29f, 90, 0), new Vector3(.8f, 1, 1));
        SetObstacle(18, new Vector3(75.7f, 4.75f, 0f), new Vector3(0, 80, 0));

        SetObstacle(16, new Vector3(78.45f, 3.87f, 0f));
        SetObstacle(18, new Vector3(81.3f, 4.7f, 0f));


        // Types 50 and 51 first appear in this level; the pools for them still need copies before
        // level 5 can be placed.
        SetObstacle(50, new Vector3(127f, 0, 0));

        SetObstacle(51, new Vector3(168, 0, 0));

        SetObstacle(46, new Vector3(196f, 0f, 0f));


        SetObstacle(7, new Vector3(222f, 1.25f, 0), new Vector3(0, -90, 0), new Vector3(1.25f, 1.6f, 1.25f));
        SetObstacle(16, new Vector3(225.5f, 0f, 0f));

        // Negative y values are stored as given; nothing here moves a position up to ground level.
        SetObstacle(42, new Vector3(236, -5, 0), new Vector3(0f, 0, 0), new Vector3(1, 1, 1.2f));
        SetObstacle(42, new Vector3(259.2f, -5.83f, 0), new Vector3(0f, 0, 0), new Vector3(1.2f, 1, 1.2f));
        SetObstacle(42, new Vector3(282f, -5f, 0), new Vector3(0f, 0, 0), new Vector3(1f, 1, 1.2f));


        SetObstacle(0, new Vector3(12, 1f, 0f));

        SetObstacle(0, new Vector3(32, 3f, 0f));

        SetObstacle(0, new Vector3(55, 1f, 0f));

        SetObstacle(0, new Vector3(72.6f, 5.4f, 0f));

        SetObstacle(0, new Vector3(87, 3f, 0f));

        SetObstacle(0, new Vector3(108, 2f, 0f));

        SetObstacle(0, new Vector3(132, 2f, 0f));

        SetObstacle(0, new Vector3(157, 2f, 0f));

        SetObstacle(0, new Vector3(175, 2.4f, 0f));

        SetObstacle(0, new Vector3(193, 5.3f, 0f));

        SetObstacle(0, new Vector3(216, 1.5f, 0f));

        SetObstacle(0, new Vector3(229, 3.5f, 0f));

        SetObstacle(0, new Vector3(250, 2.5f, 0f));

        SetObstacle(0, new Vector3(273, 3f, 0f));

        SetObstacle(0, new Vector3(291f, 4f, 0f));


        //LEVEL 6
        iLevelNum = 6;
        // Unlike levels 0 to 5, this level opens with a type 12 entry and has no type 13 entry.
        iObstacleNum = 0;

        SetObstacle(12, new Vector3(100, 0f, 0f));
        SetObstacle(49, new Vector3(27, 0, 0f));
        SetObstacle(16, new Vector3(21, 0f, 0f));
        SetObstacle(1, new Vector3(53.5f, 0.64f, 0f), new Vector3(-14, 90, 0), new Vector3(1, 1, 1.55f));

        SetObstacle(22, new Vector3(62.86f, 1.2f, 0f));
        SetObstacle(7, new Vector3(65.85f, 3.4f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1.2f));

        SetObstacle(16, new Vector3(72, 0f, 0f));
        SetObstacle(2, new Vector3(76.42f, 5.15f, 0), new Vector3(0, -90, 0), new Vector3(1.5f, 2, 2));
        SetObstacle(23, new Vector3(87, 2.9f, 0f), new Vector3(0, 0, 0), new Vector3(2, 2.2f, 2));
        SetObstacle(37, new Vector3(93.86f, 6, 0), new Vector3(-9, 90, 0));
        SetObstacle(37, new Vector3(96, 5.64f, 0), new Vector3(0, 25, 0));
        SetObstacle(3, new Vector3(99.3f, 9.2f, 0), new Vector3(-57f, 90, 0), new Vector3(1, 1.56f, 1.65f));
        SetObstacle(25, new Vector3(103.5f, 5f, -5.3f), new Vector3(-35, 0, 0));
        SetObstacle(25, new Vector3(103.5f, 5f, 5.3f), new Vector3(35, 0, 0));
        SetObstacle(19, new Vector3(103.69f, 10.72f, 0), new Vector3(0, 0, 0), new Vector3(1.5f, 1f, 1.5f));

        SetObstacle(16, new Vector3(109, 0f, 0f));

        SetObstacle(15, new Vector3(140, 0f, 0f));

        SetObstacle(35, new Vector3(117, 0, 0), new Vector3(0, 90, 0));
        SetObstacle(3, new Vector3(126.6f, 5, 0), new Vector3(-16, 90, 0), new Vector3(1, 1.66f, 2.32f));
        SetObstacle(36, new Vector3(136, 0, 0), new Vector3(0, 90, 0));
        SetObstacle(6, new Vector3(149, 4.3f, 0f), new Vector3(0, 90, 0), new Vector3(1, 1, 1.7f));
        SetObstacle(34, new Vector3(163, 0, 0), new Vector3(0, 90, 0));
        SetObstacle(5, new Vector3(181, 3, 0), new Vector3(-10, 90, 0), new Vector3(1, 2, 2));

        SetObstacle(16, new Vector3(199, 0, 0));
        SetObstacle(37, new Vector3(205.6f, 1f, 0), new Vector3(-28, 90, -1));


        SetObstacle(47, new Vector3(223f, 2f, 0f));

        SetObstacle(48, new Vector3(243f, 2f, 0f));

        // A rotation of 180 about y turns this copy to face the other way along the track.
        SetObstacle(50, new Vector3(285f, 2f, 0f), new Vector3(0f, 180f, 0f));



        SetObstacle(0, new Vector3(10, 2f, 0f));

        SetObstacle(0, new Vector3(23, 1.7f, 0f));

        SetObstacle(0, new Vector3(47, 1.5f, 0f));

        SetObstacle(0, new Vector3(72, 7f, 0f));

        SetObstacle(0, new Vector3(92, 8f, 0f));

        SetObstacle(0, new Vector3(104, 13f, 0f));

        SetObstacle(0, new Vector3(113, 6.5f, 0f));

        SetObstacle(0, new Vector3(142.5f, 4.2f, 0f));

        SetObstacle(0, new Vector3(171, 4.4f, 0f));

        SetObstacle(0, new Vector3(199, 4.5f, 0f));

        SetObstacle(0, new Vector3(209, 2.6f, 0f));

        SetObstacle(0, new Vector3(226, 5f, 0f));

        SetObstacle(0, new Vector3(243, 10.5f, 0f));

        SetObstacle(0, new Vector3(260, 3f, 0f));

        SetObstacle(0, new Vector3(283, 4f, 0f));

        SetObstacle(0, new Vector3(300, 4f, 0f));


        //LEVEL 7
        iLevelNum = 7;
        // Much of this block follows level 6, with several entries at the same coordinates, such
        // as the type 37, 3, 25 and 19 group from x 93.86 to 103.69. Each level still keeps its
        // own copy of the data, so editing one does not change the other.
        iObstacleNum = 0;

        SetObstacle(12, new Vector3(100, 0f, 0f));
        SetObstacle(47, new Vector3(24, 0, 0f));
        SetObstacle(1, new Vector3(52, 0.64f, 0f), new Vector3(-14, 90, 0), new Vector3(1, 1, 1.55f));

        SetObstacle(24, new Vector3(61.4f, 1.2f, 0f));
        SetObstacle(7, new Vector3(64.43f, 3.4f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1.2f));

        SetObstacle(16, new Vector3(71, 0f, 0f));
        SetObstacle(2, new Vector3(76.42f, 5.15f, 0), new Vector3(0, -90, 0), new Vector3(1.5f, 2, 2));
        SetObstacle(20, new Vector3(87, 2.9f, 0f), new Vector3(0, 0, 0), new Vector3(2, 2.2f, 2));
        SetObstacle(37, new Vector3(93.86f, 6, 0), new Vector3(-9, 90, 0));
        SetObstacle(37, new Vector3(96, 5.64f, 0), new Vector3(0, 25, 0));
        SetObstacle(3, new Vector3(99.3f, 9.2f, 0), new Vector3(-57f, 90, 0), new Vector3(1, 1.56f, 1.65f));
        SetObstacle(25, new Vector3(103.5f, 5f, -5.3f), new Vector3(-35, 0, 0));
        SetObstacle(25, new Vector3(103.5f, 5f, 5.3f), new Vector3(35, 0, 0));
        SetObstacle(19, new Vector3(103.69f, 10.72f, 0), new Vector3(0, 0, 0), new Vector3(1.5f, 1f, 1.5f));

        SetObstacle(16, new Vector3(110, 0f, 0f));

        SetObstacle(15, new Vector3(140, 0f, 0f));

        SetObstacle(36, new Vector3(118, 0, 0), new Vector3(0, 90, 0));
        SetObstacle(3, new Vector3(127.8f, 4.75f, 0), new Vector3(-16, 90, 0), new Vector3(1, 1.66f, 2.32f));
        SetObstacle(34, new Vector3(137.5f, 0, 0), new Vector3(0, 90, 0));
        SetObstacle(6, new Vector3(152, 4.3f, 0f), new Vector3(0, 90, 0), new Vector3(1, 1, 1.7f));
        SetObstacle(35, new Vector3(166, 0, 0), new Vector3(0, 90, 0));
        SetObstacle(5, new Vector3(186.7f, 4.97f, 0), new Vector3(-10, -90, 0), new Vector3(1, 2, 2.5f));

        SetObstacle(48, new Vector3(222f, 2f, 0f));

        SetObstacle(16, new Vector3(205, 0, 0f));

        SetObstacle(50, new Vector3(259f, 2f, 0f));

        SetObstacle(51, new Vector3(293, 2f, 0f));



        SetObstacle(0, new Vector3(10, 2f, 0f));

        SetObstacle(0, new Vector3(27, 3f, 0f));

        SetObstacle(0, new Vector3(45, 1.5f, 0f));

        SetObstacle(0, new Vector3(70, 7f, 0f));

        SetObstacle(0, new Vector3(88, 7f, 0f));

        SetObstacle(0, new Vector3(105, 13f, 0f));

        SetObstacle(0, new Vector3(115, 6.5f, 0f));

        SetObstacle(0, new Vector3(145, 4f, 0f));

        SetObstacle(0, new Vector3(175, 5f, 0f));

        SetObstacle(0, new Vector3(194, 5f, 0f));

        SetObstacle(0, new Vector3(209, 5f, 0f));

        SetObstacle(0, new Vector3(222, 9f, 0f));

        SetObstacle(0, new Vector3(238, 3.4f, 0f));

        SetObstacle(0, new Vector3(261, 3.5f, 0f));

        SetObstacle(0, new Vector3(283, 4f, 0f));

        SetObstacle(0, new Vector3(300, 4.6f, 0f));

        //LEVEL 8
        iLevelNum = 8;
        // Level 8 finishes at x 360; its type 0 entries run from x 18 to 331.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(315, 0f, 30f));
        SetObstacle(51, new Vector3(20, 0f, 0f));
        SetObstacle(41, new Vector3(60, 3.2f, 0));
        SetObstacle(16, new Vector3(60f, 3.82f, 0f));
        // Two type 42 entries one unit apart in x, both turned 90 degrees about y; each takes its
        // own copy.
        SetObstacle(42, new Vector3(64, -1.5f, 0), new Vector3(0f, 90, 0));
        SetObstacle(42, new Vector3(65, -1.5f, 0), new Vector3(0f, 90, 0));

        SetObstacle(26, new Vector3(77, 0, 0), new Vector3(0f, 90, 0), new Vector3(2, 1.5f, 2));

        SetObstacle(3, new Vector3(81.6f, 7.15f, 0), new Vector3(12, -90, 0), new Vector3(1, 1.73f, 2.36f));
        SetObstacle(18, new Vector3(84.63f, 6.15f, 0), new Vector3(0, 0f, 0), new Vector3(1.6f, 1.6f, 1.6f));

        SetObstacle(16, new Vector3(93, 0, 0f));

        // Type 52 first appears in this level.
        SetObstacle(52, new Vector3(145f, 0f, 0f));

        SetObstacle(42, new Vector3(157.5f, 0, 0), new Vector3(0f, 90, 0));
        SetObstacle(10, new Vector3(157.5f, 6f, 3.5f), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(157.5f, 6f, -3.5f), new Vector3(0, 90, 0));

        SetObstacle(25, new Vector3(203f, 1.57f, 0f), new Vector3(14, 90, 0));

        SetObstacle(16, new Vector3(238, 1.65f, 0f));

        SetObstacle(16, new Vector3(243f, .26f, 0f));
        SetObstacle(53, new Vector3(251f, 0f, 0f));
        SetObstacle(16, new Vector3(262f, .26f, 0f));

        SetObstacle(5, new Vector3(279f, 5f, 0), new Vector3(-32, 90, -2), new Vector3(0.9f, 0.57f, 0.62f));

        SetObstacle(25, new Vector3(282.6f, 0f, -.37f), new Vector3(0f, 90f, 0), new Vector3(1, 1.18f, 1));
        SetObstacle(30, new Vector3(282.5f, 4.58f, 0));
        SetObstacle(16, new Vector3(285f, 3.75f, 0));

        SetObstacle(54, new Vector3(311f, 0, 0));

        SetObstacle(16, new Vector3(313f, 0f, 0f));



        SetObstacle(0, new Vector3(18, 2f, 0f));

        SetObstacle(0, new Vector3(48, 3f, 0f));

        SetObstacle(0, new Vector3(63, 8f, 0f));

        SetObstacle(0, new Vector3(81, 8f, 0f));

        SetObstacle(0, new Vector3(91, 11f, 0f));

        SetObstacle(0, new Vector3(110, 3f, 0f));

        SetObstacle(0, new Vector3(139, 6.2f, 0f));

        SetObstacle(0, new Vector3(163, 3f, 0f));

        SetObstacle(0, new Vector3(198, 8f, 0f));

        SetObstacle(0, new Vector3(215, 1.6f, 0f));

        SetObstacle(0, new Vector3(230, 2.8f, 0f));

        SetObstacle(0, new Vector3(247, 6f, 0f));

        SetObstacle(0, new Vector3(262, 6f, 0f));

        SetObstacle(0, new Vector3(285, 10f, 0f));

        SetObstacle(0, new Vector3(313, 5f, 0f));

        SetObstacle(0, new Vector3(331, 8f, 0f));



        //LEVEL 9
        iLevelNum = 9;
        // Level 9 opens with a type 12 entry, like levels 6 and 7.
        iObstacleNum = 0;

        SetObstacle(12, new Vector3(97.5f, 0f, 0f));
        SetObstacle(49, new Vector3(25, 0, 0f));
        SetObstacle(16, new Vector3(18.5f, 0f, 0f));
        SetObstacle(16, new Vector3(66, 1.63f, 0f));
        SetObstacle(16, new Vector3(71f, 0.2f, 0f));

        SetObstacle(53, new Vector3(76f, 0f, 0));

        SetObstacle(16, new Vector3(86.6f, .2f, 0f));
        
        SetObstacle(3, new Vector3(97f, 5.65f, 0), new Vector3(-58f, 90, 0), new Vector3(.75f, 1, 1.13f));
        SetObstacle(27, new Vector3(97.1f, 4.6f, 0), new Vector3(0, 90, -90));

        SetObstacle(11, new Vector3(98.12f, 0, 3));
        SetObstacle(38, new Vector3(99.31f, 4.03f, 0), new Vector3(-44, -90, 0));
        
        SetObstacle(16, new Vector3(101.55f, 5.09f, 0));
        
        SetObstacle(3, new Vector3(109.5f, 10f, 0), new Vector3(-58f, 90, 0), new Vector3(.8f, 1.1f, 1.5f));
        SetObstacle(1, new Vector3(115.8f, 10.6f, 0), new Vector3(42, 90, 0), new Vector3(1, 1, 1.2f));

        SetObstacle(54, new Vector3(143.7f, 0f, 0));

        SetObstacle(16, new Vector3(146f, 0, 0));
        
        SetObstacle(39, new Vector3(174.5f, -2.5f, 0), new Vector3(0, 0, -21));
        SetObstacle(5, new Vector3(186.8f, -1.4f, 0), new Vector3(-35, 93, -8), new Vector3(.8f, 1, 1));

        // Stored well below the track level, at y -9.48; SetupLevel places it exactly there.
        SetObstacle(16, new Vector3(194.58f, -9.48f, 0));

        SetObstacle(37, new Vector3(203.3f, 1.18f, 0), new Vector3(-28f, 90, 0));
        SetObstacle(37, new Vector3(205.9f, 2.18f, 0), new Vector3(0, 0, 9));
        SetObstacle(37, new Vector3(206.9f, 2.18f, 0), new Vector3(1, 4, 6));
        SetObstacle(37, new Vector3(208.9f, 2.78f, 0), new Vector3(0, -98, 0));


        // Listed before entries at x 224 to 241 although it sits at x 252, another case where list
        // order differs from track order.
        SetObstacle(55, new Vector3(252f, 2f, 0f));

        SetObstacle(4, new Vector3(224.6f, 8.28f, 0), new Vector3(0, -90, 0));
        SetObstacle(30, new Vector3(226f, 7.68f, 0), new Vector3(-90, 0, 0), new Vector3(1.5f, 1.5f, 1.5f));
        SetObstacle(14, new Vector3(235, 0.35f, 1), new Vector3(0, 0, 0), new Vector3(1.5f, 1.5f, 1));
        SetObstacle(19, new Vector3(241.6f, 7.7f, 0), new Vector3(-90, 0, 0));

        SetObstacle(16, new Vector3(262, 2f, 0f));

        SetObstacle(16, new Vector3(289.48f, 2f, 0f));
        SetObstacle(21, new Vector3(293.5f, 3.7f, 0), new Vector3(0, 90, 0));
        SetObstacle(22, new Vector3(296.5f, 3.7f, 0), new Vector3(0, 90, 0));

        SetObstacle(48, new Vector3(312f, 2f, 0f));

        SetObstacle(46, new Vector3(338f, 2f, 0f));


        

        SetObstacle(0, new Vector3(20, 3.5f, 0f));

        SetObstacle(0, new Vector3(39, 2.3f, 0f));

        SetObstacle(0, new Vector3(54, 4f, 0f));

        SetObstacle(0, new Vector3(69, 7f, 0f));

        SetObstacle(0, new Vector3(87, 7f, 0f));

        SetObstacle(0, new Vector3(101, 11f, 0f));

        SetObstacle(0, new Vector3(113, 14f, 0f));

        SetObstacle(0, new Vector3(117, 11f, 0f));

        SetObstacle(0, new Vector3(121, 7f, 0f));

        SetObstacle(0, new Vector3(145, 4.6f, 0f));

        SetObstacle(0, new Vector3(172, 3f, 0f));

        SetObstacle(0, new Vector3(197, 0.92f, 0f));

        SetObstacle(0, new Vector3(207, 5.6f, 0f));

        SetObstacle(0, new Vector3(231, 12f, 0f));

        SetObstacle(0, new Vector3(241.7f, 9f, 0f));

        SetObstacle(0, new Vector3(262, 7.3f, 0f));

        SetObstacle(0, new Vector3(287, 11, 0f));

        SetObstacle(0, new Vector3(312, 10, 0f));

        SetObstacle(0, new Vector3(329, 3, 0f));

        SetObstacle(0, new Vector3(343, 6, 0f));


        //LEVEL 10
        iLevelNum = 10;
        // Level 10 finishes at x 375 and is the first level for which Update and LoadLevel show
        // the checkpoint bar.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(315f, 0f, 0f));

        SetObstacle(16, new Vector3(24.6f, 1.61f, 0f));
        SetObstacle(2, new Vector3(49.4f, 3.8f, 0f), new Vector3(0f, -90f, 0f));

        SetObstacle(53, new Vector3(35, 0, 0));

        SetObstacle(16, new Vector3(46f, .2f, 0f));

        SetObstacle(37, new Vector3(49.2f, 1.37f, 0f), new Vector3(74, 90, 180));

        SetObstacle(4, new Vector3(56.57f, 5.49f, 0), new Vector3(0, -90, 0),new Vector3(1, 1.08f, 1.2f));
        SetObstacle(18, new Vector3(58.83f, 4.9f, 0f));
        SetObstacle(37, new Vector3(59.19f, 5.76f, 0f), new Vector3(0f, -17f, 0f));
        SetObstacle(37, new Vector3(59.41f, 6.23f, 0f), new Vector3(0, 0, 54));
        SetObstacle(16, new Vector3(63.3f, 1.65f, 0f));

        SetObstacle(55, new Vector3(94, 0, 0), new Vector3(0f, 180f, 0f));
        SetObstacle(7, new Vector3(72.23f, 5.93f, 0), new Vector3(0, -90, 0), new Vector3(1f, 1.5f, 1.1f));

        SetObstacle(16, new Vector3(83, 0, 0));

        SetObstacle(38, new Vector3(87.9f, 0.92f, 0), new Vector3(-84f, -90, 180));
        SetObstacle(1, new Vector3(87, 3.32f, 0.16f), new Vector3(0, 44, 0));

        SetObstacle(3, new Vector3(104, 6.15f, 0), new Vector3(-48f, 90, 0), new Vector3(1, 1.5f, 1.3f));
        SetObstacle(19, new Vector3(106.95f, 6.07f, 0f), new Vector3(0f, 0f, -43f));

        SetObstacle(16, new Vector3(109, 4.8f, 0));

        SetObstacle(23, new Vector3(116, 6.05f, 0));

        SetObstacle(38, new Vector3(127.5f, 6.65f, 0), new Vector3(-22f, 90, 0), new Vector3(1, 1, 2.2f));
        SetObstacle(38, new Vector3(128.5f, 4.19f, 2.1f), new Vector3(-90f, 0, 0), new Vector3(1, 1, 1.23f));

        SetObstacle(16, new Vector3(140f, 0, 0f));

        SetObstacle(52, new Vector3(194.2f, 0f, 0f));
        SetObstacle(37, new Vector3(171f, 2f, 0), new Vector3(-9.5f, -26f, -18f));

        SetObstacle(42, new Vector3(185f, .65f, 0), new Vector3(0f, 90f, 0));
        SetObstacle(10, new Vector3(185f, 6.2f, 3.5f), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(185f, 6.2f, -3.5f), new Vector3(0, 90, 0));


        SetObstacle(1, new Vector3(252.81f, 2.28f, 0), new Vector3(18.6f, 90, 0), new Vector3(1, 1, 3));
        SetObstacle(45, new Vector3(288f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(1.2f, 1.2f, 1f));

        SetObstacle(50, new Vector3(309.3f, 0f, 0f), new Vector3(0f, 180f, 0f));

        // Types 56, 42 and the mirrored type 10 pair sit close together at x 345 to 350, near the
        // end of this level.
        SetObstacle(56, new Vector3(345f, 0f, 0f));
        SetObstacle(42, new Vector3(350f, -.5f, 0f), new Vector3(0f, 90f, 0f));
        SetObstacle(10, new Vector3(350f, 4.95f, 3.5f), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(350f, 4.95f, -3.5f), new Vector3(0, 90, 0));


        SetObstacle(0, new Vector3(11, 3f, 0f));

        SetObstacle(0, new Vector3(25, 7.42f, 0f));

        SetObstacle(0, new Vector3(45.5f, 7.5f, 0f));

        SetObstacle(0, new Vector3(61.3f, 9.5f, 0f));

        SetObstacle(0, new Vector3(82, 8.1f, 0f));

        SetObstacle(0, new Vector3(101, 7f, 0f));

        SetObstacle(0, new Vector3(111, 8f, 0f));

        SetObstacle(0, new Vector3(140, 10.2f, 0f));

        SetObstacle(0, new Vector3(166, 7f, 0f));

        SetObstacle(0, new Vector3(188, 5, 0f));

        SetObstacle(0, new Vector3(217, 2.6f, 0f));

        SetObstacle(0, new Vector3(247, 5f, 0f));

        SetObstacle(0, new Vector3(268, 1.5f, 0f));

        SetObstacle(0, new Vector3(292, 4f, 0f));

        SetObstacle(0, new Vector3(319, 2f, 0f));

        SetObstacle(0, new Vector3(337, 4, 0f));

        SetObstacle(0, new Vector3(343, 6, 0f));

        SetObstacle(0, new Vector3(350, 3.5f, 0f));

        // Type 63 appears only in levels 10 to 19, once in each, which are the same levels for
        // which the checkpoint bar is shown.
        SetObstacle(63, new Vector3(113, 7.45f, 0f));


        //LEVEL 11
        iLevelNum = 11;
        // Level 11 lists type 16 fifteen times, most of them in pairs from x 233 to 339.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(315f, 0f, 0f));
        SetObstacle(43, new Vector3(23, 0f, 0f));
        SetObstacle(16, new Vector3(21f, 0f, 0f));
        SetObstacle(56, new Vector3(55, 0, 0));
        SetObstacle(16, new Vector3(74, 1.63f, 0f));

        SetObstacle(55, new Vector3(108, 0, 0f));
        SetObstacle(44, new Vector3(90.1f, 4.8f, 0));

        SetObstacle(16, new Vector3(118.0f, 0.2f, 0f));

        SetObstacle(41, new Vector3(177.7f, 3.2f, 0), new Vector3(0, 0, 0), new Vector3(1.2f, 1, 1));
        SetObstacle(42, new Vector3(174.5f, 2.1f, 0), new Vector3(0f, 90, 0));
        SetObstacle(10, new Vector3(174.5f, 7.57f, 3.5f), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(174.5f, 7.57f, -3.5f), new Vector3(0, 90, 0));

        SetObstacle(1, new Vector3(215.5f, 1, 0), new Vector3(-15f, 90, 0), new Vector3(1,1,1.6f));


        // Listed before the type 16 pairs at x 233 and beyond, although it sits at x 290.
        SetObstacle(57, new Vector3(290f, 0f, 0f));


        SetObstacle(16, new Vector3(236, 0f, 0f));
        SetObstacle(16, new Vector3(233, 0f, 0f));

        SetObstacle(16, new Vector3(251.5f, 0f, 0f));
        SetObstacle(16, new Vector3(254.5f, 0f, 0f));

        SetObstacle(16, new Vector3(270, 0f, 0f));
        SetObstacle(16, new Vector3(273, 0f, 0f));

        SetObstacle(16, new Vector3(290, 0f, 0f));
        SetObstacle(16, new Vector3(295, 0f, 0f));

        SetObstacle(16, new Vector3(312, 0f, 0f));
        SetObstacle(16, new Vector3(316, 0f, 0f));

        SetObstacle(16, new Vector3(335, 0f, 0f));
        SetObstacle(16, new Vector3(339, 0f, 0f));



        SetObstacle(0, new Vector3(12, 3.5f, 0f));

        SetObstacle(0, new Vector3(23, 2.2f, 0f));

        SetObstacle(0, new Vector3(46, 3f, 0f));

        SetObstacle(0, new Vector3(57, 5, 0f));

        SetObstacle(0, new Vector3(63, 2f, 0f));

        SetObstacle(0, new Vector3(76, 5.5f, 0f));

        SetObstacle(0, new Vector3(91.5f, 6.7f, 0f));

        SetObstacle(0, new Vector3(118, 5, 0f));

        SetObstacle(0, new Vector3(144, 3f, 0f));

        SetObstacle(0, new Vector3(176, 5, 0f));

        SetObstacle(0, new Vector3(193, 3, 0f));

        SetObstacle(0, new Vector3(224, 4f, 0f));

        SetObstacle(0, new Vector3(252, 8f, 0f));

        SetObstacle(0, new Vector3(274, 9f, 0f));

        SetObstacle(0, new Vector3(295, 11, 0f));

        SetObstacle(0, new Vector3(319, 4, 0f));

        SetObstacle(0, new Vector3(357, 2, 0f));

        SetObstacle(63, new Vector3(130, 5.04f, 0f));


        //LEVEL 12
        iLevelNum = 12;
        // Level 12 lists type 16 seventeen times, so that pool needs at least seventeen copies for
        // this level.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(315f, 0f, 0f));

        SetObstacle(41, new Vector3(30f, 3.2f, 0));

        SetObstacle(1, new Vector3(29.43f, 5.31f, 0f), new Vector3(-22.4f, 90, 0), new Vector3(1, 1, 1.58f));
        SetObstacle(18, new Vector3(31, 4.57f, 0), new Vector3(0, -40, 0));
        SetObstacle(17, new Vector3(33.63f, 4.07f, 0), new Vector3(0, 0, 24), new Vector3(1.3f, 1.5f, 1.3f));

        SetObstacle(16, new Vector3(36.85f, 3.7f, 0f));

        SetObstacle(42, new Vector3(42f, -3f, 0), new Vector3(0, 90, 0));
        SetObstacle(16, new Vector3(43.71f, 1.03f, 0f), new Vector3(0, 0, -19));
        SetObstacle(42, new Vector3(46f, -4.93f, 0), new Vector3(0, 90, 0));

        SetObstacle(1, new Vector3(50.7f, 2.6f, 0), new Vector3(2, 90, 0), new Vector3(1, 1, 1.8f));

        // Sits at x 125 but comes before the type 16 pairs starting at x 68.
        SetObstacle(57, new Vector3(125f, 0f, 0f));

        SetObstacle(16, new Vector3(68, 0f, 0f));
        SetObstacle(16, new Vector3(71, 0f, 0f));

        SetObstacle(16, new Vector3(86.5f, 0f, 0f));
        SetObstacle(16, new Vector3(89.5f, 0f, 0f));

        SetObstacle(16, new Vector3(105, 0f, 0f));
        SetObstacle(16, new Vector3(108, 0f, 0f));

        SetObstacle(16, new Vector3(125, 0f, 0f));
        SetObstacle(16, new Vector3(129, 0f, 0f));

        SetObstacle(16, new Vector3(147, 0f, 0f));
        SetObstacle(16, new Vector3(151, 0f, 0f));

        SetObstacle(16, new Vector3(170, 0f, 0f));
        SetObstacle(16, new Vector3(174, 0f, 0f));

        SetObstacle(38, new Vector3(192.84f, 2.43f, 0), new Vector3(-70f, 90, 0), new Vector3(1, 1, 1.4f));
        SetObstacle(2, new Vector3(194, 6.2f, 0), new Vector3(-8, 90, 0), new Vector3(1, 1, 1.3f));

        SetObstacle(54, new Vector3(217.48f, 0f, 0f));
        SetObstacle(16, new Vector3(219.55f, 0f, 0f));

        SetObstacle(16, new Vector3(245, 0f, 0f));

        SetObstacle(48, new Vector3(262f, 0f, 0f), new Vector3(0f, 180f, 0f));
        
        SetObstacle(3, new Vector3(274.65f, 3.24f, 0), new Vector3(-35f, 90, 0), new Vector3(1, 1, 1.24f));
        SetObstacle(37, new Vector3(277.74f, 1.58f, 0), new Vector3(70, 90, 0));

        SetObstacle(16, new Vector3(282, 0f, 0f));
        SetObstacle(42, new Vector3(298, -4, 0), new Vector3(0, 0, 0), new Vector3(1.3f, 1, 1));
        SetObstacle(45, new Vector3(334, 0, 0f));

        SetObstacle(46, new Vector3(362, 0f, 0f));


        SetObstacle(0, new Vector3(15, 2f, 0f));

        SetObstacle(0, new Vector3(27, 5.5f, 0f));

        SetObstacle(0, new Vector3(40.7f, 6.1f, 0f));

        SetObstacle(0, new Vector3(51, 4f, 0f));

        SetObstacle(0, new Vector3(72, 4, 0f));

        SetObstacle(0, new Vector3(97, 9, 0f));

        SetObstacle(0, new Vector3(128, 12, 0f));

        SetObstacle(0, new Vector3(154, 3, 0f));

        SetObstacle(0, new Vector3(190, 7, 0f));

        SetObstacle(0, new Vector3(206, 3.5f, 0f));

        SetObstacle(0, new Vector3(233, 9, 0f));

        SetObstacle(0, new Vector3(247.5f, 2.5f, 0f));

        SetObstacle(0, new Vector3(262, 6.6f, 0f));

        SetObstacle(0, new Vector3(272, 4, 0f));

        SetObstacle(0, new Vector3(286, 4.3f, 0f));

        SetObstacle(0, new Vector3(314, 1.5f, 0f));

        SetObstacle(0, new Vector3(334, 3.55f, 0f));

        SetObstacle(0, new Vector3(361, 7, 0f));


        SetObstacle(63, new Vector3(179, 2.61f, 0f));

        //LEVEL 13
        iLevelNum = 13;
        // Level 13 finishes at x 400; its entries reach x 390.84.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(315f, 0f, 0f));

        SetObstacle(37, new Vector3(5, 0f, 0), new Vector3(0, 90, 0));
        SetObstacle(37, new Vector3(14.35f, .66f, 0), new Vector3(-18, 90, 0));
        SetObstacle(37, new Vector3(14.3f, 0f, 0), new Vector3(0, 0, 0));
        SetObstacle(37, new Vector3(23.24f, .8f, 0), new Vector3(-20, 90, 0));

        SetObstacle(3, new Vector3(25.65f, 2.1f, 0f), new Vector3(-62, 90, 0), new Vector3(1f, 1.6f, 1.5f));

        SetObstacle(52, new Vector3(80f, 0f, 0f));
        
        SetObstacle(1, new Vector3(44.52f, 4.31f, 0f), new Vector3(-13.7f, 90, 0), new Vector3(1, 1, 3.1f));

        SetObstacle(16, new Vector3(57.8f, 1.1f, 0), new Vector3(0, 0, -25));
        SetObstacle(18, new Vector3(61.38f, 1.77f, 0), new Vector3(0, -40, 0));
        SetObstacle(18, new Vector3(61.38f, 3.48f, 0));

        SetObstacle(3, new Vector3(97.51f, 4.4f, 0), new Vector3(-47, 90, 0), new Vector3(1f, 1.6f, 1.5f));
        SetObstacle(38, new Vector3(100.83f, 2.53f, 0), new Vector3(-46, -90, 0));
        
        SetObstacle(42, new Vector3(103.38f, 2, 0), new Vector3(0f, 90, 0));
        SetObstacle(10, new Vector3(103.38f, 7.42f, 3.5f), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(103.38f, 7.42f, -3.5f), new Vector3(0, 90, 0));
        SetObstacle(16, new Vector3(106.06f, 2.07f, 0f), new Vector3(0, 0, 25));
        SetObstacle(42, new Vector3(106.5f, -1.95f, 0), new Vector3(0, 90, 0));
        SetObstacle(1, new Vector3(108.88f, 5.62f, 0), new Vector3(3, 90, 0));

        SetObstacle(20, new Vector3(136f, 1.31f, 0f));
        SetObstacle(8, new Vector3(138f, 3f, 3.4f), new Vector3(0, -180f, 0));

        // Type 58 first appears in this level, at x 166 and again at x 365.
        SetObstacle(58, new Vector3(166f, 0, 0));
        
        SetObstacle(38, new Vector3(197f, 2.38f, 0), new Vector3(20f, -90, 0), new Vector3(1f, 1, 2.8f));
        SetObstacle(55, new Vector3(233f, 0f, 0), new Vector3(0f, 180f, 0f));


        SetObstacle(1, new Vector3(224.6f, 2.14f, 0f), new Vector3(-40, 90, 0), new Vector3(.75f, 1, 1.25f));

        SetObstacle(3, new Vector3(235.85f, 6f, 0f), new Vector3(-62, 90, 0), new Vector3(1f, 1.6f, 1.5f));
        
        SetObstacle(19, new Vector3(241, 5.76f, 0f), new Vector3(-90, 40, 0));
        SetObstacle(19, new Vector3(239.6f, 7.52f, 0f));
        SetObstacle(19, new Vector3(241.37f, 7.52f, 0f));

        SetObstacle(7, new Vector3(248.3f, 5.6f, 0), new Vector3(0, 90, 0), new Vector3(1, 1.24f, 1));

        SetObstacle(16, new Vector3(267, 1.59f, 0));

        SetObstacle(16, new Vector3(302, 1.6f, 0));
        SetObstacle(16, new Vector3(307, .2f, 0));
        SetObstacle(16, new Vector3(323, 0, 0));
        SetObstacle(16, new Vector3(339, 0, 0));

        SetObstacle(53, new Vector3(312f, 0, 0));

        SetObstacle(7, new Vector3(332f, 5, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1.3f));
        SetObstacle(8, new Vector3(334f, 5.6f, 3.4f), new Vector3(0, -180f, 0));

        SetObstacle(38, new Vector3(334, -.62f, 3.33f), new Vector3(0, -90, 0), new Vector3(1.2f, 1.2f, 2.4f));

        SetObstacle(58, new Vector3(365f, 0f, 0));

        SetObstacle(29, new Vector3(389.5f ,.68f, 0));
        SetObstacle(27, new Vector3(390.84f ,.84f, 0));
        SetObstacle(30, new Vector3(389.4f ,2.13f, 0), new Vector3(45, -90, 90));


        SetObstacle(0, new Vector3(21, 1.3f, 0f));

        SetObstacle(0, new Vector3(37, 4f, 0f));

        SetObstacle(0, new Vector3(57, 7f, 0f));

        SetObstacle(0, new Vector3(83, 2.5f, 0f));

        SetObstacle(0, new Vector3(95, 5f, 0f));

        SetObstacle(0, new Vector3(104, 7.32f, 0f));

        SetObstacle(0, new Vector3(120, 3.75f, 0f));

        SetObstacle(0, new Vector3(135, 4f, 0f));

        SetObstacle(0, new Vector3(150, 2.5f, 0f));

        SetObstacle(0, new Vector3(175, 2.5f, 0f));

        SetObstacle(0, new Vector3(206, 6f, 0f));

        SetObstacle(0, new Vector3(220, 2.2f, 0f));

        SetObstacle(0, new Vector3(230, 4f, 0f));

        SetObstacle(0, new Vector3(245, 8f, 0f));

        SetObstacle(0, new Vector3(271, 3.5f, 0f));

        SetObstacle(0, new Vector3(290, 3f, 0f));

        SetObstacle(0, new Vector3(308, 6f, 0f));

        SetObstacle(0, new Vector3(323, 6.2f, 0f));

        SetObstacle(0, new Vector3(344, 3f, 0f));

        SetObstacle(0, new Vector3(360, 3f, 0f));

        SetObstacle(0, new Vector3(385, 3f, 0f));


        SetObstacle(63, new Vector3(210, 5.026f, 0f));



        //LEVEL 14
        iLevelNum = 14;
        // Level 14 finishes at x 410; its entries reach x 383.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(315f, 0f, 0f));

        SetObstacle(7, new Vector3(11, .95f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1.3f));

        SetObstacle(16, new Vector3(17, 0f, 0));

        SetObstacle(8, new Vector3(15, 2f, 3.1f), new Vector3(0, -180f, 0));
        SetObstacle(58, new Vector3(44, 0f, 0));

        SetObstacle(42, new Vector3(44, -5f, 0), new Vector3(0, 90, 0));
        SetObstacle(30, new Vector3(68.1f, .8f, 0), new Vector3(0, 0, -12));
        SetObstacle(28, new Vector3(70.4f, .6f, 0), new Vector3(45f, 90f, -90f));

        SetObstacle(1, new Vector3(70.9f, 1.16f, 0), new Vector3(11, 90, 0), new Vector3(.8f, 1f, 1.3f));
        
        SetObstacle(3, new Vector3(86.8f, 1.55f, 0f), new Vector3(13, -90, 0), new Vector3(1f, 1f, 1.5f));
        
        SetObstacle(18, new Vector3(89f, .85f, 0), new Vector3(0, 90, 0));
        SetObstacle(30, new Vector3(89.55f, 2.3f, 0), new Vector3(0, 90, -90));
        SetObstacle(16, new Vector3(93.5f, 0, 0));

        SetObstacle(21, new Vector3(103, 1.24f, 0));

        SetObstacle(7, new Vector3(106, 3.2f, 0), new Vector3(0, -90, 0));
        SetObstacle(16, new Vector3(112, 0, 0));
        SetObstacle(16, new Vector3(116, 0, 0));
        SetObstacle(22, new Vector3(125, 1.24f, 0));
        SetObstacle(27, new Vector3(123, 3.06f, 0), new Vector3(-60, 90, -90));
        SetObstacle(6, new Vector3(129.45f, 4.57f, 0), new Vector3(-9, 90, 0), new Vector3(1, 1, 1.1f));
        SetObstacle(19, new Vector3(130.2f, 3.35f, 0), new Vector3(0, 180, 0));
        SetObstacle(38, new Vector3(134.52f, 3.08f, -1.5f), new Vector3(-90, 180, 0), new Vector3(1, 1, 1.4f));

        SetObstacle(16, new Vector3(138, 0, 0));
        SetObstacle(16, new Vector3(142, 0, 0));
        SetObstacle(23, new Vector3(150, 1.24f, 0));
        SetObstacle(24, new Vector3(148, 3.73f, 0));
        SetObstacle(7, new Vector3(150.4f, 6.04f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.5f, 1.2f));

        SetObstacle(16, new Vector3(173.5f, 0, 0));
        SetObstacle(16, new Vector3(179, 0, 0));
        SetObstacle(15, new Vector3(181, 0, 0));
        SetObstacle(37, new Vector3(155.51f, 3.66f, 0), new Vector3(-50, 90, 0));
        SetObstacle(38, new Vector3(157.6f, 2, -1), new Vector3(71, -90, -90), new Vector3(1, 1, 1.1f));
        SetObstacle(5, new Vector3(162, 6, 0), new Vector3(-17, -90, 0), new Vector3(1, 1.1f, .8f));

        // These two type 10 entries are not mirrored: their z values are 3.1 and -2.89 and their x
        // and y differ, unlike the pairs in other levels.
        SetObstacle(10, new Vector3(159.45f, 6.43f, 3.1f), new Vector3(0, 65, 3.2f));
        SetObstacle(10, new Vector3(162.26f, 6.98f, -2.89f), new Vector3(0, 65, 3.22f));
        SetObstacle(42, new Vector3(161, 1.2f, 0), new Vector3(0, 65, 4.34f));

        SetObstacle(26, new Vector3(166, 2.2f, 0), new Vector3(-29, 90, 0), new Vector3(1, 1, .8f));

        SetObstacle(39, new Vector3(186.8f, 0f, 0), new Vector3(0, 180, 0));
        SetObstacle(29, new Vector3(193, 2.15f, 0), new Vector3(0, -90, 90));
        SetObstacle(27, new Vector3(194.3f, 2.24f, 0), new Vector3(0, 90, -90));

        SetObstacle(16, new Vector3(204, 1.62f, 0));

        SetObstacle(55, new Vector3(238, 0, 0));
        SetObstacle(46, new Vector3(221, 4.81f, 0));

        SetObstacle(16, new Vector3(248.4f, 0f, 0));
        SetObstacle(16, new Vector3(274, 0f, 0));

        SetObstacle(39, new Vector3(281, 0f, 0), new Vector3(0, 180f, 0));

        SetObstacle(3, new Vector3(287.8f, 3.3f, 0f), new Vector3(27, -90, 0), new Vector3(1, 1, 1.3f));
        SetObstacle(1, new Vector3(293f, 5.4f, 0), new Vector3(0, 90, 0), new Vector3(.8f, 1, 1.2f));

        SetObstacle(34, new Vector3(291, 0, 0));
        SetObstacle(34, new Vector3(295, 0, 0));
        SetObstacle(16, new Vector3(300, 0, 0));
        SetObstacle(20, new Vector3(309, 1.24f, 0));
        SetObstacle(16, new Vector3(316, 0, 0));

        // Type 9 first appears here.
        SetObstacle(9, new Vector3(310, 3.8f, 3f), new Vector3(0, 180, 0));

        // Type 59 first appears here and is used again in level 15.
        SetObstacle(59, new Vector3(328, 0, 0));

        SetObstacle(16, new Vector3(341, 0, 0));

        SetObstacle(15, new Vector3(365, 0f, 0));

        SetObstacle(35, new Vector3(348, 0f, 0), new Vector3(0, -90, 0));
        SetObstacle(3, new Vector3(351, 6.6f, 0f), new Vector3(12, -90, 0), new Vector3(1, 1, 1.3f));
        SetObstacle(17, new Vector3(351.8f, 5.9f, .8f), new Vector3(-90, 0, 0));
        SetObstacle(42, new Vector3(353.57f, .19f, 2.5f), new Vector3(0, 90, 0));
        SetObstacle(36, new Vector3(361, 0, 0f), new Vector3(0, -90, 0));

        SetObstacle(1, new Vector3(361.7f, 6.4f, 0f), new Vector3(-13, 90, 0), new Vector3(.8f, 1, 1.7f));

        SetObstacle(29, new Vector3(361, 0, 0), new Vector3(0, -90, 0));
        SetObstacle(18, new Vector3(365.39f, 6.3f, 0), new Vector3(0, 0, 15));

        SetObstacle(16, new Vector3(371, 0, 0));
        SetObstacle(16, new Vector3(376, 0, 0));
        SetObstacle(39, new Vector3(383, 0, 0), new Vector3(0, 180, 0));



        SetObstacle(0, new Vector3(18, 4f, 0f));

        SetObstacle(0, new Vector3(44, 4f, 0f));

        SetObstacle(0, new Vector3(66, 2.5f, 0f));

        SetObstacle(0, new Vector3(94, 7, 0f));

        SetObstacle(0, new Vector3(115, 6, 0f));

        SetObstacle(0, new Vector3(142, 7, 0f));

        SetObstacle(0, new Vector3(158, 5.65f, 0f));

        SetObstacle(0, new Vector3(177, 7, 0f));

        SetObstacle(0, new Vector3(207f, 5.4f, 0f));

        SetObstacle(0, new Vector3(221, 11f, 0f));

        SetObstacle(0, new Vector3(249, 5f, 0f));

        SetObstacle(0, new Vector3(276, 3, 0f));

        SetObstacle(0, new Vector3(292, 6, 0f));

        SetObstacle(0, new Vector3(303, 4, 0f));

        SetObstacle(0, new Vector3(337, 7.5f, 0f));

        SetObstacle(0, new Vector3(357, 7, 0f));

        SetObstacle(0, new Vector3(370, 8.5f, 0f));

        SetObstacle(0, new Vector3(380, 3, 0f));

        SetObstacle(63, new Vector3(185, 1.825f, 0f));

        //LEVEL 15
        iLevelNum = 15;
        // Level 15 repeats much of level 14, for example the group from x 106 to 130.2 at the same
        // coordinates, but as separate data.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(315f, 0f, 0f));

        SetObstacle(7, new Vector3(
            10.7f, .95f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1.3f));

        SetObstacle(16, new Vector3(16, 0f, 0));

        SetObstacle(9, new Vector3(12, 1.5f, 3), new Vector3(0, 180, 0));
        // Type 60 first appears here and recurs in levels 16 to 19.
        SetObstacle(60, new Vector3(50, 0f, 0));

        SetObstacle(16, new Vector3(154.07f, 3.33f, 0));

        SetObstacle(3, new Vector3(88.6f, 1.55f, 0), new Vector3(19.5f, -90, 0));
        SetObstacle(18, new Vector3(90, .85f, 0), new Vector3(0, 90, 0));
        SetObstacle(37, new Vector3(91.61f, .8f, 0), new Vector3(48, 90, 0));
        SetObstacle(16, new Vector3(94.5f, 0, 0));

        SetObstacle(21, new Vector3(102.7f, 1.24f, 0));

        SetObstacle(7, new Vector3(106, 3.2f, 0), new Vector3(0, -90, 0));
        SetObstacle(16, new Vector3(112, 0, 0));
        SetObstacle(16, new Vector3(116, 0, 0));
        SetObstacle(22, new Vector3(125, 1.24f, 0));
        SetObstacle(27, new Vector3(123, 3.06f, 0), new Vector3(-60, 90, -90));
        SetObstacle(6, new Vector3(129.45f, 4.57f, 0), new Vector3(-9, 90, 0), new Vector3(1, 1, 1.1f));
        SetObstacle(19, new Vector3(130.2f, 3.35f, 0), new Vector3(0, 180, 0));
        SetObstacle(42, new Vector3(135.11f, -1, 0), new Vector3(0f, 90, 0));

        SetObstacle(16, new Vector3(138, 0, 0));
        SetObstacle(16, new Vector3(142, 0, 0));
        SetObstacle(23, new Vector3(150, 1.24f, 0));
        SetObstacle(24, new Vector3(148, 3.73f, 0));
        SetObstacle(7, new Vector3(150.4f, 6.04f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.5f, 1.2f));

        SetObstacle(37, new Vector3(155.53f, 3.63f, 0), new Vector3(-50, 90, 0));
        SetObstacle(15, new Vector3(181, 0, 0));



        SetObstacle(38, new Vector3(157.6f, 2, -1), new Vector3(71, -90, -90), new Vector3(1, 1, 1.1f));
        SetObstacle(5, new Vector3(162, 6, 0), new Vector3(-17, -90, 0), new Vector3(1, 1.1f, .8f));

        SetObstacle(10, new Vector3(159.45f, 6.43f, 3.1f), new Vector3(0, 65, 3.2f));
        SetObstacle(10, new Vector3(162.26f, 6.98f, -2.89f), new Vector3(0, 65, 3.22f));
        SetObstacle(42, new Vector3(161, 1.2f, 0), new Vector3(0, 65, 4.34f));

        SetObstacle(26, new Vector3(168, 3.21f, 0), new Vector3(-38, 90, 0), new Vector3(1, 1, 1));

        SetObstacle(16, new Vector3(173.5f, 0, 0));
        SetObstacle(16, new Vector3(180.4f, 0, 0));

        SetObstacle(52, new Vector3(233f, 0f, 0));

        SetObstacle(1, new Vector3(232.93f, 5.4f, 0), new Vector3(0, 90, 0), new Vector3(1, 1, 4f));

        SetObstacle(56, new Vector3(234f, 5.38f, 0));

        SetObstacle(1, new Vector3(273.64f, 4.89f, 0), new Vector3(0, 90, 0), new Vector3(2, 1, 4f));
        SetObstacle(46, new Vector3(271.79f, 4.98f, 0));

        SetObstacle(16, new Vector3(286, 0, 0));
        SetObstacle(39, new Vector3(294, 0, 0), new Vector3(0, 180f, 0));

        SetObstacle(3, new Vector3(300.8f, 3.3f, 0f), new Vector3(27, -90, 0), new Vector3(1, 1, 1.3f));
        SetObstacle(1, new Vector3(306f, 5.4f, 0), new Vector3(0, 90, 0), new Vector3(.8f, 1, 1.2f));

        SetObstacle(34, new Vector3(304, 0, 0));
        SetObstacle(34, new Vector3(308, 0, 0));
        SetObstacle(16, new Vector3(314, 0, 0));
        SetObstacle(9, new Vector3(303.6f, 4.56f, 7.27f), new Vector3(0, 180, 0));

        SetObstacle(59, new Vector3(326, 0, 0));

        SetObstacle(16, new Vector3(341, 0, 0));

        SetObstacle(15, new Vector3(365, 0f, 0));

        SetObstacle(35, new Vector3(348, 0f, 0), new Vector3(0, -90, 0));
        SetObstacle(3, new Vector3(351, 6.6f, 0f), new Vector3(12, -90, 0), new Vector3(1, 1, 1.3f));
        SetObstacle(17, new Vector3(351.8f, 5.9f, .8f), new Vector3(-90, 0, 0));
        SetObstacle(38, new Vector3(355.55f, 5.5f, .24f), new Vector3(-57, -90, 180), new Vector3(1,1,1.27f));

        SetObstacle(16, new Vector3(356, 5f, 0));
        SetObstacle(36, new Vector3(361, 0, 0f), new Vector3(0, -90, 0));

        SetObstacle(1, new Vector3(361.7f, 6.4f, 0f), new Vector3(-13, 90, 0), new Vector3(.8f, 1, 1.7f));

        SetObstacle(29, new Vector3(361, 0, 0), new Vector3(0, -90, 0));
        SetObstacle(42, new Vector3(365.9f, -.4f, -2.1f), new Vector3(0, 90, 0));

        SetObstacle(16, new Vector3(370, 0, 0));
        SetObstacle(16, new Vector3(376, 0, 0));
        SetObstacle(39, new Vector3(383, 0, 0), new Vector3(0, 180, 0));



        SetObstacle(0, new Vector3(19, 4.75f, 0f));

        SetObstacle(0, new Vector3(39, 7.6f, 0f));

        SetObstacle(0, new Vector3(61, 6.4f, 0f));

        SetObstacle(0, new Vector3(84, 1.5f, 0f));

        SetObstacle(0, new Vector3(95, 6, 0f));

        SetObstacle(0, new Vector3(115, 7, 0f));

        SetObstacle(0, new Vector3(142, 7, 0f));

        SetObstacle(0, new Vector3(159, 6.5f, 0f));

        SetObstacle(0, new Vector3(178, 9.5f, 0f));

        SetObstacle(0, new Vector3(205, 8.5f, 0f));

        SetObstacle(0, new Vector3(229, 9.4f, 0f));

        SetObstacle(0, new Vector3(245, 7, 0f));

        SetObstacle(0, new Vector3(265, 7f, 0f));

        SetObstacle(0, new Vector3(290, 4f, 0f));

        SetObstacle(0, new Vector3(304, 6, 0f));

        SetObstacle(0, new Vector3(318, 4, 0f));

        SetObstacle(0, new Vector3(335, 8, 0f));

        SetObstacle(0, new Vector3(359, 8, 0f));

        SetObstacle(0, new Vector3(377, 4, 0f));

        SetObstacle(63, new Vector3(144.4f, 5.15f, 0f));

        //LEVEL 16
        iLevelNum = 16;
        // Level 16 lists type 16 twenty-nine times, so the type 16 pool needs at least 29 copies
        // for this level to be placed.
        iObstacleNum = 0;

        SetObstacle(12, new Vector3(94f, 0f, 0f));
        SetObstacle(13, new Vector3(757f, 0f, 30f));

        SetObstacle(1, new Vector3(8.69f, 0.56f, 0f), new Vector3(-27f, 90f, 0f), new Vector3(.8f, 1, 1));
        SetObstacle(29, new Vector3(10f, .58f, 0), new Vector3(55, 90, -90));

        SetObstacle(16, new Vector3(13f, 0f, 0));
        SetObstacle(16, new Vector3(17, 0, 0));

        SetObstacle(3, new Vector3(22f, 1f, 0f), new Vector3(5, -90, 0));

        SetObstacle(28, new Vector3(23.1f, .58f, 0), new Vector3(-55, 90, -90));

        SetObstacle(16, new Vector3(25.75f, 0, 0));

        SetObstacle(1, new Vector3(29.28f, 0.82f, 0f), new Vector3(-27f, 90f, 0f), new Vector3(.8f, 1, 1));
        SetObstacle(30, new Vector3(31.55f, .82f, 0), new Vector3(55, 90, -90));

        SetObstacle(16, new Vector3(33.16f, 0, 0));

        SetObstacle(3, new Vector3(36.53f, 1f, 0f), new Vector3(5, -90, 0), new Vector3(.8f, 1, 1));

        SetObstacle(27, new Vector3(37.8f, .82f, 0), new Vector3(55, 90, -90));

        SetObstacle(16, new Vector3(39.4f, 0, 0));
        SetObstacle(16, new Vector3(42.5f, 0, 0));

        SetObstacle(4, new Vector3(48.27f, 1.37f, 0), new Vector3(3.5f, -90, 0), new Vector3(.8f, 1, 1));

        SetObstacle(18, new Vector3(50.18f, .9f, 0f), new Vector3(0, 90, 0));

        SetObstacle(16, new Vector3(53f, 0, 0));
        SetObstacle(16, new Vector3(55.45f, 0, 0));
        SetObstacle(16, new Vector3(57.8f, 0, 0));

        SetObstacle(19, new Vector3(58, .9f, 0f));

        SetObstacle(1, new Vector3(60.93f, 2.58f, 0f), new Vector3(-20f, 90f, 0f), new Vector3(.8f, 1, 1));

        SetObstacle(15, new Vector3(90f, 0f, 0f));

        SetObstacle(25, new Vector3(69.72f, .26f, 0), new Vector3(0f, 90f, 0f));
        SetObstacle(7, new Vector3(73.1f, 4.56f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.5f, 1.2f));

        SetObstacle(16, new Vector3(80f, 0, 0));
        SetObstacle(16, new Vector3(85f, 0, 0));

        SetObstacle(21, new Vector3(93f, 1.56f, 0));
        SetObstacle(7, new Vector3(96.07f, 3.52f, 0), new Vector3(0, -90, 0));

        SetObstacle(16, new Vector3(102, 0, 0));
        SetObstacle(16, new Vector3(107, 0, 0));
        SetObstacle(22, new Vector3(115, 1.46f, 0), new Vector3(0f, 0f, -1.4f));
        SetObstacle(19, new Vector3(114.4f, 3.6f, 0), new Vector3(-90, 0, 0));

        SetObstacle(6, new Vector3(120.92f, 2.7f, 0), new Vector3(-4.76f, -90, 0));
        SetObstacle(17, new Vector3(126.4f, .87f, 1), new Vector3(-90, 0, 0), new Vector3(1.2f, 1.2f, 1.2f));

        SetObstacle(16, new Vector3(130.5f, 0, 0));

        SetObstacle(23, new Vector3(139.6f, 1.2f, 0));
        SetObstacle(5, new Vector3(151.2f, 4.5f, 0), new Vector3(6.3f, -90, 0));

        SetObstacle(25, new Vector3(158.1f, .08f, 0), new Vector3(0, 90, 0), new Vector3(.9f, .9f, .9f));
        SetObstacle(18, new Vector3(155.57f, 3.8f, 0));
        SetObstacle(18, new Vector3(160.43f, 3.8f, 0), new Vector3(0, 180, 0));
        SetObstacle(10, new Vector3(166.63f, 2.57f, 3.5f), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(166.63f, 2.57f, -3.5f), new Vector3(0, 90, 0));

        // Type 42 appears four times in this level at different depths and angles.
        SetObstacle(42, new Vector3(157.5f, -.43f, 0), new Vector3(0, 90, 0));

        SetObstacle(1, new Vector3(162.87f, 3.7f, 0), new Vector3(34f, 90, 0), new Vector3(.9f, 1, 2.5f));
        SetObstacle(37, new Vector3(169.5f, -1.8f, 2f), new Vector3(14f, 155f, 4f));
        SetObstacle(37, new Vector3(169.84f, -1.26f, 0f), new Vector3(21f, 90f, 0f));
        SetObstacle(38, new Vector3(177.32f, -4.52f, 0));
        SetObstacle(5, new Vector3(181.58f, .18f, 0f), new Vector3(3, -90, 0), new Vector3(1, 1, 1.5f));

        SetObstacle(42, new Vector3(166.65f, -2.9f, 4f), new Vector3(0, 90, 0));

        SetObstacle(1, new Vector3(170.33f, 4.26f, 0), new Vector3(0, 90, 0), new Vector3(.9f, 1, 1.7f));
        SetObstacle(16, new Vector3(174.13f, 3.67f, 0f), new Vector3(0f, 0f, -13f));

        SetObstacle(42, new Vector3(173.67f, -4, 0), new Vector3(0, 110, 0));

        SetObstacle(16, new Vector3(195.8f, 0, 0));

        SetObstacle(2, new Vector3(201.54f, 4f, 0), new Vector3(0f, -90f, 0), new Vector3(1, 1.5f, 1.5f));
        SetObstacle(38, new Vector3(200.25f, 1.2f, -.89f), new Vector3(90f, 0f, 0f));

        SetObstacle(57, new Vector3(272f, 2f, 0f));
        SetObstacle(16, new Vector3(215f, 2f, 0));
        SetObstacle(16, new Vector3(218f, 2f, 0));

        SetObstacle(16, new Vector3(233.5f, 2f, 0));
        SetObstacle(16, new Vector3(236.5f, 2f, 0));

        SetObstacle(16, new Vector3(252f, 2f, 0));
        SetObstacle(16, new Vector3(255f, 2f, 0));

        SetObstacle(16, new Vector3(272, 2f, 0));
        SetObstacle(16, new Vector3(276, 2f, 0));

        SetObstacle(16, new Vector3(295, 2f, 0));
        SetObstacle(16, new Vector3(299f, 2f, 0));

        SetObstacle(16, new Vector3(317, 2f, 0));
        SetObstacle(16, new Vector3(321, 2f, 0));

        SetObstacle(16, new Vector3(339, 2f, 0));
        SetObstacle(9, new Vector3(333, 5.5f, 3), new Vector3(0, 180f, 0f));

        SetObstacle(60, new Vector3(374, 2f, 0f));


        SetObstacle(0, new Vector3(15.5f, 4f, 0f));

        SetObstacle(0, new Vector3(27.3f, 1.5f, 0f));
        
        SetObstacle(0, new Vector3(36f, 2.5f, 0f));
        
        SetObstacle(0, new Vector3(44, 3.5f, 0f));

        SetObstacle(0, new Vector3(56, 4, 0f));

        SetObstacle(0, new Vector3(73, 5.5f, 0f));

        SetObstacle(0, new Vector3(88, 3.5f, 0f));

        SetObstacle(0, new Vector3(105, 6, 0));

        SetObstacle(0, new Vector3(123, 2, 0));

        SetObstacle(0, new Vector3(150, 4, 0));

        SetObstacle(0, new Vector3(162, 8, 0));

        SetObstacle(0, new Vector3(175, -1, 0));

        SetObstacle(0, new Vector3(195, 6, 0));

        SetObstacle(0, new Vector3(216, 9, 0));

        SetObstacle(0, new Vector3(235, 11, 0));

        SetObstacle(0, new Vector3(256, 11, 0));

        SetObstacle(0, new Vector3(277, 13, 0));

        SetObstacle(0, new Vector3(310, 9, 0));

        SetObstacle(0, new Vector3(339, 9, 0));

        SetObstacle(0, new Vector3(353, 7.5f, 0));

        SetObstacle(0, new Vector3(374, 6, 0));

        SetObstacle(0, new Vector3(390, 6, 0));

        SetObstacle(0, new Vector3(411, 4, 0));

        SetObstacle(63, new Vector3(203, 4.61f, 0));

        //LEVEL 17
        iLevelNum = 17;
        // The opening entries up to x 33.16 match level 16's first ten entries exactly.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(313f, 0f, 30f));

        SetObstacle(1, new Vector3(8.69f, 0.56f, 0f), new Vector3(-27f, 90f, 0f), new Vector3(.8f, 1, 1));
        SetObstacle(29, new Vector3(10f, .58f, 0), new Vector3(55, 90, -90));
        
        SetObstacle(16, new Vector3(13f, 0f, 0));
        SetObstacle(16, new Vector3(17, 0, 0));

        SetObstacle(3, new Vector3(22f, 1f, 0f), new Vector3(5, -90, 0));

        SetObstacle(28, new Vector3(23.1f, .58f, 0), new Vector3(-55, 90, -90));
        
        SetObstacle(16, new Vector3(25.75f, 0, 0));
        
        SetObstacle(1, new Vector3(29.28f, 0.82f, 0f), new Vector3(-27f, 90f, 0f), new Vector3(.8f, 1, 1));
        SetObstacle(30, new Vector3(31.55f, .82f, 0), new Vector3(55, 90, -90));

        SetObstacle(16, new Vector3(33.16f, 0, 0));
        
        SetObstacle(3, new Vector3(43.76f, 1f, 0f), new Vector3(5, -90, 0), new Vector3(.8f, 1, 1));
        
        SetObstacle(27, new Vector3(44.81f, .57f, 0), new Vector3(-60, 90, -90));
        
        SetObstacle(16, new Vector3(48.23f, 0, 0));
        SetObstacle(16, new Vector3(51.67f, 0, 0));

        SetObstacle(4, new Vector3(56.84f, 1.37f, 0), new Vector3(3.5f, -90, 0), new Vector3(.8f, 1, 1));
        
        SetObstacle(18, new Vector3(58.75f, .9f, 0f), new Vector3(0, 180, 0));
        
        SetObstacle(1, new Vector3(70, 1.1f, 0f), new Vector3(-22f, 90f, 0f), new Vector3(.8f, 1, 1));
        
        SetObstacle(19, new Vector3(72.57f,.9f,0f), new Vector3(0, 90, 0));
        
        SetObstacle(3, new Vector3(78.78f, 1.33f, 0f), new Vector3(13, -90, 0));
        SetObstacle(29, new Vector3(79.2f, .56f, 0), new Vector3(-75, 90, -90));

        SetObstacle(16, new Vector3(81, 0, 0));
        SetObstacle(16, new Vector3(84.4f, 0, 0));
        
        SetObstacle(27, new Vector3(86.73f, .89f, 0));

        SetObstacle(15, new Vector3(107.7f, 0f, 0f));

        SetObstacle(39, new Vector3(93, 0, 0), new Vector3(0, 180f, 0f));
        
        SetObstacle(7, new Vector3(98.2f, 2.58f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.24f, 1));

        SetObstacle(16, new Vector3(105, 0, 0));

        SetObstacle(36, new Vector3(113.7f, 0, 0), new Vector3(0, -90, 0));

        SetObstacle(23, new Vector3(124.5f, 2.2f, 0), new Vector3(0, 0, -8.6f));
        SetObstacle(6, new Vector3(123.89f, 4.41f, 0), new Vector3(2.6f, -90, 0), new Vector3(1, 1, 1.1f));

        SetObstacle(16, new Vector3(133, 0, 0));
        SetObstacle(16, new Vector3(138, 0, 0));

        SetObstacle(28, new Vector3(141.3f, .9f, 0));
        SetObstacle(5, new Vector3(145.13f, 4.5f, 0), new Vector3(6.3f, -90, 0));

        SetObstacle(25, new Vector3(152, 0, 0), new Vector3(0, -90, 0), new Vector3(.9f, .9f, .9f));
        SetObstacle(18, new Vector3(149.5f, 3.8f, 0));
        SetObstacle(18, new Vector3(153.7f, 3.8f, 0), new Vector3(0f, -132, 0));
        SetObstacle(30, new Vector3(153.7f, 5.5f, 0));

        SetObstacle(42, new Vector3(151.36f, -.47f, 0), new Vector3(0, 90, 0));

        SetObstacle(3, new Vector3(153.6f, 6.78f, 0f), new Vector3(-7, 90, 0f));

        SetObstacle(16, new Vector3(162.5f, 0, 0));

        SetObstacle(17, new Vector3(165.3f,0 , 0), new Vector3(0, 0, 0), new Vector3(1.05f, 1.05f, 1.05f));

        SetObstacle(1, new Vector3(170f, 1.84f, 0), new Vector3(2, 90, 0), new Vector3(.8f, 1, 2));

        SetObstacle(15, new Vector3(192f, 0f, 0f));
        SetObstacle(39, new Vector3(180, 0, 0), new Vector3(0, 180f, 0f));

        SetObstacle(37, new Vector3(177, 1.68f, 0), new Vector3(0, -17, 0));
        SetObstacle(37, new Vector3(183, 1.68f, 0), new Vector3(0, 38, 0));

        SetObstacle(7, new Vector3(197.12f, 1.24f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1));

        SetObstacle(16, new Vector3(201.5f, 0, 0));
        SetObstacle(16, new Vector3(205, 0, 0));

        SetObstacle(39, new Vector3(213, -.03f, 0), new Vector3(0, 180f, 1f));

        SetObstacle(9, new Vector3(213, 2.3f, 3), new Vector3(0, -180f, 0f));

        // Type 60 again, listed between entries at x 213 and 292.
        SetObstacle(60, new Vector3(252.3f, 0f, 0f));

        SetObstacle(24, new Vector3(292.1f, 1.11f, 0));

        SetObstacle(20, new Vector3(291.17f, 3.48f, 0));
        SetObstacle(37, new Vector3(286.12f, 4.75f, 0f), new Vector3(0f, -12f, -9f));

        SetObstacle(5, new Vector3(291.3f, 6.7f, 0f), new Vector3(-10f, -90, 0));

        SetObstacle(19, new Vector3(296, 5.6f, 0f), new Vector3(0f, 0f, 27f), new Vector3(.9f, .9f, .9f));

        SetObstacle(16, new Vector3(300, 0, 0));

        SetObstacle(38, new Vector3(306.1f, 1f, 0), new Vector3(-15f, 90, 0), new Vector3(1, 1, 1.5f));

        SetObstacle(54, new Vector3(332f, 0f, 0f));
        SetObstacle(16, new Vector3(333.5f, 0, 0));
        
        SetObstacle(7, new Vector3(359f, 1f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1));

        SetObstacle(16, new Vector3(364f, 0, 0));
        
        SetObstacle(38, new Vector3(370, -.17f, 0), new Vector3(0f, 90, 0),  new Vector3(1, 1, 1.5f));
        SetObstacle(38, new Vector3(376.77f, -.28f, 0), new Vector3(1.54f, 90, 0), new Vector3(1, 1, 1.5f));

        SetObstacle(56, new Vector3(389.69f, .79f, 0), new Vector3(0, 0, -6f));

        SetObstacle(42, new Vector3(396.6f, -1.84f, 0), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(396.6f, 3.62f, 3.3f), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(396.6f, 3.62f, -3.3f), new Vector3(0, 90, 0));

        SetObstacle(51, new Vector3(410.5f, 0, 0));

        SetObstacle(1, new Vector3(418.25f, 2f, 0f), new Vector3(-22f, 90f, 0f), new Vector3(.8f, 1, 1));

        SetObstacle(16, new Vector3(422f, 0, 0));
        

        SetObstacle(0, new Vector3(16, 4f, 0f));

        SetObstacle(0, new Vector3(28, 3f, 0f));

        SetObstacle(0, new Vector3(35, 1f, 0f));

        SetObstacle(0, new Vector3(50, 4f, 0f));

        SetObstacle(0, new Vector3(63, 1.5f, 0f));

        SetObstacle(0, new Vector3(75, 1.5f, 0f));

        SetObstacle(0, new Vector3(86, 5f, 0f));

        SetObstacle(0, new Vector3(105, 7f, 0f));

        SetObstacle(0, new Vector3(135, 5.5f, 0f));

        SetObstacle(0, new Vector3(154, 7f, 0f));

        SetObstacle(0, new Vector3(169, 3f, 0f));

        SetObstacle(0, new Vector3(189, 1.6f, 0f));

        SetObstacle(0, new Vector3(207, 3f, 0f));

        SetObstacle(0, new Vector3(231, 5.5f, 0f));

        SetObstacle(0, new Vector3(253, 4f, 0f));

        SetObstacle(0, new Vector3(282, 8f, 0f));

        SetObstacle(0, new Vector3(303, 10f, 0f));

        SetObstacle(0, new Vector3(334, 4.5f, 0f));

        SetObstacle(0, new Vector3(358, 1.5f, 0f));

        SetObstacle(0, new Vector3(373, 4f, 0f));

        SetObstacle(0, new Vector3(395, 4f, 0f));

        SetObstacle(0, new Vector3(401, 1.8f, 0f));

        SetObstacle(0, new Vector3(417.3f, 2.4f, 0f));

        SetObstacle(63, new Vector3(191.76f, .162f, 0f));

        //LEVEL 18
        iLevelNum = 18;
        // Level 18 finishes at x 440 and its bike start is at y 1.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(-282.77f, 0f, 30f));

        SetObstacle(12, new Vector3(203.17f, 0, 0));
        SetObstacle(15, new Vector3(25, 0, 0));
        SetObstacle(16, new Vector3(25, 0, 0));

        SetObstacle(27, new Vector3(8.9f, .9f, 0));
        SetObstacle(39, new Vector3(15.1f, 0, 0), new Vector3(0, -180f, 0));
        SetObstacle(7, new Vector3(18.3f, 2.6f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.24f, 1));
        SetObstacle(35, new Vector3(33.8f, 0, 0), new Vector3(0, -90, 0f));
        SetObstacle(24, new Vector3(44.6f, 2.2f, 0), new Vector3(0, 0, -9));
        SetObstacle(6, new Vector3(44, 4.4f, 0), new Vector3(2.6f, -90, 0), new Vector3(1, 1, 1.1f));
        SetObstacle(16, new Vector3(54, 0, 0));

        SetObstacle(42, new Vector3(55f, .5f, 0), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(55f, 5.93f, 4f), new Vector3(0, 90, 0));
        SetObstacle(10, new Vector3(55f, 5.93f, -4f), new Vector3(0, 90, 0));

        SetObstacle(16, new Vector3(57.6f, 0, 0));
        SetObstacle(30, new Vector3(60.7f, .9f, 0));

        SetObstacle(5, new Vector3(64.7f, 4.5f, 0), new Vector3(6.3f, -90, 0));

        SetObstacle(26, new Vector3(71, 0, 0), new Vector3(0, 90, 0));
        SetObstacle(19, new Vector3(69.3f, 4, 0));

        SetObstacle(42, new Vector3(70.9f, -.5f, 0), new Vector3(0, 90, 0));
        SetObstacle(18, new Vector3(73.3f, 3.8f, 0), new Vector3(0, -132, 0));
        SetObstacle(29, new Vector3(73.2f, 5.5f, 0));

        SetObstacle(3, new Vector3(73.1f, 6.8f, 0f), new Vector3(-7, 90, 0f));

        SetObstacle(1, new Vector3(79.1f, .9f, 0f), new Vector3(-20f, 90f, 0f), new Vector3(.8f, 1, 1));

        SetObstacle(17, new Vector3(80.4f, .7f, .9f), new Vector3(-90, 0, 0));
        SetObstacle(16, new Vector3(85.4f, 0, 0));

        SetObstacle(18, new Vector3(92.2f, .8f, 0), new Vector3(0, 90, 0));
        SetObstacle(17, new Vector3(100.8f, 0, 0));
        SetObstacle(28, new Vector3(100.8f, 2.43f, 0), new Vector3(-90, 0, 0));
        SetObstacle(1, new Vector3(97.91f, 2.55f, 0), new Vector3(-10, 90, 0), new Vector3(.8f, 1, 2));

        // Type 62 first appears here.
        SetObstacle(62, new Vector3(111.83f, -1.5f, 0));

        SetObstacle(3, new Vector3(126, 1f, 0), new Vector3(6, -90, 0));
        SetObstacle(30, new Vector3(128.24f, .9f, 0));

        SetObstacle(1, new Vector3(130, .37f, 0), new Vector3(-15, 90, 0), new Vector3(.8f, 1, 1));

        SetObstacle(50, new Vector3(149.3f, 0f, 0), new Vector3(0f, -180f, 0f));
        SetObstacle(16, new Vector3(133.88f, 0, 0));

        SetObstacle(1, new Vector3(138.76f, .35f, 0), new Vector3(-8, -90, 0), new Vector3(.8f, 1, 1));

        // Type 61 first appears in this level, five times here and six times in level 19, so its
        // pool needs at least six copies.
        SetObstacle(61, new Vector3(150.4f, -.5f, 0));
        SetObstacle(61, new Vector3(163.52f, -.5f, 0));

        SetObstacle(7, new Vector3(176f, 1f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1));

        SetObstacle(61, new Vector3(185, -1.8f, 0));
        SetObstacle(9, new Vector3(177.7f, 2.3f, 3), new Vector3(0, 180f, 0f));

        SetObstacle(60, new Vector3(221f, 0f, 0f));

        SetObstacle(21, new Vector3(260f, 1.33f, 0));

        SetObstacle(37, new Vector3(254.9f, 2.63f, 0f), new Vector3(0f, -12f, -9f));

        SetObstacle(19, new Vector3(264.72f, 3.43f, 0f), new Vector3(0f, 0f, 27f), new Vector3(.9f, .9f, .9f));

        SetObstacle(5, new Vector3(260, 4.53f, 0f), new Vector3(-10f, -90, 0));

        SetObstacle(16, new Vector3(278.5f, -1.87f, 0), new Vector3(0, 0, -23));

        SetObstacle(38, new Vector3(292.25f, -5.63f, 0), new Vector3(-28f, 90, 0), new Vector3(1, 1, 1.5f));
        SetObstacle(38, new Vector3(298.25f, -2.39f, 0), new Vector3(-28f, 90, 0), new Vector3(1, 1, 1.5f));
        SetObstacle(38, new Vector3(304.39f,.96f, 0), new Vector3(-28f, 90, 0), new Vector3(1, 1, 1.5f));
        
        SetObstacle(3, new Vector3(312.7f, 2.66f, 0), new Vector3(-1, -90, 0));
        SetObstacle(29, new Vector3(314.5f, 2.54f, 0), new Vector3(90f, 0f, 0f));
        SetObstacle(16, new Vector3(318, 2f, 0));

        SetObstacle(49, new Vector3(339.86f, 2f, 0));
        SetObstacle(46, new Vector3(360.29f, .7f, 0f));
        SetObstacle(16, new Vector3(360.16f, 4.37f, 0f));

        SetObstacle(61, new Vector3(371, 1f, 0));

        SetObstacle(7, new Vector3(375.87f, 2.73f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1));

        SetObstacle(16, new Vector3(382, 2f, 0));
        
        SetObstacle(4, new Vector3(387, 3.2f, 0), new Vector3(0, -90, 0));
        SetObstacle(22, new Vector3(394.45f, 3.14f, 0));
        SetObstacle(16, new Vector3(394f, 4.37f, 0f));

        SetObstacle(16, new Vector3(402, 2f, 0));

        SetObstacle(3, new Vector3(406.08f, 3.43f, 0), new Vector3(21, -90, 0));
        
        SetObstacle(19, new Vector3(407.61f, 2.77f, 0));

        SetObstacle(16, new Vector3(413, 2f, 0));
        
        SetObstacle(37, new Vector3(415.9f, 1.93f, 0));
        SetObstacle(37, new Vector3(420.63f, 1.93f, 0), new Vector3(0, 90, 0));

        SetObstacle(61, new Vector3(428.6f, .1f, 0));

        SetObstacle(16, new Vector3(431.57f, 2f, 0));



        SetObstacle(0, new Vector3(14f, 3f, 0f));

        SetObstacle(0, new Vector3(34f, 7f, 0f));
        
        SetObstacle(0, new Vector3(55, 5f, 0f));

        SetObstacle(0, new Vector3(79f, 4f, 0f));

        SetObstacle(0, new Vector3(87f, 3.7f, 0f));

        SetObstacle(0, new Vector3(105f, 5f, 0f));

        SetObstacle(0, new Vector3(123f, 2.8f, 0f));

        SetObstacle(0, new Vector3(136f, 2f, 0f));

        SetObstacle(0, new Vector3(150f, 2, 0f));

        SetObstacle(0, new Vector3(165, 2.5f, 0));

        SetObstacle(0, new Vector3(180, 4, 0));

        SetObstacle(0, new Vector3(200, 5, 0));

        SetObstacle(0, new Vector3(227, 6, 0));

        SetObstacle(0, new Vector3(251, 7, 0));

        SetObstacle(0, new Vector3(273, 7, 0));

        SetObstacle(0, new Vector3(282, -1, 0));

        SetObstacle(0, new Vector3(300, 3, 0));

        SetObstacle(0, new Vector3(311, 3, 0));

        SetObstacle(0, new Vector3(320, 4, 0));

        SetObstacle(0, new Vector3(340, 4.5f, 0));

        SetObstacle(0, new Vector3(360, 7.5f, 0));

        SetObstacle(0, new Vector3(370, 3, 0));

        SetObstacle(0, new Vector3(385, 4, 0));

        SetObstacle(0, new Vector3(405, 4, 0));

        SetObstacle(0, new Vector3(415, 5, 0));

        SetObstacle(0, new Vector3(428.0f, 6, 0));

        SetObstacle(63, new Vector3(173, .262f, 0));

        //LEVEL 19
        iLevelNum = 19;
        // Level 19 finishes at x 450; its entries reach x 442.4.
        iObstacleNum = 0;

        SetObstacle(13, new Vector3(300f, 0f, 30f));

        SetObstacle(56, new Vector3(15, 0f, 0));

        // Stored high above the track, at y 14.
        SetObstacle(16, new Vector3(17.0f, 14f, 0f));
        SetObstacle(16, new Vector3(19.68f, 2.65f, 0f));

        SetObstacle(43, new Vector3(46.38f, 0f, 0));

        SetObstacle(61, new Vector3(57.6f, -.89f, 0));
        
        SetObstacle(16, new Vector3(60.6f, 0f, 0));

        SetObstacle(30, new Vector3(63.6f, .98f, 0f),new Vector3(0, 0, 0), new Vector3(1.2f, 1.2f, 1.2f));

        SetObstacle(5, new Vector3(69f, 4.5f, 0f), new Vector3(6.3f, -90, 0));
        
        SetObstacle(26, new Vector3(76.9f, 0f, 0f), new Vector3(0, 90, 0), new Vector3(1.16f, 1.16f, 1.16f));
        SetObstacle(19, new Vector3(75.65f, 4.68f, 0f), new Vector3(0, -36, 0), new Vector3(1.2f, 1.2f, 1.2f));

        SetObstacle(29, new Vector3(75.6f, -.89f, 0f));
        
        SetObstacle(3, new Vector3(79.09f, 8.22f, 0), new Vector3(-24.56f, 90, 0), new Vector3(1f, 1.1f, 1.8f));

        SetObstacle(42, new Vector3(82.58f, 1.14f, 0), new Vector3(0, 90, 0));

        SetObstacle(16, new Vector3(86, 0, 0));
        SetObstacle(16, new Vector3(91, 0, 0));
        SetObstacle(16, new Vector3(95.75f, 0, 0));

        SetObstacle(37, new Vector3(99.95f, 0, 0));
        SetObstacle(17, new Vector3(104.2f, .7f, 0.9f), new Vector3(-90, 0, 0));

        SetObstacle(38, new Vector3(110.39f, .97f, 0), new Vector3(37.54f, 90, 0), new Vector3(1, 1, 1.5f));
        
        SetObstacle(5, new Vector3(103.81f, 3.3f, 0f), new Vector3(6.3f, -90, 0));
        
        SetObstacle(16, new Vector3(116, 2.4f, 0));
        
        SetObstacle(23, new Vector3(120.15f, 1.17f, 0f));
        SetObstacle(24, new Vector3(123.9f, 3.67f, 0));

        SetObstacle(62, new Vector3(138.47f, 0, 0f));

        SetObstacle(16, new Vector3(149, 0, 0));

        SetObstacle(1, new Vector3(155.19f, .9f, 0), new Vector3(-24.15f, 90, 0), new Vector3(.9f, 1, 1));
        SetObstacle(18, new Vector3(157.72f, .77f, 0));

        SetObstacle(16, new Vector3(164, 0, 0));

        SetObstacle(1, new Vector3(169, .63f, 0), new Vector3(-16.83f, 90, 0));
        SetObstacle(28, new Vector3(170.75f, .55f, 0), new Vector3(48, -90, 90));

        SetObstacle(16, new Vector3(175.6f, 0, 0));

        SetObstacle(61, new Vector3(183.36f, -.5f, 0));

        SetObstacle(7, new Vector3(190.34f, 1, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1));

        SetObstacle(16, new Vector3(196.27f, 0, 0));

        SetObstacle(61, new Vector3(200.53f, -1.8f, 0));

        SetObstacle(16, new Vector3(204, 0, 0));

        SetObstacle(15, new Vector3(229f, 0f, 0f));
        SetObstacle(39, new Vector3(211, 0, 0),new Vector3(0, 180f, 0f));
        
        SetObstacle(27, new Vector3(216, 2.24f, 0f), new Vector3(-45f, 90f, -90));
        SetObstacle(4, new Vector3(214.67f, 2.63f, 0f), new Vector3(-11f, -90, 0));
        SetObstacle(16, new Vector3(220, 0, 0));
        SetObstacle(39, new Vector3(227.52f, 0, 0), new Vector3(0f, 180, 0));
        SetObstacle(16, new Vector3(225, 1.66f, 0f));
        SetObstacle(27, new Vector3(232, 2.24f, 0f), new Vector3(-45f, 90f, -90));
        SetObstacle(3, new Vector3(230.75f, 2.5f, 0), new Vector3(0, -90, 0));
        
        SetObstacle(1, new Vector3(237.6f, 1.16f, 0), new Vector3(-24, 90, 0), new Vector3(.8f, 1, 1));
        SetObstacle(29, new Vector3(239.83f, 1, 0));
        SetObstacle(16, new Vector3(243.78f, 0, 0));
        SetObstacle(9, new Vector3(239, 2.3f, 3), new Vector3(0f, 180, 0));

        SetObstacle(60, new Vector3(278f, 0, 0));

        SetObstacle(16, new Vector3(327f, 0, 0));

        SetObstacle(16, new Vector3(347f, 1.7f, 0));
        SetObstacle(53, new Vector3(336.6f, 0f, 0), new Vector3(0f, 180f, 0f));

        SetObstacle(1, new Vector3(319.56f, 4.86f, 0f), new Vector3(-24f, 90f, 0f), new Vector3(.8f, 1, 1));
        
        SetObstacle(30, new Vector3(320.65f, 4.63f, 0f), new Vector3(80, -90, 90));
        SetObstacle(1, new Vector3(338.06f, 3.75f, 0f), new Vector3(-35.8f, 90f, 0f), new Vector3(.8f, 1, 1));
        SetObstacle(16, new Vector3(343.24f, 5, 0));
        
        SetObstacle(3, new Vector3(366.73f, .83f, 0f), new Vector3(0, -90, 0));

        SetObstacle(50, new Vector3(384.33f, 0, 0), new Vector3(0f, 180f, 0f));
        
        SetObstacle(42, new Vector3(373.77f, -3.5f, 0f), new Vector3(0f, 90, 0));
        
        SetObstacle(61, new Vector3(379, -.5f, 0));

        SetObstacle(61, new Vector3(388, -1.8f, 0));

        SetObstacle(6, new Vector3(400.25f, 1.46f, 0), new Vector3(-3.5f, 90, 0), new Vector3(1, 1, 1.08f));

        SetObstacle(3, new Vector3(409, .8f, 0), new Vector3(0, -90, 0));

        SetObstacle(16, new Vector3(414, 0, 0));
        SetObstacle(16, new Vector3(418, 0, 0));
        
        SetObstacle(7, new Vector3(421.5f, 1f, 0), new Vector3(0, 90, 0), new Vector3(1, 1.3f, 1));
        SetObstacle(7, new Vector3(426.44f, 1f, 0), new Vector3(0, -90, 0), new Vector3(1, 1.3f, 1));

        SetObstacle(42, new Vector3(433, -3.5f, 0), new Vector3(0, 90, 0));

        SetObstacle(61, new Vector3(438.2f, -1.9f, 0));
        SetObstacle(16, new Vector3(442.4f, 0, 0));
        


        SetObstacle(0, new Vector3(9, 4f, 0f));

        SetObstacle(0, new Vector3(25, 3f, 0f));

        SetObstacle(0, new Vector3(46, 3f, 0f));

        SetObstacle(0, new Vector3(57, 5.2f, 0f));

        SetObstacle(0, new Vector3(76, 9f, 0f));

        SetObstacle(0, new Vector3(93, 8f, 0f));

        SetObstacle(0, new Vector3(115, 9f, 0f));

        SetObstacle(0, new Vector3(131, 6f, 0f));

        SetObstacle(0, new Vector3(152, 3f, 0f));

        SetObstacle(0, new Vector3(166, 1f, 0f));

        SetObstacle(0, new Vector3(179, 2f, 0f));

        SetObstacle(0, new Vector3(195, 4f, 0f));

        SetObstacle(0, new Vector3(206, 3f, 0));

        SetObstacle(0, new Vector3(222, 5.5f, 0));

        SetObstacle(0, new Vector3(235, 2f, 0f));

        SetObstacle(0, new Vector3(247, 4f, 0f));

        SetObstacle(0, new Vector3(267, 7f, 0f));

        SetObstacle(0, new Vector3(289, 7f, 0f));

        SetObstacle(0, new Vector3(313, 5f, 0f));

        SetObstacle(0, new Vector3(327, 7f, 0f));

        SetObstacle(0, new Vector3(343, 8f, 0f));

        SetObstacle(0, new Vector3(359, 4f, 0f));

        SetObstacle(0, new Vector3(373, 2f, 0f));

        SetObstacle(0, new Vector3(382, 2.5f, 0f));

        SetObstacle(0, new Vector3(399, 2.5f, 0f));

        SetObstacle(0, new Vector3(407, 1f, 0f));

        SetObstacle(0, new Vector3(420, 2, 0f));

        SetObstacle(0, new Vector3(437.5f, 3.7f, 0f));

        SetObstacle(63, new Vector3(186.5f, .18f, 0f));
    }

    /// <summary>
    /// Stores one entry at the cursor and advances it, with rotation zero and scale one. A write
    /// past iObstaclesPerLevel[iLevelNum] slots, or a level number at or above iMaxLevel, throws
    /// IndexOutOfRangeException. The type is not checked here; a bad type shows up only when
    /// SetupLevel indexes goObstacles.
    /// </summary>
    void SetObstacle(int obstacleName, Vector3 position)
    {
        iObstacleOrder[iLevelNum][iObstacleNum] = obstacleName;
        v3ObstaclePositions[iLevelNum][iObstacleNum] = position;
        v3ObstacleRotations[iLevelNum][iObstacleNum] = Vector3.zero;
        v3ObstacleScales[iLevelNum][iObstacleNum] = Vector3.one;

        iObstacleNum++;
    }
    /// <summary>
    /// As above, but keeps the given Euler rotation in degrees; the scale stays one.
    /// </summary>
    void SetObstacle(int obstacleName, Vector3 position, Vector3 rotation)
    {
        iObstacleOrder[iLevelNum][iObstacleNum] = obstacleName;
        v3ObstaclePositions[iLevelNum][iObstacleNum] = position;
        v3ObstacleRotations[iLevelNum][iObstacleNum] = rotation;
        v3ObstacleScales[iLevelNum][iObstacleNum] = Vector3.one;

        iObstacleNum++;
    }
    /// <summary>
    /// Full form: position, rotation and scale are all stored unchanged, and the scale is later
    /// applied as localScale.
    /// </summary>
    void SetObstacle(int obstacleName, Vector3 position, Vector3 rotation, Vector3 scale)
    {
        iObstacleOrder[iLevelNum][iObstacleNum] = obstacleName;
        v3ObstaclePositions[iLevelNum][iObstacleNum] = position;
        v3ObstacleRotations[iLevelNum][iObstacleNum] = rotation;
        v3ObstacleScales[iLevelNum][iObstacleNum] = scale;

        iObstacleNum++;
    }
    


    /// <summary>
    /// Places one level: SetupRamps resets the bike, finish and camera, then each entry gets the
    /// next free copy of its type. Any level placed before must already be released, since copies
    /// are taken from the cursors' current values.
    /// </summary>
    void SetupLevel(int level)
    {
        // Runs first, so the bike is destroyed and remade before any obstacle is shown.
        SetupRamps(level);

        for (int i = 0; i < iObstacleOrder[level].Length; i++)
        {
            int iObstacleType = iObstacleOrder[level][i];
            // Example: with the type 18 cursor at 0 and five type 18 entries in the level, those
            // entries get copies 0 to 4 and the cursor ends at 5. A cursor equal to the pool size
            // throws here.
            goObstacles[iObstacleType][iActiveObstacleCount[iObstacleType]].transform.position = v3ObstaclePositions[level][i];
            // eulerAngles sets the world rotation from the stored degrees.
            goObstacles[iObstacleType][iActiveObstacleCount[iObstacleType]].transform.eulerAngles = v3ObstacleRotations[level][i];
            // localScale is relative to tObstacleHolder.
            goObstacles[iObstacleType][iActiveObstacleCount[iObstacleType]].transform.localScale = v3ObstacleScales[level][i];

            // The pose is written before activation, so enable handlers on the copy see its final
            // position, rotation and scale.
            goObstacles[iObstacleType][iActiveObstacleCount[iObstacleType]].SetActive(true);


            iActiveObstacleCount[iObstacleType]++;
        }
    }    

    /// <summary>
    /// Releases one level's copies by walking its entries and stepping each type's cursor down,
    /// turning off the copy the cursor then points at. Copies are left where they stand, inactive.
    /// The level passed must be the one last placed; another level lowers the cursors of the wrong
    /// types and can take one below zero, which throws on indexing.
    /// </summary>
    void DeactivateObstacles(int level)
    {
        for (int i = 0; i < iObstacleOrder[level].Length; i++)
        {
            int iObstacleType = iObstacleOrder[level][i];
            // Decrement before use, because the cursor points one past the last copy in use.
            // Example: a type 18 cursor of 5 drops to 4 and copy 4 is turned off; five steps clear
            // copies 4 down to 0.
            iActiveObstacleCount[iObstacleType]--;
            goObstacles[iObstacleType][iActiveObstacleCount[iObstacleType]].SetActive(false);
        }
    }


    /// <summary>
    /// Resets everything except the obstacles for a level: finish barrel, bike, finish point,
    /// respawn data and camera. Only SetupLevel calls it.
    /// </summary>
    void SetupRamps(int levelNum) 
    {
        // Off then on in the same frame runs the barrel's disable and enable handlers once each.
        finishBarrel.SetActive(false);
        finishBarrel.SetActive(true);

        // Static flag on CameraLust, cleared before the bike is replaced.
        CameraLust.bReady = false;

        // Destroy takes effect at the end of the frame, so the old bike still exists while the new
        // one is set up; tStigma switches to the new instance right away.
        Destroy(goPlayer);
        goPlayer = Instantiate(Player, Player.transform.position, Player.transform.rotation);
        tStigma = goPlayer.transform;
        // Uses the speed chosen by SetStigmaSpeed, or 0 if it was never called.
        goPlayer.GetComponent<MotorcycleController>().speed = iCurrentBikeSpeed;
        // Control starts off; nothing in this class sets it back to true.
        MotorcycleController.isControllable = false;
        // Per-level reset on CakeFactory, run on every level setup, including PageUp, PageDown and
        // reset requests.
        cakeFactory.ResetStarsAndStuff();


        // Finish point and bike start for each level index. Levels 0 to 2 start the bike at y 0.7
        // and the rest at y 1. An index outside 0 to 19 matches no case, so the finish keeps its
        // last position and the bike keeps the prefab's position.
        switch (levelNum)
        {
            case 0:
                // This finish x is the slider divisor in Update: at x 218, a bike at x 54.5 reads
                // 0.25.
                tFinishPoint.position = new Vector3(218f, 0f, 0f);
                tStigma.position = new Vector3(0, .7f, 0);
                break;
            case 1:
                tFinishPoint.position = new Vector3(257f, 0f, 0f);
                tStigma.position = new Vector3(0, .7f, 0);
                break;
            case 2:
                tFinishPoint.position = new Vector3(300f, 0f, 0f);
                tStigma.position = new Vector3(0, .7f, 0);
                break;
            case 3:
                tFinishPoint.position = new Vector3(290f, 0f, 0f);
                tStigma.position = new Vector3(0, 1f, 0);
                break;
            case 4:
                tFinishPoint.position = new Vector3(290f, 0f, 0f);
                tStigma.position = new Vector3(0, 1f, 0);
                break;
            case 5:
                tFinishPoint.position = new Vector3(310f, 0f, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 6:
                tFinishPoint.position = new Vector3(315f, 2, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 7:
                tFinishPoint.position = new Vector3(315f, 2, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 8:
                tFinishPoint.position = new Vector3(360f, 0f, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 9:
                tFinishPoint.position = new Vector3(360f, 2, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 10:
                tFinishPoint.position = new Vector3(375f, 0f, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 11:
                tFinishPoint.position = new Vector3(380, 0, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 12:
                tFinishPoint.position = new Vector3(390f, 0f, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 13:
                tFinishPoint.position = new Vector3(400f, 0f, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 14:
                tFinishPoint.position = new Vector3(410, 0f, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 15:
                tFinishPoint.position = new Vector3(410f, 0f, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 16:
                tFinishPoint.position = new Vector3(420, 0f, 0f);
                tStigma.position = new Vector3(0f, 1, 0f);
                break;
            case 17:
                tFinishPoint.position = new Vector3(430f, 0f, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 18:
                tFinishPoint.position = new Vector3(440f, 2f, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
            case 19:
                tFinishPoint.position = new Vector3(450f, 0f, 0f);
                tStigma.position = new Vector3(0, 1, 0);
                break;
        }

        // The level start becomes the first respawn point and the saved money becomes 0, so a
        // respawn before any SetRespawn call returns the bike to the start with money 0.
        respawnPos = tStigma.position;
        respawnMoney = 0;

        // Camera start position; RespawnLevel writes the same values, and SetInitialCam writes the
        // distance, height and rotation again.
        Vector3 newPos = new Vector3(-10f, 5, -7F);
        tMainCamera.position = newPos;
        // A static copy of the start position is kept on CameraTarget as well.
        CameraTarget.v3InitialPosition = newPos;

        tMainCamera.GetComponent<SmoothFollow>().distance = 7f;
        tMainCamera.GetComponent<SmoothFollow>().height = 2.3f;

        tMainCamera.eulerAngles = new Vector3(0, 30, 0);
        // The follow target is the Body/CameraTarget child of the new bike. Transform.Find returns
        // null if that path is missing, which leaves the follow script with no target.
        Camera.main.GetComponent<SmoothFollow>().target = tStigma.Find("Body/CameraTarget");
        // Static readiness flag on MotorcycleController, set only after the bike and camera are in
        // place.
        MotorcycleController.isReady = true;


        // Every call starts another coroutine; two setups in close succession leave two running,
        // and both write the same values.
        StartCoroutine(SetInitialCam());
    }

    /// <summary>
    /// Waits until two frames have ended, then writes the camera target, distance, height and
    /// rotation again, so any change other scripts made to them during those frames is overwritten.
    /// tStigma is read at that moment, which is the caller's bike unless another setup or respawn
    /// replaced it in between.
    /// </summary>
    IEnumerator SetInitialCam()
    {
        // The first wait ends the frame in which the coroutine started, and the second ends the
        // frame after it.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        tMainCamera.GetComponent<SmoothFollow>().target = tStigma.Find("Body/CameraTarget");
        tMainCamera.GetComponent<SmoothFollow>().distance = 7f;
        tMainCamera.GetComponent<SmoothFollow>().height = 2.3f;

        tMainCamera.eulerAngles = new Vector3(0, 30, 0);
    }

    /// <summary>
    /// Public entry point for placing CakeFactory.iCurrentLevel. It releases the level named by
    /// iPreviousLevel, places the current one and records it as previous. iPreviousLevel must name
    /// the level whose copies are active; a negative value means there is nothing to release.
    /// </summary>
    public void LoadLevel()
    {
        if (CakeFactory.iPreviousLevel >= 0)
            DeactivateObstacles(CakeFactory.iPreviousLevel);

        SetupLevel(CakeFactory.iCurrentLevel);
        CakeFactory.iPreviousLevel = CakeFactory.iCurrentLevel;

        // Clears both static crash flags, as the reset branch in Update also does.
        MotorcycleController.crash = MotorcycleController.crashed = false;

        // Two-digit display. Indices 0..8 show as 01..09, and index 9 onward shows 10 and up
        // unpadded. The checkpoint bar is shown from index 10 on, the levels with a checkpoint.
        if (CakeFactory.iCurrentLevel < 9)
        {
            cakeFactory.currentLevelDisplay.text = "0" + (CakeFactory.iCurrentLevel + 1).ToString();
            levelCheckpoint.gameObject.SetActive(false);
        }

        else
        {
            cakeFactory.currentLevelDisplay.text = (CakeFactory.iCurrentLevel + 1).ToString();
            levelCheckpoint.gameObject.SetActive(CakeFactory.iCurrentLevel > 9);
        }
        
        // Touch input and fireworks are reset last, after the level is placed and the level text
        // is set.
        touchZone.ResetAll();
        fireworksStarter.StopFireworks();
    }

    /// <summary>
    /// Restarts the current level from the saved respawn point without moving, adding or releasing
    /// any obstacle. It remakes the bike there, restores the saved money, re-runs the enable
    /// handling of some copies and resets the camera as SetupRamps does. It leaves the finish
    /// point, finish barrel, CameraLust flag, touch zone and CakeFactory's per-level reset
    /// untouched.
    /// </summary>
    public void RespawnLevel()
    {
        Destroy(goPlayer);
        goPlayer = Instantiate(Player, Player.transform.position, Player.transform.rotation);
        tStigma = goPlayer.transform;
        // The new bike gets the current bike speed, as in SetupRamps.
        goPlayer.GetComponent<MotorcycleController>().speed = iCurrentBikeSpeed;
        MotorcycleController.isControllable = false;

        // Moved only after Instantiate, so the bike is created at the prefab pose and then placed
        // at the respawn point.
        tStigma.position = respawnPos;

        // Passes the saved money minus the current money. Example: holding 35 with 20 saved passes
        // -15; if the call adds its argument, the money ends at 20.
        cakeFactory.IncrementCurrentMoney(-cakeFactory.GetCurrentMoney() + respawnMoney);
        // Clears the static fail flag on CakeFactory.
        CakeFactory.bLevelFail = false;

        // Walks the level's copies by stepping each count down, the same way DeactivateObstacles
        // does. The loop below raises the counts back, so the net change is zero and no copy is
        // released.
        for (int i = 0; i < iObstacleOrder[CakeFactory.iCurrentLevel].Length; i++)
        {
            int iObstacleType = iObstacleOrder[CakeFactory.iCurrentLevel][i];
            iActiveObstacleCount[iObstacleType]--;

            // Every blast barrel copy is toggled off and on to re-run its enable handling, wherever
            // it stands on the track.
            if (iObstacleType == (int)Obstacles.BlastBarrel)
            {
                goObstacles[iObstacleType][iActiveObstacleCount[iObstacleType]].SetActive(false);
                goObstacles[iObstacleType][iActiveObstacleCount[iObstacleType]].SetActive(true);
            }
            else if ((iObstacleType == (int)Obstacles.Star) && (goObstacles[iObstacleType][iActiveObstacleCount[iObstacleType]].transform.position.x > respawnPos.x))
            {
                // Copies of this type ahead of the respawn x are toggled; copies at or behind it
                // are left as they are. Example: with the respawn at x 150, a copy at x 160 is
                // toggled and one at x 140 is not.
                goObstacles[iObstacleType][iActiveObstacleCount[iObstacleType]].SetActive(false);
                goObstacles[iObstacleType][iActiveObstacleCount[iObstacleType]].SetActive(true);
            }
        }

        // Second pass: raises each cursor once per entry, which gives back the values they had
        // before the first loop.
        for (int i = 0; i < iObstacleOrder[CakeFactory.iCurrentLevel].Length; i++)
        {
            int iObstacleType = iObstacleOrder[CakeFactory.iCurrentLevel][i];
            iActiveObstacleCount[iObstacleType]++;
        }

        // Crash flags and fireworks are cleared as in LoadLevel; the touch zone is not reset here.
        MotorcycleController.crash = MotorcycleController.crashed = false;
        fireworksStarter.StopFireworks();

        // The camera reset matches SetupRamps: the same position, follow target, distance, height
        // and rotation.
        Vector3 newPos = new Vector3(-10f, 5, -7F);
        tMainCamera.position = newPos;
        CameraTarget.v3InitialPosition = newPos;

        Camera.main.GetComponent<SmoothFollow>().target = tStigma.Find("Body/CameraTarget");
        tMainCamera.GetComponent<SmoothFollow>().distance = 7f;
        tMainCamera.GetComponent<SmoothFollow>().height = 2.3f;

        tMainCamera.eulerAngles = new Vector3(0, 30, 0);
        MotorcycleController.isReady = true;

        // Repeats the camera settings after two frames, as at level setup.
        StartCoroutine(SetInitialCam());
    }

    /// <summary>
    /// Saves a respawn point and the money held at this moment; RespawnLevel restores both. The
    /// next level setup replaces them with the level start and 0.
    /// </summary>
    public void SetRespawn(Vector3 pos)
    {
        respawnPos = pos;
        respawnMoney = cakeFactory.GetCurrentMoney();
    }

    /// <summary>
    /// Chooses the speed for bikes made from now on; the bike already in the scene keeps its speed
    /// until the next setup or respawn. A bikeNum outside iBikeSpeed throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void SetStigmaSpeed(int bikeNum)
    {
        iCurrentBikeSpeed = iBikeSpeed[bikeNum];
    }
}
