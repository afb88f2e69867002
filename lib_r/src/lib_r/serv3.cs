
/*
 * Holds four public string fields, which a static factory fills from its four arguments in order.
 */
namespace lib_r
{
    public class serv3
    {
        public static serv3 Create(string num2, string nom2, string ip2, string tipo2)
        {
            serv3 b= new serv3();

            b.num  = num2;
            b.Name  = nom2;
            b.Address   = ip2;
            b.tipo = tipo2;

            return b;
        }

        /// <summary>
        /// Fields start as empty strings rather than null until assigned.
        /// </summary>
        public string num  ="";
        public string Name  ="";
        public string Address   ="";
        public string tipo ="";
    }
}
