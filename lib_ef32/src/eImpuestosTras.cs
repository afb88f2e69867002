/*
 * Plain record of one transferred tax: a key, defaulting to "IVA", a rate and an amount.
 */
namespace lib_ef32
{
    //------------------------------------------------------------------------------------------
    public class eImpuestosTras
    {
        public string clave = "IVA";
        public decimal tasa = 0;
        public decimal importe = 0;

    }//end class
}
