/*
 * Pairs a relation type string with a list of related strings; both start empty, so callers can
 * add items without null checks.
 */
using System.Collections.Generic;
using lib_q;
using lib_r;
using lib_domicilio;
using lib_complemento;
using lib_pago10;

namespace lib_ef33
{
    public class eCfdiRelacionados33
    {
        public string TipoRelacion = "";
        public List<string> lrel = new List<string>();
    }
}
