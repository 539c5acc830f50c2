/*
 * A callback type that receives a TurnBasedMatch together with the shouldAutoLaunch flag.
 */
namespace GooglePlayGames.BasicApi.Multiplayer
{
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
