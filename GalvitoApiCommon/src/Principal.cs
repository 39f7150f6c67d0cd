/*
 * Holds two plain payloads. Principal carries a user's site and user ids plus profile and
 * enterprise display fields, and UserPo nests one. userPassword carries the current, new and
 * repeated passwords together with an id. Of the two, only Principal overrides ToString, returning
 * its JSON.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Galvito.Api.Common
{
    public class Principal
    {
        /// <summary>
        /// [Required] on a non-nullable int always passes validation because the value can never be
        /// null. A missing siteId simply reads as 0, and userId below behaves the same way.
        /// </summary>
        [Required]
        public int siteId {
            get => _siteId;
            set => _siteId = value;
        }
        private int _siteId;

        [Required]
        public int userId {
            get => _userId;
            set => _userId = value;
        }
        private int _userId;

        public string avatar {
            get => _avatar;
            set => _avatar = value;
        }
        private string _avatar;

        public string enterpriseName {
            get => _enterpriseName;
            set => _enterpriseName = value;
        }
        private string _enterpriseName;

        public string enterpriseLogo {
            get => _enterpriseLogo;
            set => _enterpriseLogo = value;
        }
        private string _enterpriseLogo;

        public string enterpriseWatermark {
            get => _enterpriseWatermark;
            set => _enterpriseWatermark = value;
        }
        private string _enterpriseWatermark;

        public string realname {
            get => _realname;
            set => _realname = value;
        }
        private string _realname;

        public string mobile {
            get => _mobile;
            set => _mobile = value;
        }
        private string _mobile;

        public string email {
            get => _email;
            set => _email = value;
        }
        private string _email;
        /// <summary>
        /// Serializes every public property, so mobile and email appear in the output too.
        /// </summary>
        public override string ToString() {
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// All three password strings start null.
    /// </summary>
    public class userPassword
    {
        public string pwd {
            get => _pwd;
            set => _pwd = value;
        }
        private string _pwd = null;

        public string pwdnew {
            get => _pwdnew;
            set => _pwdnew = value;
        }
        private string _pwdnew = null;

        public string pwdrepeat {
            get => _pwdrepeat;
            set => _pwdrepeat = value;
        }
        private string _pwdrepeat = null;

        public int id {
            get => _id;
            set => _id = value;
        }
        private int _id;
    }
}
