/// <summary>
/// String constants that name achievements and leaderboards, fifteen prefixed achievement_ and
/// three prefixed leaderboard_, each with its own distinct value. As const fields they cannot
/// change at run time and can be used wherever a constant expression is needed, such as switch
/// cases. A class of the same name in the tapnbuild namespace repeats six of these values: five
/// under the same names and one under a different achievement name.
/// </summary>
public static class GPGSIDs
{
    public const string achievement_the_roof_is_on_fire = "GPGS_ID_PLACEHOLDER_01";
    public const string achievement_upupandaway = "GPGS_ID_PLACEHOLDER_02";
    public const string achievement_tougher_materials = "GPGS_ID_PLACEHOLDER_03";
    public const string achievement_getting_better = "GPGS_ID_PLACEHOLDER_04";
    public const string achievement_foundation = "GPGS_ID_PLACEHOLDER_05";
    public const string achievement_prizewheeler = "GPGS_ID_PLACEHOLDER_06";
    public const string leaderboard_pickscore = "GPGS_ID_PLACEHOLDER_07";
    public const string achievement_got_tools = "GPGS_ID_PLACEHOLDER_08";
    public const string achievement_diamond_machinery = "GPGS_ID_PLACEHOLDER_09";
    public const string achievement_pump_it = "GPGS_ID_PLACEHOLDER_10";
    public const string achievement_player = "GPGS_ID_PLACEHOLDER_11";
    public const string achievement_ufm = "GPGS_ID_PLACEHOLDER_12";
    public const string achievement_seems_impossible = "GPGS_ID_PLACEHOLDER_13";
    public const string leaderboard_intruder = "GPGS_ID_PLACEHOLDER_14";
    public const string achievement_catching_fire = "GPGS_ID_PLACEHOLDER_15";
    public const string leaderboard_castle_level = "GPGS_ID_PLACEHOLDER_16";
    public const string achievement_finally_some_diamonds = "GPGS_ID_PLACEHOLDER_17";
    public const string achievement_got_machinery = "GPGS_ID_PLACEHOLDER_18";
}
