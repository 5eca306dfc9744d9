/*
 * Declares the contract for loading player statistics through a GoogleApiClient, whose pending
 * result exposes a PlayerStats via getPlayerStats.
 */
using Com.Google.Android.Gms.Common.Api;
using UnityEngine;

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats_LoadPlayerStatsResult : Result
	{
		Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
	}

	public interface Stats
	{
		PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
}
