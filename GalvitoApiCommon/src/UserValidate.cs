/*
 * Validation result. valid is a plain bool, so an absent value reads as false. additionalProp1 to
 * additionalProp3 are nullable, start null and stay null unless set.
 */
namespace Galvito.Api.Common
{
    public class UserValidate
    {
        public bool valid {
            get => _valid;
            set => _valid = value;
        }
        private bool _valid;

        public bool? additionalProp1 {
            get => _additionalProp1;
            set => _additionalProp1 = value;
        }
        private bool? _additionalProp1 = null;

        public bool? additionalProp2 {
            get => _additionalProp2;
            set => _additionalProp2 = value;
        }
        private bool? _additionalProp2 = null;

        public bool? additionalProp3 {
            get => _additionalProp3;
            set => _additionalProp3 = value;
        }
        private bool? _additionalProp3 = null;
    }
}
