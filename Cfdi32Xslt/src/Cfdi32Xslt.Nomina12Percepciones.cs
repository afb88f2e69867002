/*
 * Reads a fixed list of attributes from one element, and in some methods also chosen child
 * elements, and hands each result to a shared handler in a set order. Each of the seven methods
 * takes the runtime and a navigator on the current element. It looks up attributes by local name
 * and namespace, using the runtime's atomized-name table by index, and wraps each result in its
 * own node sequence of zero or one node. Each sequence goes straight to b or c, so the order of
 * lookups in a method is the order of those calls. After that, al, an and ao pass each matching
 * child element to et in document order, while am, ap, aq and ar stop after their attributes. The
 * methods keep nothing between calls; only the runtime passed in is shared.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class Cfdi32Xslt {
    /// <summary>
    /// Handles the largest group here: eighteen attribute lookups on current, each followed by a
    /// call to b or c, then one pass over the child elements named by index 151. The split between
    /// b and c is fixed for each attribute. For example, the first lookup (index 142) goes to b and
    /// the second (index 92) goes to c. Both take the same argument types, so swapping one call for
    /// the other still compiles, and only the routing of that value changes.
    /// </summary>
    private static void al(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        // A sequence variable that starts as default is null, so the CreateOrReuse call below has
        // nothing to reuse.
        XmlQueryNodeSequence sequence1 = default;
        // CreateOrReuse given null builds a new empty sequence, so each attribute gets its own
        // list and no node from an earlier lookup carries into a later call.
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = default;
        // The attribute move is made on the navigator returned here, and current is passed in
        // again for every later lookup. The lookups and the child pass at the end all start from
        // the element that current is on.
        attribute1 = SyncToNavigator(attribute1, current);
        // Every attribute lookup in this file passes index 1 as the namespace and a per-attribute
        // index as the local name. If the attribute is absent, MoveToAttribute returns false and
        // leaves the navigator where it was, so nothing is added and the sequence stays empty.
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(142), runtime.GetAtomizedName(1))) {
            // AddClone stores a copy of the navigator, so the stored node stays on the attribute
            // even if this navigator moves later. The sequence holds at most one node because an
            // element can carry only one attribute with a given name and namespace.
            tail1.AddClone(attribute1);
            tail1 = sequence1;
        }
        // b is called whether or not the attribute was found. A missing attribute still produces a
        // call, with an empty sequence, not a skipped call. The runtime1 alias refers to the same
        // runtime object.
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = default;
        attribute2 = SyncToNavigator(attribute2, current);
        // Same steps with name index 92, but the sequence goes to c. Keep the b/c choice attached
        // to its attribute if lookups are reordered.
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(92), runtime.GetAtomizedName(1))) {
            tail2.AddClone(attribute2);
            tail2 = sequence2;
        }
        c(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator attribute3 = default;
        attribute3 = SyncToNavigator(attribute3, current);
        // The name indices do not rise with position (142, 92, 100, 147, 103, ...). The order of
        // the calls is set by the code, not by the table, so insert a new attribute where it must
        // be handled rather than by index value.
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(100), runtime.GetAtomizedName(1))) {
            tail3.AddClone(attribute3);
            tail3 = sequence3;
        }
        c(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default;
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence tail4 = sequence4;
        XPathNavigator attribute4 = default;
        attribute4 = SyncToNavigator(attribute4, current);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(147), runtime.GetAtomizedName(1))) {
            tail4.AddClone(attribute4);
            tail4 = sequence4;
        }
        c(runtime4, sequence4);
        XmlQueryRuntime runtime5 = runtime;
        XmlQueryNodeSequence sequence5 = default;
        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
        XmlQueryNodeSequence tail5 = sequence5;
        XPathNavigator attribute5 = default;
        attribute5 = SyncToNavigator(attribute5, current);
        // The fifth lookup (index 103) goes back to b after three calls to c. b and c calls are
        // interleaved, so a run of similar blocks cannot be assumed to share one handler.
        if (attribute5.MoveToAttribute(runtime.GetAtomizedName(103), runtime.GetAtomizedName(1))) {
            tail5.AddClone(attribute5);
            tail5 = sequence5;
        }
        b(runtime5, sequence5);
        XmlQueryRuntime runtime6 = runtime;
        XmlQueryNodeSequence sequence6 = default;
        sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
        XmlQueryNodeSequence tail6 = sequence6;
        XPathNavigator attribute6 = default;
        attribute6 = SyncToNavigator(attribute6, current);
        if (attribute6.MoveToAttribute(runtime.GetAtomizedName(148), runtime.GetAtomizedName(1))) {
            tail6.AddClone(attribute6);
            tail6 = sequence6;
        }
        c(runtime6, sequence6);
        XmlQueryRuntime runtime7 = runtime;
        XmlQueryNodeSequence sequence7 = default;
        sequence7 = XmlQueryNodeSequence.CreateOrReuse(sequence7);
        XmlQueryNodeSequence tail7 = sequence7;
        XPathNavigator attribute7 = default;
        attribute7 = SyncToNavigator(attribute7, current);
        if (attribute7.MoveToAttribute(runtime.GetAtomizedName(104), runtime.GetAtomizedName(1))) {
            tail7.AddClone(attribute7);
            tail7 = sequence7;
        }
        c(runtime7, sequence7);
        XmlQueryRuntime runtime8 = runtime;
        XmlQueryNodeSequence sequence8 = default;
        sequence8 = XmlQueryNodeSequence.CreateOrReuse(sequence8);
        XmlQueryNodeSequence tail8 = sequence8;
        XPathNavigator attribute8 = default;
        attribute8 = SyncToNavigator(attribute8, current);
        // Index 91 is read before index 89 in the next block. Reversing these two blocks changes
        // the order of the two b calls.
        if (attribute8.MoveToAttribute(runtime.GetAtomizedName(91), runtime.GetAtomizedName(1))) {
            tail8.AddClone(attribute8);
            tail8 = sequence8;
        }
        b(runtime8, sequence8);
        XmlQueryRuntime runtime9 = runtime;
        XmlQueryNodeSequence sequence9 = default;
        sequence9 = XmlQueryNodeSequence.CreateOrReuse(sequence9);
        XmlQueryNodeSequence tail9 = sequence9;
        XPathNavigator attribute9 = default;
        attribute9 = SyncToNavigator(attribute9, current);
        if (attribute9.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1))) {
            tail9.AddClone(attribute9);
            tail9 = sequence9;
        }
        b(runtime9, sequence9);
        XmlQueryRuntime runtime10 = runtime;
        XmlQueryNodeSequence sequence10 = default;
        sequence10 = XmlQueryNodeSequence.CreateOrReuse(sequence10);
        XmlQueryNodeSequence tail10 = sequence10;
        XPathNavigator attribute10 = default;
        attribute10 = SyncToNavigator(attribute10, current);
        if (attribute10.MoveToAttribute(runtime.GetAtomizedName(97), runtime.GetAtomizedName(1))) {
            tail10.AddClone(attribute10);
            tail10 = sequence10;
        }
        c(runtime10, sequence10);
        XmlQueryRuntime runtime11 = runtime;
        XmlQueryNodeSequence sequence11 = default;
        sequence11 = XmlQueryNodeSequence.CreateOrReuse(sequence11);
        XmlQueryNodeSequence tail11 = sequence11;
        XPathNavigator attribute11 = default;
        attribute11 = SyncToNavigator(attribute11, current);
        if (attribute11.MoveToAttribute(runtime.GetAtomizedName(102), runtime.GetAtomizedName(1))) {
            tail11.AddClone(attribute11);
            tail11 = sequence11;
        }
        c(runtime11, sequence11);
        XmlQueryRuntime runtime12 = runtime;
        XmlQueryNodeSequence sequence12 = default;
        sequence12 = XmlQueryNodeSequence.CreateOrReuse(sequence12);
        XmlQueryNodeSequence tail12 = sequence12;
        XPathNavigator attribute12 = default;
        attribute12 = SyncToNavigator(attribute12, current);
        if (attribute12.MoveToAttribute(runtime.GetAtomizedName(107), runtime.GetAtomizedName(1))) {
            tail12.AddClone(attribute12);
            tail12 = sequence12;
        }
        c(runtime12, sequence12);
        XmlQueryRuntime runtime13 = runtime;
        XmlQueryNodeSequence sequence13 = default;
        sequence13 = XmlQueryNodeSequence.CreateOrReuse(sequence13);
        XmlQueryNodeSequence tail13 = sequence13;
        XPathNavigator attribute13 = default;
        attribute13 = SyncToNavigator(attribute13, current);
        if (attribute13.MoveToAttribute(runtime.GetAtomizedName(105), runtime.GetAtomizedName(1))) {
            tail13.AddClone(attribute13);
            tail13 = sequence13;
        }
        // Each block makes its own navigator and sequence, so a missing attribute here (index 105)
        // cannot empty or change the sequences built before or after it.
        b(runtime13, sequence13);
        XmlQueryRuntime runtime14 = runtime;
        XmlQueryNodeSequence sequence14 = default;
        sequence14 = XmlQueryNodeSequence.CreateOrReuse(sequence14);
        XmlQueryNodeSequence tail14 = sequence14;
        XPathNavigator attribute14 = default;
        attribute14 = SyncToNavigator(attribute14, current);
        if (attribute14.MoveToAttribute(runtime.GetAtomizedName(99), runtime.GetAtomizedName(1))) {
            tail14.AddClone(attribute14);
            tail14 = sequence14;
        }
        c(runtime14, sequence14);
        XmlQueryRuntime runtime15 = runtime;
        XmlQueryNodeSequence sequence15 = default;
        sequence15 = XmlQueryNodeSequence.CreateOrReuse(sequence15);
        XmlQueryNodeSequence tail15 = sequence15;
        XPathNavigator attribute15 = default;
        attribute15 = SyncToNavigator(attribute15, current);
        if (attribute15.MoveToAttribute(runtime.GetAtomizedName(149), runtime.GetAtomizedName(1))) {
            tail15.AddClone(attribute15);
            tail15 = sequence15;
        }
        c(runtime15, sequence15);
        XmlQueryRuntime runtime16 = runtime;
        XmlQueryNodeSequence sequence16 = default;
        sequence16 = XmlQueryNodeSequence.CreateOrReuse(sequence16);
        XmlQueryNodeSequence tail16 = sequence16;
        XPathNavigator attribute16 = default;
        attribute16 = SyncToNavigator(attribute16, current);
        if (attribute16.MoveToAttribute(runtime.GetAtomizedName(106), runtime.GetAtomizedName(1))) {
            tail16.AddClone(attribute16);
            tail16 = sequence16;
        }
        c(runtime16, sequence16);
        XmlQueryRuntime runtime17 = runtime;
        XmlQueryNodeSequence sequence17 = default;
        sequence17 = XmlQueryNodeSequence.CreateOrReuse(sequence17);
        XmlQueryNodeSequence tail17 = sequence17;
        XPathNavigator attribute17 = default;
        attribute17 = SyncToNavigator(attribute17, current);
        if (attribute17.MoveToAttribute(runtime.GetAtomizedName(108), runtime.GetAtomizedName(1))) {
            tail17.AddClone(attribute17);
            tail17 = sequence17;
        }
        c(runtime17, sequence17);
        XmlQueryRuntime runtime18 = runtime;
        XmlQueryNodeSequence sequence18 = default;
        sequence18 = XmlQueryNodeSequence.CreateOrReuse(sequence18);
        XmlQueryNodeSequence tail18 = sequence18;
        XPathNavigator attribute18 = default;
        attribute18 = SyncToNavigator(attribute18, current);
        // The last attribute lookup (index 150) goes to b and finishes the attribute phase. Every
        // attribute call has been made before any child element reaches et.
        if (attribute18.MoveToAttribute(runtime.GetAtomizedName(150), runtime.GetAtomizedName(1))) {
            tail18.AddClone(attribute18);
            tail18 = sequence18;
        }
        b(runtime18, sequence18);
        // ElementContentIterator is a struct, so default gives a value that Create then sets up
        // with the parent navigator, the child local name (index 151) and the child namespace
        // (index 139). Only direct child elements with that exact name are visited; text and other
        // elements are skipped.
        ElementContentIterator children1 = default;
        // MoveNext returns false once no further matching child is left. An element with no such
        // child leads to no call to et, and several matches are passed one by one in document
        // order, each with the same runtime.
        children1.Create(current, runtime.GetAtomizedName(151), runtime.GetAtomizedName(139));
        while (children1.MoveNext()) et(runtime, children1.Current);
    }

    /// <summary>
    /// Reads two attributes, indices 152 and 153, and passes both to b in that order, with no child
    /// pass. If neither attribute exists, b is still called twice, each time with an empty
    /// sequence.
    /// </summary>
    private static void am(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = default;
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(152), runtime.GetAtomizedName(1))) {
            tail1.AddClone(attribute1);
            tail1 = sequence1;
        }
        // The first b call has finished before the second lookup begins, so b sees the value for
        // index 152 before the value for index 153.
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = default;
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(153), runtime.GetAtomizedName(1))) {
            tail2.AddClone(attribute2);
            tail2 = sequence2;
        }
        // This lookup uses its own sequence and navigator. Index 153 is found or not on its own,
        // whatever happened with index 152.
        b(runtime2, sequence2);
    }

    /// <summary>
    /// Makes five attribute lookups, three sent to c and then two to b, followed by three separate
    /// child passes. Each pass finishes before the next starts, so et gets every child named by
    /// index 119, then every child named by 157, then every child named by 158. For example, with
    /// children in the document order A(157), B(119), C(158), D(119), et receives B, D, A, C.
    /// </summary>
    private static void an(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = default;
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(154), runtime.GetAtomizedName(1))) {
            tail1.AddClone(attribute1);
            tail1 = sequence1;
        }
        // The first three lookups here (indices 154, 155, 156) go to c.
        c(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = default;
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(155), runtime.GetAtomizedName(1))) {
            tail2.AddClone(attribute2);
            tail2 = sequence2;
        }
        c(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator attribute3 = default;
        attribute3 = SyncToNavigator(attribute3, current);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(156), runtime.GetAtomizedName(1))) {
            tail3.AddClone(attribute3);
            tail3 = sequence3;
        }
        c(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default;
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence tail4 = sequence4;
        XPathNavigator attribute4 = default;
        attribute4 = SyncToNavigator(attribute4, current);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(115), runtime.GetAtomizedName(1))) {
            tail4.AddClone(attribute4);
            tail4 = sequence4;
        }
        // From this lookup on, the sequences go to b. Index 115 is the first one sent to b in this
        // method.
        b(runtime4, sequence4);
        XmlQueryRuntime runtime5 = runtime;
        XmlQueryNodeSequence sequence5 = default;
        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
        XmlQueryNodeSequence tail5 = sequence5;
        XPathNavigator attribute5 = default;
        attribute5 = SyncToNavigator(attribute5, current);
        if (attribute5.MoveToAttribute(runtime.GetAtomizedName(116), runtime.GetAtomizedName(1))) {
            tail5.AddClone(attribute5);
            tail5 = sequence5;
        }
        b(runtime5, sequence5);
        // The first child pass starts only after all five attribute calls are done. It matches the
        // name at index 119 in the same namespace index, 139, that the other child passes in this
        // file use.
        ElementContentIterator children1 = default;
        children1.Create(current, runtime.GetAtomizedName(119), runtime.GetAtomizedName(139));
        while (children1.MoveNext()) et(runtime, children1.Current);
        // This is a new iterator created from current, not a continuation of the previous one. It
        // scans all children again from the start, keeping only those named by index 157.
        ElementContentIterator children2 = default;
        children2.Create(current, runtime.GetAtomizedName(157), runtime.GetAtomizedName(139));
        while (children2.MoveNext()) et(runtime, children2.Current);
        // The third pass covers children named by index 158. A child whose name matches none of
        // the three indices never reaches et from this method.
        ElementContentIterator children3 = default;
        children3.Create(current, runtime.GetAtomizedName(158), runtime.GetAtomizedName(139));
        while (children3.MoveNext()) et(runtime, children3.Current);
    }

    /// <summary>
    /// Makes five attribute lookups, all sent to b, then two child passes: first over children
    /// named by index 159, then over those named by 130. Index 130 also appears in aq as an
    /// attribute name. An index alone does not say whether a name is used for an element or an
    /// attribute; that depends on whether it goes to MoveToAttribute or to
    /// ElementContentIterator.Create.
    /// </summary>
    private static void ao(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = default;
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(120), runtime.GetAtomizedName(1))) {
            tail1.AddClone(attribute1);
            tail1 = sequence1;
        }
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = default;
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(121), runtime.GetAtomizedName(1))) {
            tail2.AddClone(attribute2);
            tail2 = sequence2;
        }
        b(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator attribute3 = default;
        attribute3 = SyncToNavigator(attribute3, current);
        // Index 83 sits among indices in the 120s in this method. As elsewhere, the position of
        // the block, not the index value, decides when b sees it.
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1))) {
            tail3.AddClone(attribute3);
            tail3 = sequence3;
        }
        b(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default;
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence tail4 = sequence4;
        XPathNavigator attribute4 = default;
        attribute4 = SyncToNavigator(attribute4, current);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(122), runtime.GetAtomizedName(1))) {
            tail4.AddClone(attribute4);
            tail4 = sequence4;
        }
        b(runtime4, sequence4);
        XmlQueryRuntime runtime5 = runtime;
        XmlQueryNodeSequence sequence5 = default;
        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
        XmlQueryNodeSequence tail5 = sequence5;
        XPathNavigator attribute5 = default;
        attribute5 = SyncToNavigator(attribute5, current);
        if (attribute5.MoveToAttribute(runtime.GetAtomizedName(123), runtime.GetAtomizedName(1))) {
            tail5.AddClone(attribute5);
            tail5 = sequence5;
        }
        b(runtime5, sequence5);
        // The child pass uses namespace index 139, not index 1 as the attribute lookups do.
        // Changing one of these does not change the other.
        ElementContentIterator children1 = default;
        children1.Create(current, runtime.GetAtomizedName(159), runtime.GetAtomizedName(139));
        while (children1.MoveNext()) et(runtime, children1.Current);
        // All children named by index 159 have reached et before any child named by index 130,
        // even when the two kinds are mixed in the document.
        ElementContentIterator children2 = default;
        children2.Create(current, runtime.GetAtomizedName(130), runtime.GetAtomizedName(139));
        while (children2.MoveNext()) et(runtime, children2.Current);
    }

    /// <summary>
    /// Reads attributes at indices 160 and 161 and sends each to b, with no child pass. Like am, it
    /// always makes exactly two b calls, whether the attributes exist or not.
    /// </summary>
    private static void ap(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = default;
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(160), runtime.GetAtomizedName(1))) {
            tail1.AddClone(attribute1);
            tail1 = sequence1;
        }
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = default;
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(161), runtime.GetAtomizedName(1))) {
            tail2.AddClone(attribute2);
            tail2 = sequence2;
        }
        b(runtime2, sequence2);
    }

    /// <summary>
    /// Makes four attribute lookups, all sent to b, and visits no children. The third lookup uses
    /// index 130 as an attribute name, while ao uses the same index as a child element name.
    /// </summary>
    private static void aq(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = default;
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(131), runtime.GetAtomizedName(1))) {
            tail1.AddClone(attribute1);
            tail1 = sequence1;
        }
        // The b calls follow the index order 131, 132, 130, 133 as written here, not in sorted
        // order.
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = default;
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(132), runtime.GetAtomizedName(1))) {
            tail2.AddClone(attribute2);
            tail2 = sequence2;
        }
        b(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator attribute3 = default;
        attribute3 = SyncToNavigator(attribute3, current);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(130), runtime.GetAtomizedName(1))) {
            tail3.AddClone(attribute3);
            tail3 = sequence3;
        }
        b(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default;
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence tail4 = sequence4;
        XPathNavigator attribute4 = default;
        attribute4 = SyncToNavigator(attribute4, current);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(133), runtime.GetAtomizedName(1))) {
            tail4.AddClone(attribute4);
            tail4 = sequence4;
        }
        // The fourth b call ends the method. aq always makes four b calls, even when no attribute
        // is found, in which case every sequence is empty.
        b(runtime4, sequence4);
    }

    /// <summary>
    /// Makes five attribute lookups with no child pass. The first three (indices 162, 163, 164) go
    /// to c and the last two (165, 166) go to b, the same split an uses for its attributes.
    /// </summary>
    private static void ar(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence tail1 = sequence1;
        XPathNavigator attribute1 = default;
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(162), runtime.GetAtomizedName(1))) {
            tail1.AddClone(attribute1);
            tail1 = sequence1;
        }
        // This sequence goes to c. An absent attribute at index 162 still gives c an empty
        // sequence, not a skipped call.
        c(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence tail2 = sequence2;
        XPathNavigator attribute2 = default;
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(163), runtime.GetAtomizedName(1))) {
            tail2.AddClone(attribute2);
            tail2 = sequence2;
        }
        c(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default;
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence tail3 = sequence3;
        XPathNavigator attribute3 = default;
        attribute3 = SyncToNavigator(attribute3, current);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(164), runtime.GetAtomizedName(1))) {
            tail3.AddClone(attribute3);
            tail3 = sequence3;
        }
        c(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default;
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence tail4 = sequence4;
        XPathNavigator attribute4 = default;
        attribute4 = SyncToNavigator(attribute4, current);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(165), runtime.GetAtomizedName(1))) {
            tail4.AddClone(attribute4);
            tail4 = sequence4;
        }
        // The handler changes here from c to b, for index 165 and then 166. Moving this block
        // above the c calls would change the order of calls across the two handlers.
        b(runtime4, sequence4);
        XmlQueryRuntime runtime5 = runtime;
        XmlQueryNodeSequence sequence5 = default;
        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
        XmlQueryNodeSequence tail5 = sequence5;
        XPathNavigator attribute5 = default;
        attribute5 = SyncToNavigator(attribute5, current);
        if (attribute5.MoveToAttribute(runtime.GetAtomizedName(166), runtime.GetAtomizedName(1))) {
            tail5.AddClone(attribute5);
            tail5 = sequence5;
        }
        // The last call. The method returns nothing of its own, and its only effects come from the
        // b and c calls it made, in the order shown.
        b(runtime5, sequence5);
    }
}
