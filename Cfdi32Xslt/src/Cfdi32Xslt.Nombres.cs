// staticData que pide XslCompiledTransform.Load(Type): salida text UTF-8, la tabla de nombres en el
// orden de los indices que usa el codigo y los filtros de nombre (local, espacio) de GetNameFilter.
public static partial class Cfdi32Xslt {
    private const string S = "http://www.sat.gob.mx/";

    private static readonly string[] nombres = {
        // e..i ecc 1.0 (0-20)
        "tipoOperacion", "", "numeroDeCuenta", "subTotal", "total", "Conceptos", S + "ecc", "ConceptoEstadoDeCuentaCombustible", "Traslado",
        "identificador", "fecha", "rfc", "claveEstacion", "cantidad", "nombreCombustible", "folioOperacion", "valorUnitario", "importe", "Traslados",
        "impuesto", "tasa",
        // j psgecfd (21-24), k donat (25-26)
        "nombre", "noCertificado", "fechaAutorizacion", "noAutorizacion", "version", "leyenda",
        // m detallista (27-39)
        "documentStructureVersion", "orderIdentification", S + "detallista", "referenceIdentification", "ReferenceDate", "buyer", "gln", "seller",
        "alternatePartyIdentification", "totalAmount", "Amount", "TotalAllowanceCharge", "specialServicesType",
        // n implocal (40-49)
        "TotaldeRetenciones", "TotaldeTraslados", "RetencionesLocales", S + "implocal", "ImpLocRetenido", "TasadeRetencion", "Importe", "TrasladosLocales", "ImpLocTrasladado", "TasadeTraslado",
        // o pfic (50-52), p q tpe (53-62)
        "ClaveVehicular", "Placa", "RFCPF", "fechadeTransito", "tipoTransito", "datosTransito", S + "TuristaPasajeroExtranjero",
        "Via", "TipoId", "NumeroId", "Nacionalidad", "EmpresaTransporte", "IdTransporte",
        // r t leyendasFisc (63-67)
        "Leyenda", S + "leyendasFiscales", "disposicionFiscal", "norma", "textoLeyenda",
        // u..x spei (68-85)
        "SPEI_Tercero", S + "spei", "FechaOperacion", "Hora", "ClaveSPEI", "sello", "numeroCertificado", "Ordenante", "Beneficiario",
        "BancoEmisor", "Nombre", "TipoCuenta", "Cuenta", "RFC", "BancoReceptor", "Concepto", "IVA", "MontoPago",
        // y registrofiscal (86-87)
        "Version", "Folio",
        // z..ah nomina 1.1 (88-133)
        "RegistroPatronal", "NumEmpleado", "CURP", "TipoRegimen", "NumSeguridadSocial", "FechaPago", "FechaInicialPago", "FechaFinalPago", "NumDiasPagados",
        "Departamento", "CLABE", "Banco", "FechaInicioRelLaboral", "Antiguedad", "Puesto", "TipoContrato", "TipoJornada", "PeriodicidadPago",
        "SalarioBaseCotApor", "RiesgoPuesto", "SalarioDiarioIntegrado", "Percepciones", S + "nomina", "Deducciones", "Incapacidades", "HorasExtras",
        // Totales y Neto: solo la rama Version="1.0" de nomina los lee; su nombre original no se conoce
        "Totales", "TotalGravado", "TotalExento", "Neto", "Total",
        "Percepcion", "TipoPercepcion", "Clave", "ImporteGravado", "ImporteExento", "Deduccion", "TipoDeduccion", "Incapacidad",
        "DiasIncapacidad", "TipoIncapacidad", "Descuento", "HorasExtra", "Dias", "TipoHoras", "ImportePagado",
        // ai..bb nomina 1.2 (134-180)
        "TipoNomina", "TotalPercepciones", "TotalDeducciones", "TotalOtrosPagos", "Emisor", S + "nomina12", "Receptor", "OtrosPagos",
        "Curp", "RfcPatronOrigen", "EntidadSNCF", "OrigenRecurso", "MontoRecursoPropio", "Antigüedad", "Sindicalizado", "CuentaBancaria", "ClaveEntFed",
        "SubContratacion", "RfcLabora", "PorcentajeTiempo", "TotalSueldos", "TotalSeparacionIndemnizacion", "TotalJubilacionPensionRetiro",
        "JubilacionPensionRetiro", "SeparacionIndemnizacion", "AccionesOTitulos", "ValorMercado", "PrecioAlOtorgarse",
        "TotalUnaExhibicion", "TotalParcialidad", "MontoDiario", "IngresoAcumulable", "IngresoNoAcumulable",
        "TotalPagado", "NumAñosServicio", "UltimoSueldoMensOrd", "TotalOtrasDeducciones", "TotalImpuestosRetenidos",
        "OtroPago", "TipoOtroPago", "SubsidioAlEmpleo", "CompensacionSaldosAFavor", "SubsidioCausado", "SaldoAFavor", "Año", "RemanenteSalFav",
        "ImporteMonetario",
        // bc pagoenespecie (181-186), bd..bf aerolineas (187-192)
        "CvePIC", "FolioSolDon", "PzaArtNombre", "PzaArtTecn", "PzaArtAProd", "PzaArtDim",
        "TUA", "OtrosCargos", S + "aerolineas", "TotalCargos", "Cargo", "CodigoCargo",
        // bg..bk consumodecombustibles (193-196), bl..bn valesdedespensa (197-200)
        S + "consumodecombustibles", "ConceptoConsumoDeCombustibles", "Determinados", "Determinado",
        "registroPatronal", S + "valesdedespensa", "curp", "numSeguridadSocial",
        // bo..cb notariospublicos (201-235)
        "DescInmuebles", S + "notariospublicos", "DatosOperacion", "DatosNotario", "DatosEnajenante", "DatosAdquiriente", "DescInmueble",
        "TipoInmueble", "Calle", "NoExterior", "NoInterior", "Colonia", "Localidad", "Referencia", "Municipio", "Estado", "Pais", "CodigoPostal",
        "NumInstrumentoNotarial", "FechaInstNotarial", "MontoOperacion", "Subtotal",
        "NumNotaria", "EntidadFederativa", "Adscripcion", "CoproSocConyugalE", "DatosUnEnajenante", "DatosEnajenantesCopSC",
        "ApellidoPaterno", "ApellidoMaterno", "DatosEnajenanteCopSC", "Porcentaje", "DatosUnAdquiriente", "DatosAdquirientesCopSC", "DatosAdquirienteCopSC",
        // cc..ce vehiculousado (236-250)
        "VehiculoUsado", S + "vehiculousado", "montoAdquisicion", "montoEnajenacion", "claveVehicular", "marca", "tipo", "modelo",
        "numeroMotor", "numeroSerie", "NIV", "valor", "InformacionAduanera", "numero", "aduana",
        // cf cg servicioparcialconstruccion (251-253)
        "NumPerLicoAut", "Inmueble", S + "servicioparcialconstruccion",
        // ch..cj certificadodestruccion (254-267)
        "Serie", "NumFolDesVeh", "VehiculoDestruido", S + "certificadodestruccion", "Marca", "TipooClase", "Modelo", "NumSerie", "NumPlacas",
        "NumMotor", "NumFolTarjCir", "NumPedImp", "Fecha", "Aduana",
        // ck obrasarte (268-273)
        "TipoBien", "OtrosTipoBien", "TituloAdquirido", "OtrosTituloAdquirido", "FechaAdquisicion", "CaracterísticasDeObraoPieza",
        // cl..cq renovacionysustitucionvehiculos (274-287)
        "TipoDeDecreto", "DecretoRenovVehicular", S + "renovacionysustitucionvehiculos", "DecretoSustitVehicular", "VehEnaj",
        "VehiculosUsadosEnajenadoPermAlFab", "VehiculoNuvoSemEnajenadoFabAlPerm", "VehiculoUsadoEnajenadoPermAlFab",
        "PrecioVehUsado", "TipoVeh", "NumPedIm", "FechaRegulVeh", "Foliofiscal", "NumFolAvisoint",
        // cr acreditamiento (288), cs..cw ecc 1.1 (289-303)
        "TAR", "TipoOperacion", "NumeroDeCuenta", "SubTotal", S + "EstadoDeCuentaCombustible",
        "Identificador", "Rfc", "ClaveEstacion", "Cantidad", "NoIdentificacion", "Unidad", "NombreCombustible", "FolioOperacion", "ValorUnitario",
        "Impuesto", "TasaoCuota",
        // cx..dc INE (304-311)
        "TipoProceso", "TipoComite", "IdContabilidad", "Entidad", S + "ine", "ClaveEntidad", "Ambito", "Contabilidad",
        // dd..dk ComercioExterior 1.0 (312-336)
        "ClaveDePedimento", "CertificadoOrigen", "NumCertificadoOrigen", "NumeroExportadorConfiable", "Incoterm", "Subdivision", "Observaciones",
        "TipoCambioUSD", "TotalUSD", S + "ComercioExterior", "Destinatario", "Mercancias", "NumRegIdTrib", "Domicilio", "Mercancia",
        "NumeroExterior", "NumeroInterior", "FraccionArancelaria", "CantidadAduana", "UnidadAduana", "ValorUnitarioAduana", "ValorDolares",
        "DescripcionesEspecificas", "SubModelo", "NumeroSerie",
        // dl..du ComercioExterior 1.1 (337-340)
        "MotivoTraslado", S + "ComercioExterior11", "Propietario", "ResidenciaFiscal",
        // dv..ea terceros (341-355)
        "InformacionFiscalTercero", S + "terceros", "CuentaPredial", "Retencion", "Retenciones",
        "calle", "noExterior", "noInterior", "colonia", "localidad", "referencia", "municipio", "estado", "pais", "codigoPostal",
        // eb ec ventavehiculos (356-357), ed iedu (358-361)
        "Niv", S + "ventavehiculos", "nombreAlumno", "nivelEducativo", "autRVOE", "rfcPago",
        // ee..es cfd/3 (362-388)
        "Comprobante", S + "cfd/3", "tipoDeComprobante", "formaDePago", "condicionesDePago", "descuento", "TipoCambio", "Moneda",
        "metodoDePago", "LugarExpedicion", "NumCtaPago", "FolioFiscalOrig", "SerieFolioFiscalOrig", "FechaFolioFiscalOrig", "MontoFolioFiscalOrig",
        "Impuestos", "Complemento", "DomicilioFiscal", "ExpedidoEn", "RegimenFiscal", "Regimen", "totalImpuestosRetenidos", "totalImpuestosTrasladados",
        "unidad", "noIdentificacion", "descripcion", "ComplementoConcepto",
        // et: raices de los complementos (389-424)
        "instEducativas", S + "iedu", "VentaVehiculos", "PorCuentadeTerceros", "ComercioExterior", "INE", "EstadoDeCuentaCombustible",
        "acreditamientoIEPS", S + "acreditamiento", "renovacionysustitucionvehiculos", "obrasarteantiguedades", S + "arteantiguedades",
        "certificadodedestruccion", "parcialesconstruccion", "NotariosPublicos", "ValesDeDespensa", "ConsumoDeCombustibles", "Aerolineas",
        "PagoEnEspecie", S + "pagoenespecie", "Nomina", "CFDIRegistroFiscal", S + "registrofiscal", "Complemento_SPEI", "LeyendasFiscales",
        "TuristaPasajeroExtranjero", "PFintegranteCoordinado", S + "pfic", "ImpuestosLocales", "detallista", "Divisas", S + "divisas",
        "Donatarias", S + "donat", "PrestadoresDeServiciosDeCFD", S + "psgecfd",
    };

    // 0..5 terceros (dv), 6 ventavehiculos (eb), 7 cfdi:Concepto (en)
    private static readonly int[] filtros = { 248, 342, 343, 342, 344, 342, 345, 342, 8, 342, 18, 342, 248, 357, 248, 363 };

    private static byte[] staticData = XsltStaticData.Build(nombres, filtros);
}
