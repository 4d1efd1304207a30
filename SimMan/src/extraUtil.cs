namespace SimMan
{
    public static class extraUtil
    {
        /// <summary>
        /// Set when the user chose not to see the user convention converter's log again.
        /// </summary>
        public static bool noWarnings;

        public static void clearNoWarningsFlag()
        {
            noWarnings = false;
        }
    }
}
