public static partial class Cfdi33Xslt
{
    // Functions
    private static void aq(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)
    {
        // Each of the five blocks below works the same way. It makes a new node sequence and gets
        // a navigator for current. If current has the attribute with local name atomized name 25
        // (then 29, 155, 156 and 157) in the namespace at atomized name 1, a clone of that
        // attribute goes into the sequence. The sequence holds zero or one node and is passed on
        // with the runtime. The calls run in this fixed order, so what b and c do happens one
        // attribute at a time in that order.
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;
        // CreateOrReuse is given null here, so it creates a new sequence instead of reusing one
        // from an earlier call.
        sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder1 = sequence1;
        System.Xml.XPath.XPathNavigator navigator1 = null;
        // Each block gets its own navigator from SyncToNavigator instead of reusing an earlier
        // one. MoveToAttribute leaves a navigator on the attribute once it succeeds, so a reused
        // navigator would no longer start at current.
        navigator1 = SyncToNavigator(navigator1, current);
        // When current has no such attribute, MoveToAttribute returns false and leaves the
        // navigator where it was. Nothing is added, sequence1 stays empty, and b is still called
        // with it.
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)))
        {
            // AddClone keeps a copy of the navigator's position, so the node in the sequence stays
            // on the attribute even if navigator1 moves later.
            builder1.AddClone(navigator1);
            builder1 = sequence1;
        }
        // b gets the sequence even when it is empty, so an absent attribute is dealt with inside
        // b, not here. For example, with no attribute 25 on current, b(runtime1, empty) still runs
        // before the lookup for name 29.
        b(runtime1, sequence1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;
        sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder2 = sequence2;
        System.Xml.XPath.XPathNavigator navigator2 = null;
        navigator2 = SyncToNavigator(navigator2, current);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(29), runtime.GetAtomizedName(1)))
        {
            builder2.AddClone(navigator2);
            builder2 = sequence2;
        }
        b(runtime2, sequence2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;
        sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder3 = sequence3;
        System.Xml.XPath.XPathNavigator navigator3 = null;
        navigator3 = SyncToNavigator(navigator3, current);
        // Name 155 is read only in aq among these methods.
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(155), runtime.GetAtomizedName(1)))
        {
            builder3.AddClone(navigator3);
            builder3 = sequence3;
        }
        // This attribute alone goes to c; names 25, 29, 156 and 157 go to b. Swapping the target
        // changes which method receives this value, so keep each attribute paired with its call
        // when editing.
        c(runtime3, sequence3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = null;
        sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder4 = sequence4;
        System.Xml.XPath.XPathNavigator navigator4 = null;
        navigator4 = SyncToNavigator(navigator4, current);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(156), runtime.GetAtomizedName(1)))
        {
            builder4.AddClone(navigator4);
            builder4 = sequence4;
        }
        // Names 156 and 157 are read after 155 here. au reads the same two with name 166 between
        // them.
        b(runtime4, sequence4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = null;
        sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder5 = sequence5;
        System.Xml.XPath.XPathNavigator navigator5 = null;
        navigator5 = SyncToNavigator(navigator5, current);
        if (navigator5.MoveToAttribute(runtime.GetAtomizedName(157), runtime.GetAtomizedName(1)))
        {
            builder5.AddClone(navigator5);
            builder5 = sequence5;
        }
        b(runtime5, sequence5);
        // ElementContentIterator is a struct, so default gives an unset iterator. Create binds it
        // to current with a local name (atomized name 6) and a namespace (atomized name 158).
        // MoveNext then yields only child elements of current that match both, in document order,
        // and skips other children, text and attributes.
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(158));
        while (children.MoveNext())
        {
            // dt gets each matching child in turn. When no child matches, the loop body never runs
            // and aq returns after the attribute calls.
            dt(runtime, children.Current);
        }
    }
    /// <summary>
    /// Walks the child elements of current whose local name is atomized name 108 in namespace 158,
    /// the same namespace aq uses for its children. Each one is passed to dt in document order. It
    /// reads no attributes and does nothing when no child matches.
    /// </summary>
    private static void ar(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)
    {
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(current, runtime.GetAtomizedName(108), runtime.GetAtomizedName(158));
        while (children.MoveNext())
        {
            dt(runtime, children.Current);
        }
    }
    /// <summary>
    /// Looks up seven attributes of current in the namespace at atomized name 1, names 159 through
    /// 165, one block each. Each zero-or-one-node sequence goes to b, except name 164, which goes
    /// to c. No children are visited. aw reads names 159, 160, 161 and 165 the same way, so a
    /// change to how one of them is handled here has a matching place there.
    /// </summary>
    private static void at(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)
    {
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;
        sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder1 = sequence1;
        System.Xml.XPath.XPathNavigator navigator1 = null;
        navigator1 = SyncToNavigator(navigator1, current);
        // If attribute 159 is absent, sequence1 stays empty and b is still called below, so all
        // seven calls happen in the order of the names.
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(159), runtime.GetAtomizedName(1)))
        {
            builder1.AddClone(navigator1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;
        sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder2 = sequence2;
        System.Xml.XPath.XPathNavigator navigator2 = null;
        navigator2 = SyncToNavigator(navigator2, current);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(160), runtime.GetAtomizedName(1)))
        {
            builder2.AddClone(navigator2);
            builder2 = sequence2;
        }
        b(runtime2, sequence2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;
        sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder3 = sequence3;
        System.Xml.XPath.XPathNavigator navigator3 = null;
        navigator3 = SyncToNavigator(navigator3, current);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(161), runtime.GetAtomizedName(1)))
        {
            builder3.AddClone(navigator3);
            builder3 = sequence3;
        }
        b(runtime3, sequence3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = null;
        sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder4 = sequence4;
        System.Xml.XPath.XPathNavigator navigator4 = null;
        navigator4 = SyncToNavigator(navigator4, current);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(162), runtime.GetAtomizedName(1)))
        {
            builder4.AddClone(navigator4);
            builder4 = sequence4;
        }
        b(runtime4, sequence4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = null;
        sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder5 = sequence5;
        System.Xml.XPath.XPathNavigator navigator5 = null;
        navigator5 = SyncToNavigator(navigator5, current);
        if (navigator5.MoveToAttribute(runtime.GetAtomizedName(163), runtime.GetAtomizedName(1)))
        {
            builder5.AddClone(navigator5);
            builder5 = sequence5;
        }
        b(runtime5, sequence5);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime6 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence6 = null;
        sequence6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence6);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder6 = sequence6;
        System.Xml.XPath.XPathNavigator navigator6 = null;
        navigator6 = SyncToNavigator(navigator6, current);
        if (navigator6.MoveToAttribute(runtime.GetAtomizedName(164), runtime.GetAtomizedName(1)))
        {
            builder6.AddClone(navigator6);
            builder6 = sequence6;
        }
        // Name 164 is the only attribute in at that goes to c; the other six go to b.
        c(runtime6, sequence6);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime7 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence7 = null;
        sequence7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence7);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder7 = sequence7;
        System.Xml.XPath.XPathNavigator navigator7 = null;
        navigator7 = SyncToNavigator(navigator7, current);
        if (navigator7.MoveToAttribute(runtime.GetAtomizedName(165), runtime.GetAtomizedName(1)))
        {
            builder7.AddClone(navigator7);
            builder7 = sequence7;
        }
        // Name 165 is read last here, as it is in aw and ay.
        b(runtime7, sequence7);
    }
    /// <summary>
    /// Follows the same plan as aq with a different set of attributes: 25, 29, 156, 166 and 157,
    /// with 166 going to c. It then walks children with local name 6 in namespace 167 instead of
    /// 158. This method checks only its own namespace, so which of aq and au handles an element is
    /// decided by the caller.
    /// </summary>
    private static void au(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)
    {
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;
        sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder1 = sequence1;
        System.Xml.XPath.XPathNavigator navigator1 = null;
        navigator1 = SyncToNavigator(navigator1, current);
        // The attribute order differs from aq: 156 comes third and 157 fifth, with 166 between
        // them. The calls to b and c follow this order.
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)))
        {
            builder1.AddClone(navigator1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;
        sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder2 = sequence2;
        System.Xml.XPath.XPathNavigator navigator2 = null;
        navigator2 = SyncToNavigator(navigator2, current);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(29), runtime.GetAtomizedName(1)))
        {
            builder2.AddClone(navigator2);
            builder2 = sequence2;
        }
        b(runtime2, sequence2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;
        sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder3 = sequence3;
        System.Xml.XPath.XPathNavigator navigator3 = null;
        navigator3 = SyncToNavigator(navigator3, current);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(156), runtime.GetAtomizedName(1)))
        {
            builder3.AddClone(navigator3);
            builder3 = sequence3;
        }
        b(runtime3, sequence3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = null;
        sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder4 = sequence4;
        System.Xml.XPath.XPathNavigator navigator4 = null;
        navigator4 = SyncToNavigator(navigator4, current);
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(166), runtime.GetAtomizedName(1)))
        {
            builder4.AddClone(navigator4);
            builder4 = sequence4;
        }
        // c receives name 166 here, at the same step where aq sends name 155 to c.
        c(runtime4, sequence4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = null;
        sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder5 = sequence5;
        System.Xml.XPath.XPathNavigator navigator5 = null;
        navigator5 = SyncToNavigator(navigator5, current);
        if (navigator5.MoveToAttribute(runtime.GetAtomizedName(157), runtime.GetAtomizedName(1)))
        {
            builder5.AddClone(navigator5);
            builder5 = sequence5;
        }
        b(runtime5, sequence5);
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // Same local name index 6 as in aq, but namespace 167, so a child with name 6 in namespace
        // 158 is not visited here.
        children.Create(current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(167));
        while (children.MoveNext())
        {
            dt(runtime, children.Current);
        }
    }
    /// <summary>
    /// Passes each child element of current with local name 168 in namespace 167 to dt, in document
    /// order. No attributes are read, and nothing happens when no child matches.
    /// </summary>
    private static void av(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)
    {
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(current, runtime.GetAtomizedName(168), runtime.GetAtomizedName(167));
        while (children.MoveNext())
        {
            dt(runtime, children.Current);
        }
    }
    /// <summary>
    /// Reads nine attributes of current in the namespace at atomized name 1 and passes every
    /// resulting sequence to b, none to c. The names are 159, 160, 161, 169, 170, 171, 172, 173 and
    /// 165. It then hands children named 174 in namespace 167 to dt. All attribute calls finish
    /// before any child is visited.
    /// </summary>
    private static void aw(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)
    {
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;
        sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder1 = sequence1;
        System.Xml.XPath.XPathNavigator navigator1 = null;
        navigator1 = SyncToNavigator(navigator1, current);
        // When attribute 159 is present, sequence1 holds exactly one node, since an element has at
        // most one attribute with a given name and namespace. Otherwise it is empty and b still
        // runs.
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(159), runtime.GetAtomizedName(1)))
        {
            builder1.AddClone(navigator1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;
        sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder2 = sequence2;
        System.Xml.XPath.XPathNavigator navigator2 = null;
        navigator2 = SyncToNavigator(navigator2, current);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(160), runtime.GetAtomizedName(1)))
        {
            builder2.AddClone(navigator2);
            builder2 = sequence2;
        }
        b(runtime2, sequence2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;
        sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder3 = sequence3;
        System.Xml.XPath.XPathNavigator navigator3 = null;
        navigator3 = SyncToNavigator(navigator3, current);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(161), runtime.GetAtomizedName(1)))
        {
            builder3.AddClone(navigator3);
            builder3 = sequence3;
        }
        b(runtime3, sequence3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence4 = null;
        sequence4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder4 = sequence4;
        System.Xml.XPath.XPathNavigator navigator4 = null;
        navigator4 = SyncToNavigator(navigator4, current);
        // Names 169 through 173 are read only in aw; the first three names and the last one are
        // shared with at.
        if (navigator4.MoveToAttribute(runtime.GetAtomizedName(169), runtime.GetAtomizedName(1)))
        {
            builder4.AddClone(navigator4);
            builder4 = sequence4;
        }
        b(runtime4, sequence4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence5 = null;
        sequence5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder5 = sequence5;
        System.Xml.XPath.XPathNavigator navigator5 = null;
        navigator5 = SyncToNavigator(navigator5, current);
        if (navigator5.MoveToAttribute(runtime.GetAtomizedName(170), runtime.GetAtomizedName(1)))
        {
            builder5.AddClone(navigator5);
            builder5 = sequence5;
        }
        b(runtime5, sequence5);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime6 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence6 = null;
        sequence6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence6);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder6 = sequence6;
        System.Xml.XPath.XPathNavigator navigator6 = null;
        navigator6 = SyncToNavigator(navigator6, current);
        if (navigator6.MoveToAttribute(runtime.GetAtomizedName(171), runtime.GetAtomizedName(1)))
        {
            builder6.AddClone(navigator6);
            builder6 = sequence6;
        }
        b(runtime6, sequence6);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime7 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence7 = null;
        sequence7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence7);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder7 = sequence7;
        System.Xml.XPath.XPathNavigator navigator7 = null;
        navigator7 = SyncToNavigator(navigator7, current);
        if (navigator7.MoveToAttribute(runtime.GetAtomizedName(172), runtime.GetAtomizedName(1)))
        {
            builder7.AddClone(navigator7);
            builder7 = sequence7;
        }
        b(runtime7, sequence7);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime8 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence8 = null;
        sequence8 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence8);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder8 = sequence8;
        System.Xml.XPath.XPathNavigator navigator8 = null;
        navigator8 = SyncToNavigator(navigator8, current);
        if (navigator8.MoveToAttribute(runtime.GetAtomizedName(173), runtime.GetAtomizedName(1)))
        {
            builder8.AddClone(navigator8);
            builder8 = sequence8;
        }
        b(runtime8, sequence8);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime9 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence9 = null;
        sequence9 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence9);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder9 = sequence9;
        System.Xml.XPath.XPathNavigator navigator9 = null;
        navigator9 = SyncToNavigator(navigator9, current);
        // Name 165 is read last, after the names unique to aw, which matches its final place in at
        // and ay.
        if (navigator9.MoveToAttribute(runtime.GetAtomizedName(165), runtime.GetAtomizedName(1)))
        {
            builder9.AddClone(navigator9);
            builder9 = sequence9;
        }
        b(runtime9, sequence9);
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // Only children whose local name is 174 in namespace 167 reach dt. Children named 168 or
        // 175 in the same namespace are not visited here; av and ax walk those names.
        children.Create(current, runtime.GetAtomizedName(174), runtime.GetAtomizedName(167));
        while (children.MoveNext())
        {
            dt(runtime, children.Current);
        }
    }
    /// <summary>
    /// Passes each child element of current with local name 175 in namespace 167 to dt, in document
    /// order. Attributes and other children are ignored.
    /// </summary>
    private static void ax(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)
    {
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(current, runtime.GetAtomizedName(175), runtime.GetAtomizedName(167));
        while (children.MoveNext())
        {
            dt(runtime, children.Current);
        }
    }
    /// <summary>
    /// Reads three attributes of current in the namespace at atomized name 1: names 176, 177 and
    /// 165, each through its own sequence. All three go to b in that order. It visits no children
    /// and calls neither c nor dt.
    /// </summary>
    private static void ay(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)
    {
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;
        sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder1 = sequence1;
        System.Xml.XPath.XPathNavigator navigator1 = null;
        navigator1 = SyncToNavigator(navigator1, current);
        // If current lacks attribute 176, b gets an empty sequence and the lookup for 177 still
        // follows.
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(176), runtime.GetAtomizedName(1)))
        {
            builder1.AddClone(navigator1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence2 = null;
        sequence2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder2 = sequence2;
        System.Xml.XPath.XPathNavigator navigator2 = null;
        navigator2 = SyncToNavigator(navigator2, current);
        if (navigator2.MoveToAttribute(runtime.GetAtomizedName(177), runtime.GetAtomizedName(1)))
        {
            builder2.AddClone(navigator2);
            builder2 = sequence2;
        }
        b(runtime2, sequence2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence3 = null;
        sequence3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder3 = sequence3;
        System.Xml.XPath.XPathNavigator navigator3 = null;
        navigator3 = SyncToNavigator(navigator3, current);
        if (navigator3.MoveToAttribute(runtime.GetAtomizedName(165), runtime.GetAtomizedName(1)))
        {
            builder3.AddClone(navigator3);
            builder3 = sequence3;
        }
        b(runtime3, sequence3);
    }
    /// <summary>
    /// Reads one attribute, atomized name 0 in namespace 1, for b. It then walks five groups of
    /// children in namespace 179, with local names 178, 180, 181, 182 and 183. Each group is a full
    /// pass over the children, so dt sees children in group order first and in document order only
    /// within a group.
    /// </summary>
    private static void az(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)
    {
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequence1 = null;
        sequence1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sequence1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence builder1 = sequence1;
        System.Xml.XPath.XPathNavigator navigator1 = null;
        navigator1 = SyncToNavigator(navigator1, current);
        // This is the only method here that uses atomized name 0 as the local name; the namespace
        // is still atomized name 1.
        if (navigator1.MoveToAttribute(runtime.GetAtomizedName(0), runtime.GetAtomizedName(1)))
        {
            builder1.AddClone(navigator1);
            builder1 = sequence1;
        }
        b(runtime1, sequence1);
        System.Xml.Xsl.Runtime.ElementContentIterator children1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // Each ElementContentIterator starts again from current's children. For example, children
        // in document order 180, 178, 180 send the 178 child to dt first, then both 180 children
        // in document order, because this loop finishes before children2 is created.
        children1.Create(current, runtime.GetAtomizedName(178), runtime.GetAtomizedName(179));
        while (children1.MoveNext())
        {
            dt(runtime, children1.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator children2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // This is the second pass; children named 178 are not matched again here because the local
        // name differs.
        children2.Create(current, runtime.GetAtomizedName(180), runtime.GetAtomizedName(179));
        while (children2.MoveNext())
        {
            dt(runtime, children2.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator children3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // Third pass, for name 181; if current has no such children, this loop does nothing and
        // the next pass runs.
        children3.Create(current, runtime.GetAtomizedName(181), runtime.GetAtomizedName(179));
        while (children3.MoveNext())
        {
            dt(runtime, children3.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator children4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // Names 182 and 183 follow in a fixed order; reordering these loops reorders the children
        // dt sees.
        children4.Create(current, runtime.GetAtomizedName(182), runtime.GetAtomizedName(179));
        while (children4.MoveNext())
        {
            dt(runtime, children4.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator children5 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children5.Create(current, runtime.GetAtomizedName(183), runtime.GetAtomizedName(179));
        while (children5.MoveNext())
        {
            dt(runtime, children5.Current);
        }
    }
    /// <summary>
    /// Passes each child element of current with local name 184 in namespace 179 to dt, in document
    /// order. This is the namespace az uses for its five groups. No attributes are read.
    /// </summary>
    private static void ba(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)
    {
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(current, runtime.GetAtomizedName(184), runtime.GetAtomizedName(179));
        while (children.MoveNext())
        {
            dt(runtime, children.Current);
        }
    }
}
