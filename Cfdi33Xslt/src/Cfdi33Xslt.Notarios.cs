/*
 * Hands chosen attributes and child elements of the current node, in a fixed order, to helper
 * routines elsewhere in the partial class. Names are passed as integer indices into the runtime's
 * atomized-name table. SelectAttribute wraps one attribute, if present, in a node sequence, and
 * ProcessChildElements walks matching child elements and passes each to dt. The two-letter methods
 * chain these calls, and their call order sets the order in which results reach b, c and dt.
 */
#pragma warning disable 1591

using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi33Xslt {

    // Functions

    private static XmlQueryNodeSequence SelectAttribute(XmlQueryRuntime runtime, XPathNavigator context, int nameIndex) {
        // A null argument gives a fresh empty sequence, so a missing attribute yields an empty
        // sequence rather than null.
        XmlQueryNodeSequence sequence = XmlQueryNodeSequence.CreateOrReuse(null);
        XPathNavigator navigator = SyncToNavigator(null, context);
        // The attribute is matched by the local name at nameIndex and the namespace name at index
        // 1. On failure the navigator stays where it was and nothing is added.
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(nameIndex), runtime.GetAtomizedName(1))) {
            // AddClone stores a copy, so the sequence keeps the attribute position even if
            // navigator moves later.
            sequence.AddClone(navigator);
        }
        return sequence;
    }

    /// <summary>
    /// Children are matched by the local name at nameIndex and the namespace name at index 179, and
    /// each is passed to dt in document order. If no child matches, dt is not called.
    /// </summary>
    private static void ProcessChildElements(XmlQueryRuntime runtime, XPathNavigator context, int nameIndex) {
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(nameIndex), runtime.GetAtomizedName(179));
        while (children.MoveNext()) {
            dt(runtime, children.Current);
        }
    }

    private static void bb(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 185));
        b(runtime, SelectAttribute(runtime, context, 186));
        c(runtime, SelectAttribute(runtime, context, 187));
        c(runtime, SelectAttribute(runtime, context, 188));
        c(runtime, SelectAttribute(runtime, context, 189));
        c(runtime, SelectAttribute(runtime, context, 190));
        c(runtime, SelectAttribute(runtime, context, 191));
        b(runtime, SelectAttribute(runtime, context, 192));
        b(runtime, SelectAttribute(runtime, context, 193));
        b(runtime, SelectAttribute(runtime, context, 194));
        b(runtime, SelectAttribute(runtime, context, 195));
    }

    private static void bc(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 196));
        b(runtime, SelectAttribute(runtime, context, 197));
        b(runtime, SelectAttribute(runtime, context, 198));
        b(runtime, SelectAttribute(runtime, context, 199));
        b(runtime, SelectAttribute(runtime, context, 200));
    }

    private static void bd(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 201));
        b(runtime, SelectAttribute(runtime, context, 202));
        b(runtime, SelectAttribute(runtime, context, 203));
        c(runtime, SelectAttribute(runtime, context, 204));
    }

    private static void be(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 205));
        // Attribute 205 is handled first. All children named at 206 then come before those named
        // at 207, however they are interleaved in the document.
        ProcessChildElements(runtime, context, 206);
        ProcessChildElements(runtime, context, 207);
    }

    private static void bf(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 208));
        b(runtime, SelectAttribute(runtime, context, 209));
        c(runtime, SelectAttribute(runtime, context, 210));
        b(runtime, SelectAttribute(runtime, context, 211));
        // Name 201 goes to b here and in bd, but to c in bh and bj.
        b(runtime, SelectAttribute(runtime, context, 201));
    }

    /// <summary>
    /// This method only visits child elements named at 212 and reads no attributes of context.
    /// </summary>
    private static void bg(XmlQueryRuntime runtime, XPathNavigator context) {
        ProcessChildElements(runtime, context, 212);
    }

    private static void bh(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 208));
        c(runtime, SelectAttribute(runtime, context, 209));
        c(runtime, SelectAttribute(runtime, context, 210));
        b(runtime, SelectAttribute(runtime, context, 211));
        c(runtime, SelectAttribute(runtime, context, 201));
        b(runtime, SelectAttribute(runtime, context, 213));
    }

    private static void bi(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 205));
        ProcessChildElements(runtime, context, 214);
        ProcessChildElements(runtime, context, 215);
    }

    /// <summary>
    /// This is the same sequence as bh without name 213. Names 209, 210 and 201 go to c rather than
    /// b.
    /// </summary>
    private static void bj(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 208));
        c(runtime, SelectAttribute(runtime, context, 209));
        c(runtime, SelectAttribute(runtime, context, 210));
        b(runtime, SelectAttribute(runtime, context, 211));
        c(runtime, SelectAttribute(runtime, context, 201));
    }

    /// <summary>
    /// Like bg, this method only visits child elements, here those named at 216.
    /// </summary>
    private static void bk(XmlQueryRuntime runtime, XPathNavigator context) {
        ProcessChildElements(runtime, context, 216);
    }
}

#pragma warning restore 1591
