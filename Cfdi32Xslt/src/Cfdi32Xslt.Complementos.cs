using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

// Plantillas que faltaban, segun la cadena original de CFDI 3.2 y sus complementos (SAT, Anexo 20).
// Los numeros son indices de la tabla de nombres de staticData (Cfdi32Xslt.Nombres.cs).
public static partial class Cfdi32Xslt {

    // notariospublicos:DatosNotario
    private static void bs(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 90));
        b(runtime, SelectAttribute(runtime, context, 223));
        b(runtime, SelectAttribute(runtime, context, 224));
        c(runtime, SelectAttribute(runtime, context, 225));
    }

    // notariospublicos:DatosEnajenante
    private static void bt(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 226));
        ProcessChildElements(runtime, context, 227, 202);
        ProcessChildElements(runtime, context, 228, 202);
    }

    // notariospublicos:DatosUnEnajenante
    private static void bu(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 78));
        b(runtime, SelectAttribute(runtime, context, 229));
        c(runtime, SelectAttribute(runtime, context, 230));
        b(runtime, SelectAttribute(runtime, context, 81));
        b(runtime, SelectAttribute(runtime, context, 90));
    }

    // notariospublicos:DatosEnajenantesCopSC
    private static void bv(XmlQueryRuntime runtime, XPathNavigator context) {
        ProcessChildElements(runtime, context, 231, 202);
    }

    // notariospublicos:DatosEnajenanteCopSC
    private static void bw(XmlQueryRuntime runtime, XPathNavigator context) {
        bz(runtime, context);
        b(runtime, SelectAttribute(runtime, context, 232));
    }

    // notariospublicos:DatosAdquiriente
    private static void bx(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 226));
        ProcessChildElements(runtime, context, 233, 202);
        ProcessChildElements(runtime, context, 234, 202);
    }

    // notariospublicos:DatosUnAdquiriente
    private static void bz(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 78));
        c(runtime, SelectAttribute(runtime, context, 229));
        c(runtime, SelectAttribute(runtime, context, 230));
        b(runtime, SelectAttribute(runtime, context, 81));
        c(runtime, SelectAttribute(runtime, context, 90));
    }

    // notariospublicos:DatosAdquirientesCopSC
    private static void ca(XmlQueryRuntime runtime, XPathNavigator context) {
        ProcessChildElements(runtime, context, 235, 202);
    }

    // notariospublicos:DatosAdquirienteCopSC
    private static void cb(XmlQueryRuntime runtime, XPathNavigator context) {
        bw(runtime, context);
    }

    // "/" de vehiculousado; la de la hoja principal (ee, caso 139) la tapa, el caso 138 nunca se asigna.
    private static void cc(XmlQueryRuntime runtime, XPathNavigator current) {
        XPathNavigator root = SyncToNavigator(null, current);
        root.MoveToRoot();
        runtime.Output.WriteString("|");
        ProcessChildElements(runtime, root, 236, 237);
        runtime.Output.WriteString("||");
    }

    // vehiculousado:VehiculoUsado
    private static void cd(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 86));
        for (int i = 238; i <= 243; i++) b(runtime, SelectAttribute(runtime, context, i));
        c(runtime, SelectAttribute(runtime, context, 244));
        c(runtime, SelectAttribute(runtime, context, 245));
        c(runtime, SelectAttribute(runtime, context, 246));
        b(runtime, SelectAttribute(runtime, context, 247));
        ProcessChildElements(runtime, context, 248, 237);
    }

    // InformacionAduanera de vehiculousado (y de la hoja principal, eo): numero, fecha, aduana
    private static void ce(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 249));
        b(runtime, SelectAttribute(runtime, context, 10));
        c(runtime, SelectAttribute(runtime, context, 250));
    }

    // servicioparcial:parcialesconstruccion
    private static void cf(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 86));
        b(runtime, SelectAttribute(runtime, context, 251));
        ProcessChildElements(runtime, context, 252, 253);
    }

    // servicioparcial:Inmueble
    private static void cg(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 209));
        for (int i = 210; i <= 214; i++) c(runtime, SelectAttribute(runtime, context, i));
        b(runtime, SelectAttribute(runtime, context, 215));
        b(runtime, SelectAttribute(runtime, context, 216));
        b(runtime, SelectAttribute(runtime, context, 218));
    }

    // destruccion:certificadodedestruccion
    private static void ch(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 86));
        b(runtime, SelectAttribute(runtime, context, 254));
        b(runtime, SelectAttribute(runtime, context, 255));
        ProcessChildElements(runtime, context, 256, 257);
        ProcessChildElements(runtime, context, 248, 257);
    }

    // destruccion:VehiculoDestruido
    private static void ci(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 258));
        b(runtime, SelectAttribute(runtime, context, 259));
        b(runtime, SelectAttribute(runtime, context, 178));
        c(runtime, SelectAttribute(runtime, context, 260));
        c(runtime, SelectAttribute(runtime, context, 246));
        c(runtime, SelectAttribute(runtime, context, 261));
        b(runtime, SelectAttribute(runtime, context, 262));
        c(runtime, SelectAttribute(runtime, context, 263));
        b(runtime, SelectAttribute(runtime, context, 264));
    }

    // destruccion:InformacionAduanera
    private static void cj(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 265));
        b(runtime, SelectAttribute(runtime, context, 266));
        b(runtime, SelectAttribute(runtime, context, 267));
    }

    // obrasarte:obrasarteantiguedades
    private static void ck(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 86));
        b(runtime, SelectAttribute(runtime, context, 268));
        c(runtime, SelectAttribute(runtime, context, 269));
        b(runtime, SelectAttribute(runtime, context, 270));
        c(runtime, SelectAttribute(runtime, context, 271));
        c(runtime, SelectAttribute(runtime, context, 222));
        c(runtime, SelectAttribute(runtime, context, 84));
        b(runtime, SelectAttribute(runtime, context, 272));
        b(runtime, SelectAttribute(runtime, context, 273));
    }

    // decreto:renovacionysustitucionvehiculos
    private static void cl(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 86));
        b(runtime, SelectAttribute(runtime, context, 274));
        ProcessChildElements(runtime, context, 275, 276);
        ProcessChildElements(runtime, context, 277, 276);
    }

    // decreto:DecretoRenovVehicular
    private static void cm(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 278));
        ProcessChildElements(runtime, context, 279, 276);
        ProcessChildElements(runtime, context, 280, 276);
    }

    // terceros:PorCuentadeTerceros. Filtros 0..5: .//InformacionAduanera, .//CuentaPredial,
    // .//Retenciones/Retencion y .//Traslados/Traslado, todos en terceros.
    private static void dv(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 25));
        b(runtime, SelectAttribute(runtime, context, 11));
        c(runtime, SelectAttribute(runtime, context, 21));
        ProcessChildElements(runtime, context, 341, 342);
        ApplyTemplatesToDescendants(runtime, context, 0, -1);
        ApplyTemplatesToDescendants(runtime, context, 1, -1);
        ApplyTemplatesToDescendants(runtime, context, 2, 3);
        ApplyTemplatesToDescendants(runtime, context, 4, 5);
    }

    // Descendientes que pasan el filtro; con parentFilter >= 0 solo los hijos de un elemento que pasa ese filtro.
    private static void ApplyTemplatesToDescendants(XmlQueryRuntime runtime, XPathNavigator context, int filter, int parentFilter) {
        DescendantIterator descendants = default(DescendantIterator);
        XPathNavigator parent = null;
        descendants.Create(context, runtime.GetNameFilter(filter), false);
        while (descendants.MoveNext()) {
            parent = SyncToNavigator(parent, descendants.Current);
            if (parentFilter < 0 || (parent.MoveToParent() && !runtime.GetNameFilter(parentFilter).IsFiltered(parent))) {
                et(runtime, descendants.Current);
            }
        }
    }

    // cfdi:Retencion
    private static void ek(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 19));
        b(runtime, SelectAttribute(runtime, context, 17));
    }

    // cfdi:Traslado
    private static void el(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 19));
        b(runtime, SelectAttribute(runtime, context, 20));
        b(runtime, SelectAttribute(runtime, context, 17));
    }

    // cfdi:Complemento: cada elemento hijo
    private static void em(XmlQueryRuntime runtime, XPathNavigator context) {
        NodeKindContentIterator children = default(NodeKindContentIterator);
        children.Create(context, XPathNodeType.Element);
        while (children.MoveNext()) {
            et(runtime, children.Current);
        }
    }

    // cfdi:Concepto; filtro 7 es .//cfdi:InformacionAduanera
    private static void en(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 13));
        b(runtime, SelectAttribute(runtime, context, 385));
        c(runtime, SelectAttribute(runtime, context, 386));
        b(runtime, SelectAttribute(runtime, context, 387));
        b(runtime, SelectAttribute(runtime, context, 16));
        b(runtime, SelectAttribute(runtime, context, 17));
        ApplyTemplatesToDescendants(runtime, context, 7, -1);
        ProcessChildElements(runtime, context, 343, 363);
        ProcessChildElements(runtime, context, 388, 363);
    }

    // cfdi:InformacionAduanera
    private static void eo(XmlQueryRuntime runtime, XPathNavigator context) {
        ce(runtime, context);
    }

    // cfdi:CuentaPredial
    private static void ep(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 249));
    }

    // cfdi:ComplementoConcepto: cada elemento hijo
    private static void eq(XmlQueryRuntime runtime, XPathNavigator context) {
        em(runtime, context);
    }

    // cfdi:DomicilioFiscal: calle, noExterior..referencia opcionales, municipio, estado, pais, codigoPostal
    private static void er(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 346));
        for (int i = 347; i <= 351; i++) c(runtime, SelectAttribute(runtime, context, i));
        for (int i = 352; i <= 355; i++) b(runtime, SelectAttribute(runtime, context, i));
    }

    // Plantilla con nombre Domicilio (ExpedidoEn, Receptor/Domicilio): solo pais es requerido.
    private static void es(XmlQueryRuntime runtime, IList<XPathNavigator> nodo) {
        for (int i = 346; i <= 355; i++) {
            XmlQueryNodeSequence valor = XmlQueryNodeSequence.CreateOrReuse(null);
            foreach (XPathNavigator n in nodo) {
                XPathNavigator attribute = n.Clone();
                if (attribute.MoveToAttribute(runtime.GetAtomizedName(i), runtime.GetAtomizedName(1))) {
                    valor.AddClone(attribute);
                }
            }
            if (i == 354) b(runtime, valor); else c(runtime, valor);
        }
    }
}
