/*
 * Walks selected parts of an XML document through the XSLT query runtime. Each method takes the
 * shared XmlQueryRuntime and a context navigator, picks named attributes of that node, and hands
 * each one to b or c as its own node sequence, in a fixed order. Named children or descendants are
 * then either handed one by one to et or gathered into one sequence for es. Every name is looked
 * up by index in the runtime's atomized-name table: index 1 is the attribute namespace and 363 the
 * element namespace. The methods keep no fields, and their only shared state is the runtime passed
 * in.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi32Xslt {
    
    /// <summary>
    /// Sends the attributes at name indices 25 and 50 of the context node to b. It sends attribute
    /// 356 only when attribute 25 reads exactly "1.1". It then passes every matching descendant to
    /// et.
    /// </summary>
    private static void eb(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        XPathNavigator attribute1 = default(XPathNavigator);
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        XPathNavigator attribute2 = default(XPathNavigator);
        XPathNavigator versionAttribute = default(XPathNavigator);
        XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
        XPathNavigator attribute3 = default(XPathNavigator);
        DescendantIterator descendants = default(DescendantIterator);
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        // CreateOrReuse given a null sequence builds a new one. The sequence then holds zero or
        // one attribute node, and b is called either way, so a missing attribute still reaches b
        // as an empty sequence.
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence builder1 = sequence1;
        attribute1 = SyncToNavigator(attribute1, current);
        // MoveToAttribute matches on both local name and namespace URI. If no such attribute
        // exists, it returns false, the navigator stays on the element and nothing is added.
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
            builder1.AddClone(attribute1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence builder2 = sequence2;
        attribute2 = SyncToNavigator(attribute2, current);
        // Attribute 50 is handled after 25 with its own navigator and sequence, so nothing from
        // the first lookup carries over.
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(50), runtime.GetAtomizedName(1))) {
            builder2.AddClone(attribute2);
            builder2 = sequence2;
        }
        b(runtime2, sequence2);
        // Re-syncing to current is needed here: attribute1 may now sit on an attribute node, and
        // MoveToAttribute returns false when not positioned on an element.
        versionAttribute = SyncToNavigator(versionAttribute, current);
        // string.Equals is ordinal and case-sensitive, so values such as "1.10", " 1.1" or "1.1 "
        // do not match. If attribute 25 is absent, the && short-circuits and the branch, including
        // its b call, is skipped entirely.
        if ((versionAttribute.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)) && string.Equals(versionAttribute.Value, "1.1"))) {
            XmlQueryRuntime runtime3 = runtime;
            sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
            XmlQueryNodeSequence builder3 = sequence3;
            attribute3 = SyncToNavigator(attribute3, current);
            // Inside the branch the call to b is still made when attribute 356 is missing. In that
            // case it receives an empty sequence.
            if (attribute3.MoveToAttribute(runtime.GetAtomizedName(356), runtime.GetAtomizedName(1))) {
                builder3.AddClone(attribute3);
                builder3 = sequence3;
            }
            b(runtime3, sequence3);
        }
        // The false argument leaves current itself out, and descendants come in document order.
        // The filter is built from name-filter entry 6, so a match at any depth reaches et. When
        // one match is nested inside another, both are visited, outer first.
        descendants.Create(current, runtime.GetNameFilter(6), false);
        while (descendants.MoveNext()) {
            et(runtime, descendants.Current);
        }

    }
    
    /// <summary>
    /// Sends attributes 249 and 10 of the context node to b and attribute 250 to c. All three calls
    /// are always made, each with a sequence of zero or one node.
    /// </summary>
    private static void ec(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence builder1 = sequence1;
        XPathNavigator attribute1 = default(XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(249), runtime.GetAtomizedName(1))) {
            builder1.AddClone(attribute1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence builder2 = sequence2;
        XPathNavigator attribute2 = default(XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
            builder2.AddClone(attribute2);
            builder2 = sequence2;
        }
        b(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence builder3 = sequence3;
        XPathNavigator attribute3 = default(XPathNavigator);
        attribute3 = SyncToNavigator(attribute3, current);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(250), runtime.GetAtomizedName(1))) {
            builder3.AddClone(attribute3);
            builder3 = sequence3;
        }
        // Only this last attribute goes to c instead of b. Which routine receives an attribute is
        // fixed per attribute, not per position.
        c(runtime3, sequence3);

    }
    
    /// <summary>
    /// Follows the same pattern as ec over six attributes. Attributes 25, 358, 90, 359 and 360 go
    /// to b, and 361 goes to c, in that order. A missing attribute yields an empty sequence, but
    /// the call is still made.
    /// </summary>
    private static void ed(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence builder1 = sequence1;
        XPathNavigator attribute1 = default(XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
            builder1.AddClone(attribute1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        // Every step declares its own sequence and navigator starting from null, so no attribute
        // found in an earlier step can leak into a later one.
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence builder2 = sequence2;
        XPathNavigator attribute2 = default(XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(358), runtime.GetAtomizedName(1))) {
            builder2.AddClone(attribute2);
            builder2 = sequence2;
        }
        b(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence builder3 = sequence3;
        XPathNavigator attribute3 = default(XPathNavigator);
        attribute3 = SyncToNavigator(attribute3, current);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(90), runtime.GetAtomizedName(1))) {
            builder3.AddClone(attribute3);
            builder3 = sequence3;
        }
        b(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default(XmlQueryNodeSequence);
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence builder4 = sequence4;
        XPathNavigator attribute4 = default(XPathNavigator);
        attribute4 = SyncToNavigator(attribute4, current);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(359), runtime.GetAtomizedName(1))) {
            builder4.AddClone(attribute4);
            builder4 = sequence4;
        }
        b(runtime4, sequence4);
        XmlQueryRuntime runtime5 = runtime;
        XmlQueryNodeSequence sequence5 = default(XmlQueryNodeSequence);
        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
        XmlQueryNodeSequence builder5 = sequence5;
        XPathNavigator attribute5 = default(XPathNavigator);
        attribute5 = SyncToNavigator(attribute5, current);
        if (attribute5.MoveToAttribute(runtime.GetAtomizedName(360), runtime.GetAtomizedName(1))) {
            builder5.AddClone(attribute5);
            builder5 = sequence5;
        }
        b(runtime5, sequence5);
        XmlQueryRuntime runtime6 = runtime;
        XmlQueryNodeSequence sequence6 = default(XmlQueryNodeSequence);
        sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
        XmlQueryNodeSequence builder6 = sequence6;
        XPathNavigator attribute6 = default(XPathNavigator);
        attribute6 = SyncToNavigator(attribute6, current);
        if (attribute6.MoveToAttribute(runtime.GetAtomizedName(361), runtime.GetAtomizedName(1))) {
            builder6.AddClone(attribute6);
            builder6 = sequence6;
        }
        c(runtime6, sequence6);

    }
    
    /// <summary>
    /// Uses current only to find its document. It jumps to the root, passes the root's children
    /// named 362 to et, and wraps that loop between a single "|" before and "||" after.
    /// </summary>
    private static void ee(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        // The opening bar is written before any child is visited. When no child matches, this
        // method writes just "|" followed by "||", that is "|||".
        output.WriteString("|");
        ElementContentIterator children = default(ElementContentIterator);
        XPathNavigator root = default(XPathNavigator);
        root = SyncToNavigator(root, current);
        // MoveToRoot goes to the document's root node. The same children are therefore found
        // whether current is the document element or a node deep inside the tree.
        root.MoveToRoot();
        // Only direct children of the root are scanned, so in a well-formed document only the
        // document element can match. A node named 362 deeper in the tree is not picked up here.
        children.Create(root, runtime.GetAtomizedName(362), runtime.GetAtomizedName(363));
        while (children.MoveNext()) {
            et(runtime, children.Current);
        }
        // Anything the et calls write through this same runtime output lands between the two bars.
        output.WriteString("||");

    }
    
    /// <summary>
    /// Handles seventeen attributes of the context node in a fixed order: eight go to b (25, 10,
    /// 364, 365, 3, 4, 370, 371) and nine go to c (366, 367, 368, 369, 372 to 376). Five groups of
    /// named children then go to et.
    /// </summary>
    private static void ef(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence builder1 = sequence1;
        XPathNavigator attribute1 = default(XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
            builder1.AddClone(attribute1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence builder2 = sequence2;
        XPathNavigator attribute2 = default(XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
            builder2.AddClone(attribute2);
            builder2 = sequence2;
        }
        b(runtime2, sequence2);
        XmlQueryRuntime runtime3 = runtime;
        XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
        sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
        XmlQueryNodeSequence builder3 = sequence3;
        XPathNavigator attribute3 = default(XPathNavigator);
        attribute3 = SyncToNavigator(attribute3, current);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(364), runtime.GetAtomizedName(1))) {
            builder3.AddClone(attribute3);
            builder3 = sequence3;
        }
        b(runtime3, sequence3);
        XmlQueryRuntime runtime4 = runtime;
        XmlQueryNodeSequence sequence4 = default(XmlQueryNodeSequence);
        sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
        XmlQueryNodeSequence builder4 = sequence4;
        XPathNavigator attribute4 = default(XPathNavigator);
        attribute4 = SyncToNavigator(attribute4, current);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(365), runtime.GetAtomizedName(1))) {
            builder4.AddClone(attribute4);
            builder4 = sequence4;
        }
        b(runtime4, sequence4);
        XmlQueryRuntime runtime5 = runtime;
        XmlQueryNodeSequence sequence5 = default(XmlQueryNodeSequence);
        sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
        XmlQueryNodeSequence builder5 = sequence5;
        XPathNavigator attribute5 = default(XPathNavigator);
        attribute5 = SyncToNavigator(attribute5, current);
        if (attribute5.MoveToAttribute(runtime.GetAtomizedName(366), runtime.GetAtomizedName(1))) {
            builder5.AddClone(attribute5);
            builder5 = sequence5;
        }
        // Here c is called between two runs of b calls. Moving a block changes both the call order
        // and, if its b/c call is changed too, which routine sees that attribute.
        c(runtime5, sequence5);
        XmlQueryRuntime runtime6 = runtime;
        XmlQueryNodeSequence sequence6 = default(XmlQueryNodeSequence);
        sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
        XmlQueryNodeSequence builder6 = sequence6;
        XPathNavigator attribute6 = default(XPathNavigator);
        attribute6 = SyncToNavigator(attribute6, current);
        if (attribute6.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1))) {
            builder6.AddClone(attribute6);
            builder6 = sequence6;
        }
        b(runtime6, sequence6);
        XmlQueryRuntime runtime7 = runtime;
        XmlQueryNodeSequence sequence7 = default(XmlQueryNodeSequence);
        sequence7 = XmlQueryNodeSequence.CreateOrReuse(sequence7);
        XmlQueryNodeSequence builder7 = sequence7;
        XPathNavigator attribute7 = default(XPathNavigator);
        attribute7 = SyncToNavigator(attribute7, current);
        if (attribute7.MoveToAttribute(runtime.GetAtomizedName(367), runtime.GetAtomizedName(1))) {
            builder7.AddClone(attribute7);
            builder7 = sequence7;
        }
        c(runtime7, sequence7);
        XmlQueryRuntime runtime8 = runtime;
        XmlQueryNodeSequence sequence8 = default(XmlQueryNodeSequence);
        sequence8 = XmlQueryNodeSequence.CreateOrReuse(sequence8);
        XmlQueryNodeSequence builder8 = sequence8;
        XPathNavigator attribute8 = default(XPathNavigator);
        attribute8 = SyncToNavigator(attribute8, current);
        if (attribute8.MoveToAttribute(runtime.GetAtomizedName(368), runtime.GetAtomizedName(1))) {
            builder8.AddClone(attribute8);
            builder8 = sequence8;
        }
        c(runtime8, sequence8);
        XmlQueryRuntime runtime9 = runtime;
        XmlQueryNodeSequence sequence9 = default(XmlQueryNodeSequence);
        sequence9 = XmlQueryNodeSequence.CreateOrReuse(sequence9);
        XmlQueryNodeSequence builder9 = sequence9;
        XPathNavigator attribute9 = default(XPathNavigator);
        attribute9 = SyncToNavigator(attribute9, current);
        if (attribute9.MoveToAttribute(runtime.GetAtomizedName(369), runtime.GetAtomizedName(1))) {
            builder9.AddClone(attribute9);
            builder9 = sequence9;
        }
        c(runtime9, sequence9);
        XmlQueryRuntime runtime10 = runtime;
        XmlQueryNodeSequence sequence10 = default(XmlQueryNodeSequence);
        sequence10 = XmlQueryNodeSequence.CreateOrReuse(sequence10);
        XmlQueryNodeSequence builder10 = sequence10;
        XPathNavigator attribute10 = default(XPathNavigator);
        attribute10 = SyncToNavigator(attribute10, current);
        if (attribute10.MoveToAttribute(runtime.GetAtomizedName(4), runtime.GetAtomizedName(1))) {
            builder10.AddClone(attribute10);
            builder10 = sequence10;
        }
        b(runtime10, sequence10);
        XmlQueryRuntime runtime11 = runtime;
        XmlQueryNodeSequence sequence11 = default(XmlQueryNodeSequence);
        sequence11 = XmlQueryNodeSequence.CreateOrReuse(sequence11);
        XmlQueryNodeSequence builder11 = sequence11;
        XPathNavigator attribute11 = default(XPathNavigator);
        attribute11 = SyncToNavigator(attribute11, current);
        if (attribute11.MoveToAttribute(runtime.GetAtomizedName(370), runtime.GetAtomizedName(1))) {
            builder11.AddClone(attribute11);
            builder11 = sequence11;
        }
        b(runtime11, sequence11);
        XmlQueryRuntime runtime12 = runtime;
        XmlQueryNodeSequence sequence12 = default(XmlQueryNodeSequence);
        sequence12 = XmlQueryNodeSequence.CreateOrReuse(sequence12);
        XmlQueryNodeSequence builder12 = sequence12;
        XPathNavigator attribute12 = default(XPathNavigator);
        attribute12 = SyncToNavigator(attribute12, current);
        if (attribute12.MoveToAttribute(runtime.GetAtomizedName(371), runtime.GetAtomizedName(1))) {
            builder12.AddClone(attribute12);
            builder12 = sequence12;
        }
        b(runtime12, sequence12);
        XmlQueryRuntime runtime13 = runtime;
        XmlQueryNodeSequence sequence13 = default(XmlQueryNodeSequence);
        sequence13 = XmlQueryNodeSequence.CreateOrReuse(sequence13);
        XmlQueryNodeSequence builder13 = sequence13;
        XPathNavigator attribute13 = default(XPathNavigator);
        attribute13 = SyncToNavigator(attribute13, current);
        if (attribute13.MoveToAttribute(runtime.GetAtomizedName(372), runtime.GetAtomizedName(1))) {
            builder13.AddClone(attribute13);
            builder13 = sequence13;
        }
        c(runtime13, sequence13);
        XmlQueryRuntime runtime14 = runtime;
        XmlQueryNodeSequence sequence14 = default(XmlQueryNodeSequence);
        sequence14 = XmlQueryNodeSequence.CreateOrReuse(sequence14);
        XmlQueryNodeSequence builder14 = sequence14;
        XPathNavigator attribute14 = default(XPathNavigator);
        attribute14 = SyncToNavigator(attribute14, current);
        if (attribute14.MoveToAttribute(runtime.GetAtomizedName(373), runtime.GetAtomizedName(1))) {
            builder14.AddClone(attribute14);
            builder14 = sequence14;
        }
        c(runtime14, sequence14);
        XmlQueryRuntime runtime15 = runtime;
        XmlQueryNodeSequence sequence15 = default(XmlQueryNodeSequence);
        sequence15 = XmlQueryNodeSequence.CreateOrReuse(sequence15);
        XmlQueryNodeSequence builder15 = sequence15;
        XPathNavigator attribute15 = default(XPathNavigator);
        attribute15 = SyncToNavigator(attribute15, current);
        if (attribute15.MoveToAttribute(runtime.GetAtomizedName(374), runtime.GetAtomizedName(1))) {
            builder15.AddClone(attribute15);
            builder15 = sequence15;
        }
        c(runtime15, sequence15);
        XmlQueryRuntime runtime16 = runtime;
        XmlQueryNodeSequence sequence16 = default(XmlQueryNodeSequence);
        sequence16 = XmlQueryNodeSequence.CreateOrReuse(sequence16);
        XmlQueryNodeSequence builder16 = sequence16;
        XPathNavigator attribute16 = default(XPathNavigator);
        attribute16 = SyncToNavigator(attribute16, current);
        if (attribute16.MoveToAttribute(runtime.GetAtomizedName(375), runtime.GetAtomizedName(1))) {
            builder16.AddClone(attribute16);
            builder16 = sequence16;
        }
        c(runtime16, sequence16);
        XmlQueryRuntime runtime17 = runtime;
        XmlQueryNodeSequence sequence17 = default(XmlQueryNodeSequence);
        sequence17 = XmlQueryNodeSequence.CreateOrReuse(sequence17);
        XmlQueryNodeSequence builder17 = sequence17;
        XPathNavigator attribute17 = default(XPathNavigator);
        attribute17 = SyncToNavigator(attribute17, current);
        if (attribute17.MoveToAttribute(runtime.GetAtomizedName(376), runtime.GetAtomizedName(1))) {
            builder17.AddClone(attribute17);
            builder17 = sequence17;
        }
        c(runtime17, sequence17);
        // Children are visited group by group, not in document order. Every child named 138 goes
        // first, then every 140, then 5, 377 and 378. For example, children appearing in the
        // document as 140, 138, 5 reach et as 138, 140, 5.
        ElementContentIterator children1 = default(ElementContentIterator);
        children1.Create(current, runtime.GetAtomizedName(138), runtime.GetAtomizedName(363));
        while (children1.MoveNext()) {
            et(runtime, children1.Current);
        }
        ElementContentIterator children2 = default(ElementContentIterator);
        children2.Create(current, runtime.GetAtomizedName(140), runtime.GetAtomizedName(363));
        while (children2.MoveNext()) {
            et(runtime, children2.Current);
        }
        ElementContentIterator children3 = default(ElementContentIterator);
        children3.Create(current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(363));
        while (children3.MoveNext()) {
            et(runtime, children3.Current);
        }
        ElementContentIterator children4 = default(ElementContentIterator);
        children4.Create(current, runtime.GetAtomizedName(377), runtime.GetAtomizedName(363));
        while (children4.MoveNext()) {
            et(runtime, children4.Current);
        }
        ElementContentIterator children5 = default(ElementContentIterator);
        children5.Create(current, runtime.GetAtomizedName(378), runtime.GetAtomizedName(363));
        while (children5.MoveNext()) {
            et(runtime, children5.Current);
        }

    }
    
    /// <summary>
    /// Sends attribute 11 to b and attribute 21 to c. It then passes children named 379 one by one
    /// to et, all children named 380 together to es, and the attribute 382 of each child named 381
    /// to b.
    /// </summary>
    private static void eg(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        XPathNavigator attribute1 = default(XPathNavigator);
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        XPathNavigator attribute2 = default(XPathNavigator);
        ElementContentIterator templateChildren = default(ElementContentIterator);
        ElementContentIterator existenceCheck = default(ElementContentIterator);
        XmlQueryNodeSequence groupSequence = default(XmlQueryNodeSequence);
        ElementContentIterator groupChildren = default(ElementContentIterator);
        ElementContentIterator itemChildren = default(ElementContentIterator);
        XmlQueryNodeSequence itemSequence = default(XmlQueryNodeSequence);
        XPathNavigator itemAttribute = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence builder1 = sequence1;
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(11), runtime.GetAtomizedName(1))) {
            builder1.AddClone(attribute1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence builder2 = sequence2;
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
            builder2.AddClone(attribute2);
            builder2 = sequence2;
        }
        c(runtime2, sequence2);
        // Each child named 379 is passed to et in document order. If there are none, et is not
        // called.
        templateChildren.Create(current, runtime.GetAtomizedName(379), runtime.GetAtomizedName(363));
        while (templateChildren.MoveNext()) {
            et(runtime, templateChildren.Current);
        }
        // This first MoveNext only tests whether any child named 380 exists. Its position is not
        // reused, and the children are scanned again from the start below.
        existenceCheck.Create(current, runtime.GetAtomizedName(380), runtime.GetAtomizedName(363));
        if (existenceCheck.MoveNext()) {
            XmlQueryRuntime groupRuntime = runtime;
            groupSequence = XmlQueryNodeSequence.CreateOrReuse(groupSequence);
            XmlQueryNodeSequence groupBuilder = groupSequence;
            // All children named 380 go into one sequence in document order, so es is called once
            // per context node, not once per child. For example, three such children make a single
            // es call with a three-node sequence.
            groupChildren.Create(current, runtime.GetAtomizedName(380), runtime.GetAtomizedName(363));
            while (groupChildren.MoveNext()) {
                groupBuilder.AddClone(groupChildren.Current);
                groupBuilder = groupSequence;
            }
            es(groupRuntime, groupSequence);
        }

        // Children named 381 are not grouped. b runs once per child, with that child's attribute
        // 382, or with an empty sequence when the child lacks it.
        itemChildren.Create(current, runtime.GetAtomizedName(381), runtime.GetAtomizedName(363));
        while (itemChildren.MoveNext()) {
            XmlQueryRuntime itemRuntime = runtime;
            // On every pass after the first, CreateOrReuse clears and returns the same
            // itemSequence, so one sequence instance is refilled for each child.
            itemSequence = XmlQueryNodeSequence.CreateOrReuse(itemSequence);
            XmlQueryNodeSequence itemBuilder = itemSequence;
            // The navigator is re-synced to each child in turn. Without this it would still be
            // positioned on the previous child or its attribute.
            itemAttribute = SyncToNavigator(itemAttribute, itemChildren.Current);
            if (itemAttribute.MoveToAttribute(runtime.GetAtomizedName(382), runtime.GetAtomizedName(1))) {
                itemBuilder.AddClone(itemAttribute);
                itemBuilder = itemSequence;
            }
            b(itemRuntime, itemSequence);
        }

    }
    
    /// <summary>
    /// Shares eg's opening: attribute 11 goes to b and attribute 21 to c. Then all children named
    /// 325 go to es in one call.
    /// </summary>
    private static void eh(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        XPathNavigator attribute1 = default(XPathNavigator);
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        XPathNavigator attribute2 = default(XPathNavigator);
        ElementContentIterator existenceCheck = default(ElementContentIterator);
        XmlQueryNodeSequence groupSequence = default(XmlQueryNodeSequence);
        ElementContentIterator groupChildren = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime runtime1 = runtime;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence builder1 = sequence1;
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(11), runtime.GetAtomizedName(1))) {
            builder1.AddClone(attribute1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        XmlQueryRuntime runtime2 = runtime;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence builder2 = sequence2;
        attribute2 = SyncToNavigator(attribute2, current);
        // Attribute 21 goes to c here, exactly as in eg, so the two methods treat these two
        // attributes alike.
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
            builder2.AddClone(attribute2);
            builder2 = sequence2;
        }
        c(runtime2, sequence2);
        // Like the 380 test in eg, this skips es entirely when no child named 325 exists, instead
        // of calling es with an empty sequence. This differs from the b and c calls, which always
        // run.
        existenceCheck.Create(current, runtime.GetAtomizedName(325), runtime.GetAtomizedName(363));
        if (existenceCheck.MoveNext()) {
            XmlQueryRuntime groupRuntime = runtime;
            groupSequence = XmlQueryNodeSequence.CreateOrReuse(groupSequence);
            XmlQueryNodeSequence groupBuilder = groupSequence;
            groupChildren.Create(current, runtime.GetAtomizedName(325), runtime.GetAtomizedName(363));
            while (groupChildren.MoveNext()) {
                groupBuilder.AddClone(groupChildren.Current);
                groupBuilder = groupSequence;
            }
            es(groupRuntime, groupSequence);
        }
    }
    
    /// <summary>
    /// Passes each child of current named 83 to et in document order. With no such child it does
    /// nothing.
    /// </summary>
    private static void ei(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(363));
        while (children.MoveNext()) {
            et(runtime, children.Current);
        }

    }
    
    /// <summary>
    /// Interleaves two two-level child walks with two attributes. Grandchildren named 344 under
    /// each child named 345 go to et, then attribute 383 goes to c. Next, grandchildren named 8
    /// under each child named 18 go to et, then attribute 384 goes to c.
    /// </summary>
    private static void ej(XmlQueryRuntime runtime, XPathNavigator current) {
        ElementContentIterator outerChildren1 = default(ElementContentIterator);
        ElementContentIterator innerChildren1 = default(ElementContentIterator);
        XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
        XPathNavigator attribute1 = default(XPathNavigator);
        ElementContentIterator outerChildren2 = default(ElementContentIterator);
        ElementContentIterator innerChildren2 = default(ElementContentIterator);
        XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
        XPathNavigator attribute2 = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        // Grandchildren are reached only through a child named 345, so a node named 344 sitting
        // directly under current is not visited. All of one 345 child's grandchildren are finished
        // before the next 345 child is opened.
        outerChildren1.Create(current, runtime.GetAtomizedName(345), runtime.GetAtomizedName(363));
        while (outerChildren1.MoveNext()) {
            // innerChildren1 is re-created for each outer child, so it starts fresh at that
            // child's first child.
            innerChildren1.Create(outerChildren1.Current, runtime.GetAtomizedName(344), runtime.GetAtomizedName(363));
            while (innerChildren1.MoveNext()) {
                et(runtime, innerChildren1.Current);
            }

        }

        XmlQueryRuntime runtime1 = runtime;
        sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
        XmlQueryNodeSequence builder1 = sequence1;
        attribute1 = SyncToNavigator(attribute1, current);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(383), runtime.GetAtomizedName(1))) {
            builder1.AddClone(attribute1);
            builder1 = sequence1;
        }
        // Attribute 383 is handled only after every 345/344 pair, so it falls between the two
        // walks in call order.
        c(runtime1, sequence1);
        // Runs the same two-level walk over children named 18 and their children named 8. A node
        // named 8 directly under current is skipped.
        outerChildren2.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(363));
        while (outerChildren2.MoveNext()) {
            innerChildren2.Create(outerChildren2.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(363));
            while (innerChildren2.MoveNext()) {
                et(runtime, innerChildren2.Current);
            }

        }

        XmlQueryRuntime runtime2 = runtime;
        sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
        XmlQueryNodeSequence builder2 = sequence2;
        attribute2 = SyncToNavigator(attribute2, current);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(384), runtime.GetAtomizedName(1))) {
            builder2.AddClone(attribute2);
            builder2 = sequence2;
        }
        // Attribute 384 comes last, after the second walk has finished. It is passed to c even
        // when absent.
        c(runtime2, sequence2);
    }
}
