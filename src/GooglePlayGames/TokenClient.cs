using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    using System;

    /// <summary>
    /// This is the signature for reporting progress on the item named by id. The outcome comes back
    /// through the bool callback rather than a return value, so the call returning does not mean
    /// the report has finished.
    /// </summary>
    internal delegate void ReportProgress(
        string id,
        double progress,
        Action<bool> callback);

    /**
     * Interface for a token provider implementation for a particular platform.
     */
    internal interface TokenClient
    {
        /// <summary>
        /// Gets the email address of the signed-in user. This method will return
        /// quickly. The operation is considered to be complete immediately.  If the scopes
        /// have not been authorized yet, this will return <c>null</c>.  Most calling methods
        /// will be using a callback to get completion.
        /// </summary>
        string GetEmail();

        /// <summary>
        /// Gets the email address of the signed-in user, potentially waking up the UI to
        /// obtain this information.
        /// </summary>
        void GetEmail(Action<CommonStatusCodes, string> callback);

        /// <summary>
        /// On some platforms (i.e. Native), returns an access token.  This method will return
        /// quickly and the operation is considered complete immediately.  If the scopes have not
        /// been authorized yet, this method will return <c>null</c>. This property should not
        /// be used for any platform other than Native.
        /// </summary>
        string GetAccessToken();

        /// <summary>
        /// Gets an ID token.  This may result in a brief moment to exchange an authorization
        /// code for the ID token with the backend, normally the ID tokens are obtained
        /// at authentication time, so is usually available.
        /// </summary>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        /// <summary>
        /// On platforms that need a rationale to be displayed before authentication,
        /// this sets the rationale.
        /// </summary>
        /// <param name="rationale">The rationale to be displayed to the user, before the sign in dialog appears.</param>
        void SetRationale(string rationale);
    }
}
