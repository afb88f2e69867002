/*
 * Looks up named attributes and child elements of an XML node for an XSLT-style transform, using
 * name indexes that the XmlQueryRuntime turns into atomized strings. SelectAttributeNode wraps at
 * most one matching attribute in a node sequence, which the per-element methods hand to b or c in
 * a fixed order. ApplyTemplatesToCce11Children walks the matching child elements and passes each
 * one to et. Attribute names use the namespace at index 1 and child element names use the
 * namespace at index 338, so the two helpers cannot be swapped.
 */
#pragma warning disable 1591
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi32Xslt {

    /// <summary>
    /// Returns an empty sequence when the attribute is missing, so callers get a sequence in either
    /// case. The match needs both the local name and the namespace to be equal, so an attribute
    /// with the same local name in another namespace is skipped. AddClone stores a copy of the
    /// current position.
    /// </summary>
    private static XmlQueryNodeSequence SelectAttributeNode(XmlQueryRuntime runtime, XPathNavigator input, int localNameIndex) {
        XmlQueryNodeSequence seq = XmlQueryNodeSequence.CreateOrReuse((XmlQueryNodeSequence)null);
        XPathNavigator nav = null;
        nav = SyncToNavigator(nav, input);
        if (nav.MoveToAttribute(runtime.GetAtomizedName(localNameIndex), runtime.GetAtomizedName(1))) {
            seq.AddClone(nav);
        }
        return seq;
    }

    private static void ApplyTemplatesToCce11Children(XmlQueryRuntime runtime, XPathNavigator input, int localNameIndex) {
        ElementContentIterator iterator = default(ElementContentIterator);
        // The iterator yields the child elements of input, in document order, whose local name
        // matches the given index and whose namespace matches index 338. If there are no such
        // children, the loop runs zero times.
        iterator.Create(input, runtime.GetAtomizedName(localNameIndex), runtime.GetAtomizedName(338));
        while (iterator.MoveNext()) {
            et(runtime, iterator.Current);
        }
    }

    /// <summary>
    /// Hands over attribute 324 before the children named by 325. dq does the same with attribute
    /// 78 in between, so the two differ only in that extra lookup.
    /// </summary>
    private static void dp(XmlQueryRuntime runtime, XPathNavigator input) {
        c(runtime, SelectAttributeNode(runtime, input, 324));
        ApplyTemplatesToCce11Children(runtime, input, 325);
    }

    private static void dq(XmlQueryRuntime runtime, XPathNavigator input) {
        c(runtime, SelectAttributeNode(runtime, input, 324));
        c(runtime, SelectAttributeNode(runtime, input, 78));
        ApplyTemplatesToCce11Children(runtime, input, 325);
    }

    private static void dr(XmlQueryRuntime runtime, XPathNavigator input) {
        ApplyTemplatesToCce11Children(runtime, input, 326);
    }

    /// <summary>
    /// Each lookup is independent. A missing attribute gives b or c an empty sequence, and the
    /// following lookups still run.
    /// </summary>
    private static void ds(XmlQueryRuntime runtime, XPathNavigator input) {
        b(runtime, SelectAttributeNode(runtime, input, 209));
        c(runtime, SelectAttributeNode(runtime, input, 327));
        c(runtime, SelectAttributeNode(runtime, input, 328));
        c(runtime, SelectAttributeNode(runtime, input, 212));
        c(runtime, SelectAttributeNode(runtime, input, 213));
        c(runtime, SelectAttributeNode(runtime, input, 214));
        c(runtime, SelectAttributeNode(runtime, input, 215));
        b(runtime, SelectAttributeNode(runtime, input, 216));
        b(runtime, SelectAttributeNode(runtime, input, 217));
        b(runtime, SelectAttributeNode(runtime, input, 218));
    }

    private static void dt(XmlQueryRuntime runtime, XPathNavigator input) {
        b(runtime, SelectAttributeNode(runtime, input, 297));
        c(runtime, SelectAttributeNode(runtime, input, 329));
        c(runtime, SelectAttributeNode(runtime, input, 330));
        c(runtime, SelectAttributeNode(runtime, input, 331));
        c(runtime, SelectAttributeNode(runtime, input, 332));
        b(runtime, SelectAttributeNode(runtime, input, 333));
        // The children are processed only after all of this element's attributes have been handed
        // over.
        ApplyTemplatesToCce11Children(runtime, input, 334);
    }

    private static void du(XmlQueryRuntime runtime, XPathNavigator input) {
        b(runtime, SelectAttributeNode(runtime, input, 258));
        c(runtime, SelectAttributeNode(runtime, input, 260));
        c(runtime, SelectAttributeNode(runtime, input, 335));
        c(runtime, SelectAttributeNode(runtime, input, 336));
    }

    private static void dw(XmlQueryRuntime runtime, XPathNavigator input) {
        b(runtime, SelectAttributeNode(runtime, input, 19));
        b(runtime, SelectAttributeNode(runtime, input, 17));
    }

    private static void dx(XmlQueryRuntime runtime, XPathNavigator input) {
        // This is the same sequence as dw, with index 20 placed between 19 and 17.
        b(runtime, SelectAttributeNode(runtime, input, 19));
        b(runtime, SelectAttributeNode(runtime, input, 20));
        b(runtime, SelectAttributeNode(runtime, input, 17));
    }

    private static void dy(XmlQueryRuntime runtime, XPathNavigator input) {
        b(runtime, SelectAttributeNode(runtime, input, 249));
        b(runtime, SelectAttributeNode(runtime, input, 10));
        c(runtime, SelectAttributeNode(runtime, input, 250));
    }

    /// <summary>
    /// Performs only the first lookup of dy, index 249.
    /// </summary>
    private static void dz(XmlQueryRuntime runtime, XPathNavigator input) {
        b(runtime, SelectAttributeNode(runtime, input, 249));
    }

    private static void ea(XmlQueryRuntime runtime, XPathNavigator input) {
        b(runtime, SelectAttributeNode(runtime, input, 346));
        c(runtime, SelectAttributeNode(runtime, input, 347));
        c(runtime, SelectAttributeNode(runtime, input, 348));
        c(runtime, SelectAttributeNode(runtime, input, 349));
        c(runtime, SelectAttributeNode(runtime, input, 350));
        c(runtime, SelectAttributeNode(runtime, input, 351));
        b(runtime, SelectAttributeNode(runtime, input, 352));
        b(runtime, SelectAttributeNode(runtime, input, 353));
        b(runtime, SelectAttributeNode(runtime, input, 354));
        b(runtime, SelectAttributeNode(runtime, input, 355));
    }
}
#pragma warning restore 1591
