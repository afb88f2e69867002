public static partial class Cfdi32Xslt {
  /// <summary>
  /// Handles one element, given as node. It looks up twelve attributes in a fixed order, then
  /// visits its matching child elements. Each lookup builds a sequence holding the attribute, or
  /// nothing, and passes it to b or c. The callees therefore receive attributes in this code's
  /// order, whatever order the document uses. This method passes node to SyncToNavigator and to the
  /// child iterator, but it never moves node itself.
  /// </summary>
  private static void cv(
    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
    System.Xml.XPath.XPathNavigator
    node
  ) {
    // CreateOrReuse with null has no earlier sequence to recycle, so attr1 starts empty. It is not
    // shared with any of the later attrN sequences.
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr1 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    // MoveToAttribute moves the navigator it is called on. This code calls it on the navigator
    // from SyncToNavigator rather than on node, and relies on that navigator being movable without
    // moving node.
    System.Xml.XPath.XPathNavigator nav1 = SyncToNavigator(
      null,
      node
    );
    // The local name comes from atomized name index 293 and the namespace URI from index 1. Every
    // attribute lookup in this document uses index 1 for the namespace, so only the local-name
    // index differs from step to step.
    if (
      nav1.MoveToAttribute(
        runtime.GetAtomizedName(293),
        runtime.GetAtomizedName(1)
      )
    ) {
      // AddClone stores a copy of the navigator's position, so the sequence keeps pointing at the
      // attribute independently of nav1.
      attr1.AddClone(nav1);
    }
    // When the attribute is absent, the if body is skipped and b still runs, with an empty
    // sequence. Every step therefore makes one call whatever the element carries. For example, an
    // element with only the attribute at index 266 still produces twelve calls, eleven of them
    // with empty sequences.
    b(
      runtime,
      attr1
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr2 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    // If the first lookup succeeded, nav1 now sits on an attribute. MoveToAttribute returns false
    // when the navigator is not on an element, so each step takes a new navigator synced to node
    // instead of reusing the previous one.
    System.Xml.XPath.XPathNavigator nav2 = SyncToNavigator(
      null,
      node
    );
    if (
      nav2.MoveToAttribute(
        runtime.GetAtomizedName(266),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr2.AddClone(nav2);
    }
    b(
      runtime,
      attr2
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr3 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav3 = SyncToNavigator(
      null,
      node
    );
    if (
      nav3.MoveToAttribute(
        runtime.GetAtomizedName(294),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr3.AddClone(nav3);
    }
    b(
      runtime,
      attr3
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr4 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav4 = SyncToNavigator(
      null,
      node
    );
    if (
      nav4.MoveToAttribute(
        runtime.GetAtomizedName(295),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr4.AddClone(nav4);
    }
    b(
      runtime,
      attr4
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr5 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav5 = SyncToNavigator(
      null,
      node
    );
    if (
      nav5.MoveToAttribute(
        runtime.GetAtomizedName(288),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr5.AddClone(nav5);
    }
    // The attribute at index 288 goes to c rather than b. The only other step in cv that uses c is
    // the eighth, with index 298.
    c(
      runtime,
      attr5
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr6 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav6 = SyncToNavigator(
      null,
      node
    );
    if (
      nav6.MoveToAttribute(
        runtime.GetAtomizedName(296),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr6.AddClone(nav6);
    }
    b(
      runtime,
      attr6
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr7 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav7 = SyncToNavigator(
      null,
      node
    );
    if (
      nav7.MoveToAttribute(
        runtime.GetAtomizedName(297),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr7.AddClone(nav7);
    }
    b(
      runtime,
      attr7
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr8 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav8 = SyncToNavigator(
      null,
      node
    );
    if (
      nav8.MoveToAttribute(
        runtime.GetAtomizedName(298),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr8.AddClone(nav8);
    }
    // This is the second and last c call in cv; the four remaining attribute steps go back to b.
    c(
      runtime,
      attr8
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr9 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav9 = SyncToNavigator(
      null,
      node
    );
    if (
      nav9.MoveToAttribute(
        runtime.GetAtomizedName(299),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr9.AddClone(nav9);
    }
    b(
      runtime,
      attr9
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr10 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav10 = SyncToNavigator(
      null,
      node
    );
    if (
      nav10.MoveToAttribute(
        runtime.GetAtomizedName(300),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr10.AddClone(nav10);
    }
    b(
      runtime,
      attr10
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr11 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav11 = SyncToNavigator(
      null,
      node
    );
    if (
      nav11.MoveToAttribute(
        runtime.GetAtomizedName(301),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr11.AddClone(nav11);
    }
    b(
      runtime,
      attr11
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr12 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav12 = SyncToNavigator(
      null,
      node
    );
    // Index 46 is also the last attribute looked up by cw, so both methods end their attribute
    // steps with the same name.
    if (
      nav12.MoveToAttribute(
        runtime.GetAtomizedName(46),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr12.AddClone(nav12);
    }
    b(
      runtime,
      attr12
    );
    // The child loop runs only after all twelve attribute calls, so every b and c call here comes
    // before the first et call.
    System.Xml.Xsl.Runtime.ElementContentIterator children;
    children = new System.Xml.Xsl.Runtime.ElementContentIterator();
    // Create takes the context node, a local name (index 18) and a namespace URI (index 292). Only
    // element children of node that match both are returned.
    children.Create(
      node,
      runtime.GetAtomizedName(18),
      runtime.GetAtomizedName(292)
    );
    // MoveNext returns false once no further matching child remains. An element without such
    // children ends the method with no et call; otherwise each match goes to et in document order.
    while (children.MoveNext()) {
      et(
        runtime,
        children.Current
      );
    }
  }
  /// <summary>
  /// Looks up three attributes of node, at indexes 302, 303 and 46, in that order. Each is passed
  /// to b as a sequence of zero or one items. There is no child loop, so cw reads nothing from node
  /// besides these three attributes.
  /// </summary>
  private static void cw(
    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
    System.Xml.XPath.XPathNavigator
    node
  ) {
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr1 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav1 = SyncToNavigator(
      null,
      node
    );
    if (
      nav1.MoveToAttribute(
        runtime.GetAtomizedName(302),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr1.AddClone(nav1);
    }
    // b runs whether or not attr1 received the attribute, so cw always makes exactly three b
    // calls.
    b(
      runtime,
      attr1
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr2 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav2 = SyncToNavigator(
      null,
      node
    );
    // As in cv, a fresh navigator is synced from node because nav1 may now be positioned on an
    // attribute.
    if (
      nav2.MoveToAttribute(
        runtime.GetAtomizedName(303),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr2.AddClone(nav2);
    }
    b(
      runtime,
      attr2
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr3 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav3 = SyncToNavigator(
      null,
      node
    );
    if (
      nav3.MoveToAttribute(
        runtime.GetAtomizedName(46),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr3.AddClone(nav3);
    }
    b(
      runtime,
      attr3
    );
  }
  /// <summary>
  /// Runs four attribute steps: indexes 86 and 304 go to b, then 305 and 306 go to c. It then
  /// passes the child elements named by index 307, in namespace index 308, to et. da has a body
  /// with the same indexes and callees, so a change to one of the two does not carry over to the
  /// other.
  /// </summary>
  private static void cx(
    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
    System.Xml.XPath.XPathNavigator
    node
  ) {
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr1 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav1 = SyncToNavigator(
      null,
      node
    );
    if (
      nav1.MoveToAttribute(
        runtime.GetAtomizedName(86),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr1.AddClone(nav1);
    }
    b(
      runtime,
      attr1
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr2 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav2 = SyncToNavigator(
      null,
      node
    );
    if (
      nav2.MoveToAttribute(
        runtime.GetAtomizedName(304),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr2.AddClone(nav2);
    }
    b(
      runtime,
      attr2
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr3 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav3 = SyncToNavigator(
      null,
      node
    );
    if (
      nav3.MoveToAttribute(
        runtime.GetAtomizedName(305),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr3.AddClone(nav3);
    }
    // The remaining attribute steps use c instead of b, making the split in cx two and two.
    c(
      runtime,
      attr3
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr4 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav4 = SyncToNavigator(
      null,
      node
    );
    // The attribute name index 306 reaches c here, but b in cz and dc. Which callee sees it
    // depends on which method handles the element.
    if (
      nav4.MoveToAttribute(
        runtime.GetAtomizedName(306),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr4.AddClone(nav4);
    }
    c(
      runtime,
      attr4
    );
    System.Xml.Xsl.Runtime.ElementContentIterator children;
    children = new System.Xml.Xsl.Runtime.ElementContentIterator();
    // The child name comes from index 307 and its namespace from index 308. cy uses the same
    // namespace index with child name 311, so the two child loops differ only in their local name.
    children.Create(
      node,
      runtime.GetAtomizedName(307),
      runtime.GetAtomizedName(308)
    );
    // Each matching child is passed to et in document order; if none matches, et is not called.
    while (children.MoveNext()) {
      et(
        runtime,
        children.Current
      );
    }
  }
  /// <summary>
  /// Passes the attribute at index 309 to b and the one at index 310 to c. It then hands every
  /// child element named by index 311, in namespace index 308, to et. db has the same body.
  /// </summary>
  private static void cy(
    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
    System.Xml.XPath.XPathNavigator
    node
  ) {
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr1 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav1 = SyncToNavigator(
      null,
      node
    );
    if (
      nav1.MoveToAttribute(
        runtime.GetAtomizedName(309),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr1.AddClone(nav1);
    }
    b(
      runtime,
      attr1
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr2 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav2 = SyncToNavigator(
      null,
      node
    );
    if (
      nav2.MoveToAttribute(
        runtime.GetAtomizedName(310),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr2.AddClone(nav2);
    }
    // The second attribute goes to c, so cy makes one b call and one c call before any et call.
    c(
      runtime,
      attr2
    );
    System.Xml.Xsl.Runtime.ElementContentIterator children;
    children = new System.Xml.Xsl.Runtime.ElementContentIterator();
    // Only children whose local name matches index 311 and whose namespace matches index 308 are
    // visited; other children are not passed to et.
    children.Create(
      node,
      runtime.GetAtomizedName(311),
      runtime.GetAtomizedName(308)
    );
    while (children.MoveNext()) {
      et(
        runtime,
        children.Current
      );
    }
  }
  /// <summary>
  /// Has a single step: the attribute at index 306 is wrapped in a sequence of zero or one items
  /// and passed to b. There are no other lookups and no child loop. dc has the same body.
  /// </summary>
  private static void cz(
    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
    System.Xml.XPath.XPathNavigator
    node
  ) {
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr1 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav1 = SyncToNavigator(
      null,
      node
    );
    if (
      nav1.MoveToAttribute(
        runtime.GetAtomizedName(306),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr1.AddClone(nav1);
    }
    // If node lacks the attribute, b is still called with an empty sequence, and that call is this
    // method's whole effect.
    b(
      runtime,
      attr1
    );
  }
  /// <summary>
  /// Follows the same steps, indexes and callees as cx. Attributes 86 and 304 go to b, 305 and 306
  /// go to c, and children named by 307 in namespace 308 go to et.
  /// </summary>
  private static void da(
    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
    System.Xml.XPath.XPathNavigator
    node
  ) {
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr1 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav1 = SyncToNavigator(
      null,
      node
    );
    if (
      nav1.MoveToAttribute(
        runtime.GetAtomizedName(86),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr1.AddClone(nav1);
    }
    b(
      runtime,
      attr1
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr2 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav2 = SyncToNavigator(
      null,
      node
    );
    if (
      nav2.MoveToAttribute(
        runtime.GetAtomizedName(304),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr2.AddClone(nav2);
    }
    b(
      runtime,
      attr2
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr3 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav3 = SyncToNavigator(
      null,
      node
    );
    if (
      nav3.MoveToAttribute(
        runtime.GetAtomizedName(305),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr3.AddClone(nav3);
    }
    // From this step on, da uses c, matching the two-and-two split in cx.
    c(
      runtime,
      attr3
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr4 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav4 = SyncToNavigator(
      null,
      node
    );
    if (
      nav4.MoveToAttribute(
        runtime.GetAtomizedName(306),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr4.AddClone(nav4);
    }
    c(
      runtime,
      attr4
    );
    System.Xml.Xsl.Runtime.ElementContentIterator children;
    children = new System.Xml.Xsl.Runtime.ElementContentIterator();
    // This child selection matches cx's, so both methods send the same kind of child elements to
    // et.
    children.Create(
      node,
      runtime.GetAtomizedName(307),
      runtime.GetAtomizedName(308)
    );
    while (children.MoveNext()) {
      et(
        runtime,
        children.Current
      );
    }
  }
  /// <summary>
  /// Has the same body as cy. The attribute at index 309 goes to b, the one at 310 goes to c, and
  /// children named by 311 in namespace 308 go to et.
  /// </summary>
  private static void db(
    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
    System.Xml.XPath.XPathNavigator
    node
  ) {
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr1 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav1 = SyncToNavigator(
      null,
      node
    );
    if (
      nav1.MoveToAttribute(
        runtime.GetAtomizedName(309),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr1.AddClone(nav1);
    }
    b(
      runtime,
      attr1
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr2 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav2 = SyncToNavigator(
      null,
      node
    );
    if (
      nav2.MoveToAttribute(
        runtime.GetAtomizedName(310),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr2.AddClone(nav2);
    }
    // The second attribute goes to c, as in cy.
    c(
      runtime,
      attr2
    );
    System.Xml.Xsl.Runtime.ElementContentIterator children;
    children = new System.Xml.Xsl.Runtime.ElementContentIterator();
    children.Create(
      node,
      runtime.GetAtomizedName(311),
      runtime.GetAtomizedName(308)
    );
    while (children.MoveNext()) {
      et(
        runtime,
        children.Current
      );
    }
  }
  /// <summary>
  /// Has the same body as cz. Only the attribute at index 306 is looked up, and b receives it, or
  /// an empty sequence when it is absent.
  /// </summary>
  private static void dc(
    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
    System.Xml.XPath.XPathNavigator
    node
  ) {
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr1 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav1 = SyncToNavigator(
      null,
      node
    );
    if (
      nav1.MoveToAttribute(
        runtime.GetAtomizedName(306),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr1.AddClone(nav1);
    }
    b(
      runtime,
      attr1
    );
  }
  /// <summary>
  /// Runs eleven attribute steps: the first two (indexes 86 and 289) go to b, and the nine after
  /// them (312 through 320) go to c. Four separate child loops follow. They share namespace index
  /// 321 but differ in local name (138, 140, 322 and 323), so children reach et grouped by name.
  /// </summary>
  private static void dd(
    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
    System.Xml.XPath.XPathNavigator
    node
  ) {
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr1 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav1 = SyncToNavigator(
      null,
      node
    );
    if (
      nav1.MoveToAttribute(
        runtime.GetAtomizedName(86),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr1.AddClone(nav1);
    }
    b(
      runtime,
      attr1
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr2 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav2 = SyncToNavigator(
      null,
      node
    );
    if (
      nav2.MoveToAttribute(
        runtime.GetAtomizedName(289),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr2.AddClone(nav2);
    }
    b(
      runtime,
      attr2
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr3 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav3 = SyncToNavigator(
      null,
      node
    );
    if (
      nav3.MoveToAttribute(
        runtime.GetAtomizedName(312),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr3.AddClone(nav3);
    }
    // Every attribute step from here to the end of dd uses c; only the first two used b.
    c(
      runtime,
      attr3
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr4 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav4 = SyncToNavigator(
      null,
      node
    );
    if (
      nav4.MoveToAttribute(
        runtime.GetAtomizedName(313),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr4.AddClone(nav4);
    }
    c(
      runtime,
      attr4
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr5 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav5 = SyncToNavigator(
      null,
      node
    );
    if (
      nav5.MoveToAttribute(
        runtime.GetAtomizedName(314),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr5.AddClone(nav5);
    }
    c(
      runtime,
      attr5
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr6 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav6 = SyncToNavigator(
      null,
      node
    );
    if (
      nav6.MoveToAttribute(
        runtime.GetAtomizedName(315),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr6.AddClone(nav6);
    }
    c(
      runtime,
      attr6
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr7 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav7 = SyncToNavigator(
      null,
      node
    );
    if (
      nav7.MoveToAttribute(
        runtime.GetAtomizedName(316),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr7.AddClone(nav7);
    }
    c(
      runtime,
      attr7
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr8 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav8 = SyncToNavigator(
      null,
      node
    );
    if (
      nav8.MoveToAttribute(
        runtime.GetAtomizedName(317),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr8.AddClone(nav8);
    }
    c(
      runtime,
      attr8
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr9 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav9 = SyncToNavigator(
      null,
      node
    );
    if (
      nav9.MoveToAttribute(
        runtime.GetAtomizedName(318),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr9.AddClone(nav9);
    }
    c(
      runtime,
      attr9
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr10 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav10 = SyncToNavigator(
      null,
      node
    );
    if (
      nav10.MoveToAttribute(
        runtime.GetAtomizedName(319),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr10.AddClone(nav10);
    }
    c(
      runtime,
      attr10
    );
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr11 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav11 = SyncToNavigator(
      null,
      node
    );
    if (
      nav11.MoveToAttribute(
        runtime.GetAtomizedName(320),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr11.AddClone(nav11);
    }
    c(
      runtime,
      attr11
    );
    // The four loops run one after another, so children are grouped by name rather than kept in
    // document order. For example, with children named 140, 138 and 140 in that order, et sees the
    // 138 child first and then both 140 children. A child matching none of the four names is never
    // passed to et.
    System.Xml.Xsl.Runtime.ElementContentIterator children1;
    children1 = new System.Xml.Xsl.Runtime.ElementContentIterator();
    children1.Create(
      node,
      runtime.GetAtomizedName(138),
      runtime.GetAtomizedName(321)
    );
    while (children1.MoveNext()) {
      et(
        runtime,
        children1.Current
      );
    }
    System.Xml.Xsl.Runtime.ElementContentIterator children2;
    children2 = new System.Xml.Xsl.Runtime.ElementContentIterator();
    // The second loop starts over from node's first child, so it finds the 140 children no matter
    // where they sit relative to the 138 ones.
    children2.Create(
      node,
      runtime.GetAtomizedName(140),
      runtime.GetAtomizedName(321)
    );
    while (children2.MoveNext()) {
      et(
        runtime,
        children2.Current
      );
    }
    System.Xml.Xsl.Runtime.ElementContentIterator children3;
    children3 = new System.Xml.Xsl.Runtime.ElementContentIterator();
    // The third loop selects children named by index 322, still in namespace index 321.
    children3.Create(
      node,
      runtime.GetAtomizedName(322),
      runtime.GetAtomizedName(321)
    );
    while (children3.MoveNext()) {
      et(
        runtime,
        children3.Current
      );
    }
    System.Xml.Xsl.Runtime.ElementContentIterator children4;
    children4 = new System.Xml.Xsl.Runtime.ElementContentIterator();
    // The last loop handles children named by index 323. A child whose name matches more than one
    // loop is impossible here, because the four local-name indexes differ.
    children4.Create(
      node,
      runtime.GetAtomizedName(323),
      runtime.GetAtomizedName(321)
    );
    while (children4.MoveNext()) {
      et(
        runtime,
        children4.Current
      );
    }
  }
  /// <summary>
  /// Looks up only the attribute at index 142 and passes it to c rather than b. As elsewhere, c is
  /// called even when the attribute is missing, with an empty sequence.
  /// </summary>
  private static void de(
    System.Xml.Xsl.Runtime.XmlQueryRuntime runtime,
    System.Xml.XPath.XPathNavigator
    node
  ) {
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence attr1 =
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(
      null
    );
    System.Xml.XPath.XPathNavigator nav1 = SyncToNavigator(
      null,
      node
    );
    // The namespace index is 1, as in every other attribute lookup here, so only index 142
    // distinguishes this attribute.
    if (
      nav1.MoveToAttribute(
        runtime.GetAtomizedName(142),
        runtime.GetAtomizedName(1)
      )
    ) {
      attr1.AddClone(nav1);
    }
    c(
      runtime,
      attr1
    );
  }
}
