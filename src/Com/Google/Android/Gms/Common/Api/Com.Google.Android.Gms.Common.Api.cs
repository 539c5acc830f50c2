/*
 * C# counterparts of two Java API types: Result, whose getStatus returns a Status, and
 * ResultCallback, whose onResult receives a value that implements Result.
 */
using Com.Google.Android.Gms.Common.Api;
using GooglePlayGames.Android;
using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api
{
    public interface Result
    {
        Status getStatus();
    }

    public interface ResultCallback<R> where R : Result
    {
        void onResult(R result);
    }
}
