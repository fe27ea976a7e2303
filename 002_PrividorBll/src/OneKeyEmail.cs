using System.Data.SqlClient;

namespace Prividor.Bll
{
    public class OneKeyEmail
    {
        public void oneKeyEmail(object obj)
        {
        }
    }
}
