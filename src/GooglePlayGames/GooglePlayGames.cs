/*
 * Declares two types. ReportProgress is a delegate that takes an id, a progress value and a
 * callback with a bool. TokenClient is an internal interface for details of the signed-in user. It
 * offers GetEmail both as a callback form and as a return-value form that is marked obsolete. It
 * also offers a blocking GetAccessToken, a callback-based GetIdToken and SetRationale.
 */
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    /// <summary>
    /// The double progress is passed through as given, and the bool callback is left to the
    /// implementer to invoke.
    /// </summary>
    internal delegate void ReportProgress(
        string id,
        double progress,
        Action<bool> callback);

    /// <summary>
    /// The token client, which can be used to obtain information about
    /// the signed-in user.
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        /// Callback with the user's email address.
        /// This is required to retrieve the server auth tokens.
        /// </summary>
        /// <returns>The email address.</returns>
        [Obsolete("Use GetEmail(Action<CommonStatusCodes, string> callback) instead.")]
        string GetEmail();

        /// <summary>
        /// Retrieves the email, user id and display name of the person the user has selected to
        /// authenticate as.
        /// </summary>
        /// <param name="callback">Callback handling CommonStatusCodes and email of user once it is
        /// authenticated.</param>
        void GetEmail(Action<CommonStatusCodes, string> callback);

        /// <summary>
        /// Retrieves the a valid OAuth 2.0 access token for the user currently selected account,
        /// and if necessary, refresh the access token.
        /// <para>
        /// This method is meant to be called in a background task because GPG will make a blocking
        /// network request.
        /// </para>
        /// </summary>
        /// <returns>The access token.</returns>
        string GetAccessToken();

        /// <summary>
        /// Gets the id token. 
        /// 
        /// <para>
        /// This is not currently supported and can return an empty string.
        /// </para>
        /// </summary>
        /// <param name="serverClientId">Server client identifier.</param>
        /// <param name="idTokenCallback">Id token callback.</param>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        /// <summary>
        /// Takes a rationale string and returns nothing.
        /// </summary>
        void SetRationale(string rationale);
    }
}
