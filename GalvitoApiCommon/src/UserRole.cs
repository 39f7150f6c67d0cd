/*
 * Pairs a role id with a user id under a record id. All three are nullable and start null, so with
 * default Json.NET settings any unset field serializes as null.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Galvito.Api.Common
{
    public class UserRole
    {
        public int? id {
            get => _id;
            set => _id = value;
        }
        private int? _id = null;

        public int? roleid {
            get => _roleid;
            set => _roleid = value;
        }
        private int? _roleid = null;

        public int? userid {
            get => _userid;
            set => _userid = value;
        }
        private int? _userid = null;
    }
}
