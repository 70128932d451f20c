/*
 * Holds the Google Play Games identifiers for one leaderboard and ten achievements as compile-time
 * string constants. Callers such as Menu2 pass them to Social.ReportProgress by name. Five
 * achievements mark levels 9, 19, 29, 39 and 49, and five mark cars 2 through 6.
 */
using UnityEngine;

public static class GPGSIds
{
    public const string leaderboard_max_xp = "YOUR_LEADERBOARD_MAX_XP_ID";
    public const string achievement_unlock_level_49 = "YOUR_ACHIEVEMENT_UNLOCK_LEVEL_49_ID";
    public const string achievement_unlock_level_29 = "YOUR_ACHIEVEMENT_UNLOCK_LEVEL_29_ID";
    public const string achievement_unlock_level_39 = "YOUR_ACHIEVEMENT_UNLOCK_LEVEL_39_ID";
    public const string achievement_purchase_car_2 = "YOUR_ACHIEVEMENT_PURCHASE_CAR_2_ID";
    public const string achievement_purchase_car_3 = "YOUR_ACHIEVEMENT_PURCHASE_CAR_3_ID";
    public const string achievement_purchase_car_4 = "YOUR_ACHIEVEMENT_PURCHASE_CAR_4_ID";
    public const string achievement_purchase_car_5 = "YOUR_ACHIEVEMENT_PURCHASE_CAR_5_ID";
    public const string achievement_purchase_car_6 = "YOUR_ACHIEVEMENT_PURCHASE_CAR_6_ID";
    public const string achievement_unlock_level_19 = "YOUR_ACHIEVEMENT_UNLOCK_LEVEL_19_ID";
    public const string achievement_unlock_level_9 = "YOUR_ACHIEVEMENT_UNLOCK_LEVEL_9_ID";
}
