/*
 * Defines LeaderboardStart, with TopScores = 1 and PlayerCentered = 2.
 */
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2,
    }
}
