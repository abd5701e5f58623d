/*
 * Holds the sign-in form's email and password, validated by data-annotation attributes during MVC
 * model binding.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace Calvoro.Models
{
    public class signInModel
    {
        /// <summary>
        /// The final domain part must be 2 to 4 letters.
        /// </summary>
        [Display(Name = "Email")]
        [Required(ErrorMessage = "Please enter Email")]
        [RegularExpression(@"^[a-zA-Z0-9_\+-]+(\.[a-zA-Z0-9_\+-]+)*@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*\.([a-zA-Z]{2,4})$", ErrorMessage = "please enter valid Email")]
        [StringLength(50, ErrorMessage = "Max. 50 characters allowed")]
        public string Email { get; set; }

        /// <summary>
        /// Only presence is checked here; no pattern or length rule applies at sign-in.
        /// </summary>
        [Required(ErrorMessage = "Please enter Password")]
        public string Password { get; set; }
    }
}
