/*
 * Shared enums and an invitation callback. DataSource uses the values 0 and 1. The leaderboard
 * collection and time span values start at 1. The delegate receives an Invitation with the
 * shouldAutoAccept flag.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1
    }

    public delegate void InvitationReceivedDelegate(
        Invitation invitation,
        bool shouldAutoAccept);

    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2
    }

    public enum LeaderboardTimeSpan
    {
        Daily = 1,
        Weekly = 2,
        AllTime = 3
    }
}
