public static partial class Cfdi33Xslt {

    // Atomized names, by index; the templates use them by number.
    private static readonly string[] names = {
        // 0 ecc11
        "Version", "", "TipoOperacion", "NumeroDeCuenta", "SubTotal", "Total", "Conceptos",
        "http://www.sat.gob.mx/EstadoDeCuentaCombustible", "ConceptoEstadoDeCuentaCombustible", "Traslado",
        "Identificador", "Fecha", "Rfc", "ClaveEstacion", "TAR", "Cantidad", "NoIdentificacion", "Unidad",
        "NombreCombustible", "FolioOperacion", "ValorUnitario", "Importe", "Traslados", "Impuesto", "TasaoCuota",
        // 25 donat, divisas, implocal, leyendasFisc
        "version", "noAutorizacion", "fechaAutorizacion", "leyenda", "tipoOperacion",
        "TotaldeRetenciones", "TotaldeTraslados", "RetencionesLocales", "http://www.sat.gob.mx/implocal",
        "ImpLocRetenido", "TasadeRetencion", "TrasladosLocales", "ImpLocTrasladado", "TasadeTraslado",
        "Leyenda", "http://www.sat.gob.mx/leyendasFiscales", "disposicionFiscal", "norma", "textoLeyenda",
        // 44 pfic, TuristaPasajeroExtranjero
        "ClaveVehicular", "Placa", "RFCPF", "fechadeTransito", "tipoTransito", "datosTransito",
        "http://www.sat.gob.mx/TuristaPasajeroExtranjero", "Via", "TipoId", "NumeroId", "Nacionalidad",
        "EmpresaTransporte", "IdTransporte",
        // 57 nomina12
        "TipoNomina", "FechaPago", "FechaInicialPago", "FechaFinalPago", "NumDiasPagados", "TotalPercepciones",
        "TotalDeducciones", "TotalOtrosPagos", "Emisor", "http://www.sat.gob.mx/nomina12", "Receptor",
        "Percepciones", "Deducciones", "OtrosPagos", "Incapacidades", "Curp", "RegistroPatronal",
        "RfcPatronOrigen", "EntidadSNCF", "OrigenRecurso", "MontoRecursoPropio", "NumSeguridadSocial",
        "FechaInicioRelLaboral", "Antigüedad", "TipoContrato", "Sindicalizado", "TipoJornada", "TipoRegimen",
        "NumEmpleado", "Departamento", "Puesto", "RiesgoPuesto", "PeriodicidadPago", "Banco", "CuentaBancaria",
        "SalarioBaseCotApor", "SalarioDiarioIntegrado", "ClaveEntFed", "SubContratacion", "RfcLabora",
        "PorcentajeTiempo", "TotalSueldos", "TotalSeparacionIndemnizacion", "TotalJubilacionPensionRetiro",
        "TotalGravado", "TotalExento", "Percepcion", "JubilacionPensionRetiro", "SeparacionIndemnizacion",
        "TipoPercepcion", "Clave", "Concepto", "ImporteGravado", "ImporteExento", "AccionesOTitulos",
        "HorasExtra", "ValorMercado", "PrecioAlOtorgarse", "Dias", "TipoHoras", "ImportePagado",
        "TotalUnaExhibicion", "TotalParcialidad", "MontoDiario", "IngresoAcumulable", "IngresoNoAcumulable",
        "TotalPagado", "NumAñosServicio", "UltimoSueldoMensOrd", "TotalOtrasDeducciones",
        "TotalImpuestosRetenidos", "Deduccion", "TipoDeduccion", "OtroPago", "TipoOtroPago", "SubsidioAlEmpleo",
        "CompensacionSaldosAFavor", "SubsidioCausado", "SaldoAFavor", "Año", "RemanenteSalFav", "Incapacidad",
        "DiasIncapacidad", "TipoIncapacidad", "ImporteMonetario",
        // 142 registrofiscal, pagoenespecie, aerolineas
        "Folio", "CvePIC", "FolioSolDon", "PzaArtNombre", "PzaArtTecn", "PzaArtAProd", "PzaArtDim", "TUA",
        "OtrosCargos", "http://www.sat.gob.mx/aerolineas", "TotalCargos", "Cargo", "CodigoCargo",
        // 155 valesdedespensa, consumodecombustibles
        "registroPatronal", "numeroDeCuenta", "total", "http://www.sat.gob.mx/valesdedespensa", "identificador",
        "fecha", "rfc", "curp", "nombre", "numSeguridadSocial", "importe", "subTotal",
        "http://www.sat.gob.mx/consumodecombustibles", "ConceptoConsumoDeCombustibles", "claveEstacion",
        "cantidad", "nombreCombustible", "folioOperacion", "valorUnitario", "Determinados", "Determinado",
        "impuesto", "tasa",
        // 178 notariospublicos
        "DescInmuebles", "http://www.sat.gob.mx/notariospublicos", "DatosOperacion", "DatosNotario",
        "DatosEnajenante", "DatosAdquiriente", "DescInmueble", "TipoInmueble", "Calle", "NoExterior",
        "NoInterior", "Colonia", "Localidad", "Referencia", "Municipio", "Estado", "Pais", "CodigoPostal",
        "NumInstrumentoNotarial", "FechaInstNotarial", "MontoOperacion", "Subtotal", "IVA", "CURP",
        "NumNotaria", "EntidadFederativa", "Adscripcion", "CoproSocConyugalE", "DatosUnEnajenante",
        "DatosEnajenantesCopSC", "Nombre", "ApellidoPaterno", "ApellidoMaterno", "RFC", "DatosEnajenanteCopSC",
        "Porcentaje", "DatosUnAdquiriente", "DatosAdquirientesCopSC", "DatosAdquirienteCopSC",
        // 217 vehiculousado, servicioparcialconstruccion
        "VehiculoUsado", "http://www.sat.gob.mx/vehiculousado", "montoAdquisicion", "montoEnajenacion",
        "claveVehicular", "marca", "tipo", "modelo", "numeroMotor", "numeroSerie", "NIV", "valor",
        "InformacionAduanera", "numero", "aduana", "NumPerLicoAut", "Inmueble",
        "http://www.sat.gob.mx/servicioparcialconstruccion",
        // 235 renovacionysustitucionvehiculos
        "TipoDeDecreto", "DecretoRenovVehicular", "http://www.sat.gob.mx/renovacionysustitucionvehiculos",
        "DecretoSustitVehicular", "VehEnaj", "VehiculosUsadosEnajenadoPermAlFab",
        "VehiculoNuvoSemEnajenadoFabAlPerm", "VehiculoUsadoEnajenadoPermAlFab", "PrecioVehUsado", "TipoVeh",
        "Marca", "TipoOClase", "Modelo", "NumSerie", "NumPlacas", "NumMotor", "NumFolTarjCir", "NumPedIm",
        "Aduana", "FechaRegulVeh", "Foliofiscal", "NumFolAvisoint",
        // 257 certificadodedestruccion, obrasarteantiguedades
        "Serie", "NumFolDesVeh", "VehiculoDestruido", "http://www.sat.gob.mx/certificadodestruccion",
        "NumPedImp", "TipoBien", "OtrosTipoBien", "TituloAdquirido", "OtrosTituloAdquirido", "FechaAdquisicion",
        "CaracterísticasDeObraoPieza",
        // 268 ComercioExterior 1.1
        "MotivoTraslado", "ClaveDePedimento", "CertificadoOrigen", "NumCertificadoOrigen",
        "NumeroExportadorConfiable", "Incoterm", "Subdivision", "Observaciones", "TipoCambioUSD", "TotalUSD",
        "http://www.sat.gob.mx/ComercioExterior11", "Propietario", "Destinatario", "Mercancias", "Domicilio",
        "NumRegIdTrib", "ResidenciaFiscal", "Mercancia", "NumeroExterior", "NumeroInterior",
        "FraccionArancelaria", "CantidadAduana", "UnidadAduana", "ValorUnitarioAduana", "ValorDolares",
        "DescripcionesEspecificas", "SubModelo", "NumeroSerie",
        // 296 ine, iedu, ventavehiculos
        "TipoProceso", "TipoComite", "IdContabilidad", "Entidad", "http://www.sat.gob.mx/ine", "ClaveEntidad",
        "Ambito", "Contabilidad", "nombreAlumno", "nivelEducativo", "autRVOE", "rfcPago", "Niv",
        "http://www.sat.gob.mx/ventavehiculos",
        // 310 terceros
        "InformacionFiscalTercero", "http://www.sat.gob.mx/terceros", "CuentaPredial", "Retencion",
        "Retenciones", "calle", "noExterior", "noInterior", "colonia", "localidad", "referencia", "municipio",
        "estado", "pais", "codigoPostal",
        // 325 Pagos 1.0
        "Pago", "http://www.sat.gob.mx/Pagos", "FormaDePagoP", "MonedaP", "TipoCambioP", "Monto",
        "NumOperacion", "RfcEmisorCtaOrd", "NomBancoOrdExt", "CtaOrdenante", "RfcEmisorCtaBen",
        "CtaBeneficiario", "TipoCadPago", "CertPago", "CadPago", "SelloPago", "DoctoRelacionado", "Impuestos",
        "IdDocumento", "MonedaDR", "TipoCambioDR", "MetodoDePagoDR", "NumParcialidad", "ImpSaldoAnt",
        "ImpPagado", "ImpSaldoInsoluto", "TotalImpuestosTrasladados", "TipoFactor", "TasaOCuota",
        // 354 cfd/3
        "Comprobante", "http://www.sat.gob.mx/cfd/3", "FormaPago", "NoCertificado", "CondicionesDePago",
        "Descuento", "Moneda", "TipoCambio", "TipoDeComprobante", "MetodoPago", "LugarExpedicion",
        "Confirmacion", "CfdiRelacionados", "Complemento", "TipoRelacion", "CfdiRelacionado", "UUID",
        "RegimenFiscal", "UsoCFDI", "ClaveProdServ", "ClaveUnidad", "Descripcion", "Base",
        "ComplementoConcepto", "Parte", "NumeroPedimento", "Numero",
        // 381 complement roots and namespaces matched by dt
        "Pagos", "PorCuentadeTerceros", "VentaVehiculos", "instEducativas", "http://www.sat.gob.mx/iedu",
        "INE", "ComercioExterior", "obrasarteantiguedades", "http://www.sat.gob.mx/arteantiguedades",
        "certificadodedestruccion", "renovacionysustitucionvehiculos", "parcialesconstruccion",
        "NotariosPublicos", "ConsumoDeCombustibles", "ValesDeDespensa", "Aerolineas", "PagoEnEspecie",
        "http://www.sat.gob.mx/pagoenespecie", "CFDIRegistroFiscal", "http://www.sat.gob.mx/registrofiscal",
        "Nomina", "TuristaPasajeroExtranjero", "PFintegranteCoordinado", "http://www.sat.gob.mx/pfic",
        "LeyendasFiscales", "ImpuestosLocales", "Divisas", "http://www.sat.gob.mx/divisas", "Donatarias",
        "http://www.sat.gob.mx/donat", "EstadoDeCuentaCombustible",
    };

    // Name filters (local name, namespace): 0..3 terceros (cr), 4..6 unused, 7 cfdi:Parte (dl),
    // 8 cfdi:InformacionAduanera (dq).
    private static readonly int[] filters = { 310, 311, 229, 311, 314, 311, 22, 311, 1, 1, 1, 1, 1, 1, 378, 355, 229, 355 };

    // What Load(Type) reads: writer settings (method text, UTF-8), names and filters.
    private static byte[] staticData = XsltStaticData.Build(names, filters);
}
