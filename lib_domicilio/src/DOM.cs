using System;
using MySql.Data.MySqlClient;
using lib_q;
using lib_ss;
using Z = Lib.Data.ConnectionStrings;

namespace lib_domicilio
{
    /// <summary>
    /// Catalogos SAT de domicilio: c_Moneda (con sus decimales), c_Pais y c_CodigoPostal (en catdom).
    /// </summary>
    public class DOM
    {
        /// <summary>
        /// c_Moneda: clave de tres letras seguida de sus decimales.
        /// </summary>
        public static string[] monedas = {
            "AED2", "AFN2", "ALL2", "AMD2", "ANG2", "AOA2", "ARS2", "AUD2", "AWG2", "AZN2", "BAM2", "BBD2",
            "BDT2", "BGN2", "BHD3", "BIF0", "BMD2", "BND2", "BOB2", "BOV2", "BRL2", "BSD2", "BTN2", "BWP2",
            "BYR0", "BZD2", "CAD2", "CDF2", "CHE2", "CHF2", "CHW2", "CLF4", "CLP0", "CNY2", "COP2", "COU2",
            "CRC2", "CUC2", "CUP2", "CVE2", "CZK2", "DJF0", "DKK2", "DOP2", "DZD2", "EGP2", "ERN2", "ETB2",
            "EUR2", "FJD2", "FKP2", "GBP2", "GEL2", "GHS2", "GIP2", "GMD2", "GNF0", "GTQ2", "GYD2", "HKD2",
            "HNL2", "HRK2", "HTG2", "HUF2", "IDR2", "ILS2", "INR2", "IQD3", "IRR2", "ISK0", "JMD2", "JOD3",
            "JPY0", "KES2", "KGS2", "KHR2", "KMF0", "KPW2", "KRW0", "KWD3", "KYD2", "KZT2", "LAK2", "LBP2",
            "LKR2", "LRD2", "LSL2", "LYD3", "MAD2", "MDL2", "MGA2", "MKD2", "MMK2", "MNT2", "MOP2", "MRO2",
            "MUR2", "MVR2", "MWK2", "MXN2", "MXV2", "MYR2", "MZN2", "NAD2", "NGN2", "NIO2", "NOK2", "NPR2",
            "NZD2", "OMR3", "PAB2", "PEN2", "PGK2", "PHP2", "PKR2", "PLN2", "PYG0", "QAR2", "RON2", "RSD2",
            "RUB2", "RWF0", "SAR2", "SBD2", "SCR2", "SDG2", "SEK2", "SGD2", "SHP2", "SLL2", "SOS2", "SRD2",
            "SSP2", "STD2", "SVC2", "SYP2", "SZL2", "THB2", "TJS2", "TMT2", "TND3", "TOP2", "TRY2", "TTD2",
            "TWD2", "TZS2", "UAH2", "UGX0", "USD2", "USN2", "UYI0", "UYU2", "UZS2", "VEF2", "VND0", "VUV0",
            "WST2", "XAF0", "XAG0", "XAU0", "XBA0", "XBB0", "XBC0", "XBD0", "XCD2", "XDR0", "XOF0", "XPD0",
            "XPF0", "XPT0", "XSU0", "XTS0", "XUA0", "XXX0", "YER2", "ZAR2", "ZMW2", "ZWL2"
        };

        /// <summary>
        /// c_Pais: claves ISO de tres letras; ZZZ es "Otro".
        /// </summary>
        public static string paises =
            "AFG,ALA,ALB,DZA,ASM,AND,AGO,AIA,ATA,ATG,ARG,ARM,ABW,AUS,AUT,AZE,BHS,BHR,BGD,BRB,BLR,BEL,BLZ,BEN,BMU," +
            "BTN,BOL,BES,BIH,BWA,BVT,BRA,IOT,BRN,BGR,BFA,BDI,CPV,KHM,CMR,CAN,CYM,CAF,TCD,CHL,CHN,CXR,CCK,COL,COM," +
            "COG,COD,COK,CRI,CIV,HRV,CUB,CUW,CYP,CZE,DNK,DJI,DMA,DOM,ECU,EGY,SLV,GNQ,ERI,EST,SWZ,ETH,FLK,FRO,FJI," +
            "FIN,FRA,GUF,PYF,ATF,GAB,GMB,GEO,DEU,GHA,GIB,GRC,GRL,GRD,GLP,GUM,GTM,GGY,GIN,GNB,GUY,HTI,HMD,VAT,HND," +
            "HKG,HUN,ISL,IND,IDN,IRN,IRQ,IRL,IMN,ISR,ITA,JAM,JPN,JEY,JOR,KAZ,KEN,KIR,PRK,KOR,KWT,KGZ,LAO,LVA,LBN," +
            "LSO,LBR,LBY,LIE,LTU,LUX,MAC,MKD,MDG,MWI,MYS,MDV,MLI,MLT,MHL,MTQ,MRT,MUS,MYT,MEX,FSM,MDA,MCO,MNG,MNE," +
            "MSR,MAR,MOZ,MMR,NAM,NRU,NPL,NLD,NCL,NZL,NIC,NER,NGA,NIU,NFK,MNP,NOR,OMN,PAK,PLW,PSE,PAN,PNG,PRY,PER," +
            "PHL,PCN,POL,PRT,PRI,QAT,REU,ROU,RUS,RWA,BLM,SHN,KNA,LCA,MAF,SPM,VCT,WSM,SMR,STP,SAU,SEN,SRB,SYC,SLE," +
            "SGP,SXM,SVK,SVN,SLB,SOM,ZAF,SGS,SSD,ESP,LKA,SDN,SUR,SJM,SWE,CHE,SYR,TWN,TJK,TZA,THA,TLS,TGO,TKL,TON," +
            "TTO,TUN,TUR,TKM,TCA,TUV,UGA,UKR,ARE,GBR,USA,UMI,URY,UZB,VUT,VEN,VNM,VGB,VIR,WLF,ESH,YEM,ZMB,ZWE,ZZZ";

        /// <summary>
        /// Decimales de la moneda; una clave fuera del catalogo da 2.
        /// </summary>
        public static int decimales_moneda(string mon)
        {
            foreach (string m in monedas)
                if (m.Substring(0, 3) == mon) return Q.toi(m.Substring(3));
            return 2;
        }

        /// <summary>
        /// "" si la moneda esta en c_Moneda.
        /// </summary>
        public static string valida_moneda(string mon)
        {
            foreach (string m in monedas)
                if (m.Substring(0, 3) == mon) return "";
            return "Moneda " + mon + " no esta en catalogo c_Moneda";
        }

        /// <summary>
        /// "" si el pais esta en c_Pais.
        /// </summary>
        public static string valida_pais(string pais)
        {
            if (Q.dentro(pais, paises)) return "";
            return "Pais " + pais + " no esta en catalogo c_Pais";
        }

        /// <summary>
        /// true si el codigo postal esta en catdom.c_CodigoPostal; sin base de datos da false.
        /// </summary>
        public static bool valida_cp2(string cp)
        {
            ss s = new ss();
            if (s.ini(Z.BuildLocalConnectionString("catdom")) < 0)
            {
                s.Dispose();
                return false;
            }
            bool ok = false;
            try
            {
                MySqlCommand cmd = new MySqlCommand("select count(*) from catdom.c_CodigoPostal where cp_codigo=@cp", s.Connection);
                cmd.Parameters.AddWithValue("@cp", cp);
                ok = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                s.err_txt = ex.Message;
            }
            s.Dispose();
            return ok;
        }
    }
}
