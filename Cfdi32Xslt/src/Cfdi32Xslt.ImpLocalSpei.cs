/*
 * Walks a context node through XmlQueryRuntime and hands selected attributes and child elements to
 * other helpers of Cfdi32Xslt. Each method reads named attributes of the context node one at a
 * time. It wraps each one in its own XmlQueryNodeSequence, which stays empty when the attribute is
 * absent, and passes it to b or c. That order is fixed by the code, not by where the attributes
 * sit in the document. Some methods then iterate child elements of a given name, either repeating
 * the attribute pattern for each child (n) or passing each child to et (p, r, u, v). Every name is
 * looked up by index through runtime.GetAtomizedName, so the runtime's name table must hold those
 * indices before any of these methods runs.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
public static partial class Cfdi32Xslt
{

    /// <summary>
    /// Handles a context element in three stages: three of its own attributes, then each child
    /// element named by index 42, then each child named by index 47, both child kinds in namespace
    /// index 43. Every child of either kind yields three attribute sequences. A context with two
    /// index-42 children and one index-47 child therefore makes 3 + 2×3 + 1×3 = 12 calls to b. All
    /// children of the first name are processed before any child of the second name, however they
    /// are interleaved in the document.
    /// </summary>
    private static void n(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;

        // firstRuntime is the same runtime instance under another name; every call to b below
        // receives that one runtime.
        XmlQueryRuntime firstRuntime = runtime;
        // CreateOrReuse with null builds a new, empty sequence, so each attribute gets its own and
        // the three calls to b never share one.
        XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        XmlQueryNodeSequence sequence = firstSequence;
        XPathNavigator navigator = null;
        // The navigator is synced to context before the lookup because a successful
        // MoveToAttribute leaves it on the attribute rather than on the element.
        navigator = SyncToNavigator(navigator, context);
        // Looks up local name index 25 in namespace index 1; if the attribute is missing the
        // navigator stays where it is and the sequence stays empty.
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)))
        {
            // AddClone stores a copy of the navigator, so later moves of navigator do not alter
            // the node held in the sequence.
            sequence.AddClone(navigator);
            sequence = firstSequence;
        }
        // b is called whether or not the attribute was found, so it receives an empty sequence
        // when the context lacks attribute 25.
        b(firstRuntime, firstSequence);

        XmlQueryRuntime secondRuntime = runtime;
        XmlQueryNodeSequence secondSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = secondSequence;
        navigator = null;
        // Resynced from context again, since after the first lookup the navigator may still sit on
        // attribute 25.
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(40), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = secondSequence;
        }
        b(secondRuntime, secondSequence);

        XmlQueryRuntime thirdRuntime = runtime;
        XmlQueryNodeSequence thirdSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = thirdSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        // This third lookup comes after the first two, so b sees the context attributes in the
        // order 25, 40, 41.
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(41), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = thirdSequence;
        }
        b(thirdRuntime, thirdSequence);

        ElementContentIterator firstIterator = default(ElementContentIterator);
        // Iterates the direct child elements of context whose local name is index 42 and namespace
        // index 43; with no such child the loop body never runs.
        firstIterator.Create(context, runtime.GetAtomizedName(42), runtime.GetAtomizedName(43));

        // Declared outside the loop so that each iteration can pass the previous sequence and
        // navigator back to CreateOrReuse and SyncToNavigator; on the first pass they are null and
        // new objects are made.
        XmlQueryNodeSequence firstLoopSequence = default(XmlQueryNodeSequence);
        XPathNavigator firstLoopNavigator = default(XPathNavigator);
        XmlQueryNodeSequence secondLoopSequence = default(XmlQueryNodeSequence);
        XPathNavigator secondLoopNavigator = default(XPathNavigator);
        XmlQueryNodeSequence thirdLoopSequence = default(XmlQueryNodeSequence);
        XPathNavigator thirdLoopNavigator = default(XPathNavigator);
        while (true)
        {
            // The loop ends only when MoveNext reports no further matching child.
            if (!firstIterator.MoveNext())
            {
                break;
            }

            XmlQueryRuntime firstLoopRuntime = runtime;
            // Reusing the sequence clears what the previous child put in it, so b must not rely on
            // its contents staying the same after the call returns.
            firstLoopSequence = XmlQueryNodeSequence.CreateOrReuse(firstLoopSequence);

            XmlQueryNodeSequence firstLoopTail = firstLoopSequence;
            // The navigator is synced to the current child rather than to context, so attributes
            // 44, 45 and 46 are read from the child element.
            firstLoopNavigator = SyncToNavigator(firstLoopNavigator, firstIterator.Current);
            if (firstLoopNavigator.MoveToAttribute(runtime.GetAtomizedName(44), runtime.GetAtomizedName(1)))
            {
                firstLoopTail.AddClone(firstLoopNavigator);
                firstLoopTail = firstLoopSequence;
            }
            // Called once per child, even when that child lacks attribute 44.
            b(firstLoopRuntime, firstLoopSequence);

            XmlQueryRuntime secondLoopRuntime = runtime;
            secondLoopSequence = XmlQueryNodeSequence.CreateOrReuse(secondLoopSequence);

            XmlQueryNodeSequence secondLoopTail = secondLoopSequence;
            secondLoopNavigator = SyncToNavigator(secondLoopNavigator, firstIterator.Current);
            if (secondLoopNavigator.MoveToAttribute(runtime.GetAtomizedName(45), runtime.GetAtomizedName(1)))
            {
                secondLoopTail.AddClone(secondLoopNavigator);
                secondLoopTail = secondLoopSequence;
            }
            b(secondLoopRuntime, secondLoopSequence);

            XmlQueryRuntime thirdLoopRuntime = runtime;
            thirdLoopSequence = XmlQueryNodeSequence.CreateOrReuse(thirdLoopSequence);

            XmlQueryNodeSequence thirdLoopTail = thirdLoopSequence;
            thirdLoopNavigator = SyncToNavigator(thirdLoopNavigator, firstIterator.Current);
            // Index 46 is read again for each child in the second loop, so both child kinds share
            // this attribute name.
            if (thirdLoopNavigator.MoveToAttribute(runtime.GetAtomizedName(46), runtime.GetAtomizedName(1)))
            {
                thirdLoopTail.AddClone(thirdLoopNavigator);
                thirdLoopTail = thirdLoopSequence;
            }
            b(thirdLoopRuntime, thirdLoopSequence);
        }

        // Starts only after every index-42 child is done; it uses the same namespace index 43 as
        // the first loop.
        ElementContentIterator secondIterator = default(ElementContentIterator);
        secondIterator.Create(context, runtime.GetAtomizedName(47), runtime.GetAtomizedName(43));

        // A second set of reusable locals, separate from the first loop's, follows the same reuse
        // pattern across the index-47 children.
        XmlQueryNodeSequence fourthLoopSequence = default(XmlQueryNodeSequence);
        XPathNavigator fourthLoopNavigator = default(XPathNavigator);
        XmlQueryNodeSequence fifthLoopSequence = default(XmlQueryNodeSequence);
        XPathNavigator fifthLoopNavigator = default(XPathNavigator);
        XmlQueryNodeSequence sixthLoopSequence = default(XmlQueryNodeSequence);
        XPathNavigator sixthLoopNavigator = default(XPathNavigator);
        while (true)
        {
            // Ends the second loop once no further index-47 child remains.
            if (!secondIterator.MoveNext())
            {
                break;
            }

            XmlQueryRuntime fourthLoopRuntime = runtime;
            fourthLoopSequence = XmlQueryNodeSequence.CreateOrReuse(fourthLoopSequence);

            XmlQueryNodeSequence fourthLoopTail = fourthLoopSequence;
            fourthLoopNavigator = SyncToNavigator(fourthLoopNavigator, secondIterator.Current);
            if (fourthLoopNavigator.MoveToAttribute(runtime.GetAtomizedName(48), runtime.GetAtomizedName(1)))
            {
                fourthLoopTail.AddClone(fourthLoopNavigator);
                fourthLoopTail = fourthLoopSequence;
            }
            b(fourthLoopRuntime, fourthLoopSequence);

            XmlQueryRuntime fifthLoopRuntime = runtime;
            fifthLoopSequence = XmlQueryNodeSequence.CreateOrReuse(fifthLoopSequence);

            XmlQueryNodeSequence fifthLoopTail = fifthLoopSequence;
            fifthLoopNavigator = SyncToNavigator(fifthLoopNavigator, secondIterator.Current);
            if (fifthLoopNavigator.MoveToAttribute(runtime.GetAtomizedName(49), runtime.GetAtomizedName(1)))
            {
                fifthLoopTail.AddClone(fifthLoopNavigator);
                fifthLoopTail = fifthLoopSequence;
            }
            b(fifthLoopRuntime, fifthLoopSequence);

            XmlQueryRuntime sixthLoopRuntime = runtime;
            sixthLoopSequence = XmlQueryNodeSequence.CreateOrReuse(sixthLoopSequence);

            XmlQueryNodeSequence sixthLoopTail = sixthLoopSequence;
            sixthLoopNavigator = SyncToNavigator(sixthLoopNavigator, secondIterator.Current);
            // Same name index 46 as the third lookup in the first loop.
            if (sixthLoopNavigator.MoveToAttribute(runtime.GetAtomizedName(46), runtime.GetAtomizedName(1)))
            {
                sixthLoopTail.AddClone(sixthLoopNavigator);
                sixthLoopTail = sixthLoopSequence;
            }
            b(sixthLoopRuntime, sixthLoopSequence);
        }
    }

    /// <summary>
    /// Reads four attributes of the context node (indices 25, 50, 51, 52) in that order, each into
    /// its own sequence. The first three go to b and only the last goes to c. Reordering the
    /// lookups, or moving one attribute between the two helpers, changes which helper sees which
    /// value. No child elements are visited.
    /// </summary>
    private static void o(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;

        XmlQueryRuntime firstRuntime = runtime;
        XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        XmlQueryNodeSequence sequence = firstSequence;
        XPathNavigator navigator = null;
        navigator = SyncToNavigator(navigator, context);
        // Index 25 is also the first attribute read by n, p and r.
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = firstSequence;
        }
        b(firstRuntime, firstSequence);

        XmlQueryRuntime secondRuntime = runtime;
        XmlQueryNodeSequence secondSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = secondSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(50), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = secondSequence;
        }
        b(secondRuntime, secondSequence);

        XmlQueryRuntime thirdRuntime = runtime;
        XmlQueryNodeSequence thirdSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = thirdSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(51), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = thirdSequence;
        }
        b(thirdRuntime, thirdSequence);

        XmlQueryRuntime fourthRuntime = runtime;
        XmlQueryNodeSequence fourthSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = fourthSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(52), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = fourthSequence;
        }
        // The only call in o that goes to c instead of b; like the others it happens even when the
        // attribute is missing.
        c(fourthRuntime, fourthSequence);
    }

    /// <summary>
    /// Reads attributes 25, 53 and 54 of the context node into three separate sequences for b. It
    /// then hands each child element named by index 55 in namespace index 56 to et. All three
    /// attribute calls finish before the first child is visited.
    /// </summary>
    private static void p(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;

        XmlQueryRuntime firstRuntime = runtime;
        XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        XmlQueryNodeSequence sequence = firstSequence;
        XPathNavigator navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = firstSequence;
        }
        b(firstRuntime, firstSequence);

        XmlQueryRuntime secondRuntime = runtime;
        XmlQueryNodeSequence secondSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = secondSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(53), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = secondSequence;
        }
        b(secondRuntime, secondSequence);

        XmlQueryRuntime thirdRuntime = runtime;
        XmlQueryNodeSequence thirdSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = thirdSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(54), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = thirdSequence;
        }
        b(thirdRuntime, thirdSequence);

        ElementContentIterator iterator = default(ElementContentIterator);
        // Matching children go to et as navigators; no sequence is built for them, unlike the
        // attributes above.
        iterator.Create(context, runtime.GetAtomizedName(55), runtime.GetAtomizedName(56));

        while (true)
        {
            if (!iterator.MoveNext())
            {
                break;
            }

            // With no matching children, et is never called.
            et(runtime, iterator.Current);
        }
    }

    /// <summary>
    /// Reads six attributes of the context node, indices 57 to 62, each into a fresh sequence.
    /// Indices 57 through 61 go to b and index 62 alone goes to c, and no children are visited. For
    /// a context carrying only attributes 57 and 62, b is still called five times, four of them
    /// with empty sequences.
    /// </summary>
    private static void q(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;

        XmlQueryRuntime firstRuntime = runtime;
        XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        XmlQueryNodeSequence sequence = firstSequence;
        XPathNavigator navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(57), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = firstSequence;
        }
        b(firstRuntime, firstSequence);

        XmlQueryRuntime secondRuntime = runtime;
        XmlQueryNodeSequence secondSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = secondSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = secondSequence;
        }
        b(secondRuntime, secondSequence);

        XmlQueryRuntime thirdRuntime = runtime;
        XmlQueryNodeSequence thirdSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = thirdSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(59), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = thirdSequence;
        }
        b(thirdRuntime, thirdSequence);

        XmlQueryRuntime fourthRuntime = runtime;
        XmlQueryNodeSequence fourthSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = fourthSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(60), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = fourthSequence;
        }
        b(fourthRuntime, fourthSequence);

        XmlQueryRuntime fifthRuntime = runtime;
        XmlQueryNodeSequence fifthSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = fifthSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(61), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = fifthSequence;
        }
        b(fifthRuntime, fifthSequence);

        XmlQueryRuntime sixthRuntime = runtime;
        XmlQueryNodeSequence sixthSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = sixthSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(62), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = sixthSequence;
        }
        // As in o, the final attribute goes to c instead of b.
        c(sixthRuntime, sixthSequence);
    }

    /// <summary>
    /// Reads attribute 25 for b, then passes each child element with name index 63 and namespace
    /// index 64 to et, making one call per child.
    /// </summary>
    private static void r(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;

        XmlQueryRuntime firstRuntime = runtime;
        XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        XmlQueryNodeSequence sequence = firstSequence;
        XPathNavigator navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = firstSequence;
        }
        b(firstRuntime, firstSequence);

        ElementContentIterator iterator = default(ElementContentIterator);
        iterator.Create(context, runtime.GetAtomizedName(63), runtime.GetAtomizedName(64));

        while (true)
        {
            if (!iterator.MoveNext())
            {
                break;
            }

            et(runtime, iterator.Current);
        }
    }

    /// <summary>
    /// Reads attributes 65, 66 and 67 of the context node. Unlike o and q, the first two go to c
    /// and the last goes to b, so the split between the two helpers is reversed here.
    /// </summary>
    private static void t(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;

        XmlQueryRuntime firstRuntime = runtime;
        XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        XmlQueryNodeSequence sequence = firstSequence;
        XPathNavigator navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(65), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = firstSequence;
        }
        // c gets this sequence even when attribute 65 is absent.
        c(firstRuntime, firstSequence);

        XmlQueryRuntime secondRuntime = runtime;
        XmlQueryNodeSequence secondSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = secondSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(66), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = secondSequence;
        }
        c(secondRuntime, secondSequence);

        XmlQueryRuntime thirdRuntime = runtime;
        XmlQueryNodeSequence thirdSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = thirdSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(67), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = thirdSequence;
        }
        // Only this third attribute goes to b.
        b(thirdRuntime, thirdSequence);
    }

    /// <summary>
    /// Reads no attributes. It only passes each child element named by index 68 in namespace index
    /// 69 to et, so a context with no such children produces no calls at all.
    /// </summary>
    private static void u(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;

        ElementContentIterator iterator = default(ElementContentIterator);
        iterator.Create(context, runtime.GetAtomizedName(68), runtime.GetAtomizedName(69));

        while (true)
        {
            if (!iterator.MoveNext())
            {
                break;
            }

            et(runtime, iterator.Current);
        }
    }

    /// <summary>
    /// Reads attributes 70 through 74 for b, then walks two groups of children in namespace index
    /// 69: first those named by index 75, then those named by index 76, passing each to et. All
    /// index-75 children are handled before any index-76 child. Children that appear in the
    /// document as 76, 75, 76 therefore reach et as 75, 76, 76.
    /// </summary>
    private static void v(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;

        XmlQueryRuntime firstRuntime = runtime;
        XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        XmlQueryNodeSequence sequence = firstSequence;
        XPathNavigator navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(70), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = firstSequence;
        }
        b(firstRuntime, firstSequence);

        XmlQueryRuntime secondRuntime = runtime;
        XmlQueryNodeSequence secondSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = secondSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(71), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = secondSequence;
        }
        b(secondRuntime, secondSequence);

        XmlQueryRuntime thirdRuntime = runtime;
        XmlQueryNodeSequence thirdSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = thirdSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(72), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = thirdSequence;
        }
        b(thirdRuntime, thirdSequence);

        XmlQueryRuntime fourthRuntime = runtime;
        XmlQueryNodeSequence fourthSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = fourthSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(73), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = fourthSequence;
        }
        b(fourthRuntime, fourthSequence);

        XmlQueryRuntime fifthRuntime = runtime;
        XmlQueryNodeSequence fifthSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = fifthSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(74), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = fifthSequence;
        }
        b(fifthRuntime, fifthSequence);

        ElementContentIterator firstIterator = default(ElementContentIterator);
        // The five attribute calls above are complete before any child reaches et.
        firstIterator.Create(context, runtime.GetAtomizedName(75), runtime.GetAtomizedName(69));

        while (true)
        {
            if (!firstIterator.MoveNext())
            {
                break;
            }

            et(runtime, firstIterator.Current);
        }

        ElementContentIterator secondIterator = default(ElementContentIterator);
        // secondIterator is created from context afresh, so it scans all children from the start,
        // whatever the first loop did.
        secondIterator.Create(context, runtime.GetAtomizedName(76), runtime.GetAtomizedName(69));

        while (true)
        {
            if (!secondIterator.MoveNext())
            {
                break;
            }

            et(runtime, secondIterator.Current);
        }
    }

    /// <summary>
    /// Reads attributes 77 through 81 of the context node, each into its own new sequence, and
    /// passes each to b in that order. It visits no child elements and makes no call to c or et.
    /// </summary>
    private static void w(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;

        XmlQueryRuntime firstRuntime = runtime;
        XmlQueryNodeSequence firstSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        XmlQueryNodeSequence sequence = firstSequence;
        XPathNavigator navigator = null;
        navigator = SyncToNavigator(navigator, context);
        // Like every attribute lookup in these methods, this one uses namespace index 1.
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(77), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = firstSequence;
        }
        b(firstRuntime, firstSequence);

        XmlQueryRuntime secondRuntime = runtime;
        XmlQueryNodeSequence secondSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = secondSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(78), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = secondSequence;
        }
        b(secondRuntime, secondSequence);

        XmlQueryRuntime thirdRuntime = runtime;
        XmlQueryNodeSequence thirdSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = thirdSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(79), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = thirdSequence;
        }
        b(thirdRuntime, thirdSequence);

        XmlQueryRuntime fourthRuntime = runtime;
        XmlQueryNodeSequence fourthSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = fourthSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = fourthSequence;
        }
        b(fourthRuntime, fourthSequence);

        XmlQueryRuntime fifthRuntime = runtime;
        XmlQueryNodeSequence fifthSequence = XmlQueryNodeSequence.CreateOrReuse(null);

        sequence = fifthSequence;
        navigator = null;
        navigator = SyncToNavigator(navigator, context);
        if (navigator.MoveToAttribute(runtime.GetAtomizedName(81), runtime.GetAtomizedName(1)))
        {
            sequence.AddClone(navigator);
            sequence = fifthSequence;
        }
        b(fifthRuntime, fifthSequence);
    }

}
