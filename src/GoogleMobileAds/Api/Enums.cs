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
