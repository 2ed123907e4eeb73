/*
 * Runs an interactive OAuth authorization-code sign-in in an embedded browser and exchanges the
 * returned code for tokens. The constructor that takes a URL navigates to it and checks each
 * finished page load for a code parameter. When the code appears, it is posted to the Microsoft
 * identity platform token endpoint. The tokens parsed from the JSON reply are raised through
 * eventOngetTokenValues, and then the form closes. Subscribers must therefore attach before the
 * redirect arrives.
 */
using System;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net;
using System.Text;
using Microsoft.Graph;

namespace OneDrive_Writer
{
    public partial class OnedriveAuthentication : Form
    {
        #region
        /// <summary>
        /// Starting sign-in page; it stays empty when the parameterless constructor is used, and
        /// nothing is loaded in that case.
        /// </summary>
        string AuthUrl = "";
        #endregion

        #region Delegate
        public delegate void getTokenValues(string p_strAccessToken, string p_strRefreshToken);
        
        #endregion

        #region event
        public event getTokenValues eventOngetTokenValues;
        #endregion

        public OnedriveAuthentication()
        {
            InitializeComponent();
        }
        public OnedriveAuthentication(string p_strAuthUrl)
        {
            InitializeComponent();
            AuthUrl = p_strAuthUrl;
            // The handler is attached before Navigate so that the first page to finish loading is
            // also checked.
            this.webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;
            this.webBrowser.Navigate(AuthUrl);
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Plain substring test: any loaded page whose URL contains code= is treated as the
            // redirect that carries the authorization code.
            if (e.Url.AbsoluteUri.Contains("code="))
            {
                //This line of code gets the url from the browser.
                Uri OutlookUri = new Uri(e.Url.AbsoluteUri);
                //Parses the queryString and get the required code from the url.
                string StrCode = HttpUtility.ParseQueryString(OutlookUri.Query).Get("code");
                #region Request For AccessToken
                //Creating the httpWebRequest to get the Access token 
                HttpWebRequest Fhttp = (HttpWebRequest)WebRequest.Create("https://login.microsoftonline.com/common/oauth2/v2.0/token");
                // Timeout is in milliseconds, so 1000000 ms is roughly 16.7 minutes.
                Fhttp.Timeout = 1000000;
                Fhttp.Method = "POST";
                Fhttp.ContentType = "application/x-www-form-urlencoded";
                //Encoding the Content to the httpWebrequest
                string strContent = "client_id=" + HttpUtility.UrlEncode("YOUR_CLIENT_ID") + "&";
                // The redirect URI sent here has to match the one used in the authorization
                // request, or the code is not redeemed.
                strContent += "redirect_uri=" + HttpUtility.UrlEncode("https://login.microsoftonline.com/common/oauth2/nativeclient") + "&";
                strContent += "code=" + HttpUtility.UrlEncode(StrCode) + "&";
                // The scope list is already percent-encoded and space-separated, so it is appended
                // without UrlEncode.
                strContent += "scope=openid%20offline_access%20https%3A%2F%2Fgraph.microsoft.com%2Ffiles.readwrite.all%20https%3A%2F%2Fgraph.microsoft.com%2FUser.ReadWrite&";
                strContent += "grant_type=" + HttpUtility.UrlEncode("authorization_code");
                UTF8Encoding objUtf8 = new UTF8Encoding();
                byte[] contentInBytes = objUtf8.GetBytes(strContent);
                // ContentLength is the UTF-8 byte count rather than the string length, and it must
                // be set before the request stream is opened.
                Fhttp.ContentLength = contentInBytes.Length;
                var requestStream = Fhttp.GetRequestStream();
                requestStream.Write(contentInBytes, 0, contentInBytes.Length);
                requestStream.Close();
                // GetResponse throws WebException on an error status, so a rejected code never
                // reaches the event.
                using (var response = Fhttp.GetResponse())
                using (var data = response.GetResponseStream())
                using (var reader = new System.IO.StreamReader(data))
                {                    
                    //Storing the Access token in a String
                    string responseContent = reader.ReadToEnd();
                    // A token missing from the response is handed on as null.
                    string strAccessToken = (string)Newtonsoft.Json.Linq.JObject.Parse(responseContent)["access_token"];
                    // A refresh_token is returned only when offline access was granted.
                    string strRefreshToken = (string)Newtonsoft.Json.Linq.JObject.Parse(responseContent)["refresh_token"];

                    // With no subscriber the tokens are dropped, but the form still closes.
                    if (eventOngetTokenValues != null)
                        eventOngetTokenValues(strAccessToken, strRefreshToken);
                    this.Close();
                }
                #endregion Request For AccessToken
            }
        }

        private void wc_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            
        }
    }
}
