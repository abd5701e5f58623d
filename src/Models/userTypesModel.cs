/*
 * A user type in the form the sign-up form's list uses.
 */
namespace Calvoro.Models
{
    public class userTypesModel
    {
        public int UserTypeID { get; set; }
        public string TypeName { get; set; }
    }
}
