/// <summary>
/// Used to determine which achievement a player is being awarded.
/// Remember that each achievement needst to be assigned for each platform independantly.
/// </summary>
public enum Achievements {
    /// <summary>
    /// Values count up from 0 in declaration order, so inserting or reordering members shifts every
    /// later value.
    /// </summary>
    CollectStar1,
    CollectStar30,
    CollectStar60,
    StuntAny1,
    StuntAny25,
    StuntAny100,
    DieBarrel,
    DieFireLadder,
    DieChopper,
    DieFinish,
    /// <summary>
    /// Kept last so its value equals the member count, 10 here; add new members above it.
    /// </summary>
    EnumLength
}

/// <summary>
/// Sounds the bike itself makes.
/// </summary>
public enum BikeSounds {
    BikeStart,
    BikeIdle,
    BikeMove,
    Brake,
    BikeLeave,
    /// <summary>
    /// Kept last; its value is the member count, 5.
    /// </summary>
    EnumLength
}

/// <summary>
/// Interactions available in the MenuManager.
/// </summary>
public enum MenuSounds {
    WallBreak,
    Tap,
    Buy,
    Select,
    NoMoney,
    EnumLength
}

/// <summary>
/// Background music tracks.
/// </summary>
public enum Music {
    MenuBGM,
    /// <summary>
    /// Has no EnumLength, so the member count is not available from this enum.
    /// </summary>
    BGM
}

/// <summary>
/// All the possible menu states found inside a UIScreen.
/// </summary>
enum MenuState {
    /// <summary>
    /// Declared without an access modifier, so this enum is internal to its assembly.
    /// </summary>
    PreMenu,
    MainMenu,
    Instructions,
    PlayerSelection,
    LevelSelection,
    Pause,
    LevelFail,
    LevelComplete,
    GameComplete,
    InGame,
    Settings,
    ExitMenu,
    EnumLength
}

/// <summary>
/// Random, one-off sounds.
/// </summary>
public enum OtherSounds {
    Popup,
    Crash,
    Cheer,
    StarCollect,
    Bones,
    EnumLength
}

/// <summary>
/// Available popup messages when gaining height.
/// Remember that the popup message needs to be set in its resource folder.
/// </summary>
public enum Popups {
    BackFlip,
    FrontFlip,
    Christ,
    Superman,
    Sidekick,
    PerfectLand,
    BonusStop,
    /// <summary>
    /// Kept last; its value is the popup count, 7.
    /// </summary>
    EnumLength
}
