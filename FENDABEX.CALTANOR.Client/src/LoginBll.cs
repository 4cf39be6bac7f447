using System.Data;

namespace FENDABEX.CALTANOR.Client
{
    public class LoginBll
    {
        /// <summary>
        /// Check User Login
        /// </summary>
        /// <param name="Username">Username</param>
        /// <param name="Password">Password</param>
        /// <returns>DataSet</returns>
        public static DataSet FetchUser(string Username, string Password)
        {

            // Credentials go to LoginDal exactly as given, without trimming or checks, and any
            // exception it throws is not caught here.
            return LoginDal.FetchUser(Username, Password);
        }

        /// <summary>
        /// Update New Password
        /// </summary>
        /// <param name="ID">Id</param>
        /// <param name="Password">Password</param>
        public static int UserPassword_Update(int ID, string Password)
        {
            // The DAL's int is returned unchanged.
            return LoginDal.UserPassword_Update(ID, Password);
        }
    }
}
