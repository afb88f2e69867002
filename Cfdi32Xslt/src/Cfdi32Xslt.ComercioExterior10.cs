/*
 * Walks one XML context node with the XSLT runtime and emits nothing itself. Each of the
 * two-letter methods reads a fixed list of the node's attributes by index and passes each one to
 * one of two attribute handlers. Some of them then apply templates to child elements picked by a
 * local-name index and a namespace index. The calls run in the order written, so whatever the
 * handlers and templates produce follows that order, not the attribute order in the document.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi32Xslt {
    // ApplyAttributeTemplate es c (Opcional), ApplyAlternateAttributeTemplate es b (Requerido), ApplyTemplates es et.
    private static void ApplyAttributeTemplate(XmlQueryRuntime runtime, XmlQueryNodeSequence value) => c(runtime, value);
    private static void ApplyAlternateAttributeTemplate(XmlQueryRuntime runtime, XmlQueryNodeSequence value) => b(runtime, value);
    private static void ApplyTemplates(XmlQueryRuntime runtime, XPathNavigator current) => et(runtime, current);

    /// <summary>
    /// Turns the two indexes into atomized names through the runtime's name table, then applies
    /// templates to every child element of context that matches both names, in document order.
    /// </summary>
    private static void ApplyTemplatesToChildren(XmlQueryRuntime runtime, XPathNavigator context, int localNameIndex, int namespaceIndex) {
        // ElementContentIterator is a struct, so it starts as default and must be set up by Create
        // before the first MoveNext.
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(localNameIndex), runtime.GetAtomizedName(namespaceIndex));
        // MoveNext returns false once no matching child is left, so a node with no matching
        // children causes no template call at all.
        while (children.MoveNext()) {
            ApplyTemplates(runtime, children.Current);
        }
    }

    private static void df(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 142));
        // Index 324 goes to the alternate handler here but to ApplyAttributeTemplate in dg, so the
        // handler depends on the calling method, not on the attribute.
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 324));
    }

    private static void dg(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 324));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 294));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 142));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 78));
        // Attributes are handled before any child, so the child templates run only after all four
        // attributes are processed.
        ApplyTemplatesToChildren(runtime, context, 325, 321);
    }

    private static void dh(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyTemplatesToChildren(runtime, context, 326, 321);
    }

    private static void di(XmlQueryRuntime runtime, XPathNavigator context) {
        // Ten attributes are handled in a fixed order, with the alternate handler at the first
        // position and the last three.
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 209));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 327));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 328));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 212));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 213));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 214));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 215));
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 216));
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 217));
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 218));
    }

    private static void dj(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 297));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 329));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 330));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 331));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 332));
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 333));
        // The child templates run once the six attributes are done, for children with local-name
        // index 334 in namespace 321.
        ApplyTemplatesToChildren(runtime, context, 334, 321);
    }

    private static void dk(XmlQueryRuntime runtime, XPathNavigator context) {
        // The alternate handler takes only the first of the four attributes.
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 258));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 260));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 335));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 336));
    }

    private static void dl(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 86));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 337));
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 289));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 312));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 313));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 314));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 315));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 316));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 317));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 318));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 319));
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 320));
        // Each call scans all children again for a single name, so every child of one name is
        // handled before any child of the next. With children A, B, A in the document, both A
        // children come before B.
        ApplyTemplatesToChildren(runtime, context, 138, 338);
        ApplyTemplatesToChildren(runtime, context, 339, 338);
        ApplyTemplatesToChildren(runtime, context, 140, 338);
        ApplyTemplatesToChildren(runtime, context, 322, 338);
        ApplyTemplatesToChildren(runtime, context, 323, 338);
    }

    private static void dm(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyAttributeTemplate(runtime, SelectAttribute(runtime, context, 142));
        // Index 325 is paired with namespace 338 here but with 321 in dg, so the
        // same local name selects children in different namespaces.
        ApplyTemplatesToChildren(runtime, context, 325, 338);
    }

    private static void dn(XmlQueryRuntime runtime, XPathNavigator context) {
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 324));
        // Both attributes go to the alternate handler, unlike dg, which sends 324 to
        // ApplyAttributeTemplate.
        ApplyAlternateAttributeTemplate(runtime, SelectAttribute(runtime, context, 340));
    }
}
