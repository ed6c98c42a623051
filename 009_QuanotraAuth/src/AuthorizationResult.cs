/*
 * Immutable token response whose properties map to the OAuth 2.0 token response fields
 * access_token, token_type, expires_in, refresh_token and scope; Newtonsoft builds it through the
 * JsonConstructor by matching parameter names to those fields.
 */
using Newtonsoft.Json;

namespace Quanotra.Auth
{
    public sealed class AuthorizationResult
    {
        [JsonConstructor()]
        public AuthorizationResult(string accessToken, string tokenType, int expiresIn, string refreshToken, string scope)
        {
            AccessToken = accessToken;
            TokenType = tokenType;
            ExpiresIn = expiresIn;
            RefreshToken = refreshToken;
            Scope = scope;
        }

        [JsonProperty("access_token")]
        public string AccessToken
        {
            get;
        }

        [JsonProperty("token_type")]
        public string TokenType
        {
            get;
        }

        /// <summary>
        /// Lifetime in seconds as given in the response; it is zero when the field is absent during
        /// deserialization.
        /// </summary>
        [JsonProperty("expires_in")]
        public int ExpiresIn
        {
            get;
        }

        [JsonProperty("refresh_token")]
        public string RefreshToken
        {
            get;
        }

        [JsonProperty("scope")]
        public string Scope
        {
            get;
        }
    }
}
