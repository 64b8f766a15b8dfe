/*
 * Holds two token pairs and the calls that fill and use them. GetAuthorizationUrl stores a request
 * token pair that GetAccessToken needs together with the user's PIN, so both must run on the same
 * instance, in that order. GetAccessToken only hands back the access pair; UpdateStatus signs with
 * whatever InitCredentials last stored. Every call builds its client from the current settings and
 * goes through Execute, which turns any failed response into an exception.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web;
using RestSharp;
using RestSharp.Authenticators;

namespace CacheStats.Twitter
{
    // CacheStats' own client of the Twitter REST API, authorised by the user with a PIN (OAuth 1.0a).
    // The API's address is UserSettings.Settings.TwitterApiUrl.
    public class TwitterAPI
    {
        private const string ConsumerKey = "CONSUMER_KEY_PLACEHOLDER",
                            ConsumerSecret = "CONSUMER_SECRET_PLACEHOLDER";

        /// <summary>
        /// Access token pair that signs UpdateStatus; only InitCredentials sets it.
        /// </summary>
        private string m_token, m_tokenSecret;
        private string m_requestToken, m_requestTokenSecret;

        public void InitCredentials(string token, string tokenSecret)
        {
            m_token = token;
            m_tokenSecret = tokenSecret;
        }

        // Gets a request token, and gives the address at which the user authorises CacheStats and gets a PIN
        public string GetAuthorizationUrl()
        {
            // "oob" as the callback asks Twitter to show the user a PIN instead of redirecting.
            NameValueCollection result = ParseQuery(Execute(new RestRequest("oauth/request_token", Method.POST),
                OAuth1Authenticator.ForRequestToken(ConsumerKey, ConsumerSecret, "oob")));
            m_requestToken = result["oauth_token"];
            m_requestTokenSecret = result["oauth_token_secret"];
            return BaseUrl + "oauth/authorize?oauth_token=" + Uri.EscapeDataString(m_requestToken);
        }

        // Exchanges the PIN that the user was shown for the user's access token and secret
        public void GetAccessToken(string pin, out string token, out string tokenSecret)
        {
            NameValueCollection result = ParseQuery(Execute(new RestRequest("oauth/access_token", Method.POST),
                OAuth1Authenticator.ForAccessToken(ConsumerKey, ConsumerSecret, m_requestToken, m_requestTokenSecret, pin)));
            token = result["oauth_token"];
            tokenSecret = result["oauth_token_secret"];
        }

        public void UpdateStatus(string status)
        {
            RestRequest request = new RestRequest("1.1/statuses/update.json", Method.POST);
            request.AddParameter("status", status);
            Execute(request, OAuth1Authenticator.ForProtectedResource(ConsumerKey, ConsumerSecret, m_token, m_tokenSecret));
        }

        private static string BaseUrl
        {
            get
            {
                string url = UserSettings.Settings.TwitterApiUrl;
                // Adds a missing trailing slash, so the relative paths joined to it here and in
                // RestSharp's requests start after the slash.
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        // Sends a signed request; a failure throws with the server's message
        private static string Execute(RestRequest request, IAuthenticator authenticator)
        {
            RestClient client = new RestClient(BaseUrl);
            client.Authenticator = authenticator;
            IRestResponse response = client.Execute(request);
            if (response.IsSuccessful)
                return response.Content;

            string message = response.ErrorMessage;
            if (!string.IsNullOrEmpty(response.Content))
            {
                // Takes the first "message" string in the body, so {"message":"Bad"} throws
                // "Twitter: Bad"; without a match the whole body is used.
                Match match = Regex.Match(response.Content, "\"message\"\\s*:\\s*\"([^\"]*)\"");
                message = match.Success ? match.Groups[1].Value : response.Content;
            }
            // StatusDescription is reached only when the body is empty and RestSharp gave no error
            // message.
            throw new Exception("Twitter: " + (message ?? response.StatusDescription));
        }

        private static NameValueCollection ParseQuery(string content)
        {
            NameValueCollection result = HttpUtility.ParseQueryString(content);
            // Both token endpoints answer with a form-encoded body such as
            // oauth_token=a&oauth_token_secret=b; an answer lacking either value is rejected with
            // its raw text.
            if (string.IsNullOrEmpty(result["oauth_token"]) || string.IsNullOrEmpty(result["oauth_token_secret"]))
                throw new Exception("Twitter: unexpected answer: " + content);
            return result;
        }
    }
}
