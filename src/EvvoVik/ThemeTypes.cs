namespace EvvoVik
{
    /// <summary>
    /// Color theme type enumeration
    /// </summary>
    public enum ThemeTypes
    {
        /// <summary>
        /// Order fixes the underlying values: light is 0 and dark is 1.
        /// </summary>
        THEME_TYPE_LIGHT,
        THEME_TYPE_DARK
    }

}
