/*
 * Holds plain data records, one class per group of amounts, each made only of public fields with
 * no methods or shared state. Monetary fields are decimal and start at zero, text fields mostly
 * start empty, and yes/no flags are strings that default to "NO". A freshly built object can
 * therefore be read without null checks, and callers fill its fields directly.
 */
namespace lib_rtComple{
    public class eAcciones{
        public string descContrato="";
        /// <summary>
        /// Both amounts start at zero, so an unset one reads as no gain or no loss rather than as
        /// missing.
        /// </summary>
        public decimal ganancia=0, perdida=0;
    }
    
    public class eArrenda{
        public decimal PagProvEfecPorFiduc=0;
        public decimal RendimFideicom=0;
        public decimal DeduccCorresp=0;
        public decimal MontTotRet=0;
        public decimal MontResFiscDistFibras=0;
        public decimal MontOtrosConceptDistr=0;
        public string DescrMontOtrosConceptDistr="";
    }
    
    public class eDerivados{
        public decimal MontGanAcum=0;
        public decimal MontPerdDed=0;
    }
    
    public class eDividendo{
        public string clave="";
        public decimal importe_mexico=0;
        public decimal importe_ext=0;
        /// <summary>
        /// Unlike the other text fields here, this one starts non-empty, so code that never sets it
        /// still gets "Sociedad Nacional".
        /// </summary>
        public string tipo_doc="Sociedad Nacional";
        public decimal ret_ext=0;
        public decimal isr=0;
        public decimal div_acum_nacional=0, div_acum_ext=0;
        public decimal porc_participa=0;
    }
    
    public class eFideicomiso{
        public decimal MontTotEntradasPeriodo=0,PartPropAcumDelFideicom=0,PropDelMontTot=0;
        public string Concepto="";
        /// <summary>
        /// This second group repeats the shape of the first: three decimals followed by their own
        /// concept text.
        /// </summary>
        public decimal MontTotEgresPeriodo=0,PartPropDelFideicom=0,PropDelMontTot2=0;
        public string Concepto2="";
        public decimal MontRetRelPagFideic=0;
        public string DescRetRelPagFideic="";
    }
    
    public class eIntereses{
        /// <summary>
        /// Flags are strings, not bools, so the caller must assign any value other than "NO"
        /// explicitly.
        /// </summary>
        public string SistFinanciero="NO", RetiroAORESRetInt="NO", OperFinancDerivad="NO";
        public decimal MontIntNominal=0,MontIntReal=0,Perdida=0;
    }
    
    public class eInteresHipotecario{
        public string CreditoDeInstFinanc="NO";
        public decimal SaldoInsoluto=0,PropDeducDelCredit=0,MontTotIntNominalesDev=0,MontTotIntRealPagDeduc=0;
        public string NumContrato	="";
    }
    
    public class ePagoExtranjero{
        /// <summary>
        /// Every field starts as empty text except the flag, which starts as "NO".
        /// </summary>
        public string mismo_benef ="NO", PaisDeResidParaEfecFisc="", ConceptoPago="", DescripcionConcepto="", rfc="", nombre="", curp="";
    }
    
    public class ePremios{
        public string EntidadFederativa="";
        public decimal MontTotPago=0,MontTotPagoGrav=0,MontTotPagoExent=0;
    }
    
    public class eRetiro{
        public string SistemaFinanc="NO";
        public decimal MontTotAportAnioInmAnterior=0,MontIntRealesDevengAniooInmAnt=0;
        /// <summary>
        /// This flag and the one further down are kept separately, and each defaults to "NO"
        /// whatever the amounts hold.
        /// </summary>
        public string HuboRetirosAnioInmAntPer="NO";
        public decimal MontTotRetiradoAnioInmAntPer=0,MontTotExentRetiradoAnioInmAnt=0,MontTotExedenteAnioInmAnt=0;
        public string HuboRetirosAnioInmAnt="NO";
        public decimal MontTotRetiradoAnioInmAnt=0;
    }
    
    public class eSectorFin{
        public string IdFideicom="", NomFideicom="", DescripFideicom="";
    }
}
