<?xml version="1.0" encoding="UTF-8"?>
<!-- Cadena original de Retenciones e informacion de pagos 1.0 y sus complementos, segun las reglas
     publicadas por el SAT: |Requerido (aunque falte) y |Opcional (solo si viene), espacios normalizados -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
  xmlns:retenciones="http://www.sat.gob.mx/esquemas/retencionpago/1"
  xmlns:arrendamientoenfideicomiso="http://www.sat.gob.mx/esquemas/retencionpago/1/arrendamientoenfideicomiso"
  xmlns:dividendos="http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos"
  xmlns:enajenaciondeacciones="http://www.sat.gob.mx/esquemas/retencionpago/1/enajenaciondeacciones"
  xmlns:fideicomisonoempresarial="http://www.sat.gob.mx/esquemas/retencionpago/1/fideicomisonoempresarial"
  xmlns:intereses="http://www.sat.gob.mx/esquemas/retencionpago/1/intereses"
  xmlns:intereseshipotecarios="http://www.sat.gob.mx/esquemas/retencionpago/1/intereseshipotecarios"
  xmlns:operacionesconderivados="http://www.sat.gob.mx/esquemas/retencionpago/1/operacionesconderivados"
  xmlns:pagosaextranjeros="http://www.sat.gob.mx/esquemas/retencionpago/1/pagosaextranjeros"
  xmlns:planesderetiro="http://www.sat.gob.mx/esquemas/retencionpago/1/planesderetiro"
  xmlns:premios="http://www.sat.gob.mx/esquemas/retencionpago/1/premios"
  xmlns:sectorfinanciero="http://www.sat.gob.mx/esquemas/retencionpago/1/sectorfinanciero">
  <xsl:output method="text" version="1.0" encoding="UTF-8" indent="no"/>

  <!-- Opcional -->
  <xsl:template match="@*">|<xsl:value-of select="normalize-space(.)"/></xsl:template>

  <xsl:template match="/">|<xsl:apply-templates select="/retenciones:Retenciones"/>||</xsl:template>

  <xsl:template match="retenciones:Retenciones">|<xsl:value-of select="normalize-space(@Version)"/>
    <xsl:apply-templates select="@FolioInt"/>|<xsl:value-of select="normalize-space(@NumCert)"/>|<xsl:value-of select="normalize-space(@FechaExp)"/>|<xsl:value-of select="normalize-space(@CveRetenc)"/>
    <xsl:apply-templates select="@DescRetenc"/>
    <xsl:apply-templates select="retenciones:Emisor"/>
    <xsl:apply-templates select="retenciones:Receptor"/>
    <xsl:apply-templates select="retenciones:Periodo"/>
    <xsl:apply-templates select="retenciones:Totales"/>
    <xsl:apply-templates select="retenciones:Complemento/*"/>
  </xsl:template>

  <xsl:template match="retenciones:Emisor">|<xsl:value-of select="normalize-space(@RFCEmisor)"/>
    <xsl:apply-templates select="@NomDenRazSocE"/><xsl:apply-templates select="@CURPE"/>
  </xsl:template>

  <xsl:template match="retenciones:Receptor">|<xsl:value-of select="normalize-space(@Nacionalidad)"/>
    <xsl:apply-templates select="retenciones:Nacional|retenciones:Extranjero"/>
  </xsl:template>

  <xsl:template match="retenciones:Nacional">|<xsl:value-of select="normalize-space(@RFCRecep)"/>
    <xsl:apply-templates select="@NomDenRazSocR"/><xsl:apply-templates select="@CURPR"/>
  </xsl:template>

  <xsl:template match="retenciones:Extranjero">
    <xsl:apply-templates select="@NumRegIdTrib"/>|<xsl:value-of select="normalize-space(@NomDenRazSocR)"/>
  </xsl:template>

  <xsl:template match="retenciones:Periodo">|<xsl:value-of select="normalize-space(@MesIni)"/>|<xsl:value-of select="normalize-space(@MesFin)"/>|<xsl:value-of select="normalize-space(@Ejerc)"/>
  </xsl:template>

  <xsl:template match="retenciones:Totales">|<xsl:value-of select="normalize-space(@montoTotOperacion)"/>|<xsl:value-of select="normalize-space(@montoTotGrav)"/>|<xsl:value-of select="normalize-space(@montoTotExent)"/>|<xsl:value-of select="normalize-space(@montoTotRet)"/>
    <xsl:apply-templates select="retenciones:ImpRetenidos"/>
  </xsl:template>

  <xsl:template match="retenciones:ImpRetenidos">
    <xsl:apply-templates select="@BaseRet"/><xsl:apply-templates select="@Impuesto"/>|<xsl:value-of select="normalize-space(@montoRet)"/>|<xsl:value-of select="normalize-space(@TipoPagoRet)"/>
  </xsl:template>

  <!-- Complementos -->
  <xsl:template match="arrendamientoenfideicomiso:Arrendamientoenfideicomiso">|<xsl:value-of select="normalize-space(@Version)"/>|<xsl:value-of select="normalize-space(@PagProvEfecPorFiduc)"/>|<xsl:value-of select="normalize-space(@RendimFideicom)"/>|<xsl:value-of select="normalize-space(@DeduccCorresp)"/>
    <xsl:apply-templates select="@MontTotRet"/><xsl:apply-templates select="@MontResFiscDistFibras"/><xsl:apply-templates select="@MontOtrosConceptDistr"/><xsl:apply-templates select="@DescrMontOtrosConceptDistr"/>
  </xsl:template>

  <xsl:template match="dividendos:Dividendos">|<xsl:value-of select="normalize-space(@Version)"/>
    <xsl:apply-templates select="dividendos:DividOUtil"/>
    <xsl:apply-templates select="dividendos:Remanente"/>
  </xsl:template>
  <xsl:template match="dividendos:DividOUtil">|<xsl:value-of select="normalize-space(@CveTipDivOUtil)"/>|<xsl:value-of select="normalize-space(@MontISRAcredRetMexico)"/>|<xsl:value-of select="normalize-space(@MontISRAcredRetExtranjero)"/>
    <xsl:apply-templates select="@MontRetExtDivExt"/>|<xsl:value-of select="normalize-space(@TipoSocDistrDiv)"/>
    <xsl:apply-templates select="@MontISRAcredNal"/><xsl:apply-templates select="@MontDivAcumNal"/><xsl:apply-templates select="@MontDivAcumExt"/>
  </xsl:template>
  <xsl:template match="dividendos:Remanente">
    <xsl:apply-templates select="@ProporcionRem"/>
  </xsl:template>

  <xsl:template match="enajenaciondeacciones:EnajenaciondeAcciones">|<xsl:value-of select="normalize-space(@Version)"/>|<xsl:value-of select="normalize-space(@ContratoIntermediacion)"/>|<xsl:value-of select="normalize-space(@Ganancia)"/>|<xsl:value-of select="normalize-space(@Perdida)"/>
  </xsl:template>

  <xsl:template match="fideicomisonoempresarial:Fideicomisonoempresarial">|<xsl:value-of select="normalize-space(@Version)"/>
    <xsl:for-each select="fideicomisonoempresarial:IngresosOEntradas">|<xsl:value-of select="normalize-space(@MontTotEntradasPeriodo)"/>|<xsl:value-of select="normalize-space(@PartPropAcumDelFideicom)"/>|<xsl:value-of select="normalize-space(@PropDelMontTot)"/>
      <xsl:for-each select="fideicomisonoempresarial:IntegracIngresos">|<xsl:value-of select="normalize-space(@Concepto)"/></xsl:for-each>
    </xsl:for-each>
    <xsl:for-each select="fideicomisonoempresarial:DeduccOSalidas">|<xsl:value-of select="normalize-space(@MontTotEgresPeriodo)"/>|<xsl:value-of select="normalize-space(@PartPropDelFideicom)"/>|<xsl:value-of select="normalize-space(@PropDelMontTot)"/>
      <xsl:for-each select="fideicomisonoempresarial:IntegracEgresos">|<xsl:value-of select="normalize-space(@ConceptoS)"/></xsl:for-each>
    </xsl:for-each>
    <xsl:for-each select="fideicomisonoempresarial:RetEfectFideicomiso">|<xsl:value-of select="normalize-space(@MontRetRelPagFideic)"/>|<xsl:value-of select="normalize-space(@DescRetRelPagFideic)"/></xsl:for-each>
  </xsl:template>

  <xsl:template match="intereses:Intereses">|<xsl:value-of select="normalize-space(@Version)"/>|<xsl:value-of select="normalize-space(@SistFinanciero)"/>|<xsl:value-of select="normalize-space(@RetiroAORESRetInt)"/>|<xsl:value-of select="normalize-space(@OperFinancDerivad)"/>|<xsl:value-of select="normalize-space(@MontIntNominal)"/>|<xsl:value-of select="normalize-space(@MontIntReal)"/>|<xsl:value-of select="normalize-space(@Perdida)"/>
  </xsl:template>

  <xsl:template match="intereseshipotecarios:Intereseshipotecarios">|<xsl:value-of select="normalize-space(@Version)"/>|<xsl:value-of select="normalize-space(@CreditoDeInstFinanc)"/>|<xsl:value-of select="normalize-space(@SaldoInsoluto)"/>
    <xsl:apply-templates select="@PropDeducDelCredit"/><xsl:apply-templates select="@MontTotIntNominalesDev"/><xsl:apply-templates select="@MontTotIntNominalesDevYPag"/><xsl:apply-templates select="@MontTotIntRealPagDeduc"/><xsl:apply-templates select="@NumContrato"/>
  </xsl:template>

  <xsl:template match="operacionesconderivados:Operacionesconderivados">|<xsl:value-of select="normalize-space(@Version)"/>|<xsl:value-of select="normalize-space(@MontGanAcum)"/>|<xsl:value-of select="normalize-space(@MontPerdDed)"/>
  </xsl:template>

  <xsl:template match="pagosaextranjeros:Pagosaextranjeros">|<xsl:value-of select="normalize-space(@Version)"/>|<xsl:value-of select="normalize-space(@EsBenefEfectDelCobro)"/>
    <xsl:for-each select="pagosaextranjeros:NoBeneficiario">|<xsl:value-of select="normalize-space(@PaisDeResidParaEfecFisc)"/>|<xsl:value-of select="normalize-space(@ConceptoPago)"/>|<xsl:value-of select="normalize-space(@DescripcionConcepto)"/></xsl:for-each>
    <xsl:for-each select="pagosaextranjeros:Beneficiario">|<xsl:value-of select="normalize-space(@RFC)"/>|<xsl:value-of select="normalize-space(@CURP)"/>|<xsl:value-of select="normalize-space(@NomDenRazSocB)"/>|<xsl:value-of select="normalize-space(@ConceptoPago)"/>|<xsl:value-of select="normalize-space(@DescripcionConcepto)"/></xsl:for-each>
  </xsl:template>

  <xsl:template match="planesderetiro:Planesderetiro">|<xsl:value-of select="normalize-space(@Version)"/>|<xsl:value-of select="normalize-space(@SistemaFinanc)"/>
    <xsl:apply-templates select="@MontTotAportAnioInmAnterior"/>|<xsl:value-of select="normalize-space(@MontIntRealesDevengAniooInmAnt)"/>|<xsl:value-of select="normalize-space(@HuboRetirosAnioInmAntPer)"/>
    <xsl:apply-templates select="@MontTotRetiradoAnioInmAntPer"/><xsl:apply-templates select="@MontTotExentRetiradoAnioInmAnt"/><xsl:apply-templates select="@MontTotExedenteAnioInmAnt"/>|<xsl:value-of select="normalize-space(@HuboRetirosAnioInmAnt)"/>
    <xsl:apply-templates select="@MontTotRetiradoAnioInmAnt"/>
  </xsl:template>

  <xsl:template match="premios:Premios">|<xsl:value-of select="normalize-space(@Version)"/>|<xsl:value-of select="normalize-space(@EntidadFederativa)"/>|<xsl:value-of select="normalize-space(@MontTotPago)"/>|<xsl:value-of select="normalize-space(@MontTotPagoGrav)"/>|<xsl:value-of select="normalize-space(@MontTotPagoExent)"/>
  </xsl:template>

  <xsl:template match="sectorfinanciero:SectorFinanciero">|<xsl:value-of select="normalize-space(@Version)"/>|<xsl:value-of select="normalize-space(@IdFideicom)"/>
    <xsl:apply-templates select="@NomFideicom"/>|<xsl:value-of select="normalize-space(@DescripFideicom)"/>
  </xsl:template>
</xsl:stylesheet>
