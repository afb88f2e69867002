/*
 * Plain data holder with public fields: two strings start empty and two decimals start at zero.
 */
namespace lib_rt10
{
    public class eImpRetenidos
    {
        public string TipoPagoRet = "";
        public string Impuesto = "";
        public decimal BaseRet = 0;
        public decimal montoRet = 0;
    }
}
