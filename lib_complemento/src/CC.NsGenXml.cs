/*
 * Builds the namespace and schema-location text for a set of invoice complements and writes the
 * XML fragments of four of them (detallista, local taxes, donee and SPEI) by plain string
 * concatenation. Each getNS overload takes a selector string and a complement object. It returns
 * either an xmlns declaration or a space-prefixed namespace/XSD pair, and returns "" when the
 * object is null, so callers can concatenate the results unconditionally. The genXML overloads
 * likewise return "" for a null or empty input and otherwise return a newline-terminated fragment.
 * Every member is static and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using lib_q;
using lib_r;
using lib_nomina12;

namespace lib_complemento
{
    public partial class CC
    {

        /// <summary>
        /// The null check runs before the selector test, so a null complement yields "" even when t
        /// is "NS". With t equal to "NS" the result is an xmlns:tpe attribute ending in a newline.
        /// Any other value of t, including null, yields a leading space followed by the namespace
        /// URI and its XSD URI, ready to be appended to a whitespace-separated schemaLocation list.
        /// </summary>
        public static string getNS(string t, TuristaPasajeroExtranjero tpe)
        {
            if (tpe == null)
                return "";

            if (t == "NS")
                return "xmlns:tpe=\"http://www.sat.gob.mx/TuristaPasajeroExtranjero\"\n";

            return " http://www.sat.gob.mx/TuristaPasajeroExtranjero" +
                "  http://www.sat.gob.mx/sitio_internet/cfd/TuristaPasajeroExtranjero/TuristaPasajeroExtranjero.xsd";
        }

        /// <summary>
        /// Same contract as the other getNS overloads: "" for null, the obrasarte prefix
        /// declaration for "NS", otherwise the namespace/XSD pair.
        /// </summary>
        public static string getNS(string t, ObrasArteAntiguedades arte)
        {
            if (arte == null)
                return "";

            if (t == "NS")
                return "xmlns:obrasarte=\"http://www.sat.gob.mx/arteantiguedades\"\n";

            return " http://www.sat.gob.mx/arteantiguedades" +
                "  http://www.sat.gob.mx/sitio_internet/cfd/arteantiguedades/obrasarteantiguedades.xsd";
        }

        /// <summary>
        /// Same contract, emitting the destruccion prefix and its schema pair.
        /// </summary>
        public static string getNS(string t, CertificadoDestruccion destruccion)
        {
            if (destruccion == null)
                return "";

            if (t == "NS")
                return "xmlns:destruccion=\"http://www.sat.gob.mx/certificadodestruccion\"\n";

            return " http://www.sat.gob.mx/certificadodestruccion" +
                "  http://www.sat.gob.mx/sitio_internet/cfd/certificadodestruccion/certificadodedestruccion.xsd";
        }

        /// <summary>
        /// Same contract for the servicioparcial prefix.
        /// </summary>
        public static string getNS(string t, ParcialesConstruccion parciales)
        {
            if (parciales == null)
                return "";

            if (t == "NS")
                return "xmlns:servicioparcial=\"http://www.sat.gob.mx/servicioparcialconstruccion\"\n";

            return " http://www.sat.gob.mx/servicioparcialconstruccion" +
                "  http://www.sat.gob.mx/sitio_internet/cfd/servicioparcialconstruccion/servicioparcialconstruccion.xsd";
        }


        /// <summary>
        /// The compiler picks this overload or the ComercioExterior11 one from the static type of
        /// the argument. This one declares the cce prefix and points at the version 1.0 schema.
        /// </summary>
        public static string getNS(string t, ComercioExterior cce)
        {
            if (cce == null)
                return "";

            if (t == "NS")
                return "xmlns:cce=\"http://www.sat.gob.mx/ComercioExterior\"\n";

            return " http://www.sat.gob.mx/ComercioExterior  http://www.sat.gob.mx/sitio_internet/cfd/ComercioExterior/ComercioExterior10.xsd";

        }

        /// <summary>
        /// Declares the cce11 prefix, which is separate from cce, so both declarations could sit on
        /// one root without clashing.
        /// </summary>
        public static string getNS(string t, ComercioExterior11 cce)
        {
            if (cce == null)
                return "";

            if (t == "NS")
                return "xmlns:cce11=\"http://www.sat.gob.mx/ComercioExterior11\"\n";

            return " http://www.sat.gob.mx/ComercioExterior11  http://www.sat.gob.mx/sitio_internet/cfd/ComercioExterior11/ComercioExterior11.xsd";

        }

        /// <summary>
        /// The pair is separated by three spaces instead of two; a schemaLocation value is split on
        /// whitespace, so the extra space does not change its meaning.
        /// </summary>
        public static string getNS(string t, VehiculoUsado vu)
        {
            if (vu == null)
                return "";

            if (t == "NS")
                return "xmlns:vehiculousado=\"http://www.sat.gob.mx/vehiculousado\"\n";

            return " http://www.sat.gob.mx/vehiculousado" +
                "   http://www.sat.gob.mx/sitio_internet/cfd/vehiculousado/vehiculousado.xsd";

        }

        /// <summary>
        /// There is no complement parameter and so no null guard. The caller decides whether to
        /// include the iedu namespace, and any t other than "NS" returns the schema pair.
        /// </summary>
        public static string getNS_Educativas(string t)
        {
            if (t == "NS")
                return "xmlns:iedu=\"http://www.sat.gob.mx/iedu\"\n";

            return " http://www.sat.gob.mx/iedu" +
                " http://www.sat.gob.mx/sitio_internet/cfd/iedu/iedu.xsd";

        }

        /// <summary>
        /// Same selector-only contract, pointing at the ventavehiculos11 schema.
        /// </summary>
        public static string getNS_VentaVehiculos11(string t)
        {
            if (t == "NS")
                return "xmlns:ventavehiculos=\"http://www.sat.gob.mx/ventavehiculos\"\n";

            return " http://www.sat.gob.mx/ventavehiculos" +
                " http://www.sat.gob.mx/sitio_internet/cfd/ventavehiculos/ventavehiculos11.xsd";
        }

        /// <summary>
        /// Same selector-only contract, pointing at the terceros11 schema.
        /// </summary>
        public static string getNS_PorCuentadeTerceros11(string t)
        {
            if (t == "NS")
                return "xmlns:terceros=\"http://www.sat.gob.mx/terceros\"\n";

            return " http://www.sat.gob.mx/terceros" +
                " http://www.sat.gob.mx/sitio_internet/cfd/terceros/terceros11.xsd";
        }

        /// <summary>
        /// Used for every amount and percentage in the detallista fragment. The value is passed
        /// through Q.editn with the mask "z(12).9(2)", and the result is trimmed of any surrounding
        /// whitespace before it goes into element content.
        /// </summary>
        public static string DetVal(decimal val)
        {
            return Q.editn(val, "z(12).9(2)").Trim();
        }

        /// <summary>
        /// Writes the whole detallista element in one pass. Blocks are appended in a fixed order,
        /// and moving a block changes the element order in the output. Optional blocks are skipped
        /// by testing a key field against "" or a numeric field against zero. Values appended
        /// directly, without R.b, go into the text exactly as they are.
        /// </summary>
        public static string genXML( Detallista dd)
        {
            if (dd == null)
                return "";

            StringBuilder sb = new StringBuilder();

            // The version, status, type and content-version attributes are constants; nothing in
            // the Detallista object changes them. The requestForPaymentIdentification block is
            // always written with entityType INVOICE.
            sb.Append("<detallista:detallista documentStructureVersion=\"AMC8.1\" documentStatus=\"ORIGINAL\" type=\"SimpleInvoiceType\" contentVersion=\"1.3.1\">\n");
            sb.Append("<detallista:requestForPaymentIdentification>\n<detallista:entityType>INVOICE</detallista:entityType>\n</detallista:requestForPaymentIdentification>\n");

            // Both the instruction code and its text must be non-empty. If either one is "", the
            // whole specialInstruction element is omitted.
            if (dd.spInst_type != "" && dd.spInst_texto != "")
            {

                sb.Append("<detallista:specialInstruction code=\"");
                sb.Append(dd.spInst_type);
                sb.Append("\" ");
                sb.Append(">\n");
                sb.Append("<detallista:text>");
                sb.Append(dd.spInst_texto);
                sb.Append("</detallista:text>\n");
                sb.Append("</detallista:specialInstruction>\n");
            }

            // A non-empty order number alone triggers the block, and Order_Date is then formatted
            // and written whether or not it was set.
            if (dd.Order_Identification != "")
            {
                sb.Append("<detallista:orderIdentification>\n");
                sb.Append("<detallista:referenceIdentification type=\"ON\">");
                sb.Append(dd.Order_Identification);
                sb.Append("</detallista:referenceIdentification>\n");
                sb.Append("<detallista:ReferenceDate>");
                // Every date in this file goes through Q.editf with this same "aaaa-mm-dd" mask,
                // so changing the date output means changing it in each place.
                sb.Append(Q.editf(dd.Order_Date, "aaaa-mm-dd"));
                sb.Append("</detallista:ReferenceDate>\n");
                sb.Append("</detallista:orderIdentification>\n");
            }

            // Each key/value pair becomes one referenceIdentification, with the key as its type
            // attribute and the value as its text. The elements appear in the order the collection
            // enumerates them.
            if (dd.AI.Count > 0)
            {

                sb.Append("<detallista:AdditionalInformation>\n");
                foreach (KeyValuePair<string, string> kv in dd.AI)
                {
                    sb.Append("<detallista:referenceIdentification type=\"");
                    sb.Append(kv.Key);
                    sb.Append("\">");
                    sb.Append(kv.Value);
                    sb.Append("</detallista:referenceIdentification>\n");
                }
                sb.Append("</detallista:AdditionalInformation>\n");
            }

            // Same shape as the order block, but the referenceIdentification carries no type
            // attribute.
            if (dd.DNote_Identification != "")
            {
                sb.Append("<detallista:DeliveryNote>\n");
                sb.Append("<detallista:referenceIdentification>");
                sb.Append(dd.DNote_Identification);
                sb.Append("</detallista:referenceIdentification>\n");
                sb.Append("<detallista:ReferenceDate>");
                sb.Append(Q.editf(dd.DNote_Date, "aaaa-mm-dd"));
                sb.Append("</detallista:ReferenceDate>\n");
                sb.Append("</detallista:DeliveryNote>\n");
            }

            // Buyer and seller are written unconditionally, so empty gln or contact fields produce
            // empty elements rather than missing ones.
            sb.Append("<detallista:buyer>\n");
            sb.Append("<detallista:gln>");
            sb.Append(dd.buyer_gln);
            sb.Append("</detallista:gln>\n");
            sb.Append("<detallista:contactInformation>\n");
            sb.Append("<detallista:personOrDepartmentName>\n");
            sb.Append("<detallista:text>");
            sb.Append(dd.buyer_contact);
            sb.Append("</detallista:text>\n");
            sb.Append("</detallista:personOrDepartmentName>\n");
            sb.Append("</detallista:contactInformation>\n");
            sb.Append("</detallista:buyer>\n");
            sb.Append("<detallista:seller>\n");
            sb.Append("<detallista:gln>");
            sb.Append(dd.seller_gln);
            sb.Append("</detallista:gln>\n");
            sb.Append("<detallista:alternatePartyIdentification type=\"SELLER_ASSIGNED_IDENTIFIER_FOR_A_PARTY\">");
            sb.Append(dd.seller_Identification);
            sb.Append("</detallista:alternatePartyIdentification>\n");
            sb.Append("</detallista:seller>\n");

            // The shipTo block depends only on ship_gln being non-empty. Name, street and city
            // pass through R.b, while gln and postal code are appended as they are.
            if (dd.ship_gln != "")
            {
                sb.Append("<detallista:shipTo>\n");
                sb.Append("<detallista:gln>");
                sb.Append(dd.ship_gln);
                sb.Append("</detallista:gln>\n");
                sb.Append("<detallista:nameAndAddress>\n");
                sb.Append("<detallista:name>");
                sb.Append(R.b(dd.ship_name));
                sb.Append("</detallista:name>\n");
                sb.Append("<detallista:streetAddressOne>");
                sb.Append(R.b(dd.ship_address));
                sb.Append("</detallista:streetAddressOne>\n");
                sb.Append("<detallista:city>");
                sb.Append(R.b(dd.ship_city));
                sb.Append("</detallista:city>\n");
                sb.Append("<detallista:postalCode>");
                sb.Append(dd.ship_postalCode);
                sb.Append("</detallista:postalCode>\n");
                sb.Append("</detallista:nameAndAddress>\n");
                sb.Append("</detallista:shipTo>\n");
            }

            // The creator's alternate identification uses the fixed type "VA", and its name,
            // address and city go through R.b in the same way as shipTo.
            if (dd.creator_gln != "")
            {
                sb.Append("<detallista:InvoiceCreator>\n");
                sb.Append("<detallista:gln>");
                sb.Append(dd.creator_gln);
                sb.Append("</detallista:gln>\n");
                sb.Append("<detallista:alternatePartyIdentification type=\"VA\">");
                sb.Append(dd.creator_Identification);
                sb.Append("</detallista:alternatePartyIdentification>\n");
                sb.Append("<detallista:nameAndAddress>\n");
                sb.Append("<detallista:name>");
                sb.Append(R.b(dd.creator_name));
                sb.Append("</detallista:name>\n");
                sb.Append("<detallista:streetAddressOne>");
                sb.Append(R.b(dd.creator_address));
                sb.Append("</detallista:streetAddressOne>\n");
                sb.Append("<detallista:city>");
                sb.Append(R.b(dd.creator_city));
                sb.Append("</detallista:city>\n");
                sb.Append("<detallista:postalCode>");
                sb.Append(dd.creator_postalCode);
                sb.Append("</detallista:postalCode>\n");
                sb.Append("</detallista:nameAndAddress>\n");
                sb.Append("</detallista:InvoiceCreator>\n");
            }

            // Only the gln is written at header level; the per-line Customs block further down
            // carries more fields.
            if (dd.customs_gln != "")
            {
                sb.Append("<detallista:Customs>\n");
                sb.Append("<detallista:gln>");
                sb.Append(dd.customs_gln);
                sb.Append("</detallista:gln>\n");
                sb.Append("</detallista:Customs>\n");
            }

            // A rate of zero or below suppresses the whole currency element, including the ISO
            // code and function.
            if (dd.currency_rateOfChange > 0)
            {
                sb.Append("<detallista:currency currencyISOCode=\"");
                sb.Append(dd.currency_ISOCode);
                sb.Append("\" >\n");
                sb.Append("<detallista:currencyFunction>");
                sb.Append(dd.currency_Function);
                sb.Append("</detallista:currencyFunction>\n");
                sb.Append("<detallista:rateOfChange>");
                // The rate is appended as a raw decimal through StringBuilder.Append, which uses
                // the current culture, and not through DetVal like the other numbers.
                sb.Append(dd.currency_rateOfChange);
                sb.Append("</detallista:rateOfChange>\n");
                sb.Append("</detallista:currency>\n");
            }

            // Either condition writes the whole block, netPayment and discountPayment included.
            // Example: term_dias 0 and term_discountPercent 2.5 give a value of 0 and a percentage
            // of DetVal(2.5). PaymentTermsRelationTime is always REFERENCE_AFTER.
            if (dd.term_dias > 0 || dd.term_discountPercent > 0)
            {
                sb.Append("<detallista:paymentTerms paymentTermsEvent=\"");
                sb.Append(dd.term_Event);
                sb.Append("\" PaymentTermsRelationTime=\"REFERENCE_AFTER\">\n");
                sb.Append("<detallista:netPayment netPaymentTermsType=\"");
                sb.Append(dd.term_Type);
                sb.Append("\">\n");
                sb.Append("<detallista:paymentTimePeriod>\n");
                sb.Append("<detallista:timePeriodDue timePeriod=\"DAYS\">\n");
                sb.Append("<detallista:value>");
                sb.Append(dd.term_dias.ToString());
                sb.Append("</detallista:value>\n");
                sb.Append("</detallista:timePeriodDue>\n");
                sb.Append("</detallista:paymentTimePeriod>\n");
                sb.Append("</detallista:netPayment>\n");
                sb.Append("<detallista:discountPayment discountType=\"");
                sb.Append(dd.term_discountType);
                sb.Append("\">\n");
                sb.Append("<detallista:percentage>");
                sb.Append(DetVal(dd.term_discountPercent));
                sb.Append("</detallista:percentage>\n");
                sb.Append("</detallista:discountPayment>\n");
                sb.Append("</detallista:paymentTerms>\n");
            }

            // shipmentDetail is copied verbatim between the tags, so it must already be valid
            // element content.
            if (dd.shipmentDetail != "")
            {
                sb.Append("<detallista:shipmentDetail>");
                sb.Append(dd.shipmentDetail);
                sb.Append("</detallista:shipmentDetail>\n");
            }

            // A positive percentage or a non-empty sequence number is enough. The rate base is
            // fixed to INVOICE_VALUE, and a zero percentage is still written through DetVal.
            if (dd.ACharge_percentage > 0 || dd.ACharge_Number != "")
            {
                sb.Append("<detallista:allowanceCharge ");
                sb.Append("allowanceChargeType=\"");
                sb.Append(dd.ACharge_Type);
                sb.Append("\" ");
                sb.Append("settlementType=\"");
                sb.Append(dd.ACharge_settlement);
                sb.Append("\" ");
                sb.Append("sequenceNumber=\"");
                sb.Append(dd.ACharge_Number);
                sb.Append("\" >\n");
                sb.Append("<detallista:monetaryAmountOrPercentage>\n");
                sb.Append("<detallista:rate base=\"INVOICE_VALUE\">\n");
                sb.Append("<detallista:percentage>");
                sb.Append(DetVal(dd.ACharge_percentage));
                sb.Append("</detallista:percentage>\n");
                sb.Append("</detallista:rate>\n");
                sb.Append("</detallista:monetaryAmountOrPercentage>\n");
                sb.Append("</detallista:allowanceCharge>\n");
            }

            // Each Detallista2 in dd.lineas becomes one lineItem. number comes from the item, so
            // uniqueness and ordering are the caller's to keep. An empty list writes no lineItem
            // at all.
            foreach (Detallista2 d2 in dd.lineas)
            {
                sb.Append("<detallista:lineItem type=\"SimpleInvoiceLineItemType\" ");
                sb.Append("number=\"");
                sb.Append(d2.number);
                sb.Append("\" >\n");
                sb.Append("<detallista:tradeItemIdentification>\n");
                sb.Append("<detallista:gtin>");
                sb.Append(d2.ItemIdentification);
                sb.Append("</detallista:gtin>\n");
                sb.Append("</detallista:tradeItemIdentification>\n");

                // The buyer-assigned code is optional and sits between the GTIN block and the
                // description.
                if (d2.ItemIdentificationAlterna != "")
                {
                    sb.Append("<detallista:alternateTradeItemIdentification type=\"BUYER_ASSIGNED\">");
                    sb.Append(d2.ItemIdentificationAlterna);
                    sb.Append("</detallista:alternateTradeItemIdentification>\n");
                }

                // The description's language attribute is written even when empty; only the
                // description text goes through R.b.
                sb.Append("<detallista:tradeItemDescriptionInformation ");
                sb.Append("language=\"");
                sb.Append(d2.language);
                sb.Append("\">\n");
                sb.Append("<detallista:longText>");
                sb.Append(R.b(d2.ItemDescription));
                sb.Append("</detallista:longText>\n");
                sb.Append("</detallista:tradeItemDescriptionInformation>\n");
                sb.Append("<detallista:invoicedQuantity ");
                sb.Append("unitOfMeasure=\"");
                sb.Append(d2.um);
                sb.Append("\">");
                // The invoiced and additional quantities are appended raw, unlike prices, which go
                // through DetVal.
                sb.Append(d2.invoicedQuantity);
                sb.Append("</detallista:invoicedQuantity>\n");

                // Zero or a negative value suppresses aditionalQuantity; that element name is used
                // exactly as written here.
                if (d2.additionalQuantity > 0)
                {
                    sb.Append("<detallista:aditionalQuantity ");
                    sb.Append("QuantityType=\"");
                    sb.Append(d2.additionalType);
                    sb.Append("\">");
                    sb.Append(d2.additionalQuantity);
                    sb.Append("</detallista:aditionalQuantity>\n");
                }

                sb.Append("<detallista:grossPrice>\n");
                sb.Append("<detallista:Amount>");
                sb.Append(DetVal(d2.grossPrice));
                sb.Append("</detallista:Amount>\n");
                sb.Append("</detallista:grossPrice>\n");

                sb.Append("<detallista:netPrice>\n");
                sb.Append("<detallista:Amount>");
                sb.Append(DetVal(d2.netPrice));
                sb.Append("</detallista:Amount>\n");
                sb.Append("</detallista:netPrice>\n");

                // Per-line additional information always uses the type "ON", and only a single
                // reference per line is supported.
                if (d2.AdditionalInformation != "")
                {
                    sb.Append("<detallista:AdditionalInformation>\n");
                    sb.Append("<detallista:referenceIdentification type=\"ON\">");
                    sb.Append(d2.AdditionalInformation);
                    sb.Append("</detallista:referenceIdentification>\n");
                    sb.Append("</detallista:AdditionalInformation>\n");
                }


                // Line-level customs data is keyed on Customs_gln. The party id uses the fixed
                // type "TN", and the date and name are written whenever the gln is present.
                if (d2.Customs_gln != "")
                {
                    sb.Append("<detallista:Customs>\n");
                    sb.Append("<detallista:gln>");
                    sb.Append(d2.Customs_gln);
                    sb.Append("</detallista:gln>\n");
                    sb.Append("<detallista:alternatePartyIdentification type=\"TN\">");
                    sb.Append(d2.Customs_PartyId);
                    sb.Append("</detallista:alternatePartyIdentification>\n");
                    sb.Append("<detallista:ReferenceDate>");
                    sb.Append(Q.editf(d2.Customs_Date, "aaaa-mm-dd"));
                    sb.Append("</detallista:ReferenceDate>\n");
                    sb.Append("<detallista:nameAndAddress>\n");
                    sb.Append("<detallista:name>");
                    sb.Append(R.b(d2.Customs_name));
                    sb.Append("</detallista:name>\n");
                    sb.Append("</detallista:nameAndAddress>\n");
                    sb.Append("</detallista:Customs>\n");
                }


                // The logistic-unit code is written only when Logistics_text is non-empty; the
                // type attribute is copied as is.
                if (d2.Logistics_text != "")
                {
                    sb.Append("<detallista:LogisticUnits>\n");
                    sb.Append("<detallista:serialShippingContainerCode ");
                    sb.Append("type=\"");
                    sb.Append(d2.Logistics_type);
                    sb.Append("\">");
                    sb.Append(d2.Logistics_text);
                    sb.Append("</detallista:serialShippingContainerCode>\n");
                    sb.Append("</detallista:LogisticUnits>\n");
                }

                // The pallet block depends on a positive pallet_qty. The quantity is formatted
                // through DetVal, and the description type, text and payment method are copied
                // raw.
                if (d2.pallet_qty > 0)
                {
                    sb.Append("<detallista:palletInformation>\n");
                    sb.Append("<detallista:palletQuantity>");
                    sb.Append(DetVal(d2.pallet_qty));
                    sb.Append("</detallista:palletQuantity>\n");
                    sb.Append("<detallista:description type=\"");
                    sb.Append(d2.pallet_type);
                    sb.Append("\">");
                    sb.Append(d2.pallet_text);
                    sb.Append("</detallista:description>\n");
                    sb.Append("<detallista:transport>\n");
                    sb.Append("<detallista:methodOfPayment>");
                    sb.Append(d2.pallet_MPayment);
                    sb.Append("</detallista:methodOfPayment>\n");
                    sb.Append("</detallista:transport>\n");
                    sb.Append("</detallista:palletInformation>\n");
                }

                // The lot's production date is written as an attribute, taken from lot_Date,
                // whenever a lot number exists.
                if (d2.lot_Number != "")
                {
                    sb.Append("<detallista:extendedAttributes>\n");
                    sb.Append("<detallista:lotNumber productionDate=\"");
                    sb.Append(Q.editf(d2.lot_Date, "aaaa-mm-dd"));
                    sb.Append("\">");
                    sb.Append(d2.lot_Number);
                    sb.Append("</detallista:lotNumber>\n");
                    sb.Append("</detallista:extendedAttributes>\n");
                }


                // Either a positive percentage or a positive amount triggers the block, and both
                // percentagePerUnit and amountPerUnit are then written. Example: 5 percent and no
                // amount give DetVal(5) and DetVal(0).
                if (d2.ACharge_percentage > 0 || d2.ACharge_amount > 0)
                {
                    sb.Append("<detallista:allowanceCharge ");
                    sb.Append("allowanceChargeType=\"");
                    sb.Append(d2.ACharge_Type);
                    sb.Append("\" ");
                    sb.Append("settlementType=\"");
                    sb.Append(d2.ACharge_settlementType);
                    sb.Append("\" ");
                    // Every line-level allowance uses sequenceNumber 1, so at most one
                    // allowanceCharge is produced per line.
                    sb.Append("sequenceNumber=\"1\">\n");
                    sb.Append("<detallista:specialServicesType>");
                    sb.Append(d2.ACharge_Services);
                    sb.Append("</detallista:specialServicesType>\n");
                    sb.Append("<detallista:monetaryAmountOrPercentage>\n");
                    sb.Append("<detallista:percentagePerUnit>");
                    sb.Append(DetVal(d2.ACharge_percentage));
                    sb.Append("</detallista:percentagePerUnit>\n");
                    sb.Append("<detallista:ratePerUnit>\n");
                    sb.Append("<detallista:amountPerUnit>");
                    sb.Append(DetVal(d2.ACharge_amount));
                    sb.Append("</detallista:amountPerUnit>\n");
                    sb.Append("</detallista:ratePerUnit>\n");
                    sb.Append("</detallista:monetaryAmountOrPercentage>\n");
                    sb.Append("</detallista:allowanceCharge>\n");
                }

                // The tax block is gated on tax_reference alone. Type, category, percentage and
                // amount follow it even when they are empty or zero.
                if (d2.tax_reference != "")
                {
                    sb.Append("<detallista:tradeItemTaxInformation>\n");
                    sb.Append("<detallista:taxTypeDescription>");
                    sb.Append(d2.tax_Type);
                    sb.Append("</detallista:taxTypeDescription>\n");
                    sb.Append("<detallista:referenceNumber>");
                    sb.Append(d2.tax_reference);
                    sb.Append("</detallista:referenceNumber>\n");
                    sb.Append("<detallista:taxCategory>");
                    sb.Append(d2.tax_Category);
                    sb.Append("</detallista:taxCategory>\n");
                    sb.Append("<detallista:tradeItemTaxAmount>\n");
                    sb.Append("<detallista:taxPercentage>");
                    sb.Append(DetVal(d2.tax_percentage));
                    sb.Append("</detallista:taxPercentage>\n");
                    sb.Append("<detallista:taxAmount>");
                    sb.Append(DetVal(d2.tax_amount));
                    sb.Append("</detallista:taxAmount>\n");
                    sb.Append("</detallista:tradeItemTaxAmount>\n");
                    sb.Append("</detallista:tradeItemTaxInformation>\n");
                }

                // Gross and net line totals are always written, and they are taken as stored, not
                // computed from price and quantity.
                sb.Append("<detallista:totalLineAmount>\n");
                sb.Append("<detallista:grossAmount>\n");
                sb.Append("<detallista:Amount>");
                sb.Append(DetVal(d2.lineGrossAmount));
                sb.Append("</detallista:Amount>\n");
                sb.Append("</detallista:grossAmount>\n");
                sb.Append("<detallista:netAmount>\n");
                sb.Append("<detallista:Amount>");
                sb.Append(DetVal(d2.lineNetAmount));
                sb.Append("</detallista:Amount>\n");
                sb.Append("</detallista:netAmount>\n");
                sb.Append("</detallista:totalLineAmount>\n");
                sb.Append("</detallista:lineItem>\n");
            }

            // The invoice total is written unconditionally from dd.totalAmount. It is not summed
            // from the line amounts.
            sb.Append("<detallista:totalAmount>\n");
            sb.Append("<detallista:Amount>");
            sb.Append(DetVal(dd.totalAmount));
            sb.Append("</detallista:Amount>\n");
            sb.Append("</detallista:totalAmount>\n");

            // The closing allowance summary is added only when its amount is positive.
            if (dd.allowanceAmount > 0)
            {
                sb.Append("<detallista:TotalAllowanceCharge ");
                sb.Append("allowanceOrChargeType=\"");
                sb.Append(dd.allowanceType);
                sb.Append("\">\n");
                sb.Append("<detallista:specialServicesType>");
                sb.Append(dd.allowanceServices);
                sb.Append("</detallista:specialServicesType>\n");
                sb.Append("<detallista:Amount>");
                sb.Append(DetVal(dd.allowanceAmount));
                sb.Append("</detallista:Amount>\n");
                sb.Append("</detallista:TotalAllowanceCharge>\n");
            }

            sb.Append("</detallista:detallista>\n");

            return sb.ToString();
        }

        /// <summary>
        /// Writes the ImpuestosLocales element in two passes over the same list. The first pass
        /// sums the totals for the root attributes, and the later passes write every withholding
        /// element before every transfer element, whatever their order in the list.
        /// </summary>
        public static string genXML(List< eIMPLocal > imp)
        {
            if (imp == null)
                return "";

            if (imp.Count <= 0)
                return "";

            StringBuilder sb = new StringBuilder();

            // Totals start at zero and are built only from importe, never from tasa.
            decimal TotalRet = 0;
            decimal TotalTras = 0;
            foreach (eIMPLocal im in imp)
            {
                // Only tipo "R" counts as a withholding; every other tipo is added to the transfer
                // total. Example: R 10, T 5 and T 0 give TotaldeRetenciones 10 and
                // TotaldeTraslados 5.
                if(im.tipo=="R")
                    TotalRet += im.importe;
                else
                    TotalTras += im.importe;
            }



            // Both totals are formatted through R.t_valor, the same call later used for each rate
            // and amount.
            sb.Append("<implocal:ImpuestosLocales version=\"1.0\" ");
            sb.Append("TotaldeRetenciones=\"");
            sb.Append(R.t_valor(TotalRet));
            sb.Append("\" ");
            sb.Append("TotaldeTraslados=\"");
            sb.Append(R.t_valor(TotalTras));
            sb.Append("\" ");
            sb.Append(">\n");

            // This pass writes only tipo "R" entries and skips zero amounts, so a zero withholding
            // affects neither the total nor the list.
            foreach (eIMPLocal im in imp)
            {
                if (im.tipo != "R")
                    continue;

                if (im.importe == 0)
                    continue;

                sb.Append("<implocal:RetencionesLocales ");
                sb.Append("ImpLocRetenido=\"");
                sb.Append(im.clave);
                sb.Append("\" ");
                sb.Append("TasadeRetencion=\"");
                sb.Append(R.t_valor(im.tasa));
                sb.Append("\" ");
                sb.Append("Importe=\"");
                sb.Append(R.t_valor(im.importe));
                sb.Append("\" ");
                sb.Append("/>\n");
            }


            // This pass writes only tipo "T" entries, again skipping zero amounts. A tipo other
            // than "R" or "T" is counted in TotaldeTraslados but has no element of its own here.
            foreach (eIMPLocal im in imp)
            {
                if (im.tipo != "T")
                    continue;

                if (im.importe == 0)
                    continue;

                sb.Append("<implocal:TrasladosLocales ");
                sb.Append("ImpLocTrasladado=\"");
                sb.Append(im.clave);
                sb.Append("\" ");
                sb.Append("TasadeTraslado=\"");
                sb.Append(R.t_valor(im.tasa));
                sb.Append("\" ");
                sb.Append("Importe=\"");
                sb.Append(R.t_valor(im.importe));
                sb.Append("\" ");
                sb.Append("/>\n");
            }

            sb.Append("</implocal:ImpuestosLocales>\n");

            return sb.ToString();
        }

        /// <summary>
        /// Writes one self-closed Donatarias element per list entry, with no wrapper element. A
        /// list with two entries therefore yields two sibling elements.
        /// </summary>
        public static string genXML(List<Donatarias> donat)
        {
            if (donat == null)
                return "";

            if (donat.Count <= 0)
                return "";

            StringBuilder sb = new StringBuilder();

            // The version is fixed at 1.1. Authorization number and legend go through R.b, and the
            // date through Q.editf.
            foreach (Donatarias d in donat)
            {
                sb.Append("<donat:Donatarias version=\"1.1\" noAutorizacion=\"");
                sb.Append(R.b(d.noAutorizacion));
                sb.Append("\" fechaAutorizacion=\"");
                sb.Append(Q.editf(d.fechaAutorizacion, "aaaa-mm-dd"));
                sb.Append("\" leyenda=\"");
                sb.Append(R.b(d.leyenda));
                sb.Append("\" />\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Wraps every SPEI entry in a single Complemento_SPEI element. Each entry yields one
        /// SPEI_Tercero with its Ordenante and Beneficiario children, written in that order.
        /// </summary>
        public static string genXML(List<SPEI> spei)
        {
            if (spei == null)
                return "";

            if (spei.Count <= 0)
                return "";

            StringBuilder sb = new StringBuilder();

            // The wrapper is opened only after the null and empty checks, so an empty list
            // produces no wrapper at all.
            sb.Append("<spei:Complemento_SPEI>\n");
            foreach (SPEI s in spei)
            {
                sb.Append("<spei:SPEI_Tercero ");
                    sb.Append("FechaOperacion=\"");
                    // Both FechaOperacion and Hora come from the same FechaHora value, formatted
                    // with a date mask and then a time mask.
                    sb.Append(Q.editf(s.FechaHora, "aaaa-mm-dd"));
                    sb.Append("\" ");
                    sb.Append("Hora=\"");
                    sb.Append(Q.editf(s.FechaHora, "hh:mm:ss"));
                    sb.Append("\" ");
                    sb.Append("ClaveSPEI=\"");
                    sb.Append(s.ClaveSPEI);
                    sb.Append("\" ");
                    sb.Append("sello=\"");
                    sb.Append(s.sello);
                    sb.Append("\" ");
                    sb.Append("numeroCertificado=\"");
                    sb.Append(s.numeroCertificado);
                    sb.Append("\" ");
                    sb.Append("cadenaCDA=\"");
                    sb.Append(s.cadenaCDA);
                    sb.Append("\" ");
                // The opening tag ends with a space before " >"; the attributes before it all
                // carry trailing spaces, and XML ignores this whitespace inside a tag.
                sb.Append(" >\n");

                sb.Append("<spei:Ordenante ");
                    sb.Append("BancoEmisor=\"");
                    sb.Append(s.BancoEmisor);
                    sb.Append("\" ");
                    sb.Append("Nombre=\"");
                    sb.Append(R.b(s.O_Nombre));
                    sb.Append("\" ");
                    sb.Append("TipoCuenta=\"");
                    sb.Append(s.O_TipoCuenta);
                    sb.Append("\" ");
                    sb.Append("Cuenta=\"");
                    sb.Append(s.O_Cuenta);
                    sb.Append("\" ");
                    sb.Append("RFC=\"");
                    sb.Append(s.O_RFC);
                    sb.Append("\" ");
                sb.Append(" />\n");

                sb.Append("<spei:Beneficiario ");
                    sb.Append("BancoReceptor=\"");
                    sb.Append(s.BancoReceptor);
                    sb.Append("\" ");
                    sb.Append("Nombre=\"");
                    sb.Append(R.b(s.B_Nombre));
                    sb.Append("\" ");
                    sb.Append("TipoCuenta=\"");
                    sb.Append(s.B_TipoCuenta);
                    sb.Append("\" ");
                    sb.Append("Cuenta=\"");
                    sb.Append(s.B_Cuenta);
                    sb.Append("\" ");
                    sb.Append("RFC=\"");
                    sb.Append(s.B_RFC);
                    sb.Append("\" ");
                    sb.Append("Concepto=\"");
                    sb.Append(s.B_Concepto);
                    sb.Append("\" ");
                    // IVA is written only when it is positive, so an amount of zero leaves the
                    // attribute out entirely instead of writing IVA="0".
                    if (s.B_IVA > 0)
                    {
                        sb.Append("IVA=\"");
                        sb.Append(s.B_IVA);
                        sb.Append("\" ");
                    }
                    sb.Append("MontoPago=\"");
                    // MontoPago is appended as a raw decimal through StringBuilder.Append, so its
                    // text depends on the current culture and on the value's own scale.
                    sb.Append(s.B_MontoPago);
                    sb.Append("\" ");
                sb.Append(" />\n");
                sb.Append("</spei:SPEI_Tercero>\n");
            }
            sb.Append("</spei:Complemento_SPEI>\n");

            return sb.ToString();
        }
    }

}
