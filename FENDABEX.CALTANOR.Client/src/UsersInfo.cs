/*
 * Holds one user account as plain properties. The display fields Fullname, Rolename and Statusname
 * sit beside the numeric Role and Status, and nothing here keeps them in step.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class UsersInfo
    {
        public int ID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int Status { get; set; }
        public int Role { get; set; }
        public int PasswordReset { get; set; }
        public string Fullname { get; set; }
        public string Rolename { get; set; }
        public string Statusname { get; set; }
    }
}
