namespace UnifiedTools
{
    /// <summary>
    /// The update channel a product is updated from; Release is the default.
    /// </summary>
    public enum AutoUpdateLocationEnum
    {
        Release,
        Beta,
        Dev
    }
}
