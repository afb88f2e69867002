/*
 * Plain data holders, one class or small family per kind of add-on section, together with the
 * address, customs, party and line-item pieces they share. No class here has behavior:
 * constructors are empty and all fields are public, so other code fills and reads them directly. A
 * parent points to its children through lists or single objects. Some of these are created with
 * each instance, while others start null and must be assigned before use, so the default differs
 * from class to class. Many fields start with fixed text, a zero, a fixed early date or the
 * current clock time, and those defaults stay unless a caller overwrites them.
 */
using System;
using System.Collections.Generic;
using lib_q;
using lib_nomina12;

namespace lib_complemento {
    public class eInf_aduanera {
        public string documento = "";
        /// <summary>
        /// Set from DateTime.Now each time an instance is built, so two objects created at
        /// different moments carry different local times unless fecha is assigned.
        /// </summary>
        public DateTime fecha = System.DateTime.Now;
        public string aduana = "";
        public eInf_aduanera() {
        }
    }
    
    /// <summary>
    /// An address whose every part is a string, including cp. Leading zeros in a postal code are
    /// therefore kept.
    /// </summary>
    public class eDomicilio {
        public string calle = "";
        public string noExterior = "";
        public string noInterior = "";
        public string colonia = "";
        public string localidad = "";
        public string referencia = "";
        public string municipio = "";
        public string estado = "";
        public string pais = "";
        public string cp = "";
        public eDomicilio() {
        }
    }
    
    public class ePartes {
        public decimal cantidad = 0;
        public string um = "";
        public string identificacion = "";
        public string descripcion = "";
        public decimal valor_unit = 0;
        public decimal importe = 0;
        /// <summary>
        /// Each part gets its own empty customs list, so entries can be added without a null check.
        /// </summary>
        public List<eInf_aduanera> adu = new List<eInf_aduanera>();
        public ePartes() {
        }
    }
    
    /// <summary>
    /// A third-party section with one address, one customs entry, a list of parts and tax fields.
    /// The address and customs entry are created with the object, so they are never null by
    /// default.
    /// </summary>
    public class PorCuentadeTerceros11 {
        public string rfc = "";
        public string nombre = "";
        public eDomicilio dom = new eDomicilio();
        public eInf_aduanera adu = new eInf_aduanera();
        public List<ePartes> partes = new List<ePartes>();
        public string predial = "";
        /// <summary>
        /// Retained and transferred amounts and the two rates are independent fields; nothing here
        /// computes an amount from a rate or checks one against the other.
        /// </summary>
        public decimal iva_reten = 0;
        public decimal isr_reten = 0;
        public decimal iva_tras = 0;
        public decimal ieps_tras = 0;
        public decimal iva_tasa = 0;
        public decimal ieps_tasa = 0;
        public PorCuentadeTerceros11() {
        }
    }
    
    /// <summary>
    /// Five string fields with no validation or length limits applied here.
    /// </summary>
    public class Educativas {
        public string nombreAlumno = "";
        public string CURP = "";
        public string nivelEducativo = "";
        public string autRVOE = "";
        public string rfcPago = "";
        public Educativas() {
        }
    }
    
    public class VentaVehiculos11 {
        public string ClaveVehicular = "";
        public string VIN = "";
        /// <summary>
        /// Unlike ePartes, which creates its customs list, both lists here start null and must be
        /// created before adding.
        /// </summary>
        public List<eInf_aduanera> adu = null;
        public List<ePartes> partes = null;
        public VentaVehiculos11() {
        }
    }
    
    /// <summary>
    /// Has no fields, so an instance carries no data beyond its own presence.
    /// </summary>
    public class acreditamientoIEPS {
        public acreditamientoIEPS() {
        }
    }
    
    public class VehiculoUsado {
        public decimal montoAdquisicion = 0;
        public decimal montoEnajenacion = 0;
        public string claveVehicular = "";
        public string marca = "";
        public string tipo = "";
        /// <summary>
        /// A string that defaults to a fixed year text rather than empty, so an unset model is not
        /// blank.
        /// </summary>
        public string modelo = "1900";
        public string numeroMotor = "";
        public string numeroSerie = "";
        public string NIV = "";
        public decimal valor = 0;
        /// <summary>
        /// Null by default, like the VentaVehiculos11 lists.
        /// </summary>
        public List<eInf_aduanera> adu = null;
        public VehiculoUsado() {
        }
    }
    
    /// <summary>
    /// A large header of order, party, currency, payment-term, charge and allowance data, with its
    /// lines in lineas. Many text fields default to fixed code words such as "MXN" or "ZZZ", so an
    /// untouched object already carries those values.
    /// </summary>
    public class Detallista {
        public string spInst_type = "ZZZ";
        public string spInst_texto = "";
        public string Order_Identification = "";
        public DateTime Order_Date = new System.DateTime(1900, 1, 1);
        /// <summary>
        /// Starts empty; Dictionary.Add throws ArgumentException on a repeated key, while assigning
        /// through the indexer replaces the earlier value.
        /// </summary>
        public Dictionary<string,string> AI = new Dictionary<string,string>();
        public string DNote_Identification = "";
        public DateTime DNote_Date = new System.DateTime(1900, 1, 1);
        public string buyer_gln = "";
        public string buyer_contact = "";
        public string seller_gln = "";
        public string seller_Identification = "";
        public string ship_gln = "";
        public string ship_name = "";
        public string ship_address = "";
        public string ship_city = "";
        public string ship_postalCode = "";
        public string creator_gln = "";
        public string creator_Identification = "";
        public string creator_name = "";
        public string creator_address = "";
        public string creator_city = "";
        public string creator_postalCode = "";
        public string customs_gln = "";
        public string currency_ISOCode = "MXN";
        public string currency_Function = "BILLING_CURRENCY";
        /// <summary>
        /// Defaults to zero, the same as the other decimal fields; nothing links it to
        /// currency_ISOCode.
        /// </summary>
        public decimal currency_rateOfChange = 0;
        public string term_Event = "DATE_OF_INVOICE";
        public string term_Type = "END_OF_MONTH";
        public int term_dias = 0;
        public string term_discountType = "ALLOWANCE_BY_PAYMENT_ON_TIME";
        public decimal term_discountPercent = 0;
        public string shipmentDetail = "";
        public string ACharge_Type = "CHARGE_GLOBAL";
        public string ACharge_settlement = "BILL_BACK";
        public string ACharge_Number = "";
        public string ACharge_Services = "DA";
        public decimal ACharge_percentage = 0;
        /// <summary>
        /// totalAmount and allowanceAmount are stored values, not sums of the lines in lineas.
        /// </summary>
        public decimal totalAmount = 0;
        public string allowanceType = "ALLOWANCE";
        public string allowanceServices = "EAB";
        public decimal allowanceAmount = 0;
        /// <summary>
        /// Created empty with each instance so lines can be added at once.
        /// </summary>
        public List<Detallista2> lineas = new List<Detallista2>();
        public Detallista() {
        }
    }
    
    /// <summary>
    /// One line of a Detallista section with item, quantity, price, customs, logistics, pallet,
    /// lot, charge and tax data.
    /// </summary>
    public class Detallista2 {
        /// <summary>
        /// Every new line starts as "1", so a caller adding three lines must set number to "2" and
        /// "3" itself, or all three say "1".
        /// </summary>
        public string number = "1";
        public string ItemIdentification = "";
        public string ItemIdentificationAlterna = "";
        public string language = "ES";
        public string ItemDescription = "";
        /// <summary>
        /// Defaults to "PZA" and language to "ES"; both stay unless overwritten.
        /// </summary>
        public string um = "PZA";
        public decimal invoicedQuantity = 0;
        public string additionalType = "FREE_GOODS";
        public decimal additionalQuantity = 0;
        public decimal grossPrice = 0;
        public decimal netPrice = 0;
        public string AdditionalInformation = "";
        public string Customs_gln = "";
        public string Customs_PartyId = "";
        public DateTime Customs_Date = new System.DateTime(1900, 1, 1);
        public string Customs_name = "";
        public string Logistics_type = "SRV";
        public string Logistics_text = "";
        public decimal pallet_qty = 0;
        public string pallet_type = "BOX";
        public string pallet_text = "";
        public string pallet_MPayment = "PAID_BY_BUYER";
        public string lot_Number = "";
        public DateTime lot_Date = new System.DateTime(1900, 1, 1);
        public string ACharge_Type = "CHARGE_GLOBAL";
        public string ACharge_settlementType = "OFF_INVOICE";
        public string ACharge_Services = "EAB";
        public decimal ACharge_percentage = 0;
        public decimal ACharge_amount = 0;
        public string tax_Type = "OTH";
        public string tax_reference = "";
        public string tax_Category = "TRANSFERIDO";
        /// <summary>
        /// Rate and amount are separate fields; tax_amount is not derived from tax_percentage here.
        /// </summary>
        public decimal tax_percentage = 0;
        public decimal tax_amount = 0;
        /// <summary>
        /// Gross and net line amounts are stored, not computed from quantity and price.
        /// </summary>
        public decimal lineGrossAmount = 0;
        public decimal lineNetAmount = 0;
        public Detallista2() {
        }
    }
    
    /// <summary>
    /// One local tax entry; tipo and clave are free text, and no rule here ties importe to tasa.
    /// </summary>
    public class eIMPLocal {
        public string tipo = "";
        public string clave = "";
        public decimal tasa = 0;
        public decimal importe = 0;
        public eIMPLocal() {
        }
    }
    
    /// <summary>
    /// Transfer data with one stamp and time, plus two parallel groups of party fields prefixed O_
    /// and B_, each with name, account type, account and RFC.
    /// </summary>
    public class SPEI {
        public DateTime FechaHora = new System.DateTime(1900, 1, 1);
        /// <summary>
        /// An int, so any leading zeros in a source value are lost once stored here.
        /// </summary>
        public int ClaveSPEI = 0;
        public string sello = "";
        public string numeroCertificado = "";
        public string cadenaCDA = "";
        public string BancoEmisor = "";
        public string O_Nombre = "";
        public string O_TipoCuenta = "";
        public string O_Cuenta = "";
        public string O_RFC = "";
        public string BancoReceptor = "";
        public string B_Nombre = "";
        public string B_TipoCuenta = "";
        public string B_Cuenta = "";
        public string B_RFC = "";
        public string B_Concepto = "";
        public decimal B_IVA = 0;
        public decimal B_MontoPago = 0;
        public SPEI() {
        }
    }
    
    public class RenovacionVehiculos {
        /// <summary>
        /// Defaults to "01"; this text and VehEnaj below are strings, not numbers.
        /// </summary>
        public string TipoDeDecreto = "01";
        /// <summary>
        /// Created empty with each instance, unlike the vehicle lists in VentaVehiculos11.
        /// </summary>
        public List<RenovacionVehiculos2> veh = new List<RenovacionVehiculos2>();
        public RenovacionVehiculos() {
        }
    }
    
    public class RenovacionVehiculos2 {
        public string VehEnaj = "01";
        public string NumFolAvisoint = "";
        public decimal PrecioVehUsado = 0;
        public string TipoVeh = "";
        public string Marca = "";
        public string TipooClase = "";
        public string Anio = "";
        public string Modelo = "";
        public string NIV = "";
        public string NumSerie = "";
        public string NumPlacas = "";
        public string NumMotor = "";
        public string NumFolTarjCir = "";
        public string NumPedIm = "";
        public string Aduana = "";
        public DateTime FechaRegulVeh = new System.DateTime(1900, 1, 1);
        public string Foliofiscal = "";
        /// <summary>
        /// The nvo_ fields form a second set of year, model, plates and RFC, separate from the
        /// matching fields above them.
        /// </summary>
        public string nvo_Anio = "";
        public string nvo_Modelo = "";
        public string nvo_NumPlacas = "";
        public string nvo_RFC = "";
        public RenovacionVehiculos2() {
        }
    }
    
    /// <summary>
    /// An account with subtotal, total and a list of fuel lines. The totals are stored and not
    /// summed from conceptos.
    /// </summary>
    public class ConsumoDeCombustible {
        public string numeroDeCuenta = "";
        public decimal subTotal = 0;
        public decimal total = 0;
        public List<ConsumoDeCombustibleConcepto> conceptos = new List<ConsumoDeCombustibleConcepto>();
        public ConsumoDeCombustible() {
        }
    }
    
    public class ConsumoDeCombustibleConcepto {
        public string identificador = "";
        public DateTime fecha = new System.DateTime(1900, 1, 1);
        public string rfc = "";
        public string claveEstacion = "";
        public decimal cantidad = 0;
        public string nombreCombustible = "";
        public string folioOperacion = "";
        public decimal valorUnitario = 0;
        public decimal importe = 0;
        /// <summary>
        /// Rates and amounts for both taxes are separate fields; nothing computes an importe from a
        /// tasa.
        /// </summary>
        public decimal iva_tasa = 0;
        public decimal iva_importe = 0;
        public decimal ieps_tasa = 0;
        public decimal ieps_importe = 0;
        public ConsumoDeCombustibleConcepto() {
        }
    }
    
    /// <summary>
    /// Same layout as ConsumoDeCombustible but with capitalized names. Its concept class adds TAR,
    /// NoIdentificacion and Unidad, so data moves between the two only field by field.
    /// </summary>
    public class EstadoDeCuentaCombustible11 {
        public string NumeroDeCuenta = "";
        public decimal SubTotal = 0;
        public decimal Total = 0;
        public List<EstadoDeCuentaCombustibleConcepto11> conceptos = new List<EstadoDeCuentaCombustibleConcepto11>();
        public EstadoDeCuentaCombustible11() {
        }
    }
    
    public class EstadoDeCuentaCombustibleConcepto11 {
        public string Identificador = "";
        public DateTime Fecha = new System.DateTime(1900, 1, 1);
        public string Rfc = "";
        public string ClaveEstacion = "";
        public string TAR = "";
        public decimal Cantidad = 0;
        public string NoIdentificacion = "";
        public string Unidad = "";
        public string NombreCombustible = "";
        public string FolioOperacion = "";
        public decimal ValorUnitario = 0;
        public decimal Importe = 0;
        public decimal iva_tasa = 0;
        public decimal iva_importe = 0;
        public decimal ieps_tasa = 0;
        public decimal ieps_importe = 0;
        public EstadoDeCuentaCombustibleConcepto11() {
        }
    }

	/// <summary>
	/// Foreign-trade data with the addressee's address as flat Dest_ string fields, and goods in
	/// merc.
	/// </summary>
	public class ComercioExterior {
        public string TipoOperacion = "";
        public string ClaveDePedimento = "";
        /// <summary>
        /// CertificadoOrigen and Subdivision are strings that default to "0" rather than empty.
        /// </summary>
        public string CertificadoOrigen = "0";
        public string NumCertificadoOrigen = "";
        public string NumeroExportadorConfiable = "";
        public string Incoterm = "";
        public string Subdivision = "0";
        public string Observaciones = "";
        /// <summary>
        /// Both values default to zero; TotalUSD is not derived here from the goods' ValorDolares.
        /// </summary>
        public decimal TipoCambioUSD = 0;
        public decimal TotalUSD = 0;
        public string Emisor_Curp = "";
        public string Recep_Curp = "";
        public string Recep_NumRegIdTrib = "";
        public string Dest_NumRegIdTrib = "";
        public string Dest_Rfc = "";
        public string Dest_Curp = "";
        public string Dest_Nombre = "";
        public string Dest_Calle = "";
        public string Dest_NumeroExterior = "";
        public string Dest_NumeroInterior = "";
        public string Dest_Colonia = "";
        public string Dest_Localidad = "";
        public string Dest_Referencia = "";
        public string Dest_Municipio = "";
        public string Dest_Estado = "";
        public string Dest_Pais = "";
        public string Dest_CodigoPostal = "";
        /// <summary>
        /// Created empty with each instance.
        /// </summary>
        public List<ComercioExteriorMerc> merc = new List<ComercioExteriorMerc>();
		
		public ComercioExterior() {
		}
    }
	
    public class ComercioExteriorMerc {
        public string Marca = "";
        public string Modelo = "";
        public string SubModelo = "";
        public string NumeroSerie = "";
        public string NoIdentificacion = "";
        public string FraccionArancelaria = "";
        public decimal CantidadAduana = 0;
        /// <summary>
        /// Defaults to the text "1" rather than empty.
        /// </summary>
        public string UnidadAduana = "1";
        public decimal ValorUnitarioAduana = 0;
        public decimal ValorDolares = 0;
        public ComercioExteriorMerc() {
        }
    }
	
    /// <summary>
    /// The 1.1 shape replaces the flat Dest_ fields with eDomicilio objects and adds the owner and
    /// MotivoTraslado. The goods class moves the brand and model text into its own nested list.
    /// </summary>
    public class ComercioExterior11 {
        public string MotivoTraslado = "";
        public string TipoOperacion = "";
        public string ClaveDePedimento = "";
        public string CertificadoOrigen = "0";
        public string NumCertificadoOrigen = "";
        public string NumeroExportadorConfiable = "";
        public string Incoterm = "";
        public string Subdivision = "0";
        public string Observaciones = "";
        public decimal TipoCambioUSD = 0;
        public decimal TotalUSD = 0;
        public string Emisor_Curp = "";
        /// <summary>
        /// All three addresses start null, so code that reads them must null-check them and code
        /// that fills them must create an eDomicilio first.
        /// </summary>
        public eDomicilio Emisor_dom = null;
        public string Recep_NumRegIdTrib = "";
        public eDomicilio Recep_dom = null;
        public string Propietario_NumRegIdTrib = "";
        public string Propietario_ResidenciaFiscal = "";
        public string Dest_NumRegIdTrib = "";
        public string Dest_Nombre = "";
        public eDomicilio Dest_dom = null;
        public List<ComercioExteriorMerc11> merc = new List<ComercioExteriorMerc11>();
		
		public ComercioExterior11() {
		}
    }
	
    public class ComercioExteriorMerc11 {
        public string NoIdentificacion = "";
        public string FraccionArancelaria = "";
        public decimal CantidadAduana = 0;
        public string UnidadAduana = "1";
        public decimal ValorUnitarioAduana = 0;
        public decimal ValorDolares = 0;
        /// <summary>
        /// Null by default, so an item with no description entries stays null rather than holding
        /// an empty list.
        /// </summary>
        public List<ComercioExteriorDesc11> lDesc = null;
        public ComercioExteriorMerc11() {
        }
    }
    
    public class ComercioExteriorDesc11 {
        public string Marca = "";
        public string Modelo = "";
        public string SubModelo = "";
        public string NumeroSerie = "";
        public ComercioExteriorDesc11() {
        }
    }
    
    /// <summary>
    /// One permit or licence number plus a property address, kept as inm_-prefixed strings instead
    /// of an eDomicilio.
    /// </summary>
    public class ParcialesConstruccion {
        public string NumPerLicoAut = "";
        public string inm_Calle = "";
        public string inm_NoExterior = "";
        public string inm_NoInterior = "";
        public string inm_Colonia = "";
        public string inm_Localidad = "";
        public string inm_Referencia = "";
        public string inm_Municipio = "";
        public string inm_Estado = "";
        public string inm_CodigoPostal = "";
        public ParcialesConstruccion() {
        }
    }
    
    public class CertificadoDestruccion {
        /// <summary>
        /// Serie defaults to the fixed text "SERIE A" and veh_Anio to a fixed year text, so neither
        /// is blank when unset.
        /// </summary>
        public string Serie = "SERIE A";
        public string NumFolDesVeh = "";
        public string veh_Marca = "";
        public string veh_TipooClase = "";
        public string veh_Anio = "1900";
        public string veh_Modelo = "";
        public string veh_NIV = "";
        public string veh_NumSerie = "";
        public string veh_NumPlacas = "";
        public string veh_NumMotor = "";
        public string veh_NumFolTarjCir = "";
        public string ia_NumPedImp = "";
        /// <summary>
        /// The only date in this class; it starts at the fixed early default.
        /// </summary>
        public DateTime ia_Fecha = new System.DateTime(1900, 1, 1);
        public string ia_Aduana = "";
        public CertificadoDestruccion() {
        }
    }
    
    public class ObrasArteAntiguedades {
        /// <summary>
        /// TipoBien, TituloAdquirido and the last field all default to "01"; the Otros fields are
        /// empty text.
        /// </summary>
        public string TipoBien = "01";
        public string OtrosTipoBien = "";
        public string TituloAdquirido = "01";
        public string OtrosTituloAdquirido = "";
        public decimal Subtotal = 0;
        public decimal IVA = 0;
        public DateTime FechaAdquisicion = new System.DateTime(1900, 1, 1);
        /// <summary>
        /// The identifier contains an accented letter, which C# allows; any code or reflection that
        /// names this field must spell it exactly.
        /// </summary>
        public string CaracterísticasDeObraoPieza = "01";
        public ObrasArteAntiguedades() {
        }
    }
    
    public class TuristaPasajeroExtranjero {
        public DateTime fechadeTransito = new System.DateTime(1900, 1, 1);
        /// <summary>
        /// Both defaults are fixed texts, and Via includes an accented letter, so string
        /// comparisons against it must match that spelling.
        /// </summary>
        public string tipoTransito = "Salida";
        public string Via = "Aérea";
        public string TipoId = "";
        public string NumeroId = "";
        public string Nacionalidad = "";
        public string EmpresaTransporte = "";
        public string IdTransporte = "";
        public TuristaPasajeroExtranjero() {
        }
    }
    
    public class ValesDeDespensa {
        public string tipoOperacion = "";
        public string registroPatronal = "";
        public string numeroDeCuenta = "";
        public decimal total = 0;
        /// <summary>
        /// Created empty with each instance; total is stored separately and not summed from the
        /// concepts' importe.
        /// </summary>
        public List<ValesDeDespensa2> conceptos = new List<ValesDeDespensa2>();
        public ValesDeDespensa() {
        }
    }
    
    public class ValesDeDespensa2 {
        public string identificador = "";
        public DateTime fecha = new System.DateTime(1900, 1, 1);
        public string rfc = "";
        public string curp = "";
        public string nombre = "";
        public string numSeguridadSocial = "";
        public decimal importe = 0;
        public ValesDeDespensa2() {
        }
    }
    
    /// <summary>
    /// Six string fields only, with no nested data.
    /// </summary>
    public class PagoEnEspecie {
        public string CvePIC = "";
        public string FolioSolDon = "";
        public string PzaArtNombre = "";
        public string PzaArtTecn = "";
        public string PzaArtAProd = "";
        public string PzaArtDim = "";
        public PagoEnEspecie() {
        }
    }
    
    /// <summary>
    /// Holds a single folio string.
    /// </summary>
    public class CFDIRegistroFiscal {
        public string Folio = "";
        public CFDIRegistroFiscal() {
        }
    }
    
    /// <summary>
    /// Three string fields with no validation here.
    /// </summary>
    public class PFintegranteCoordinado {
        public string ClaveVehicular = "";
        public string Placa = "";
        public string RFCPF = "";
        public PFintegranteCoordinado() {
        }
    }
    
    public class Divisas {
        /// <summary>
        /// Defaults to the text "venta"; the class holds nothing else.
        /// </summary>
        public string tipoOperacion = "venta";
        public Divisas() {
        }
    }
    
    public class Aerolineas {
        /// <summary>
        /// TUA is kept apart from OtrosCargos, and nothing here adds the two together.
        /// </summary>
        public decimal TUA = 0;
        public List<Aerolineas2> OtrosCargos = new List<Aerolineas2>();
        public Aerolineas() {
        }
    }
    
    public class Aerolineas2 {
        public string CodigoCargo = "";
        public decimal Importe = 0;
        public Aerolineas2() {
        }
    }
    
    /// <summary>
    /// Three free-text fields, each empty by default.
    /// </summary>
    public class LeyendasF {
        public string disposicionFiscal = "";
        public string norma = "";
        public string textoLeyenda = "";
        public LeyendasF() {
        }
    }
    
    /// <summary>
    /// Defaults to version "1.1" and process "ordinario". The int contaOrd and the per-entity
    /// conta1 to conta3 fields have no range checks.
    /// </summary>
    public class Ine {
        public string version = "1.1";
        public string proceso = "ordinario";
        public string comite = "";
        public int contaOrd = 0;
        /// <summary>
        /// Created empty with each instance.
        /// </summary>
        public List<IneEntidad> entidades = new List<IneEntidad>();
        public Ine() {
        }
    }
    
    public class IneEntidad {
        public string estado = "";
        public string ambito = "";
        public int conta1 = 0;
        public int conta2 = 0;
        public int conta3 = 0;
        public IneEntidad() {
        }
    }
    
    public class Donatarias {
        public string noAutorizacion = "";
        /// <summary>
        /// Like eInf_aduanera.fecha, this is set from the current local time at construction unless
        /// assigned.
        /// </summary>
        public DateTime fechaAutorizacion = DateTime.Now;
        public string leyenda = "";
        public Donatarias() {
        }
    }
    
    /// <summary>
    /// A property address similar to eDomicilio but with capitalized names and a TipoInmueble
    /// field.
    /// </summary>
    public class eDescInmueble {
        public string TipoInmueble = "";
        public string Calle = "";
        public string NoExterior = "";
        public string NoInterior = "";
        public string Colonia = "";
        public string Localidad = "";
        public string Referencia = "";
        public string Municipio = "";
        public string Estado = "";
        public string Pais = "";
        public string CodigoPostal = "";
        public eDescInmueble() {
        }
    }
    
    public class eAdquiriente {
        public string Nombre = "";
        public string ApellidoPaterno = "";
        public string ApellidoMaterno = "";
        public string RFC = "";
        public string CURP = "";
        /// <summary>
        /// Defaults to 100, so a lone entry created without changes claims the full share. Callers
        /// that add several entries must set each share themselves, since nothing here checks the
        /// sum.
        /// </summary>
        public decimal Porcentaje = 100;
        public eAdquiriente() {
        }
    }
    
    public class NotariosPublicos {
        public string dn_CURP = "";
        /// <summary>
        /// The number fields are strings defaulting to "0", and do_FechaInstNotarial is a string
        /// rather than a DateTime, so its format is left to the caller.
        /// </summary>
        public string dn_NumNotaria = "0";
        public string dn_EntidadFederativa = "01";
        public string dn_Adscripcion = "";
        public string do_NumInstrumentoNotarial = "0";
        public string do_FechaInstNotarial = "";
        public decimal do_MontoOperacion = 0;
        public decimal do_Subtotal = 0;
        public decimal do_IVA = 0;
        /// <summary>
        /// Both flags default to the text "No".
        /// </summary>
        public string de_CoproSocConyugalE = "No";
        public string da_CoproSocConyugalE = "No";
        public List<eDescInmueble> lista_inmuebles = new List<eDescInmueble>();
        /// <summary>
        /// Acquirers and transferors share the eAdquiriente type, so each entry in either list
        /// starts with Porcentaje 100.
        /// </summary>
        public List<eAdquiriente> lista_adquirientes = new List<eAdquiriente>();
        public List<eAdquiriente> lista_enajenantes = new List<eAdquiriente>();
        public NotariosPublicos() {
        }
    }
}
