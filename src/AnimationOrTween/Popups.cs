namespace AnimationOrTween {
    public enum Direction {
        /// <summary>
        /// Explicit values: Reverse and Forward are -1 and 1, with Toggle at 0.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    public enum DisableCondition {
        /// <summary>
        /// Uses the same -1, 0 and 1 values as Direction.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum EnableCondition {
        DoNothing = 0,
        EnableThenPlay = 1,
    }
}

namespace GoogleMobileAds.Api {
    /// <summary>
    /// Describes gender.
    /// </summary>
    public enum Gender {
        /// <summary>
        /// Unknown is 0, so an unset Gender field defaults to it.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    /// <summary>
    /// Ad loader type.
    /// </summary>
    public enum NativeAdType {
        CustomTemplate
    }
}
