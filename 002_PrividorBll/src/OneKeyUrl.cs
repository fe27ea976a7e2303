using System.Data.SqlClient;

namespace Prividor.Bll
{
    public class OneKeyUrl
    {
        /// <summary>
        /// The object parameter matches the ParameterizedThreadStart and WaitCallback delegate
        /// shapes.
        /// </summary>
        public void oneKeyUrl(object obj)
        {
        }
    }

}
