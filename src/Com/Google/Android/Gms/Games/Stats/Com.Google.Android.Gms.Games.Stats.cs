/*
 * Mirrors the Java player-stats API. loadPlayerStats takes a GoogleApiClient and a bool and
 * returns a PendingResult. Its result exposes getPlayerStats, and through Result also getStatus.
 */
using Com.Google.Android.Gms.Common.Api;
using GooglePlayGames;
using GooglePlayGames.Android;
using UnityEngine;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats
    {
        /// <returns>This wraps the Java type: `com.google.android.gms.common.api.PendingResult&lt;com.google.android.gms.games.stats.Stats$LoadPlayerStatsResult>`</returns>
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient arg0, bool arg1);
    }

    public interface Stats_LoadPlayerStatsResult : Result
    {
        PlayerStats getPlayerStats();
    }
}
