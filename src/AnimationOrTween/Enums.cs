/*
 * Three enums share one sign rule: -1 means reverse, 1 forward or enable, and 0 toggle or nothing.
 */
namespace AnimationOrTween {
    public enum Direction {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    public enum DisableCondition {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum EnableCondition {
        DoNothing = 0,
        EnableThenPlay = 1,
    }
}
