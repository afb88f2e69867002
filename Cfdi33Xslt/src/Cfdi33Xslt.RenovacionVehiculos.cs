/*
 * Passes selected attributes of a node, one sequence per attribute, to the helpers b or c in a
 * fixed order, and in bx also hands matching child elements to dt. AttributeOf builds each
 * sequence, holding the attribute or nothing, so the helpers still run once per listed attribute
 * when it is absent.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi33Xslt
{
    /// <summary>
    /// Shares its first eleven calls with bw; after those it passes indices 252 to 254 to c where
    /// bw uses b, and it has no entry for 256.
    /// </summary>
    private static void bu(XmlQueryRuntime s, XPathNavigator node)
    {
        b(s, AttributeOf(s, node, 243));
        b(s, AttributeOf(s, node, 244));
        b(s, AttributeOf(s, node, 245));
        b(s, AttributeOf(s, node, 246));
        b(s, AttributeOf(s, node, 136));
        c(s, AttributeOf(s, node, 247));
        c(s, AttributeOf(s, node, 227));
        c(s, AttributeOf(s, node, 248));
        b(s, AttributeOf(s, node, 249));
        c(s, AttributeOf(s, node, 250));
        b(s, AttributeOf(s, node, 251));
        c(s, AttributeOf(s, node, 252));
        c(s, AttributeOf(s, node, 253));
        c(s, AttributeOf(s, node, 254));
        b(s, AttributeOf(s, node, 255));
    }

    /// <summary>
    /// Passes four attributes; index 211 is the only one not shared with bu or bw.
    /// </summary>
    private static void bv(XmlQueryRuntime s, XPathNavigator node)
    {
        b(s, AttributeOf(s, node, 136));
        c(s, AttributeOf(s, node, 247));
        b(s, AttributeOf(s, node, 249));
        c(s, AttributeOf(s, node, 211));
    }

    private static void bw(XmlQueryRuntime s, XPathNavigator node)
    {
        b(s, AttributeOf(s, node, 243));
        b(s, AttributeOf(s, node, 244));
        b(s, AttributeOf(s, node, 245));
        b(s, AttributeOf(s, node, 246));
        b(s, AttributeOf(s, node, 136));
        c(s, AttributeOf(s, node, 247));
        c(s, AttributeOf(s, node, 227));
        c(s, AttributeOf(s, node, 248));
        b(s, AttributeOf(s, node, 249));
        c(s, AttributeOf(s, node, 250));
        b(s, AttributeOf(s, node, 251));
        b(s, AttributeOf(s, node, 256));
        b(s, AttributeOf(s, node, 252));
        b(s, AttributeOf(s, node, 253));
        b(s, AttributeOf(s, node, 254));
        b(s, AttributeOf(s, node, 255));
    }

    private static void bx(XmlQueryRuntime s, XPathNavigator node)
    {
        b(s, AttributeOf(s, node, 0));
        b(s, AttributeOf(s, node, 257));
        b(s, AttributeOf(s, node, 258));

        // Every child matching the first name is handled before any child matching the second, not
        // in document order.
        ElementContentIterator firstChildren = default;
        firstChildren.Create(node, s.GetAtomizedName(259), s.GetAtomizedName(260));
        while (firstChildren.MoveNext())
        {
            dt(s, firstChildren.Current);
        }

        ElementContentIterator secondChildren = default;
        secondChildren.Create(node, s.GetAtomizedName(229), s.GetAtomizedName(260));
        while (secondChildren.MoveNext())
        {
            dt(s, secondChildren.Current);
        }
    }

    // Returns a sequence holding the named attribute (empty namespace) of the node, or an empty sequence.
    private static XmlQueryNodeSequence AttributeOf(XmlQueryRuntime s, XPathNavigator node, int localNameIndex)
    {
        XmlQueryNodeSequence result = XmlQueryNodeSequence.CreateOrReuse(null);
        // Works on a separate navigator, so moving to the attribute leaves the caller's node where
        // it was.
        XPathNavigator navigator = SyncToNavigator(null, node);
        // When the attribute is absent the move fails and the sequence returns empty, never null.
        if (navigator.MoveToAttribute(s.GetAtomizedName(localNameIndex), s.GetAtomizedName(1)))
        {
            result.AddClone(navigator);
        }
        return result;
    }
}
