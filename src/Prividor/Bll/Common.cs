/*
 * Holds the signed-in user's state in process-wide static fields and forwards root-URL lookups to
 * Utility.GetRootUrl.
 */
namespace Prividor.Bll
{
    public class Common
    {


        public static int userId = 0;//用户ＩＤ
        public static bool isLogin = false;//标记用户登录成功与否
        public static string userName = "";//登陆用户的昵称
        public static string userPassword = "";//登陆用户的密码

        public static string getRootUrl(string str)
        {
            return Utility.GetRootUrl(str);
        }
    }
}
