/*
 * Reads named attributes and child elements of the current node in a fixed order. Each looked-up
 * attribute is wrapped in a sequence of zero or one items and passed to b or c. Selected element
 * children are handed one by one to dt. Each of ct through cz lists its names by index into the
 * runtime's atomized name table, so the order of its calls sets the order in which b, c and dt
 * receive nodes.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi33Xslt {

    // Functions
    private static XmlQueryNodeSequence AttributeSequence(XmlQueryRuntime runtime, XPathNavigator navigator, int nameIndex) {
        // The sequence starts empty and stays empty when the attribute is missing, so callers
        // always get a sequence, never null.
        XmlQueryNodeSequence sequence = XmlQueryNodeSequence.CreateOrReuse(null);
        XPathNavigator attribute = SyncToNavigator(null, navigator);
        // Every attribute lookup uses atomized name 1 as its namespace, with only the local name
        // varying by nameIndex; MoveToAttribute returns false when no such attribute exists.
        if (attribute.MoveToAttribute(runtime.GetAtomizedName(nameIndex), runtime.GetAtomizedName(1))) {
            // AddClone stores a clone of the navigator, so the stored item does not follow later
            // moves of attribute.
            sequence.AddClone(attribute);
        }
        return sequence;
    }

    private static void ApplyToChildren(XmlQueryRuntime runtime, XPathNavigator navigator, int nameIndex) {
        ElementContentIterator children = default(ElementContentIterator);
        // Only element children whose local name is at nameIndex and whose namespace is atomized
        // name 326 are matched.
        children.Create(navigator, runtime.GetAtomizedName(nameIndex), runtime.GetAtomizedName(326));
        // Matches go to dt in document order; with no match, dt is never called.
        while (children.MoveNext()) {
            dt(runtime, children.Current);
        }
    }

    private static void ct(XmlQueryRuntime runtime, XPathNavigator navigator) {
        // A missing attribute still causes the call to b, just with an empty sequence, so each
        // call here happens on every node.
        b(runtime, AttributeSequence(runtime, navigator, 176));
        b(runtime, AttributeSequence(runtime, navigator, 177));
        b(runtime, AttributeSequence(runtime, navigator, 165));
    }

    private static void cu(XmlQueryRuntime runtime, XPathNavigator navigator) {
        b(runtime, AttributeSequence(runtime, navigator, 230));
        b(runtime, AttributeSequence(runtime, navigator, 160));
        c(runtime, AttributeSequence(runtime, navigator, 231));
    }

    private static void cv(XmlQueryRuntime runtime, XPathNavigator navigator) {
        b(runtime, AttributeSequence(runtime, navigator, 230));
    }

    private static void cw(XmlQueryRuntime runtime, XPathNavigator navigator) {
        // Ten attributes are read, and some go to b and others to c, in exactly this sequence.
        b(runtime, AttributeSequence(runtime, navigator, 315));
        c(runtime, AttributeSequence(runtime, navigator, 316));
        c(runtime, AttributeSequence(runtime, navigator, 317));
        c(runtime, AttributeSequence(runtime, navigator, 318));
        c(runtime, AttributeSequence(runtime, navigator, 319));
        c(runtime, AttributeSequence(runtime, navigator, 320));
        b(runtime, AttributeSequence(runtime, navigator, 321));
        b(runtime, AttributeSequence(runtime, navigator, 322));
        b(runtime, AttributeSequence(runtime, navigator, 323));
        b(runtime, AttributeSequence(runtime, navigator, 324));
    }

    private static void cx(XmlQueryRuntime runtime, XPathNavigator navigator) {
        b(runtime, AttributeSequence(runtime, navigator, 0));
        // Attribute 0 is passed to b before any child named 325 is visited.
        ApplyToChildren(runtime, navigator, 325);
    }

    private static void cy(XmlQueryRuntime runtime, XPathNavigator navigator) {
        b(runtime, AttributeSequence(runtime, navigator, 58));
        b(runtime, AttributeSequence(runtime, navigator, 327));
        b(runtime, AttributeSequence(runtime, navigator, 328));
        c(runtime, AttributeSequence(runtime, navigator, 329));
        b(runtime, AttributeSequence(runtime, navigator, 330));
        c(runtime, AttributeSequence(runtime, navigator, 331));
        c(runtime, AttributeSequence(runtime, navigator, 332));
        c(runtime, AttributeSequence(runtime, navigator, 333));
        c(runtime, AttributeSequence(runtime, navigator, 334));
        c(runtime, AttributeSequence(runtime, navigator, 335));
        c(runtime, AttributeSequence(runtime, navigator, 336));
        c(runtime, AttributeSequence(runtime, navigator, 337));
        c(runtime, AttributeSequence(runtime, navigator, 338));
        c(runtime, AttributeSequence(runtime, navigator, 339));
        c(runtime, AttributeSequence(runtime, navigator, 340));
        // All children named 341 are processed before any named 342, even when the two kinds are
        // interleaved in the document.
        ApplyToChildren(runtime, navigator, 341);
        ApplyToChildren(runtime, navigator, 342);
    }

    private static void cz(XmlQueryRuntime runtime, XPathNavigator navigator) {
        // cz reads attributes only and does not descend into children.
        b(runtime, AttributeSequence(runtime, navigator, 343));
        c(runtime, AttributeSequence(runtime, navigator, 257));
        c(runtime, AttributeSequence(runtime, navigator, 142));
        b(runtime, AttributeSequence(runtime, navigator, 344));
        c(runtime, AttributeSequence(runtime, navigator, 345));
        b(runtime, AttributeSequence(runtime, navigator, 346));
        c(runtime, AttributeSequence(runtime, navigator, 347));
        c(runtime, AttributeSequence(runtime, navigator, 348));
        c(runtime, AttributeSequence(runtime, navigator, 349));
        c(runtime, AttributeSequence(runtime, navigator, 350));
    }
}
