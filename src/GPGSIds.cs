/*
 * Holds string constants that identify one leaderboard and five achievements by ID.
 */
using UnityEngine;

public static class GPGSIds
{
    /// <summary>
    /// Being const, these values are copied into callers at compile time, so changing one means
    /// rebuilding them.
    /// </summary>
    public const string leaderboard_record = "YOUR_LEADERBOARD_RECORD_ID";
    public const string achievement_teste_1 = "YOUR_ACHIEVEMENT_1_ID";
    public const string achievement_teste_2 = "YOUR_ACHIEVEMENT_2_ID";
    public const string achievement_teste_3 = "YOUR_ACHIEVEMENT_3_ID";
    public const string achievement_teste_4 = "YOUR_ACHIEVEMENT_4_ID";
    public const string achievement_teste_5 = "YOUR_ACHIEVEMENT_5_ID";
}
