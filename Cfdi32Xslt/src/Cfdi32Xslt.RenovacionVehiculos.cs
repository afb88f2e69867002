/*
 * Walks an XPath context node and hands parts of it to helpers in a fixed order: selected
 * attributes go to b or c, and matching child elements go to et. Each integer argument is an index
 * into the runtime's atomized-name table, so the same number names the same attribute or element
 * in every method. ProcessChildElements is the shared loop for child elements. The other methods
 * differ only in which indexes they pass and whether b or c receives each attribute.
 */
#pragma warning disable 1591

using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi32Xslt {

    /// <summary>
    /// Builds an ElementContentIterator over the context's child elements whose local name and
    /// namespace come from the two table indexes, then passes each match to et in document order.
    /// If no child matches, et is never called.
    /// </summary>
    private static void ProcessChildElements(XmlQueryRuntime runtime, XPathNavigator context, int localNameIndex, int namespaceIndex) {
        ElementContentIterator children = default(ElementContentIterator);
        // The iterator is a struct, so it must be set up with Create before MoveNext is used.
        children.Create(context, runtime.GetAtomizedName(localNameIndex), runtime.GetAtomizedName(namespaceIndex));
        while (children.MoveNext()) {
            et(runtime, children.Current);
        }
    }

    private static void cn(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 278));
        // All children named by index 281 are processed before any named by 280, whatever their
        // order in the document. Both lookups use namespace index 276.
        ProcessChildElements(runtime, context, 281, 276);
        ProcessChildElements(runtime, context, 280, 276);
    }

    private static void co(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 282));
        b(runtime, SelectAttribute(runtime, context, 283));
        b(runtime, SelectAttribute(runtime, context, 258));
        b(runtime, SelectAttribute(runtime, context, 259));
        b(runtime, SelectAttribute(runtime, context, 178));
        // Attributes 260, 246 and 261 go to c rather than b, and cp and cq do the same for 260.
        c(runtime, SelectAttribute(runtime, context, 260));
        c(runtime, SelectAttribute(runtime, context, 246));
        c(runtime, SelectAttribute(runtime, context, 261));
        b(runtime, SelectAttribute(runtime, context, 262));
        c(runtime, SelectAttribute(runtime, context, 263));
        b(runtime, SelectAttribute(runtime, context, 264));
        c(runtime, SelectAttribute(runtime, context, 284));
        c(runtime, SelectAttribute(runtime, context, 267));
        c(runtime, SelectAttribute(runtime, context, 285));
        b(runtime, SelectAttribute(runtime, context, 286));
    }

    private static void cp(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 178));
        c(runtime, SelectAttribute(runtime, context, 260));
        b(runtime, SelectAttribute(runtime, context, 262));
        c(runtime, SelectAttribute(runtime, context, 81));
    }

    private static void cq(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 282));
        b(runtime, SelectAttribute(runtime, context, 283));
        b(runtime, SelectAttribute(runtime, context, 258));
        b(runtime, SelectAttribute(runtime, context, 259));
        b(runtime, SelectAttribute(runtime, context, 178));
        c(runtime, SelectAttribute(runtime, context, 260));
        c(runtime, SelectAttribute(runtime, context, 246));
        c(runtime, SelectAttribute(runtime, context, 261));
        b(runtime, SelectAttribute(runtime, context, 262));
        c(runtime, SelectAttribute(runtime, context, 263));
        b(runtime, SelectAttribute(runtime, context, 264));
        // cq matches co's first eleven calls, then inserts attribute 287. It also sends 284, 267
        // and 285 to b, where co sends them to c.
        b(runtime, SelectAttribute(runtime, context, 287));
        b(runtime, SelectAttribute(runtime, context, 284));
        b(runtime, SelectAttribute(runtime, context, 267));
        b(runtime, SelectAttribute(runtime, context, 285));
        b(runtime, SelectAttribute(runtime, context, 286));
    }

    private static void cr(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 86));
        b(runtime, SelectAttribute(runtime, context, 288));
    }

    private static void cs(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 86));
        b(runtime, SelectAttribute(runtime, context, 289));
        b(runtime, SelectAttribute(runtime, context, 290));
        b(runtime, SelectAttribute(runtime, context, 291));
        b(runtime, SelectAttribute(runtime, context, 118));
        // Child elements are handled only after all five attributes, in namespace 292.
        ProcessChildElements(runtime, context, 5, 292);
    }

    private static void ct(XmlQueryRuntime runtime, XPathNavigator context) {
        // ct and cu read no attributes and differ only in the element-name index.
        ProcessChildElements(runtime, context, 7, 292);
    }

    private static void cu(XmlQueryRuntime runtime, XPathNavigator context) {
        ProcessChildElements(runtime, context, 8, 292);
    }
}
#pragma warning restore 1591
