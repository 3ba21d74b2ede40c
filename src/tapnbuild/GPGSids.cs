/*
 * Repeats six identifiers of the global GPGSIDs inside the tapnbuild namespace, so code in that
 * namespace resolves GPGSIDs to this smaller class.
 */
namespace tapnbuild
{
    public static class GPGSIDs
    {
        public const string achievement_got_machinery = "GPGS_ID_PLACEHOLDER_18";
        public const string leaderboard_castle_level = "GPGS_ID_PLACEHOLDER_16";
        public const string achievement_got_tools = "GPGS_ID_PLACEHOLDER_08";
        public const string achievement_pump_it = "GPGS_ID_PLACEHOLDER_10";
        public const string achievement_foundation = "GPGS_ID_PLACEHOLDER_05";
        /// <summary>
        /// Holds the same value as the global achievement_the_roof_is_on_fire.
        /// </summary>
        public const string achievement_got_axe = "GPGS_ID_PLACEHOLDER_01";
    }
}
