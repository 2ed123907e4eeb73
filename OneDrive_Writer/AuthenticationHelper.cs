/*
 * Obtains and caches an OAuth access token for Microsoft Graph and hands out one shared
 * GraphServiceClient that puts that token on each request. GetAuthenticatedClient builds the
 * client once, and its authentication delegate calls GetTokenForUserAsync before every request.
 * When no token is cached, that method requests the v2.0 authorize endpoint and shows an
 * OnedriveAuthentication dialog on a separate STA thread, whose event writes the access and
 * refresh tokens into static fields. renewRefreshToken trades RefreshTokenForUser for a new pair
 * at the token endpoint, and SignOut drops the cached client and access token; all of this state
 * is static and shared by every caller without locking.
 */
using Microsoft.Graph;
using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace OneDrive_Writer
{
    /// <summary>
    /// All members are static except GetHttpContentWithToken, which is an instance method and needs
    /// an object of this class.
    /// </summary>
    public class AuthenticationHelper
    {
        // The Client ID is used by the application to uniquely identify itself to the v2.0 authentication endpoint.
        static string clientId = "YOUR_CLIENT_ID";
        /// <summary>
        /// Sent both in the authorize URL and in the refresh-token POST, so the two requests carry
        /// the same redirect_uri.
        /// </summary>
        static string redirectURL = "https://login.microsoftonline.com/common/oauth2/nativeclient";

        /// <summary>
        /// Only the MSAL calls use this array; the hand-built authorize URL and the refresh POST
        /// carry their own scope string.
        /// </summary>
        public static string[] Scopes = { "Files.ReadWrite.All", "Sites.ReadWrite.All" };

        public static DriveItem m_RootDriveItem;

        /// <summary>
        /// Static initializers run in textual order, so clientId above is already assigned when
        /// this client is built.
        /// </summary>
        public static Microsoft.Identity.Client.PublicClientApplication IdentityClientApp = new PublicClientApplication(clientId);
        /// <summary>
        /// Filled by the sign-in dialog's event or by renewRefreshToken, and sent back by
        /// renewRefreshToken.
        /// </summary>
        public static string RefreshTokenForUser = null;
        /// <summary>
        /// Null or empty means no token is cached; both GetTokenForUserAsync overloads test exactly
        /// that before acquiring one.
        /// </summary>
        public static string TokenForUser = null;
        /// <summary>
        /// Set only by the MSAL paths; until then it holds DateTimeOffset.MinValue, so the
        /// five-minute check treats the token as expired.
        /// </summary>
        public static DateTimeOffset Expiration;

        private static GraphServiceClient graphClient = null;

        public static GraphServiceClient m_graphClient { get; set; }

        /// <summary>
        /// Get an Authenticated Microsoft Graph Service client.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static GraphServiceClient GetAuthenticatedClient(string p_strUserName)
        {
            // The client is built on the first call and again after SignOut clears it; otherwise
            // the same instance is returned, and if construction throws the error is swallowed and
            // null comes back so the next call retries.
            if (graphClient == null)
            {
                // Create Microsoft Graph client.
                try
                {
                    string m_strEndPoint = "https://graph.microsoft.com/v1.0";
                    graphClient = new GraphServiceClient(
                        m_strEndPoint,

                        new DelegateAuthenticationProvider(
                           async (requestMessage) =>
                           {
                               // Runs for each outgoing request rather than at construction, so
                               // sign-in happens when the first Graph request is sent; the header
                               // then reads TokenForUser, which this call has just filled.
                               await GetTokenForUserAsync();

                               // Append the access token to the request.
                               requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", TokenForUser);

                               // This header has been added to identify our sample in the Microsoft Graph service.
                               requestMessage.Headers.Add("SampleID", "uwp-csharp-apibrowser-sample");
                           }), null);

                    return graphClient;
                }
                catch (Exception)
                {

                }
            }
            return graphClient;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static async Task<DelegateAuthenticationProvider> CreateAuthenticationProvider(string p_strUserName)
        {
            var delegateAuthenticationProvider = new DelegateAuthenticationProvider(
                async (requestMessage) =>
                {
                    string accessToken = await GetTokenForUserAsync(p_strUserName);

                    // Append the access token to the request.
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("bearer", accessToken);
                    requestMessage.Headers.Add("SampleID", "uwp-csharp-apibrowser-sample");
                });
            return delegateAuthenticationProvider;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static async Task<string> GetTokenForUserAsync()
        {
            try
            {
                // A cached token is returned as-is without looking at Expiration; only an empty
                // cache starts the sign-in flow.
                if (string.IsNullOrEmpty(TokenForUser))
                {
                    // Authorization-code request; the code is turned into tokens by the dialog,
                    // not here.
                    string url = "https://login.microsoftonline.com/common/oauth2/v2.0/authorize?" +
                    "client_id=" + clientId +
                    "&response_type=code" +
                    "&scope=";
                    url += "openid%20offline_access%20https%3A%2F%2Fgraph.microsoft.com%2Ffiles.readwrite.all%20https%3A%2F%2Fgraph.microsoft.com%2FUser.ReadWrite";
                    url += "&redirect_uri=";
                    // The scope segment above is already percent-encoded, so only the redirect URL
                    // is encoded here.
                    url += System.Web.HttpUtility.UrlEncode(redirectURL);

                    // Initial request - this returns an HTML-based login dialog to emulate interactive logon
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    // Timeout is in milliseconds, so 1,000,000 is about 16.7 minutes.
                    request.Timeout = 1000000;
                    request.Method = "GET";

                    // Call Load on the UI thread - load the login form

                    using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                    {
                        // Any other status skips the dialog, leaving TokenForUser empty, and that
                        // empty value is returned.
                        if (httpResponse.StatusCode == HttpStatusCode.Accepted || httpResponse.StatusCode == HttpStatusCode.OK)
                        {
                            httpResponse.Close();
                            // The closure keeps httpResponse so the dialog can read its
                            // ResponseUri, the address that answered after any redirects.
                            ThreadStart threadStart = new ThreadStart(() => AuthenticationHelper.loadOneDriveAuthenticationForm(httpResponse));
                            Thread uiThread = new Thread(threadStart);
                            // WinForms dialogs need a single-threaded apartment, which a
                            // thread-pool thread does not have.
                            uiThread.SetApartmentState(ApartmentState.STA);
                            uiThread.Start();
                            // Join blocks the caller until the dialog closes, so by the time the
                            // method returns the event handler has had its chance to set the
                            // tokens.
                            uiThread.Join();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Reached only when the sign-in path throws; e.g. with ExpiresOn at 12:03 and now
                // 12:00, 12:03 <= 12:05 so a new token is fetched. Blocking on Result means an
                // MSAL failure leaves this catch wrapped in an AggregateException.
                if (TokenForUser == null ||
                      Expiration <= DateTimeOffset.UtcNow.AddMinutes(5))
                {
                    // Get a token
                    AuthenticationResult authResult = Task.Run(async () =>
                    {
                        return await IdentityClientApp.AcquireTokenSilentAsync(Scopes);
                    }).Result;
                    TokenForUser = authResult.Token;
                    Expiration = authResult.ExpiresOn;
                }
            }
            return TokenForUser;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void renewRefreshToken()
        {
            try
            {

                // Refresh-token grant; the reply body is JSON holding the new access and refresh
                // tokens.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://login.microsoftonline.com/common/oauth2/v2.0/token");
                request.Timeout = 1000000;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";

                // Write the code to post
                string postData = "client_id=" + System.Web.HttpUtility.UrlEncode(clientId) + "&";
                postData += "redirect_uri=" + System.Web.HttpUtility.UrlEncode(redirectURL) + "&";
                // RefreshTokenForUser must already be set by the sign-in form or an earlier
                // renewal.
                postData += "refresh_token=" + System.Web.HttpUtility.UrlEncode(RefreshTokenForUser) + "&";
                postData += "scope=openid%20offline_access%20https%3A%2F%2Fgraph.microsoft.com%2Ffiles.readwrite.all%20https%3A%2F%2Fgraph.microsoft.com%2FUser.ReadWrite&";
                // grant_type is the last field, so no trailing ampersand follows it.
                postData += "grant_type=" + System.Web.HttpUtility.UrlEncode("refresh_token");

                UTF8Encoding encoding = new UTF8Encoding();
                byte[] postDataBytes = encoding.GetBytes(postData);
                // HttpWebRequest requires ContentLength to be set before the request stream is
                // opened.
                request.ContentLength = postDataBytes.Length;
                Stream newStream = request.GetRequestStream();
                // Send the data.
                newStream.Write(postDataBytes, 0, postDataBytes.Length);
                // Closing the stream completes the body before GetResponse sends the request.
                newStream.Close();
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {

                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(responseStream))
                        {
                            string content = reader.ReadToEnd();
                            // Access token is assigned first, so if the reply has no refresh_token
                            // the ToString on null throws after TokenForUser has changed, leaving
                            // the new access token with the old refresh token; Expiration is never
                            // updated here.
                            TokenForUser = JObject.Parse(content)["access_token"].ToString();
                            RefreshTokenForUser = JObject.Parse(content)["refresh_token"].ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A non-success status makes GetResponse throw WebException, so every failure ends
                // here with the tokens untouched and the caller not told.
                LogClass.Instance.m_ExceptionLogger.LogError("AuthenticationHelper", "renewRefreshToken", "Problem occur while generating new refersh token");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void loadOneDriveAuthenticationForm(HttpWebResponse httpResponse)
        {
            // The dialog starts from the final authorize URL and reports tokens back through its
            // event.
            OnedriveAuthentication objonedriveAuthentication = new OnedriveAuthentication(httpResponse.ResponseUri.AbsoluteUri);
            // Subscribed before ShowDialog because ShowDialog blocks until the dialog closes.
            objonedriveAuthentication.eventOngetTokenValues += new OnedriveAuthentication.getTokenValues(ObjonedriveAuthentication_eventOngetTokenValues);
            objonedriveAuthentication.ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ObjonedriveAuthentication_eventOngetTokenValues(string p_strAccessToken, string p_strRefreshToken)
        {
            // Runs on the dialog's STA thread; the writes are seen by the thread waiting in Join
            // once Join returns.
            TokenForUser = p_strAccessToken;
            RefreshTokenForUser = p_strRefreshToken;
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public async Task<string> GetHttpContentWithToken(string url, string token)
        {
            // A fresh HttpClient is created for every call.
            var httpClient = new System.Net.Http.HttpClient();
            System.Net.Http.HttpResponseMessage response;
            try
            {
                var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, url);
                //Add the token in Authorization header
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                // The status code is not checked, so an error response's body is returned like any
                // other content.
                response = await httpClient.SendAsync(request);
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                // On failure the exception text is returned in place of content, so callers
                // receive a string either way.
                return ex.ToString();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static async Task<string> GetTokenForUserAsync(string p_strUserName)
        {
            // Use cached token if there is one.
            try
            {
                // Interactive MSAL sign-in with p_strUserName as the login hint; a cached token
                // skips it entirely.
                if (string.IsNullOrEmpty(TokenForUser))
                {
                    // Get a token from the AAD identity servers.
                    AuthenticationResult authResult = await IdentityClientApp.AcquireTokenAsync(Scopes, p_strUserName);

                    TokenForUser = authResult.Token;
                    Expiration = authResult.ExpiresOn;
                }
            }
            catch (Exception)
            {
                // Are we close to the expiration?
                if (TokenForUser == null ||
                    Expiration <= DateTimeOffset.UtcNow.AddMinutes(5))
                {
                    // The user has previous logged in. Try to get a token without prompting for the UX.
                    AuthenticationResult authResult = Task.Run(async () =>
                    {
                        // Silent acquisition for the named user, reusing MSAL's own cache without
                        // showing UI.
                        return await IdentityClientApp.AcquireTokenSilentAsync(Scopes, p_strUserName);
                    }).Result;

                    TokenForUser = authResult.Token;
                    Expiration = authResult.ExpiresOn;
                }
            }
            return TokenForUser;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SignOut()
        {
            // Signs out each account MSAL holds in its cache.
            foreach (var user in IdentityClientApp.Users)
            {
                user.SignOut();
            }
            // Clearing the client makes the next GetAuthenticatedClient build a new one.
            // RefreshTokenForUser and Expiration are left as they were.
            graphClient = null;
            TokenForUser = null;
        }

    }
}
