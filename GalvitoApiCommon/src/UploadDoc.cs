/*
 * Holds only an integer id, and [Required] on an int always passes, so 0 is accepted.
 */
using WebApiClient;
using System.ComponentModel.DataAnnotations;

namespace Galvito.Api.Common
{
    public class UploadDoc
    {
        /// 图片id
        [Required]
        public int Id {
            get => _id;
            set => _id = value;
        }
        private int _id;

    }
}
