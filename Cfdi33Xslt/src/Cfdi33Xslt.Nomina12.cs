#pragma warning disable 1591

    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    
    public static partial class Cfdi33Xslt {
        
        /// <summary>
        /// Handles four attributes with local-name indices 25, 44, 45 and 46. The first three go to
        /// b and the last goes to c; no child elements are read.
        /// </summary>
        private static void o(XmlQueryRuntime s, XPathNavigator a) {
            XmlQueryOutput o = s.Output;
            XmlQueryRuntime ss = s;
            XmlQueryNodeSequence sq8 = default(XmlQueryNodeSequence);
            // sq8 was just set to default, so CreateOrReuse receives null and makes a new empty
            // sequence. Each attribute block therefore hands b or c a sequence of its own, never
            // one filled by an earlier block.
            sq8 = XmlQueryNodeSequence.CreateOrReuse(sq8);
            XmlQueryNodeSequence sq = sq8;
            XPathNavigator n1 = default(XPathNavigator);
            // MoveToAttribute moves the navigator it is called on when it succeeds. The lookup
            // runs on n1, which is synced from a, so a itself is left on the element for the next
            // lookups.
            n1 = SyncToNavigator(n1, a);
            // GetAtomizedName returns the runtime's atomized name at that index. Every attribute
            // lookup in this file uses index 1 for the namespace and a different index for the
            // local name. If the element lacks the attribute, MoveToAttribute returns false, the
            // block is skipped and the sequence stays empty.
            if (n1.MoveToAttribute(s.GetAtomizedName(25), s.GetAtomizedName(1))) {
                // AddClone stores a copy of the navigator, so the sequence keeps pointing at the
                // attribute even if n1 is moved afterwards.
                sq.AddClone(n1);
                sq = sq8;
            }
            // b is called whether or not the attribute exists. When it is missing, b receives an
            // empty sequence, so any handling of an absent attribute happens inside b, not here.
            b(ss, sq8);
            // The next blocks repeat the same steps with new variables; only the local-name index
            // and the target, b or c, change.
            XmlQueryRuntime ss0 = s;
            XmlQueryNodeSequence sq9 = default(XmlQueryNodeSequence);
            sq9 = XmlQueryNodeSequence.CreateOrReuse(sq9);
            XmlQueryNodeSequence sq0 = sq9;
            XPathNavigator n2 = default(XPathNavigator);
            n2 = SyncToNavigator(n2, a);
            if (n2.MoveToAttribute(s.GetAtomizedName(44), s.GetAtomizedName(1))) {
                sq0.AddClone(n2);
                sq0 = sq9;
            }
            b(ss0, sq9);
            XmlQueryRuntime ss1 = s;
            XmlQueryNodeSequence sq10 = default(XmlQueryNodeSequence);
            sq10 = XmlQueryNodeSequence.CreateOrReuse(sq10);
            XmlQueryNodeSequence sq1 = sq10;
            XPathNavigator n3 = default(XPathNavigator);
            n3 = SyncToNavigator(n3, a);
            if (n3.MoveToAttribute(s.GetAtomizedName(45), s.GetAtomizedName(1))) {
                sq1.AddClone(n3);
                sq1 = sq10;
            }
            b(ss1, sq10);
            XmlQueryRuntime ss2 = s;
            XmlQueryNodeSequence sq11 = default(XmlQueryNodeSequence);
            sq11 = XmlQueryNodeSequence.CreateOrReuse(sq11);
            XmlQueryNodeSequence sq2 = sq11;
            XPathNavigator n4 = default(XPathNavigator);
            n4 = SyncToNavigator(n4, a);
            if (n4.MoveToAttribute(s.GetAtomizedName(46), s.GetAtomizedName(1))) {
                sq2.AddClone(n4);
                sq2 = sq11;
            }
            // The last attribute of o goes to c rather than b. Which of the two gets each
            // attribute is fixed here, so moving an attribute from one call to the other changes
            // which routine sees it.
            c(ss2, sq11);
        }

        /// <summary>
        /// Handles attributes 25, 47 and 48, each through b. It then passes each child element of a
        /// whose local name and namespace match indices 49 and 50 to dt. Attribute 25 is also the
        /// first one o reads.
        /// </summary>
        private static void p(XmlQueryRuntime s, XPathNavigator a) {
            XmlQueryOutput o = s.Output;
            XmlQueryRuntime ss = s;
            XmlQueryNodeSequence sq12 = default(XmlQueryNodeSequence);
            sq12 = XmlQueryNodeSequence.CreateOrReuse(sq12);
            XmlQueryNodeSequence sq3 = sq12;
            XPathNavigator n5 = default(XPathNavigator);
            n5 = SyncToNavigator(n5, a);
            if (n5.MoveToAttribute(s.GetAtomizedName(25), s.GetAtomizedName(1))) {
                sq3.AddClone(n5);
                sq3 = sq12;
            }
            b(ss, sq12);
            XmlQueryRuntime ss0 = s;
            XmlQueryNodeSequence sq13 = default(XmlQueryNodeSequence);
            sq13 = XmlQueryNodeSequence.CreateOrReuse(sq13);
            XmlQueryNodeSequence sq4 = sq13;
            XPathNavigator n6 = default(XPathNavigator);
            n6 = SyncToNavigator(n6, a);
            if (n6.MoveToAttribute(s.GetAtomizedName(47), s.GetAtomizedName(1))) {
                sq4.AddClone(n6);
                sq4 = sq13;
            }
            b(ss0, sq13);
            XmlQueryRuntime ss1 = s;
            XmlQueryNodeSequence sq14 = default(XmlQueryNodeSequence);
            sq14 = XmlQueryNodeSequence.CreateOrReuse(sq14);
            XmlQueryNodeSequence sq5 = sq14;
            XPathNavigator n7 = default(XPathNavigator);
            n7 = SyncToNavigator(n7, a);
            if (n7.MoveToAttribute(s.GetAtomizedName(48), s.GetAtomizedName(1))) {
                sq5.AddClone(n7);
                sq5 = sq14;
            }
            b(ss1, sq14);
            // ElementContentIterator is a struct. default gives an unset value, which Create then
            // fills in with the parent a and the local name and namespace to match.
            ElementContentIterator sq6 = default(ElementContentIterator);
            sq6.Create(a, s.GetAtomizedName(49), s.GetAtomizedName(50));
            // MoveNext steps through a's matching child elements in document order and exposes
            // each through Current. With no match, the loop body never runs and dt is not called.
            while (sq6.MoveNext()) {
                dt(s, sq6.Current);
            }
        }

        /// <summary>
        /// Handles six attributes, local-name indices 51 to 56. The first five go to b and the last
        /// goes to c; no child elements are read.
        /// </summary>
        private static void q(XmlQueryRuntime s, XPathNavigator a) {
            XmlQueryOutput o = s.Output;
            XmlQueryRuntime ss = s;
            XmlQueryNodeSequence sq15 = default(XmlQueryNodeSequence);
            sq15 = XmlQueryNodeSequence.CreateOrReuse(sq15);
            XmlQueryNodeSequence sq7 = sq15;
            XPathNavigator n8 = default(XPathNavigator);
            n8 = SyncToNavigator(n8, a);
            if (n8.MoveToAttribute(s.GetAtomizedName(51), s.GetAtomizedName(1))) {
                sq7.AddClone(n8);
                sq7 = sq15;
            }
            b(ss, sq15);
            XmlQueryRuntime ss0 = s;
            XmlQueryNodeSequence sq16 = default(XmlQueryNodeSequence);
            sq16 = XmlQueryNodeSequence.CreateOrReuse(sq16);
            XmlQueryNodeSequence sq8 = sq16;
            XPathNavigator n9 = default(XPathNavigator);
            n9 = SyncToNavigator(n9, a);
            if (n9.MoveToAttribute(s.GetAtomizedName(52), s.GetAtomizedName(1))) {
                sq8.AddClone(n9);
                sq8 = sq16;
            }
            b(ss0, sq16);
            XmlQueryRuntime ss1 = s;
            XmlQueryNodeSequence sq17 = default(XmlQueryNodeSequence);
            sq17 = XmlQueryNodeSequence.CreateOrReuse(sq17);
            XmlQueryNodeSequence sq9 = sq17;
            XPathNavigator n0 = default(XPathNavigator);
            n0 = SyncToNavigator(n0, a);
            if (n0.MoveToAttribute(s.GetAtomizedName(53), s.GetAtomizedName(1))) {
                sq9.AddClone(n0);
                sq9 = sq17;
            }
            b(ss1, sq17);
            XmlQueryRuntime ss2 = s;
            XmlQueryNodeSequence sq18 = default(XmlQueryNodeSequence);
            sq18 = XmlQueryNodeSequence.CreateOrReuse(sq18);
            XmlQueryNodeSequence sq0 = sq18;
            XPathNavigator n1 = default(XPathNavigator);
            n1 = SyncToNavigator(n1, a);
            if (n1.MoveToAttribute(s.GetAtomizedName(54), s.GetAtomizedName(1))) {
                sq0.AddClone(n1);
                sq0 = sq18;
            }
            b(ss2, sq18);
            XmlQueryRuntime ss3 = s;
            XmlQueryNodeSequence sq19 = default(XmlQueryNodeSequence);
            sq19 = XmlQueryNodeSequence.CreateOrReuse(sq19);
            XmlQueryNodeSequence sq1 = sq19;
            XPathNavigator n2 = default(XPathNavigator);
            n2 = SyncToNavigator(n2, a);
            if (n2.MoveToAttribute(s.GetAtomizedName(55), s.GetAtomizedName(1))) {
                sq1.AddClone(n2);
                sq1 = sq19;
            }
            // The calls keep the order of the name indices, 51 up to 56, so b sees these
            // attributes in that fixed order whatever their order in the source element.
            b(ss3, sq19);
            XmlQueryRuntime ss4 = s;
            XmlQueryNodeSequence sq20 = default(XmlQueryNodeSequence);
            sq20 = XmlQueryNodeSequence.CreateOrReuse(sq20);
            XmlQueryNodeSequence sq2 = sq20;
            XPathNavigator n3 = default(XPathNavigator);
            n3 = SyncToNavigator(n3, a);
            if (n3.MoveToAttribute(s.GetAtomizedName(56), s.GetAtomizedName(1))) {
                sq2.AddClone(n3);
                sq2 = sq20;
            }
            c(ss4, sq20);
        }

        /// <summary>
        /// Handles the largest set. Attributes 0 and 57 to 61 go to b, and 62, 63 and 64 go to c.
        /// After that come six groups of child elements, local names 65 and 67 to 71, all in
        /// namespace index 66, and each child is passed to dt.
        /// </summary>
        private static void r(XmlQueryRuntime s, XPathNavigator a) {
            XmlQueryOutput o = s.Output;
            XmlQueryRuntime ss = s;
            XmlQueryNodeSequence sq21 = default(XmlQueryNodeSequence);
            sq21 = XmlQueryNodeSequence.CreateOrReuse(sq21);
            XmlQueryNodeSequence sq3 = sq21;
            XPathNavigator n4 = default(XPathNavigator);
            n4 = SyncToNavigator(n4, a);
            // Unlike the other methods, r starts with name index 0 rather than an index above 24;
            // the lookup itself works the same way.
            if (n4.MoveToAttribute(s.GetAtomizedName(0), s.GetAtomizedName(1))) {
                sq3.AddClone(n4);
                sq3 = sq21;
            }
            b(ss, sq21);
            XmlQueryRuntime ss0 = s;
            XmlQueryNodeSequence sq22 = default(XmlQueryNodeSequence);
            sq22 = XmlQueryNodeSequence.CreateOrReuse(sq22);
            XmlQueryNodeSequence sq4 = sq22;
            XPathNavigator n5 = default(XPathNavigator);
            n5 = SyncToNavigator(n5, a);
            if (n5.MoveToAttribute(s.GetAtomizedName(57), s.GetAtomizedName(1))) {
                sq4.AddClone(n5);
                sq4 = sq22;
            }
            b(ss0, sq22);
            XmlQueryRuntime ss1 = s;
            XmlQueryNodeSequence sq23 = default(XmlQueryNodeSequence);
            sq23 = XmlQueryNodeSequence.CreateOrReuse(sq23);
            XmlQueryNodeSequence sq5 = sq23;
            XPathNavigator n6 = default(XPathNavigator);
            n6 = SyncToNavigator(n6, a);
            if (n6.MoveToAttribute(s.GetAtomizedName(58), s.GetAtomizedName(1))) {
                sq5.AddClone(n6);
                sq5 = sq23;
            }
            b(ss1, sq23);
            XmlQueryRuntime ss2 = s;
            XmlQueryNodeSequence sq24 = default(XmlQueryNodeSequence);
            sq24 = XmlQueryNodeSequence.CreateOrReuse(sq24);
            XmlQueryNodeSequence sq6 = sq24;
            XPathNavigator n7 = default(XPathNavigator);
            n7 = SyncToNavigator(n7, a);
            if (n7.MoveToAttribute(s.GetAtomizedName(59), s.GetAtomizedName(1))) {
                sq6.AddClone(n7);
                sq6 = sq24;
            }
            b(ss2, sq24);
            XmlQueryRuntime ss3 = s;
            XmlQueryNodeSequence sq25 = default(XmlQueryNodeSequence);
            sq25 = XmlQueryNodeSequence.CreateOrReuse(sq25);
            XmlQueryNodeSequence sq7 = sq25;
            XPathNavigator n8 = default(XPathNavigator);
            n8 = SyncToNavigator(n8, a);
            if (n8.MoveToAttribute(s.GetAtomizedName(60), s.GetAtomizedName(1))) {
                sq7.AddClone(n8);
                sq7 = sq25;
            }
            b(ss3, sq25);
            XmlQueryRuntime ss4 = s;
            XmlQueryNodeSequence sq26 = default(XmlQueryNodeSequence);
            sq26 = XmlQueryNodeSequence.CreateOrReuse(sq26);
            XmlQueryNodeSequence sq8 = sq26;
            XPathNavigator n9 = default(XPathNavigator);
            n9 = SyncToNavigator(n9, a);
            if (n9.MoveToAttribute(s.GetAtomizedName(61), s.GetAtomizedName(1))) {
                sq8.AddClone(n9);
                sq8 = sq26;
            }
            b(ss4, sq26);
            XmlQueryRuntime ss5 = s;
            XmlQueryNodeSequence sq27 = default(XmlQueryNodeSequence);
            sq27 = XmlQueryNodeSequence.CreateOrReuse(sq27);
            XmlQueryNodeSequence sq9 = sq27;
            XPathNavigator n0 = default(XPathNavigator);
            n0 = SyncToNavigator(n0, a);
            if (n0.MoveToAttribute(s.GetAtomizedName(62), s.GetAtomizedName(1))) {
                sq9.AddClone(n0);
                sq9 = sq27;
            }
            // From here until the child loops, r sends three attributes in a row to c instead of
            // b.
            c(ss5, sq27);
            XmlQueryRuntime ss6 = s;
            XmlQueryNodeSequence sq28 = default(XmlQueryNodeSequence);
            sq28 = XmlQueryNodeSequence.CreateOrReuse(sq28);
            XmlQueryNodeSequence sq0 = sq28;
            XPathNavigator n1 = default(XPathNavigator);
            n1 = SyncToNavigator(n1, a);
            if (n1.MoveToAttribute(s.GetAtomizedName(63), s.GetAtomizedName(1))) {
                sq0.AddClone(n1);
                sq0 = sq28;
            }
            c(ss6, sq28);
            XmlQueryRuntime ss7 = s;
            XmlQueryNodeSequence sq29 = default(XmlQueryNodeSequence);
            sq29 = XmlQueryNodeSequence.CreateOrReuse(sq29);
            XmlQueryNodeSequence sq1 = sq29;
            XPathNavigator n2 = default(XPathNavigator);
            n2 = SyncToNavigator(n2, a);
            if (n2.MoveToAttribute(s.GetAtomizedName(64), s.GetAtomizedName(1))) {
                sq1.AddClone(n2);
                sq1 = sq29;
            }
            c(ss7, sq29);
            // Each child name gets its own iterator and loop, so dt sees all children of one name
            // before any child of the next name, not the children's mixed document order. For
            // example, children A, B and C named 65, 67 and 65 reach dt as A, C, B.
            ElementContentIterator sq30 = default(ElementContentIterator);
            sq30.Create(a, s.GetAtomizedName(65), s.GetAtomizedName(66));
            while (sq30.MoveNext()) {
                dt(s, sq30.Current);
            }
            // The namespace index stays 66 for all six child lookups in r; only the local name
            // changes from loop to loop.
            ElementContentIterator sq31 = default(ElementContentIterator);
            sq31.Create(a, s.GetAtomizedName(67), s.GetAtomizedName(66));
            while (sq31.MoveNext()) {
                dt(s, sq31.Current);
            }
            ElementContentIterator sq32 = default(ElementContentIterator);
            sq32.Create(a, s.GetAtomizedName(68), s.GetAtomizedName(66));
            while (sq32.MoveNext()) {
                dt(s, sq32.Current);
            }
            ElementContentIterator sq33 = default(ElementContentIterator);
            sq33.Create(a, s.GetAtomizedName(69), s.GetAtomizedName(66));
            while (sq33.MoveNext()) {
                dt(s, sq33.Current);
            }
            ElementContentIterator sq34 = default(ElementContentIterator);
            sq34.Create(a, s.GetAtomizedName(70), s.GetAtomizedName(66));
            while (sq34.MoveNext()) {
                dt(s, sq34.Current);
            }
            ElementContentIterator sq35 = default(ElementContentIterator);
            sq35.Create(a, s.GetAtomizedName(71), s.GetAtomizedName(66));
            while (sq35.MoveNext()) {
                // The last group, name 71, is handled only after every earlier group has been
                // fully walked, so its children reach dt last.
                dt(s, sq35.Current);
            }
        }

        /// <summary>
        /// Handles attributes 72, 73 and 74, all through c, then passes the children named 75 in
        /// namespace 66 to dt. t is the only method here that sends none of its attributes to b.
        /// </summary>
        private static void t(XmlQueryRuntime s, XPathNavigator a) {
            XmlQueryOutput o = s.Output;
            XmlQueryRuntime ss = s;
            XmlQueryNodeSequence sq36 = default(XmlQueryNodeSequence);
            sq36 = XmlQueryNodeSequence.CreateOrReuse(sq36);
            XmlQueryNodeSequence sq5 = sq36;
            XPathNavigator n6 = default(XPathNavigator);
            n6 = SyncToNavigator(n6, a);
            if (n6.MoveToAttribute(s.GetAtomizedName(72), s.GetAtomizedName(1))) {
                sq5.AddClone(n6);
                sq5 = sq36;
            }
            // As with b elsewhere, c is called even when the attribute is missing and then
            // receives an empty sequence.
            c(ss, sq36);
            XmlQueryRuntime ss0 = s;
            XmlQueryNodeSequence sq37 = default(XmlQueryNodeSequence);
            sq37 = XmlQueryNodeSequence.CreateOrReuse(sq37);
            XmlQueryNodeSequence sq6 = sq37;
            XPathNavigator n7 = default(XPathNavigator);
            n7 = SyncToNavigator(n7, a);
            if (n7.MoveToAttribute(s.GetAtomizedName(73), s.GetAtomizedName(1))) {
                sq6.AddClone(n7);
                sq6 = sq37;
            }
            c(ss0, sq37);
            XmlQueryRuntime ss1 = s;
            XmlQueryNodeSequence sq38 = default(XmlQueryNodeSequence);
            sq38 = XmlQueryNodeSequence.CreateOrReuse(sq38);
            XmlQueryNodeSequence sq7 = sq38;
            XPathNavigator n8 = default(XPathNavigator);
            n8 = SyncToNavigator(n8, a);
            if (n8.MoveToAttribute(s.GetAtomizedName(74), s.GetAtomizedName(1))) {
                sq7.AddClone(n8);
                sq7 = sq38;
            }
            c(ss1, sq38);
            // Uses the same namespace index 66 as the child lookups in r; only the local name, 75,
            // differs.
            ElementContentIterator sq39 = default(ElementContentIterator);
            sq39.Create(a, s.GetAtomizedName(75), s.GetAtomizedName(66));
            while (sq39.MoveNext()) {
                dt(s, sq39.Current);
            }
        }

        /// <summary>
        /// Handles two attributes, 76 through b and 77 through c, and reads no child elements.
        /// </summary>
        private static void u(XmlQueryRuntime s, XPathNavigator a) {
            XmlQueryOutput o = s.Output;
            XmlQueryRuntime ss = s;
            XmlQueryNodeSequence sq40 = default(XmlQueryNodeSequence);
            sq40 = XmlQueryNodeSequence.CreateOrReuse(sq40);
            XmlQueryNodeSequence sq8 = sq40;
            XPathNavigator n9 = default(XPathNavigator);
            n9 = SyncToNavigator(n9, a);
            if (n9.MoveToAttribute(s.GetAtomizedName(76), s.GetAtomizedName(1))) {
                sq8.AddClone(n9);
                sq8 = sq40;
            }
            b(ss, sq40);
            XmlQueryRuntime ss0 = s;
            XmlQueryNodeSequence sq41 = default(XmlQueryNodeSequence);
            sq41 = XmlQueryNodeSequence.CreateOrReuse(sq41);
            XmlQueryNodeSequence sq9 = sq41;
            XPathNavigator n0 = default(XPathNavigator);
            n0 = SyncToNavigator(n0, a);
            if (n0.MoveToAttribute(s.GetAtomizedName(77), s.GetAtomizedName(1))) {
                sq9.AddClone(n0);
                sq9 = sq41;
            }
            // u returns nothing, like every method here; its only effects are the calls it makes
            // with s.
            c(ss0, sq41);
        }
    }

#pragma warning restore 1591
