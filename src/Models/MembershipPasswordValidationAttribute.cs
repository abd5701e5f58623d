using System.ComponentModel.DataAnnotations;
using System.Web.Security;

namespace Calvoro.Models
{
    /// <summary>
    /// Checks a password against the length the membership provider asks for.
    /// </summary>
    public class MembershipPasswordValidationAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            var password = value as string;
            return password == null || password.Length >= Membership.MinRequiredPasswordLength;
        }
    }
}
