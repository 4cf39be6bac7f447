/*
 * Thin pass-through from login callers to LoginDal; exceptions from LoginDal reach the caller
 * unchanged.
 */
using System.Data;

namespace FENDABEX.NPSE.Client
{
    public class LoginBll
    {
        public static DataSet FetchUser(string Username, string Password)
        {
            return LoginDal.FetchUser(Username, Password);
        }

        public static int UserPassword_Update(int ID, string Password)
        {
            return LoginDal.UserPassword_Update(ID, Password);
        }
    }
}
