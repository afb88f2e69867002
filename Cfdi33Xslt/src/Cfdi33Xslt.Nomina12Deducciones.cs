/*
 * Walks an XML document node by node, reading named attributes of the current node and handing
 * them to b or c, and passing matching child elements to dt. Local names and namespaces are looked
 * up by index in the runtime's atomized name table, and every attribute lookup uses the name at
 * index 1 as its namespace. The order of calls inside each method sets the order in which
 * attributes and children are handed on.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi33Xslt {
    /// <summary>
    /// Returns a sequence holding at most one node. It holds a clone of the navigator moved onto
    /// the attribute if the attribute exists, and it is empty otherwise, so callers receive an
    /// empty sequence rather than null for a missing attribute.
    /// </summary>
    private static XmlQueryNodeSequence SelectOwnAttribute(XmlQueryRuntime runtime, XPathNavigator current, int localNameIndex) {
        XmlQueryNodeSequence sequence = XmlQueryNodeSequence.CreateOrReuse(null);
        XPathNavigator navigator = SyncToNavigator(null, current);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(localNameIndex), runtime.GetAtomizedName(1))) {
            // The node is cloned, so later moves of the navigator do not change the stored node.
            sequence.AddClone(navigator);
        }
        return sequence;
    }
    /// <summary>
    /// Visits only direct child elements whose local name and namespace match both indexes, and
    /// calls dt once for each in document order. If none match, nothing is called.
    /// </summary>
    private static void ApplyToChildElements(XmlQueryRuntime runtime, XPathNavigator current, int localNameIndex, int namespaceIndex) {
        // The iterator is a struct, so Create must run before the first MoveNext.
        ElementContentIterator children = default;
        children.Create(current, runtime.GetAtomizedName(localNameIndex), runtime.GetAtomizedName(namespaceIndex));
        while (children.MoveNext()) {
            dt(runtime, children.Current);
        }
    }
    /// <summary>
    /// Attributes are passed in the order 123, 124, 125, 121, 122, so the output follows this call
    /// order rather than index order.
    /// </summary>
    private static void ac(XmlQueryRuntime runtime, XPathNavigator current) {
        b(runtime, SelectOwnAttribute(runtime, current, 123));
        b(runtime, SelectOwnAttribute(runtime, current, 124));
        b(runtime, SelectOwnAttribute(runtime, current, 125));
        b(runtime, SelectOwnAttribute(runtime, current, 121));
        b(runtime, SelectOwnAttribute(runtime, current, 122));
    }
    private static void ad(XmlQueryRuntime runtime, XPathNavigator current) {
        c(runtime, SelectOwnAttribute(runtime, current, 126));
        c(runtime, SelectOwnAttribute(runtime, current, 127));
        // The child elements are handled only after both attributes of the current node.
        ApplyToChildElements(runtime, current, 128, 66);
    }
    private static void ae(XmlQueryRuntime runtime, XPathNavigator current) {
        b(runtime, SelectOwnAttribute(runtime, current, 129));
        b(runtime, SelectOwnAttribute(runtime, current, 107));
        b(runtime, SelectOwnAttribute(runtime, current, 108));
        b(runtime, SelectOwnAttribute(runtime, current, 21));
    }
    private static void af(XmlQueryRuntime runtime, XPathNavigator current) {
        ApplyToChildElements(runtime, current, 130, 66);
    }
    private static void ag(XmlQueryRuntime runtime, XPathNavigator current) {
        b(runtime, SelectOwnAttribute(runtime, current, 131));
        b(runtime, SelectOwnAttribute(runtime, current, 107));
        b(runtime, SelectOwnAttribute(runtime, current, 108));
        b(runtime, SelectOwnAttribute(runtime, current, 21));
        // Every matching 132 child is processed before any 133 child, whatever their interleaving
        // in the document.
        ApplyToChildElements(runtime, current, 132, 66);
        ApplyToChildElements(runtime, current, 133, 66);
    }
    private static void ah(XmlQueryRuntime runtime, XPathNavigator current) {
        b(runtime, SelectOwnAttribute(runtime, current, 134));
    }
    private static void ai(XmlQueryRuntime runtime, XPathNavigator current) {
        b(runtime, SelectOwnAttribute(runtime, current, 135));
        b(runtime, SelectOwnAttribute(runtime, current, 136));
        b(runtime, SelectOwnAttribute(runtime, current, 137));
    }
    private static void aj(XmlQueryRuntime runtime, XPathNavigator current) {
        ApplyToChildElements(runtime, current, 138, 66);
    }
    private static void ak(XmlQueryRuntime runtime, XPathNavigator current) {
        b(runtime, SelectOwnAttribute(runtime, current, 139));
        b(runtime, SelectOwnAttribute(runtime, current, 140));
        c(runtime, SelectOwnAttribute(runtime, current, 141));
    }
    private static void al(XmlQueryRuntime runtime, XPathNavigator current) {
        // Index 0 serves here as an attribute local name, as it does in am and an.
        b(runtime, SelectOwnAttribute(runtime, current, 0));
        b(runtime, SelectOwnAttribute(runtime, current, 142));
    }
    private static void am(XmlQueryRuntime runtime, XPathNavigator current) {
        b(runtime, SelectOwnAttribute(runtime, current, 0));
        b(runtime, SelectOwnAttribute(runtime, current, 143));
        b(runtime, SelectOwnAttribute(runtime, current, 144));
        b(runtime, SelectOwnAttribute(runtime, current, 145));
        b(runtime, SelectOwnAttribute(runtime, current, 146));
        b(runtime, SelectOwnAttribute(runtime, current, 147));
        b(runtime, SelectOwnAttribute(runtime, current, 148));
    }
    private static void an(XmlQueryRuntime runtime, XPathNavigator current) {
        b(runtime, SelectOwnAttribute(runtime, current, 0));
        b(runtime, SelectOwnAttribute(runtime, current, 149));
        // These child elements are matched in the namespace at index 151, unlike the 66 used in
        // the earlier methods; ao does the same.
        ApplyToChildElements(runtime, current, 150, 151);
    }
    private static void ao(XmlQueryRuntime runtime, XPathNavigator current) {
        b(runtime, SelectOwnAttribute(runtime, current, 152));
        ApplyToChildElements(runtime, current, 153, 151);
    }
    private static void ap(XmlQueryRuntime runtime, XPathNavigator current) {
        b(runtime, SelectOwnAttribute(runtime, current, 154));
        b(runtime, SelectOwnAttribute(runtime, current, 21));
    }
}
