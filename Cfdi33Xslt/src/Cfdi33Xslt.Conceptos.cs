/*
 * Walks an XPath document in a fixed order, passing selected attributes to b or c and selected
 * elements to dt. Every method takes the shared XmlQueryRuntime and a navigator positioned on the
 * current node. Element names, attributes and filters are all picked by numeric indexes resolved
 * through that runtime. The order of calls inside each method sets the order in which values reach
 * b, c and dt.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi33Xslt {

    private static void dl(XmlQueryRuntime runtime, XPathNavigator context) {
        // Attributes of the context node are handed over first, in exactly this order. Each
        // SelectAttribute result goes to b or c as written, so reordering or swapping a call
        // changes what b and c receive and when.
        b(runtime, SelectAttribute(runtime, context, 373));
        c(runtime, SelectAttribute(runtime, context, 16));
        b(runtime, SelectAttribute(runtime, context, 15));
        b(runtime, SelectAttribute(runtime, context, 374));
        c(runtime, SelectAttribute(runtime, context, 17));
        b(runtime, SelectAttribute(runtime, context, 375));
        b(runtime, SelectAttribute(runtime, context, 20));
        b(runtime, SelectAttribute(runtime, context, 21));
        c(runtime, SelectAttribute(runtime, context, 359));

        // Three nested loops walk each child element named by index 342, then each of its children
        // named 22, then each of those named 9. The second name argument (index 355) is the
        // namespace that every element match in this file requires. A node without matching
        // children ends its loop with no calls.
        ElementContentIterator firstParents = default(ElementContentIterator);
        firstParents.Create(context, runtime.GetAtomizedName(342), runtime.GetAtomizedName(355));
        while (firstParents.MoveNext()) {
            ElementContentIterator firstGroups = default(ElementContentIterator);
            firstGroups.Create(firstParents.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(355));
            while (firstGroups.MoveNext()) {
                ElementContentIterator firstItems = default(ElementContentIterator);
                firstItems.Create(firstGroups.Current, runtime.GetAtomizedName(9), runtime.GetAtomizedName(355));
                while (firstItems.MoveNext()) {
                    b(runtime, SelectAttribute(runtime, firstItems.Current, 376));
                    b(runtime, SelectAttribute(runtime, firstItems.Current, 23));
                    b(runtime, SelectAttribute(runtime, firstItems.Current, 352));
                    // Unlike the matching block below, attributes 353 and 21 of these items go to
                    // c rather than b.
                    c(runtime, SelectAttribute(runtime, firstItems.Current, 353));
                    c(runtime, SelectAttribute(runtime, firstItems.Current, 21));
                }
            }
        }

        // The walk over 342 children restarts from the context node and now descends into 314
        // groups and 313 items. All 9 items are therefore handled before any 313 item, even when
        // both sit under the same parent.
        ElementContentIterator secondParents = default(ElementContentIterator);
        secondParents.Create(context, runtime.GetAtomizedName(342), runtime.GetAtomizedName(355));
        while (secondParents.MoveNext()) {
            ElementContentIterator secondGroups = default(ElementContentIterator);
            secondGroups.Create(secondParents.Current, runtime.GetAtomizedName(314), runtime.GetAtomizedName(355));
            while (secondGroups.MoveNext()) {
                ElementContentIterator secondItems = default(ElementContentIterator);
                secondItems.Create(secondGroups.Current, runtime.GetAtomizedName(313), runtime.GetAtomizedName(355));
                while (secondItems.MoveNext()) {
                    b(runtime, SelectAttribute(runtime, secondItems.Current, 376));
                    b(runtime, SelectAttribute(runtime, secondItems.Current, 23));
                    b(runtime, SelectAttribute(runtime, secondItems.Current, 352));
                    b(runtime, SelectAttribute(runtime, secondItems.Current, 353));
                    b(runtime, SelectAttribute(runtime, secondItems.Current, 21));
                }
            }
        }

        // Direct children named by index 229 go to dt one by one in document order.
        ElementContentIterator directChildren = default(ElementContentIterator);
        directChildren.Create(context, runtime.GetAtomizedName(229), runtime.GetAtomizedName(355));
        while (directChildren.MoveNext()) {
            dt(runtime, directChildren.Current);
        }

        // This iterator only tests whether a 312 child exists. The loop needs a fresh iterator
        // because MoveNext has already moved this one onto the first match, and continuing with it
        // would skip that element.
        ElementContentIterator optionalCheck = default(ElementContentIterator);
        optionalCheck.Create(context, runtime.GetAtomizedName(312), runtime.GetAtomizedName(355));
        if (optionalCheck.MoveNext()) {
            ElementContentIterator optionalChildren = default(ElementContentIterator);
            optionalChildren.Create(context, runtime.GetAtomizedName(312), runtime.GetAtomizedName(355));
            while (optionalChildren.MoveNext()) {
                dt(runtime, optionalChildren.Current);
            }
        }

        // Same existence test and fresh-iterator loop as above, for children named by index 377.
        ElementContentIterator extraCheck = default(ElementContentIterator);
        extraCheck.Create(context, runtime.GetAtomizedName(377), runtime.GetAtomizedName(355));
        if (extraCheck.MoveNext()) {
            ElementContentIterator extraChildren = default(ElementContentIterator);
            extraChildren.Create(context, runtime.GetAtomizedName(377), runtime.GetAtomizedName(355));
            while (extraChildren.MoveNext()) {
                dt(runtime, extraChildren.Current);
            }
        }

        // Last, each descendant at any depth that matches name filter 7 goes to dt in document
        // order. The false flag leaves the context node itself out.
        DescendantIterator descendants = default(DescendantIterator);
        descendants.Create(context, runtime.GetNameFilter(7), false);
        while (descendants.MoveNext()) {
            dt(runtime, descendants.Current);
        }
    }

    /// <summary>
    /// Passes the single attribute at index 379 of the context node to b; dn below does the same
    /// for index 380.
    /// </summary>
    private static void dm(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 379));
    }

    private static void dn(XmlQueryRuntime runtime, XPathNavigator context) {
        b(runtime, SelectAttribute(runtime, context, 380));
    }

    /// <summary>
    /// Forwards each element child to dt in document order, skipping text, comments and other
    /// non-element nodes; dr has the same body.
    /// </summary>
    private static void dp(XmlQueryRuntime runtime, XPathNavigator context) {
        NodeKindContentIterator children = default(NodeKindContentIterator);
        children.Create(context, XPathNodeType.Element);
        while (children.MoveNext()) {
            dt(runtime, children.Current);
        }
    }

    private static void dq(XmlQueryRuntime runtime, XPathNavigator context) {
        // Starts like dl but without indexes 374 and 359, and with 20 and 21 sent to c instead of
        // b. It then visits descendants under name filter 8 instead of running child-element
        // loops.
        b(runtime, SelectAttribute(runtime, context, 373));
        c(runtime, SelectAttribute(runtime, context, 16));
        b(runtime, SelectAttribute(runtime, context, 15));
        c(runtime, SelectAttribute(runtime, context, 17));
        b(runtime, SelectAttribute(runtime, context, 375));
        c(runtime, SelectAttribute(runtime, context, 20));
        c(runtime, SelectAttribute(runtime, context, 21));

        DescendantIterator descendants = default(DescendantIterator);
        descendants.Create(context, runtime.GetNameFilter(8), false);
        while (descendants.MoveNext()) {
            dt(runtime, descendants.Current);
        }
    }

    private static void dr(XmlQueryRuntime runtime, XPathNavigator context) {
        NodeKindContentIterator children = default(NodeKindContentIterator);
        children.Create(context, XPathNodeType.Element);
        while (children.MoveNext()) {
            dt(runtime, children.Current);
        }
    }

    private static void ds(XmlQueryRuntime runtime, XPathNavigator context) {
        // Interleaves child loops with context attributes: items under 314/313 pass attributes 23
        // and 21, then attribute 127 goes to c. After that, items under 22/9 pass four attributes,
        // and attribute 351 goes to c. This is the reverse of dl, where 9 items come before 313
        // items.
        ElementContentIterator firstGroups = default(ElementContentIterator);
        firstGroups.Create(context, runtime.GetAtomizedName(314), runtime.GetAtomizedName(355));
        while (firstGroups.MoveNext()) {
            ElementContentIterator firstItems = default(ElementContentIterator);
            firstItems.Create(firstGroups.Current, runtime.GetAtomizedName(313), runtime.GetAtomizedName(355));
            while (firstItems.MoveNext()) {
                b(runtime, SelectAttribute(runtime, firstItems.Current, 23));
                b(runtime, SelectAttribute(runtime, firstItems.Current, 21));
            }
        }

        c(runtime, SelectAttribute(runtime, context, 127));

        ElementContentIterator secondGroups = default(ElementContentIterator);
        secondGroups.Create(context, runtime.GetAtomizedName(22), runtime.GetAtomizedName(355));
        while (secondGroups.MoveNext()) {
            ElementContentIterator secondItems = default(ElementContentIterator);
            secondItems.Create(secondGroups.Current, runtime.GetAtomizedName(9), runtime.GetAtomizedName(355));
            while (secondItems.MoveNext()) {
                b(runtime, SelectAttribute(runtime, secondItems.Current, 23));
                b(runtime, SelectAttribute(runtime, secondItems.Current, 352));
                b(runtime, SelectAttribute(runtime, secondItems.Current, 353));
                b(runtime, SelectAttribute(runtime, secondItems.Current, 21));
            }
        }

        c(runtime, SelectAttribute(runtime, context, 351));
    }
}
