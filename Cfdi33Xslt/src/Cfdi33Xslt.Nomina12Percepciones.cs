/*
 * Looks up a fixed list of attributes on an XPath navigator's context element and hands each
 * result, as a node sequence of zero or one node, to b or c. Some methods then walk named child
 * elements and pass each one to dt. Every method takes the same query runtime and context
 * navigator, and they share state only through that runtime, whose atomized-name table supplies
 * each attribute and element name by index. Within a method, the order of the attribute blocks and
 * child loops sets the order in which the helpers receive their inputs. A missing attribute does
 * not skip its helper call; the helper receives an empty sequence instead.
 */
#pragma warning disable 1591

public static partial class Cfdi33Xslt {
    /// <summary>
    /// Makes eighteen attribute lookups, each ending in a call to b or c, and only then visits the
    /// child elements matching entries 95 and 66, passing each to dt. Each attribute's choice of
    /// helper is fixed: six go to b and twelve to c. Moving an attribute to the other helper means
    /// swapping the call in its own block. Because the child loop comes last, every attribute
    /// helper call finishes before dt sees any child.
    /// </summary>
    private static void v(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        // The sequence starts as the default null, so CreateOrReuse has nothing to reuse and
        // returns a new empty sequence. Every block repeats this step, so no node from an earlier
        // lookup reaches a later helper call.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes1);
        // The tail names the same object as nodes1, so a node appended through it is exactly what
        // b later reads from nodes1.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail1 = nodes1;
        System.Xml.XPath.XPathNavigator navigator1 = default(System.Xml.XPath.XPathNavigator);
        // Each block gets its navigator from context through SyncToNavigator, with its own
        // variable. It does not reuse a navigator that an earlier MoveToAttribute may have left
        // sitting on an attribute.
        navigator1 = SyncToNavigator(navigator1, context);
        // Looks the attribute up by local name (entry 72) and namespace (entry 1) on the context
        // element. On a miss, MoveToAttribute returns false and leaves the navigator where it was,
        // so the sequence stays empty. XML allows each attribute name only once per element, so
        // the sequence never holds more than one node.
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(72), runtime.GetAtomizedName(1))) {
            // AddClone appends a clone of the navigator's current position, so the stored node
            // stays on the attribute independently of navigator1.
            nodesTail1.AddClone(navigator1);
            nodesTail1 = nodes1;
        }
        // The call runs whether or not the attribute was found. When it is absent, b receives an
        // empty sequence, so how absence is handled is left to b rather than to this block.
        b(runtime1, nodes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail2 = nodes2;
        System.Xml.XPath.XPathNavigator navigator2 = default(System.Xml.XPath.XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        // Entries 78 through 94 follow, one per block, each counting up by one. The order of these
        // blocks is the order in which the helpers receive the attributes.
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(78), runtime.GetAtomizedName(1))) {
            nodesTail2.AddClone(navigator2);
            nodesTail2 = nodes2;
        }
        // This attribute goes to c rather than b. Entries 79 and 80 do the same, and entry 81
        // switches back to b.
        c(runtime2, nodes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail3 = nodes3;
        System.Xml.XPath.XPathNavigator navigator3 = default(System.Xml.XPath.XPathNavigator);
        navigator3 = SyncToNavigator(navigator3, context);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(79), runtime.GetAtomizedName(1))) {
            nodesTail3.AddClone(navigator3);
            nodesTail3 = nodes3;
        }
        c(runtime3, nodes3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail4 = nodes4;
        System.Xml.XPath.XPathNavigator navigator4 = default(System.Xml.XPath.XPathNavigator);
        navigator4 = SyncToNavigator(navigator4, context);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1))) {
            nodesTail4.AddClone(navigator4);
            nodesTail4 = nodes4;
        }
        c(runtime4, nodes4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail5 = nodes5;
        System.Xml.XPath.XPathNavigator navigator5 = default(System.Xml.XPath.XPathNavigator);
        navigator5 = SyncToNavigator(navigator5, context);
        // Example: if the context element carries entries 72 and 81 but none of 78–80, the calls
        // run as b(one node), c(empty), c(empty), c(empty), b(one node), in that order.
        if (navigator5.MoveToAttribute(runtime.GetAtomizedName(81), runtime.GetAtomizedName(1))) {
            nodesTail5.AddClone(navigator5);
            nodesTail5 = nodes5;
        }
        // Entry 81 returns to b, breaking the run of three c calls that precedes it.
        b(runtime5, nodes5);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime6 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes6);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail6 = nodes6;
        System.Xml.XPath.XPathNavigator navigator6 = default(System.Xml.XPath.XPathNavigator);
        navigator6 = SyncToNavigator(navigator6, context);
        if (navigator6.MoveToAttribute(runtime.GetAtomizedName(82), runtime.GetAtomizedName(1))) {
            nodesTail6.AddClone(navigator6);
            nodesTail6 = nodes6;
        }
        c(runtime6, nodes6);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime7 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes7 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes7);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail7 = nodes7;
        System.Xml.XPath.XPathNavigator navigator7 = default(System.Xml.XPath.XPathNavigator);
        navigator7 = SyncToNavigator(navigator7, context);
        if (navigator7.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1))) {
            nodesTail7.AddClone(navigator7);
            nodesTail7 = nodes7;
        }
        c(runtime7, nodes7);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime8 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes8 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes8);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail8 = nodes8;
        System.Xml.XPath.XPathNavigator navigator8 = default(System.Xml.XPath.XPathNavigator);
        navigator8 = SyncToNavigator(navigator8, context);
        if (navigator8.MoveToAttribute(runtime.GetAtomizedName(84), runtime.GetAtomizedName(1))) {
            nodesTail8.AddClone(navigator8);
            nodesTail8 = nodes8;
        }
        // Entries 84 and 85 both go to b. This is the only place in this method where two b calls
        // come back to back.
        b(runtime8, nodes8);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime9 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes9 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes9 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes9);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail9 = nodes9;
        System.Xml.XPath.XPathNavigator navigator9 = default(System.Xml.XPath.XPathNavigator);
        navigator9 = SyncToNavigator(navigator9, context);
        if (navigator9.MoveToAttribute(runtime.GetAtomizedName(85), runtime.GetAtomizedName(1))) {
            nodesTail9.AddClone(navigator9);
            nodesTail9 = nodes9;
        }
        b(runtime9, nodes9);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime10 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes10);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail10 = nodes10;
        System.Xml.XPath.XPathNavigator navigator10 = default(System.Xml.XPath.XPathNavigator);
        navigator10 = SyncToNavigator(navigator10, context);
        if (navigator10.MoveToAttribute(runtime.GetAtomizedName(86), runtime.GetAtomizedName(1))) {
            nodesTail10.AddClone(navigator10);
            nodesTail10 = nodes10;
        }
        // Entries 86 through 88 form a run of three c calls, which entry 89 ends with a call to b.
        c(runtime10, nodes10);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime11 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes11 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes11 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes11);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail11 = nodes11;
        System.Xml.XPath.XPathNavigator navigator11 = default(System.Xml.XPath.XPathNavigator);
        navigator11 = SyncToNavigator(navigator11, context);
        if (navigator11.MoveToAttribute(runtime.GetAtomizedName(87), runtime.GetAtomizedName(1))) {
            nodesTail11.AddClone(navigator11);
            nodesTail11 = nodes11;
        }
        c(runtime11, nodes11);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime12 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes12 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes12 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes12);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail12 = nodes12;
        System.Xml.XPath.XPathNavigator navigator12 = default(System.Xml.XPath.XPathNavigator);
        navigator12 = SyncToNavigator(navigator12, context);
        if (navigator12.MoveToAttribute(runtime.GetAtomizedName(88), runtime.GetAtomizedName(1))) {
            nodesTail12.AddClone(navigator12);
            nodesTail12 = nodes12;
        }
        c(runtime12, nodes12);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime13 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes13 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes13 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes13);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail13 = nodes13;
        System.Xml.XPath.XPathNavigator navigator13 = default(System.Xml.XPath.XPathNavigator);
        navigator13 = SyncToNavigator(navigator13, context);
        if (navigator13.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1))) {
            nodesTail13.AddClone(navigator13);
            nodesTail13 = nodes13;
        }
        // Entry 89 goes to b. It is followed by the longest run in this method, four c calls for
        // entries 90 through 93.
        b(runtime13, nodes13);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime14 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes14 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes14 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes14);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail14 = nodes14;
        System.Xml.XPath.XPathNavigator navigator14 = default(System.Xml.XPath.XPathNavigator);
        navigator14 = SyncToNavigator(navigator14, context);
        if (navigator14.MoveToAttribute(runtime.GetAtomizedName(90), runtime.GetAtomizedName(1))) {
            nodesTail14.AddClone(navigator14);
            nodesTail14 = nodes14;
        }
        c(runtime14, nodes14);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime15 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes15 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes15 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes15);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail15 = nodes15;
        System.Xml.XPath.XPathNavigator navigator15 = default(System.Xml.XPath.XPathNavigator);
        navigator15 = SyncToNavigator(navigator15, context);
        if (navigator15.MoveToAttribute(runtime.GetAtomizedName(91), runtime.GetAtomizedName(1))) {
            nodesTail15.AddClone(navigator15);
            nodesTail15 = nodes15;
        }
        c(runtime15, nodes15);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime16 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes16 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes16 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes16);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail16 = nodes16;
        System.Xml.XPath.XPathNavigator navigator16 = default(System.Xml.XPath.XPathNavigator);
        navigator16 = SyncToNavigator(navigator16, context);
        if (navigator16.MoveToAttribute(runtime.GetAtomizedName(92), runtime.GetAtomizedName(1))) {
            nodesTail16.AddClone(navigator16);
            nodesTail16 = nodes16;
        }
        c(runtime16, nodes16);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime17 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes17 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes17 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes17);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail17 = nodes17;
        System.Xml.XPath.XPathNavigator navigator17 = default(System.Xml.XPath.XPathNavigator);
        navigator17 = SyncToNavigator(navigator17, context);
        if (navigator17.MoveToAttribute(runtime.GetAtomizedName(93), runtime.GetAtomizedName(1))) {
            nodesTail17.AddClone(navigator17);
            nodesTail17 = nodes17;
        }
        c(runtime17, nodes17);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime18 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes18 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes18 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes18);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail18 = nodes18;
        System.Xml.XPath.XPathNavigator navigator18 = default(System.Xml.XPath.XPathNavigator);
        navigator18 = SyncToNavigator(navigator18, context);
        if (navigator18.MoveToAttribute(runtime.GetAtomizedName(94), runtime.GetAtomizedName(1))) {
            nodesTail18.AddClone(navigator18);
            nodesTail18 = nodes18;
        }
        // Entry 94 is the last attribute. After this call to b, the method moves from attributes
        // to child elements.
        b(runtime18, nodes18);
        System.Xml.Xsl.Runtime.ElementContentIterator children1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // Create sets the iterator over only the direct child elements of context whose local name
        // is entry 95 and whose namespace is entry 66. That namespace index differs from the entry
        // 1 used for attributes, so a child with the right local name in another namespace is not
        // visited.
        children1.Create(context, runtime.GetAtomizedName(95), runtime.GetAtomizedName(66));
        while (true) {
            // MoveNext returns false once no matching child remains. When there are none at all,
            // it returns false on the first call and dt never runs.
            if ((children1.MoveNext() == false)) {
                break;
            }
            // Children reach dt one at a time in document order. Example: three matching children
            // with a non-matching element between them make dt run three times, and the
            // non-matching element is never passed on.
            dt(runtime, children1.Current);
        }
    }
    
    /// <summary>
    /// Makes two attribute lookups, entries 96 and 97, and passes each result to b as a sequence of
    /// zero or one node. There is no child loop, so the child elements of context are not visited
    /// here.
    /// </summary>
    private static void w(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail1 = nodes1;
        System.Xml.XPath.XPathNavigator navigator1 = default(System.Xml.XPath.XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(96), runtime.GetAtomizedName(1))) {
            nodesTail1.AddClone(navigator1);
            nodesTail1 = nodes1;
        }
        // Entry 96's sequence goes to b before entry 97 is even looked up, so the two calls always
        // keep this order.
        b(runtime1, nodes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail2 = nodes2;
        System.Xml.XPath.XPathNavigator navigator2 = default(System.Xml.XPath.XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(97), runtime.GetAtomizedName(1))) {
            nodesTail2.AddClone(navigator2);
            nodesTail2 = nodes2;
        }
        // The last step of this method. Whatever b does with entry 97, nothing further runs here
        // afterwards.
        b(runtime2, nodes2);
    }
    
    /// <summary>
    /// Makes five attribute lookups: entries 98–100 go to c and entries 101–102 to b. Three
    /// separate child loops follow, for element names 103, 104 and 105, all in namespace 66 and all
    /// passing matches to dt. Because the loops run one after another, every child named 103 is
    /// handled before any named 104, even if the document interleaves them. Example: children
    /// ordered 104, 103, 104 reach dt as 103, 104, 104.
    /// </summary>
    private static void x(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail1 = nodes1;
        System.Xml.XPath.XPathNavigator navigator1 = default(System.Xml.XPath.XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(98), runtime.GetAtomizedName(1))) {
            nodesTail1.AddClone(navigator1);
            nodesTail1 = nodes1;
        }
        // The first of three consecutive c calls, covering entries 98, 99 and 100.
        c(runtime1, nodes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail2 = nodes2;
        System.Xml.XPath.XPathNavigator navigator2 = default(System.Xml.XPath.XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(99), runtime.GetAtomizedName(1))) {
            nodesTail2.AddClone(navigator2);
            nodesTail2 = nodes2;
        }
        c(runtime2, nodes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail3 = nodes3;
        System.Xml.XPath.XPathNavigator navigator3 = default(System.Xml.XPath.XPathNavigator);
        navigator3 = SyncToNavigator(navigator3, context);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(100), runtime.GetAtomizedName(1))) {
            nodesTail3.AddClone(navigator3);
            nodesTail3 = nodes3;
        }
        c(runtime3, nodes3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail4 = nodes4;
        System.Xml.XPath.XPathNavigator navigator4 = default(System.Xml.XPath.XPathNavigator);
        navigator4 = SyncToNavigator(navigator4, context);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(101), runtime.GetAtomizedName(1))) {
            nodesTail4.AddClone(navigator4);
            nodesTail4 = nodes4;
        }
        // From entry 101 onward the attributes switch to b. That covers this entry and entry 102.
        b(runtime4, nodes4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail5 = nodes5;
        System.Xml.XPath.XPathNavigator navigator5 = default(System.Xml.XPath.XPathNavigator);
        navigator5 = SyncToNavigator(navigator5, context);
        if (navigator5.MoveToAttribute(runtime.GetAtomizedName(102), runtime.GetAtomizedName(1))) {
            nodesTail5.AddClone(navigator5);
            nodesTail5 = nodes5;
        }
        b(runtime5, nodes5);
        // Each child loop gets its own iterator. A finished iterator is not restarted, so reusing
        // children1 for the next name would need a fresh Create.
        System.Xml.Xsl.Runtime.ElementContentIterator children1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children1.Create(context, runtime.GetAtomizedName(103), runtime.GetAtomizedName(66));
        while (true) {
            if ((children1.MoveNext() == false)) {
                break;
            }
            // Runs once per matching child in document order. With no child named 103, the loop
            // exits at once and the method goes on to name 104.
            dt(runtime, children1.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator children2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // This loop starts over from the context element's first child. It does not continue from
        // where the 103 loop stopped, so its matches are found by name alone, regardless of where
        // the earlier names occur.
        children2.Create(context, runtime.GetAtomizedName(104), runtime.GetAtomizedName(66));
        while (true) {
            if ((children2.MoveNext() == false)) {
                break;
            }
            dt(runtime, children2.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator children3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // The third and last child loop, for name 105. Nothing follows it, so these children are
        // the final items dt receives from this method.
        children3.Create(context, runtime.GetAtomizedName(105), runtime.GetAtomizedName(66));
        while (true) {
            if ((children3.MoveNext() == false)) {
                break;
            }
            dt(runtime, children3.Current);
        }
    }
    
    /// <summary>
    /// Makes five attribute lookups, entries 106 through 110, all passed to b, then runs two child
    /// loops for names 111 and 112 in namespace 66, sending each match to dt. Entry 112 is also
    /// looked up as an attribute name in aa. The same table entry therefore serves as an element
    /// name here and as an attribute name there, and a change to it affects both methods.
    /// </summary>
    private static void y(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail1 = nodes1;
        System.Xml.XPath.XPathNavigator navigator1 = default(System.Xml.XPath.XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(106), runtime.GetAtomizedName(1))) {
            nodesTail1.AddClone(navigator1);
            nodesTail1 = nodes1;
        }
        // The first of five b calls in a row. Unlike v, x and ab, this method never calls c.
        b(runtime1, nodes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail2 = nodes2;
        System.Xml.XPath.XPathNavigator navigator2 = default(System.Xml.XPath.XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(107), runtime.GetAtomizedName(1))) {
            nodesTail2.AddClone(navigator2);
            nodesTail2 = nodes2;
        }
        b(runtime2, nodes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail3 = nodes3;
        System.Xml.XPath.XPathNavigator navigator3 = default(System.Xml.XPath.XPathNavigator);
        navigator3 = SyncToNavigator(navigator3, context);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(108), runtime.GetAtomizedName(1))) {
            nodesTail3.AddClone(navigator3);
            nodesTail3 = nodes3;
        }
        b(runtime3, nodes3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail4 = nodes4;
        System.Xml.XPath.XPathNavigator navigator4 = default(System.Xml.XPath.XPathNavigator);
        navigator4 = SyncToNavigator(navigator4, context);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(109), runtime.GetAtomizedName(1))) {
            nodesTail4.AddClone(navigator4);
            nodesTail4 = nodes4;
        }
        b(runtime4, nodes4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail5 = nodes5;
        System.Xml.XPath.XPathNavigator navigator5 = default(System.Xml.XPath.XPathNavigator);
        navigator5 = SyncToNavigator(navigator5, context);
        if (navigator5.MoveToAttribute(runtime.GetAtomizedName(110), runtime.GetAtomizedName(1))) {
            nodesTail5.AddClone(navigator5);
            nodesTail5 = nodes5;
        }
        // Entry 110 is the last attribute. Every attribute call finishes before either child loop
        // starts.
        b(runtime5, nodes5);
        System.Xml.Xsl.Runtime.ElementContentIterator children1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // Children named 111 are matched in namespace 66. Attributes of the same name in namespace
        // 1 would not be found by this iterator.
        children1.Create(context, runtime.GetAtomizedName(111), runtime.GetAtomizedName(66));
        while (true) {
            if ((children1.MoveNext() == false)) {
                break;
            }
            dt(runtime, children1.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator children2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // Entry 112 here selects child elements. In aa the same entry selects an attribute,
        // because the navigator call, not the entry, decides which kind of node is searched.
        children2.Create(context, runtime.GetAtomizedName(112), runtime.GetAtomizedName(66));
        while (true) {
            if ((children2.MoveNext() == false)) {
                break;
            }
            // Every child named 112 reaches dt only after all children named 111, whatever their
            // order in the document.
            dt(runtime, children2.Current);
        }
    }
    
    /// <summary>
    /// Makes two attribute lookups, entries 113 and 114, both handed to b. Like w, it has no child
    /// loop and does not look below the context element.
    /// </summary>
    private static void z(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail1 = nodes1;
        System.Xml.XPath.XPathNavigator navigator1 = default(System.Xml.XPath.XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(113), runtime.GetAtomizedName(1))) {
            nodesTail1.AddClone(navigator1);
            nodesTail1 = nodes1;
        }
        // With entry 113 absent, b still runs here, with an empty sequence.
        b(runtime1, nodes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail2 = nodes2;
        System.Xml.XPath.XPathNavigator navigator2 = default(System.Xml.XPath.XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(114), runtime.GetAtomizedName(1))) {
            nodesTail2.AddClone(navigator2);
            nodesTail2 = nodes2;
        }
        // Entry 114 is the last lookup, so this call ends the method.
        b(runtime2, nodes2);
    }
    
    /// <summary>
    /// Makes four attribute lookups, entries 115, 116, 112 and 117, and sends each to b. The third
    /// entry is the one y uses as a child element name, so the blocks here do not follow numeric
    /// order. Reordering them to sort the entries would change the order in which b receives the
    /// attributes.
    /// </summary>
    private static void aa(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail1 = nodes1;
        System.Xml.XPath.XPathNavigator navigator1 = default(System.Xml.XPath.XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(115), runtime.GetAtomizedName(1))) {
            nodesTail1.AddClone(navigator1);
            nodesTail1 = nodes1;
        }
        // The first of four b calls. This method has no c calls and no child loop.
        b(runtime1, nodes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail2 = nodes2;
        System.Xml.XPath.XPathNavigator navigator2 = default(System.Xml.XPath.XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(116), runtime.GetAtomizedName(1))) {
            nodesTail2.AddClone(navigator2);
            nodesTail2 = nodes2;
        }
        b(runtime2, nodes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail3 = nodes3;
        System.Xml.XPath.XPathNavigator navigator3 = default(System.Xml.XPath.XPathNavigator);
        navigator3 = SyncToNavigator(navigator3, context);
        // Entry 112 is looked up as an attribute in namespace entry 1. A child element with the
        // same local name does not satisfy MoveToAttribute, so it leaves this sequence empty.
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(112), runtime.GetAtomizedName(1))) {
            nodesTail3.AddClone(navigator3);
            nodesTail3 = nodes3;
        }
        b(runtime3, nodes3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail4 = nodes4;
        System.Xml.XPath.XPathNavigator navigator4 = default(System.Xml.XPath.XPathNavigator);
        navigator4 = SyncToNavigator(navigator4, context);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(117), runtime.GetAtomizedName(1))) {
            nodesTail4.AddClone(navigator4);
            nodesTail4 = nodes4;
        }
        // Entry 117 comes after entry 112 even though its index is larger than entry 116's,
        // because the block order, not the index, decides the call order.
        b(runtime4, nodes4);
    }
    
    /// <summary>
    /// Makes five attribute lookups: entries 118–120 go to c and entries 121–122 go to b. This is
    /// the same c, c, c, b, b pattern that x uses for its attributes, but with no child loop
    /// afterwards.
    /// </summary>
    private static void ab(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail1 = nodes1;
        System.Xml.XPath.XPathNavigator navigator1 = default(System.Xml.XPath.XPathNavigator);
        navigator1 = SyncToNavigator(navigator1, context);
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(118), runtime.GetAtomizedName(1))) {
            nodesTail1.AddClone(navigator1);
            nodesTail1 = nodes1;
        }
        // The first of three c calls, covering entries 118, 119 and 120, made in that order.
        c(runtime1, nodes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail2 = nodes2;
        System.Xml.XPath.XPathNavigator navigator2 = default(System.Xml.XPath.XPathNavigator);
        navigator2 = SyncToNavigator(navigator2, context);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(119), runtime.GetAtomizedName(1))) {
            nodesTail2.AddClone(navigator2);
            nodesTail2 = nodes2;
        }
        c(runtime2, nodes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail3 = nodes3;
        System.Xml.XPath.XPathNavigator navigator3 = default(System.Xml.XPath.XPathNavigator);
        navigator3 = SyncToNavigator(navigator3, context);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(120), runtime.GetAtomizedName(1))) {
            nodesTail3.AddClone(navigator3);
            nodesTail3 = nodes3;
        }
        c(runtime3, nodes3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail4 = nodes4;
        System.Xml.XPath.XPathNavigator navigator4 = default(System.Xml.XPath.XPathNavigator);
        navigator4 = SyncToNavigator(navigator4, context);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(121), runtime.GetAtomizedName(1))) {
            nodesTail4.AddClone(navigator4);
            nodesTail4 = nodes4;
        }
        // From entry 121 onward, the remaining attributes go to b.
        b(runtime4, nodes4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        nodes5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodesTail5 = nodes5;
        System.Xml.XPath.XPathNavigator navigator5 = default(System.Xml.XPath.XPathNavigator);
        navigator5 = SyncToNavigator(navigator5, context);
        if (navigator5.MoveToAttribute(runtime.GetAtomizedName(122), runtime.GetAtomizedName(1))) {
            nodesTail5.AddClone(navigator5);
            nodesTail5 = nodes5;
        }
        // Entry 122 is the last lookup. Its call to b ends the method, and nothing in this method
        // visits child elements.
        b(runtime5, nodes5);
    }
}
#pragma warning restore 1591
