using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi33Xslt {

    // certificadodedestruccion: VehiculoDestruido, InformacionAduanera
    private static void bz(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 245));
        b(runtime, SelectAttribute(runtime, context, 246));
        b(runtime, SelectAttribute(runtime, context, 136));
        c(runtime, SelectAttribute(runtime, context, 247));
        c(runtime, SelectAttribute(runtime, context, 227));
        c(runtime, SelectAttribute(runtime, context, 248));
        b(runtime, SelectAttribute(runtime, context, 249));
        c(runtime, SelectAttribute(runtime, context, 250));
        b(runtime, SelectAttribute(runtime, context, 251));
    }

    private static void ca(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 261));
        b(runtime, SelectAttribute(runtime, context, 11));
        b(runtime, SelectAttribute(runtime, context, 253));
    }

    // obrasarteantiguedades
    private static void cb(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 0));
        b(runtime, SelectAttribute(runtime, context, 262));
        c(runtime, SelectAttribute(runtime, context, 263));
        b(runtime, SelectAttribute(runtime, context, 264));
        c(runtime, SelectAttribute(runtime, context, 265));
        c(runtime, SelectAttribute(runtime, context, 199));
        c(runtime, SelectAttribute(runtime, context, 200));
        b(runtime, SelectAttribute(runtime, context, 266));
        b(runtime, SelectAttribute(runtime, context, 267));
    }

    // ComercioExterior 1.1 (namespace 278)
    private static void cc(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 0));
        c(runtime, SelectAttribute(runtime, context, 268));
        b(runtime, SelectAttribute(runtime, context, 2));
        c(runtime, SelectAttribute(runtime, context, 269));
        c(runtime, SelectAttribute(runtime, context, 270));
        c(runtime, SelectAttribute(runtime, context, 271));
        c(runtime, SelectAttribute(runtime, context, 272));
        c(runtime, SelectAttribute(runtime, context, 273));
        c(runtime, SelectAttribute(runtime, context, 274));
        c(runtime, SelectAttribute(runtime, context, 275));
        c(runtime, SelectAttribute(runtime, context, 276));
        c(runtime, SelectAttribute(runtime, context, 277));
        ApplyToChildElements(runtime, context, 65, 278);
        ApplyToChildElements(runtime, context, 279, 278);
        ApplyToChildElements(runtime, context, 67, 278);
        ApplyToChildElements(runtime, context, 280, 278);
        ApplyToChildElements(runtime, context, 281, 278);
    }

    private static void cd(XmlQueryRuntime runtime, XPathNavigator context) {
        c(runtime, SelectAttribute(runtime, context, 72));
        ApplyToChildElements(runtime, context, 282, 278);
    }

    private static void ce(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 283));
        b(runtime, SelectAttribute(runtime, context, 284));
    }

    private static void cf(XmlQueryRuntime runtime, XPathNavigator context) {
        c(runtime, SelectAttribute(runtime, context, 283));
        ApplyToChildElements(runtime, context, 282, 278);
    }

    private static void cg(XmlQueryRuntime runtime, XPathNavigator context) {
        c(runtime, SelectAttribute(runtime, context, 283));
        c(runtime, SelectAttribute(runtime, context, 208));
        ApplyToChildElements(runtime, context, 282, 278);
    }

    private static void ch(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyToChildElements(runtime, context, 285, 278);
    }

    // Domicilio
    private static void ci(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 186));
        c(runtime, SelectAttribute(runtime, context, 286));
        c(runtime, SelectAttribute(runtime, context, 287));
        c(runtime, SelectAttribute(runtime, context, 189));
        c(runtime, SelectAttribute(runtime, context, 190));
        c(runtime, SelectAttribute(runtime, context, 191));
        c(runtime, SelectAttribute(runtime, context, 192));
        b(runtime, SelectAttribute(runtime, context, 193));
        b(runtime, SelectAttribute(runtime, context, 194));
        b(runtime, SelectAttribute(runtime, context, 195));
    }

    private static void cj(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 16));
        c(runtime, SelectAttribute(runtime, context, 288));
        c(runtime, SelectAttribute(runtime, context, 289));
        c(runtime, SelectAttribute(runtime, context, 290));
        c(runtime, SelectAttribute(runtime, context, 291));
        b(runtime, SelectAttribute(runtime, context, 292));
        ApplyToChildElements(runtime, context, 293, 278);
    }

    private static void ck(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 245));
        c(runtime, SelectAttribute(runtime, context, 247));
        c(runtime, SelectAttribute(runtime, context, 294));
        c(runtime, SelectAttribute(runtime, context, 295));
    }

    // INE (namespace 300)
    private static void cl(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 0));
        b(runtime, SelectAttribute(runtime, context, 296));
        c(runtime, SelectAttribute(runtime, context, 297));
        c(runtime, SelectAttribute(runtime, context, 298));
        ApplyToChildElements(runtime, context, 299, 300);
    }

    private static void cm(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 301));
        c(runtime, SelectAttribute(runtime, context, 302));
        ApplyToChildElements(runtime, context, 303, 300);
    }

    private static void cn(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 298));
    }

    // instEducativas
    private static void co(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 25));
        b(runtime, SelectAttribute(runtime, context, 304));
        b(runtime, SelectAttribute(runtime, context, 201));
        b(runtime, SelectAttribute(runtime, context, 305));
        b(runtime, SelectAttribute(runtime, context, 306));
        c(runtime, SelectAttribute(runtime, context, 307));
    }

    // VentaVehiculos (namespace 309)
    private static void cp(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 25));
        b(runtime, SelectAttribute(runtime, context, 44));
        b(runtime, SelectAttribute(runtime, context, 308));
        ApplyToChildElements(runtime, context, 229, 309);
    }

    private static void cq(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 230));
        b(runtime, SelectAttribute(runtime, context, 160));
        c(runtime, SelectAttribute(runtime, context, 231));
    }

    // PorCuentadeTerceros (namespace 311); filters 0..3 pick nodes at any depth.
    private static void cr(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 25));
        b(runtime, SelectAttribute(runtime, context, 161));
        c(runtime, SelectAttribute(runtime, context, 163));
        ApplyToDescendants(runtime, context, 0, -1);
        ApplyToDescendants(runtime, context, 1, -1);
        ApplyToChildElements(runtime, context, 312, 311);
        ApplyToDescendants(runtime, context, 2, 313);
        ApplyToDescendants(runtime, context, 3, 9);
    }

    // Each descendant matching the filter, or, given a name, each of its children with that name.
    private static void ApplyToDescendants(XmlQueryRuntime runtime, XPathNavigator context, int filterIndex, int childNameIndex) {
        DescendantIterator descendants = default(DescendantIterator);
        descendants.Create(context, runtime.GetNameFilter(filterIndex), false);
        while (descendants.MoveNext()) {
            if (childNameIndex < 0) {
                dt(runtime, descendants.Current);
            }
            else {
                ApplyToChildElements(runtime, descendants.Current, childNameIndex, 311);
            }
        }
    }

    private static void cs(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 176));
        b(runtime, SelectAttribute(runtime, context, 165));
    }

    // Pagos 1.0: Impuestos, Retenciones, Traslados, Retencion, Traslado (namespace 326)
    private static void da(XmlQueryRuntime runtime, XPathNavigator context) {
        c(runtime, SelectAttribute(runtime, context, 127));
        c(runtime, SelectAttribute(runtime, context, 351));
        ApplyToChildElements(runtime, context, 314, 326);
        ApplyToChildElements(runtime, context, 22, 326);
    }

    private static void db(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyToChildElements(runtime, context, 313, 326);
    }

    private static void dc(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyToChildElements(runtime, context, 9, 326);
    }

    private static void dd(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 23));
        b(runtime, SelectAttribute(runtime, context, 21));
    }

    private static void de(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 23));
        b(runtime, SelectAttribute(runtime, context, 352));
        b(runtime, SelectAttribute(runtime, context, 353));
        b(runtime, SelectAttribute(runtime, context, 21));
    }

    // "/": the original string is framed by "|" and "||".
    private static void df(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        output.WriteString("|");
        XPathNavigator root = SyncToNavigator(null, current);
        root.MoveToRoot();
        ApplyToChildElements(runtime, root, 354, 355);
        output.WriteString("||");
    }

    // cfdi:Comprobante (namespace 355)
    private static void dg(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 0));
        c(runtime, SelectAttribute(runtime, context, 257));
        c(runtime, SelectAttribute(runtime, context, 142));
        b(runtime, SelectAttribute(runtime, context, 11));
        c(runtime, SelectAttribute(runtime, context, 356));
        b(runtime, SelectAttribute(runtime, context, 357));
        c(runtime, SelectAttribute(runtime, context, 358));
        b(runtime, SelectAttribute(runtime, context, 4));
        c(runtime, SelectAttribute(runtime, context, 359));
        b(runtime, SelectAttribute(runtime, context, 360));
        c(runtime, SelectAttribute(runtime, context, 361));
        b(runtime, SelectAttribute(runtime, context, 5));
        b(runtime, SelectAttribute(runtime, context, 362));
        c(runtime, SelectAttribute(runtime, context, 363));
        b(runtime, SelectAttribute(runtime, context, 364));
        c(runtime, SelectAttribute(runtime, context, 365));
        ApplyToChildElements(runtime, context, 366, 355);
        ApplyToChildElements(runtime, context, 65, 355);
        ApplyToChildElements(runtime, context, 67, 355);
        ApplyToChildElements(runtime, context, 6, 355);
        ApplyToChildElements(runtime, context, 342, 355);
        ApplyToChildElements(runtime, context, 367, 355);
    }

    private static void dh(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 368));
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(369), runtime.GetAtomizedName(355));
        while (children.MoveNext()) {
            b(runtime, SelectAttribute(runtime, children.Current, 370));
        }
    }

    private static void di(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 12));
        c(runtime, SelectAttribute(runtime, context, 208));
        b(runtime, SelectAttribute(runtime, context, 371));
    }

    private static void dj(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 12));
        c(runtime, SelectAttribute(runtime, context, 208));
        c(runtime, SelectAttribute(runtime, context, 284));
        c(runtime, SelectAttribute(runtime, context, 283));
        b(runtime, SelectAttribute(runtime, context, 372));
    }

    private static void dk(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyToChildElements(runtime, context, 108, 355);
    }
}
