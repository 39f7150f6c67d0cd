/*
 * Token response record whose snake_case property names match the JSON keys access_token,
 * token_type, refresh_token, expires_in and scope. Because the names match, Json.NET binds them by
 * name with no attributes. The record also carries organization, siteId, userId and jti.
 */
namespace Galvito.Api.Common
{
    public class TokenPo
    {
        public string access_token {
            get => _access_token;
            set => _access_token = value;
        }
        private string _access_token;

        public string token_type {
            get => _token_type;
            set => _token_type = value;
        }
        private string _token_type;


        public string refresh_token {
            get => _refresh_token;
            set => _refresh_token = value;
        }
        private string _refresh_token;


        /// <summary>
        /// Non-nullable long, so a missing expires_in reads as 0.
        /// </summary>
        public long expires_in {
            get => _expires_in;
            set => _expires_in = value;
        }
        private long _expires_in;


        public string scope {
            get => _scope;
            set => _scope = value;
        }
        private string _scope;

        public string organization {
            get => _organization;
            set => _organization = value;
        }
        private string _organization;

        /// <summary>
        /// siteId and userId are non-nullable and default to 0 when absent.
        /// </summary>
        public int siteId {
            get => _siteId;
            set => _siteId = value;
        }
        private int _siteId;

        public int userId {
            get => _userId;
            set => _userId = value;
        }
        private int _userId;


        public string jti {
            get => _jti;
            set => _jti = value;
        }
        private string _jti;
    }
}
