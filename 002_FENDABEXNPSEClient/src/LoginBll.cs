using System.Data;

namespace FENDABEX.NPSE.Client
{
    public class LoginBll
    {
        /// <summary>
        /// No exception handling here, so LoginDal exceptions reach the caller.
        /// </summary>
        public static DataSet FetchUser(string Username, string Password)
        {
            DataSet DS = LoginDal.FetchUser(Username, Password);
            return DS;
        }

        public static int UserPassword_Update(int ID, string Password)
        {
            int ret;
            ret = LoginDal.UserPassword_Update(ID, Password);
            return ret;
        }
    }
}
