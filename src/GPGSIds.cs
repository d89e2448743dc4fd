/// <summary>
/// Two leaderboard identifier strings kept as constants in one static class.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_expert_trucker = "LEADERBOARD_ID_EXPERT_TRUCKER";
    public const string leaderboard_swift_driver = "LEADERBOARD_ID_SWIFT_DRIVER";
}
