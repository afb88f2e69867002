#pragma warning disable 1591

    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;

    public static partial class Cfdi32Xslt
    {

        /// <summary>
        /// Passes nine attributes of current to b, one per call, in the order of name indices 9
        /// through 17. It then passes each child element named by index 195 in namespace index 193
        /// to et.
        /// </summary>
        private static void bi(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            // XmlQueryNodeSequence is a class, so seq1 is null here and CreateOrReuse returns a
            // new empty sequence. Each block makes its own sequence, so b never sees a node left
            // over from an earlier attribute.
            XmlQueryNodeSequence seq1 = default(XmlQueryNodeSequence);
            seq1 = XmlQueryNodeSequence.CreateOrReuse( seq1);
            XmlQueryNodeSequence target1 = seq1;
            XPathNavigator nav1 = null;
            // Each block syncs a fresh navigator from current before moving it, so every attribute
            // lookup starts from current and does not depend on where an earlier block's navigator
            // ended up.
            nav1 = SyncToNavigator( nav1, current);
            // MoveToAttribute takes the local name and then the namespace URI. On a miss it
            // returns false and nothing is added. For example, if the element has no attribute
            // named by index 9, seq1 still holds zero items when it reaches b.
            if ( nav1.MoveToAttribute( runtime.GetAtomizedName( 9), runtime.GetAtomizedName( 1))) {
                // AddClone stores a copy of the navigator's position, so the sequence keeps the
                // attribute node even if nav1 were moved later.
                target1.AddClone(nav1);
                target1 = seq1;
            }
            // b runs right after each lookup, so these nine calls reach b in index order 9, 10, 11
            // and so on, whatever order the attributes have in the input.
            b(runtime1, seq1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence seq2 = default(XmlQueryNodeSequence);
            seq2 = XmlQueryNodeSequence.CreateOrReuse( seq2);
            XmlQueryNodeSequence target2 = seq2;
            XPathNavigator nav2 = null;
            nav2 = SyncToNavigator( nav2, current);
            if ( nav2.MoveToAttribute( runtime.GetAtomizedName( 10), runtime.GetAtomizedName( 1))) {
                target2.AddClone(nav2);
                target2 = seq2;
            }
            b(runtime2, seq2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence seq3 = default(XmlQueryNodeSequence);
            seq3 = XmlQueryNodeSequence.CreateOrReuse( seq3);
            XmlQueryNodeSequence target3 = seq3;
            XPathNavigator nav3 = null;
            nav3 = SyncToNavigator( nav3, current);
            if ( nav3.MoveToAttribute( runtime.GetAtomizedName( 11), runtime.GetAtomizedName( 1))) {
                target3.AddClone(nav3);
                target3 = seq3;
            }
            b(runtime3, seq3);
            XmlQueryRuntime runtime4 = runtime;
            XmlQueryNodeSequence seq4 = default(XmlQueryNodeSequence);
            seq4 = XmlQueryNodeSequence.CreateOrReuse( seq4);
            XmlQueryNodeSequence target4 = seq4;
            XPathNavigator nav4 = null;
            nav4 = SyncToNavigator( nav4, current);
            if ( nav4.MoveToAttribute( runtime.GetAtomizedName( 12), runtime.GetAtomizedName( 1))) {
                target4.AddClone(nav4);
                target4 = seq4;
            }
            b(runtime4, seq4);
            XmlQueryRuntime runtime5 = runtime;
            XmlQueryNodeSequence seq5 = default(XmlQueryNodeSequence);
            seq5 = XmlQueryNodeSequence.CreateOrReuse( seq5);
            XmlQueryNodeSequence target5 = seq5;
            XPathNavigator nav5 = null;
            nav5 = SyncToNavigator( nav5, current);
            if ( nav5.MoveToAttribute( runtime.GetAtomizedName( 13), runtime.GetAtomizedName( 1))) {
                target5.AddClone(nav5);
                target5 = seq5;
            }
            b(runtime5, seq5);
            XmlQueryRuntime runtime6 = runtime;
            XmlQueryNodeSequence seq6 = default(XmlQueryNodeSequence);
            seq6 = XmlQueryNodeSequence.CreateOrReuse( seq6);
            XmlQueryNodeSequence target6 = seq6;
            XPathNavigator nav6 = null;
            nav6 = SyncToNavigator( nav6, current);
            if ( nav6.MoveToAttribute( runtime.GetAtomizedName( 14), runtime.GetAtomizedName( 1))) {
                target6.AddClone(nav6);
                target6 = seq6;
            }
            b(runtime6, seq6);
            XmlQueryRuntime runtime7 = runtime;
            XmlQueryNodeSequence seq7 = default(XmlQueryNodeSequence);
            seq7 = XmlQueryNodeSequence.CreateOrReuse( seq7);
            XmlQueryNodeSequence target7 = seq7;
            XPathNavigator nav7 = null;
            nav7 = SyncToNavigator( nav7, current);
            if ( nav7.MoveToAttribute( runtime.GetAtomizedName( 15), runtime.GetAtomizedName( 1))) {
                target7.AddClone(nav7);
                target7 = seq7;
            }
            b(runtime7, seq7);
            XmlQueryRuntime runtime8 = runtime;
            XmlQueryNodeSequence seq8 = default(XmlQueryNodeSequence);
            seq8 = XmlQueryNodeSequence.CreateOrReuse( seq8);
            XmlQueryNodeSequence target8 = seq8;
            XPathNavigator nav8 = null;
            nav8 = SyncToNavigator( nav8, current);
            if ( nav8.MoveToAttribute( runtime.GetAtomizedName( 16), runtime.GetAtomizedName( 1))) {
                target8.AddClone(nav8);
                target8 = seq8;
            }
            b(runtime8, seq8);
            XmlQueryRuntime runtime9 = runtime;
            XmlQueryNodeSequence seq9 = default(XmlQueryNodeSequence);
            seq9 = XmlQueryNodeSequence.CreateOrReuse( seq9);
            XmlQueryNodeSequence target9 = seq9;
            XPathNavigator nav9 = null;
            nav9 = SyncToNavigator( nav9, current);
            // The name at index 17 is also the last attribute read in bk and bn.
            if ( nav9.MoveToAttribute( runtime.GetAtomizedName( 17), runtime.GetAtomizedName( 1))) {
                target9.AddClone(nav9);
                target9 = seq9;
            }
            b(runtime9, seq9);
            // ElementContentIterator is a struct, so default gives a value that Create then sets
            // up to walk current's child elements with the name at index 195 in namespace index
            // 193. It walks them in document order, and when no child matches, the loop body never
            // runs.
            ElementContentIterator children = default(ElementContentIterator);
            children.Create( current, runtime.GetAtomizedName( 195), runtime.GetAtomizedName( 193));
            while ( children.MoveNext()) {
                // All et calls for children come after the nine attribute calls above, because the
                // loop starts only once the last b call has returned.
                et(runtime, children.Current);
            }
        }

        /// <summary>
        /// Passes each child element of current named by index 196 in namespace index 193 to et, in
        /// document order. It reads no attributes, so an element without such children leads to no
        /// calls at all. bi's child loop uses the same namespace index with name 195.
        /// </summary>
        private static void bj(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator children = default(ElementContentIterator);
            children.Create( current, runtime.GetAtomizedName( 196), runtime.GetAtomizedName( 193));
            while ( children.MoveNext()) {
                et(runtime, children.Current);
            }
        }

        /// <summary>
        /// Passes three attributes of current to b, each in its own sequence, by name indices 19,
        /// 20 and 17, and visits no children. The steps for each attribute match bi's, so a missing
        /// attribute still leads to a b call with an empty sequence.
        /// </summary>
        private static void bk(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence seq1 = default(XmlQueryNodeSequence);
            seq1 = XmlQueryNodeSequence.CreateOrReuse( seq1);
            XmlQueryNodeSequence target1 = seq1;
            XPathNavigator nav1 = null;
            nav1 = SyncToNavigator( nav1, current);
            if ( nav1.MoveToAttribute( runtime.GetAtomizedName( 19), runtime.GetAtomizedName( 1))) {
                target1.AddClone(nav1);
                target1 = seq1;
            }
            // Each b call returns before the next lookup starts, so bk's calls always happen in
            // the order 19, 20, 17.
            b(runtime1, seq1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence seq2 = default(XmlQueryNodeSequence);
            seq2 = XmlQueryNodeSequence.CreateOrReuse( seq2);
            XmlQueryNodeSequence target2 = seq2;
            XPathNavigator nav2 = null;
            nav2 = SyncToNavigator( nav2, current);
            if ( nav2.MoveToAttribute( runtime.GetAtomizedName( 20), runtime.GetAtomizedName( 1))) {
                target2.AddClone(nav2);
                target2 = seq2;
            }
            b(runtime2, seq2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence seq3 = default(XmlQueryNodeSequence);
            seq3 = XmlQueryNodeSequence.CreateOrReuse( seq3);
            XmlQueryNodeSequence target3 = seq3;
            XPathNavigator nav3 = null;
            nav3 = SyncToNavigator( nav3, current);
            if ( nav3.MoveToAttribute( runtime.GetAtomizedName( 17), runtime.GetAtomizedName( 1))) {
                target3.AddClone(nav3);
                target3 = seq3;
            }
            b(runtime3, seq3);
        }

        /// <summary>
        /// Reads five attributes in fixed order: indices 25, 0, 197, 2 and 4. The one at 197 goes
        /// to c and the rest go to b. It then passes children named by index 5 in namespace index
        /// 198 to et.
        /// </summary>
        private static void bl(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence seq1 = default(XmlQueryNodeSequence);
            seq1 = XmlQueryNodeSequence.CreateOrReuse( seq1);
            XmlQueryNodeSequence target1 = seq1;
            XPathNavigator nav1 = null;
            nav1 = SyncToNavigator( nav1, current);
            if ( nav1.MoveToAttribute( runtime.GetAtomizedName( 25), runtime.GetAtomizedName( 1))) {
                target1.AddClone(nav1);
                target1 = seq1;
            }
            b(runtime1, seq1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence seq2 = default(XmlQueryNodeSequence);
            seq2 = XmlQueryNodeSequence.CreateOrReuse( seq2);
            XmlQueryNodeSequence target2 = seq2;
            XPathNavigator nav2 = null;
            nav2 = SyncToNavigator( nav2, current);
            if ( nav2.MoveToAttribute( runtime.GetAtomizedName( 0), runtime.GetAtomizedName( 1))) {
                target2.AddClone(nav2);
                target2 = seq2;
            }
            b(runtime2, seq2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence seq3 = default(XmlQueryNodeSequence);
            seq3 = XmlQueryNodeSequence.CreateOrReuse( seq3);
            XmlQueryNodeSequence target3 = seq3;
            XPathNavigator nav3 = null;
            nav3 = SyncToNavigator( nav3, current);
            if ( nav3.MoveToAttribute( runtime.GetAtomizedName( 197), runtime.GetAtomizedName( 1))) {
                target3.AddClone(nav3);
                target3 = seq3;
            }
            // This sequence goes to c instead of b. It is built the same way, so c also gets an
            // empty sequence when the attribute at 197 is missing, and the call still comes
            // between the calls for 0 and 2.
            c(runtime3, seq3);
            XmlQueryRuntime runtime4 = runtime;
            XmlQueryNodeSequence seq4 = default(XmlQueryNodeSequence);
            seq4 = XmlQueryNodeSequence.CreateOrReuse( seq4);
            XmlQueryNodeSequence target4 = seq4;
            XPathNavigator nav4 = null;
            nav4 = SyncToNavigator( nav4, current);
            if ( nav4.MoveToAttribute( runtime.GetAtomizedName( 2), runtime.GetAtomizedName( 1))) {
                target4.AddClone(nav4);
                target4 = seq4;
            }
            b(runtime4, seq4);
            XmlQueryRuntime runtime5 = runtime;
            XmlQueryNodeSequence seq5 = default(XmlQueryNodeSequence);
            seq5 = XmlQueryNodeSequence.CreateOrReuse( seq5);
            XmlQueryNodeSequence target5 = seq5;
            XPathNavigator nav5 = null;
            nav5 = SyncToNavigator( nav5, current);
            if ( nav5.MoveToAttribute( runtime.GetAtomizedName( 4), runtime.GetAtomizedName( 1))) {
                target5.AddClone(nav5);
                target5 = seq5;
            }
            b(runtime5, seq5);
            ElementContentIterator children = default(ElementContentIterator);
            // Children are matched in namespace index 198 here, not 193 as in bi and bj, so a
            // child with the right local name under the other namespace is not visited.
            children.Create( current, runtime.GetAtomizedName( 5), runtime.GetAtomizedName( 198));
            while ( children.MoveNext()) {
                et(runtime, children.Current);
            }
        }

        /// <summary>
        /// Passes each child element of current named by index 83 in namespace index 198 to et, in
        /// document order, and reads no attributes. It uses the same namespace index as bl's child
        /// loop.
        /// </summary>
        private static void bm(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator children = default(ElementContentIterator);
            children.Create( current, runtime.GetAtomizedName( 83), runtime.GetAtomizedName( 198));
            while ( children.MoveNext()) {
                et(runtime, children.Current);
            }
        }

        /// <summary>
        /// Reads seven attributes in fixed order and passes them to b, except the one at index 200,
        /// which goes to c. It visits no children. Its first three names (9, 10, 11) and its last
        /// (17) are also read by bi, while 199, 21 and 200 are read only here.
        /// </summary>
        private static void bn(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence seq1 = default(XmlQueryNodeSequence);
            seq1 = XmlQueryNodeSequence.CreateOrReuse( seq1);
            XmlQueryNodeSequence target1 = seq1;
            XPathNavigator nav1 = null;
            nav1 = SyncToNavigator( nav1, current);
            if ( nav1.MoveToAttribute( runtime.GetAtomizedName( 9), runtime.GetAtomizedName( 1))) {
                target1.AddClone(nav1);
                target1 = seq1;
            }
            b(runtime1, seq1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence seq2 = default(XmlQueryNodeSequence);
            seq2 = XmlQueryNodeSequence.CreateOrReuse( seq2);
            XmlQueryNodeSequence target2 = seq2;
            XPathNavigator nav2 = null;
            nav2 = SyncToNavigator( nav2, current);
            if ( nav2.MoveToAttribute( runtime.GetAtomizedName( 10), runtime.GetAtomizedName( 1))) {
                target2.AddClone(nav2);
                target2 = seq2;
            }
            b(runtime2, seq2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence seq3 = default(XmlQueryNodeSequence);
            seq3 = XmlQueryNodeSequence.CreateOrReuse( seq3);
            XmlQueryNodeSequence target3 = seq3;
            XPathNavigator nav3 = null;
            nav3 = SyncToNavigator( nav3, current);
            if ( nav3.MoveToAttribute( runtime.GetAtomizedName( 11), runtime.GetAtomizedName( 1))) {
                target3.AddClone(nav3);
                target3 = seq3;
            }
            b(runtime3, seq3);
            XmlQueryRuntime runtime4 = runtime;
            XmlQueryNodeSequence seq4 = default(XmlQueryNodeSequence);
            seq4 = XmlQueryNodeSequence.CreateOrReuse( seq4);
            XmlQueryNodeSequence target4 = seq4;
            XPathNavigator nav4 = null;
            nav4 = SyncToNavigator( nav4, current);
            // Index 199 fills the fourth place here, where bi reads index 12 instead.
            if ( nav4.MoveToAttribute( runtime.GetAtomizedName( 199), runtime.GetAtomizedName( 1))) {
                target4.AddClone(nav4);
                target4 = seq4;
            }
            b(runtime4, seq4);
            XmlQueryRuntime runtime5 = runtime;
            XmlQueryNodeSequence seq5 = default(XmlQueryNodeSequence);
            seq5 = XmlQueryNodeSequence.CreateOrReuse( seq5);
            XmlQueryNodeSequence target5 = seq5;
            XPathNavigator nav5 = null;
            nav5 = SyncToNavigator( nav5, current);
            if ( nav5.MoveToAttribute( runtime.GetAtomizedName( 21), runtime.GetAtomizedName( 1))) {
                target5.AddClone(nav5);
                target5 = seq5;
            }
            b(runtime5, seq5);
            XmlQueryRuntime runtime6 = runtime;
            XmlQueryNodeSequence seq6 = default(XmlQueryNodeSequence);
            seq6 = XmlQueryNodeSequence.CreateOrReuse( seq6);
            XmlQueryNodeSequence target6 = seq6;
            XPathNavigator nav6 = null;
            nav6 = SyncToNavigator( nav6, current);
            if ( nav6.MoveToAttribute( runtime.GetAtomizedName( 200), runtime.GetAtomizedName( 1))) {
                target6.AddClone(nav6);
                target6 = seq6;
            }
            // As in bl, c receives either one attribute node or an empty sequence. It is the only
            // attribute in bn handed to c.
            c(runtime6, seq6);
            XmlQueryRuntime runtime7 = runtime;
            XmlQueryNodeSequence seq7 = default(XmlQueryNodeSequence);
            seq7 = XmlQueryNodeSequence.CreateOrReuse( seq7);
            XmlQueryNodeSequence target7 = seq7;
            XPathNavigator nav7 = null;
            nav7 = SyncToNavigator( nav7, current);
            if ( nav7.MoveToAttribute( runtime.GetAtomizedName( 17), runtime.GetAtomizedName( 1))) {
                target7.AddClone(nav7);
                target7 = seq7;
            }
            b(runtime7, seq7);
        }

        /// <summary>
        /// Passes the attribute at index 86 to b, then runs five separate child loops, one for each
        /// of the name indices 201, 203, 204, 205 and 206, all in namespace index 202. Each loop
        /// finishes before the next starts, so children are grouped by name rather than kept in
        /// document order. For children named 203, 201 and 203 in that order, et first sees the 201
        /// child and then both 203 children.
        /// </summary>
        private static void bo(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence seq1 = default(XmlQueryNodeSequence);
            seq1 = XmlQueryNodeSequence.CreateOrReuse( seq1);
            XmlQueryNodeSequence target1 = seq1;
            XPathNavigator nav1 = null;
            nav1 = SyncToNavigator( nav1, current);
            if ( nav1.MoveToAttribute( runtime.GetAtomizedName( 86), runtime.GetAtomizedName( 1))) {
                target1.AddClone(nav1);
                target1 = seq1;
            }
            b(runtime1, seq1);
            // bo never passes a child to et if its name is not one of these five, or if it is in a
            // namespace other than index 202.
            ElementContentIterator children1 = default(ElementContentIterator);
            children1.Create( current, runtime.GetAtomizedName( 201), runtime.GetAtomizedName( 202));
            while ( children1.MoveNext()) {
                et(runtime, children1.Current);
            }
            ElementContentIterator children2 = default(ElementContentIterator);
            children2.Create( current, runtime.GetAtomizedName( 203), runtime.GetAtomizedName( 202));
            while ( children2.MoveNext()) {
                et(runtime, children2.Current);
            }
            ElementContentIterator children3 = default(ElementContentIterator);
            children3.Create( current, runtime.GetAtomizedName( 204), runtime.GetAtomizedName( 202));
            while ( children3.MoveNext()) {
                et(runtime, children3.Current);
            }
            ElementContentIterator children4 = default(ElementContentIterator);
            children4.Create( current, runtime.GetAtomizedName( 205), runtime.GetAtomizedName( 202));
            while ( children4.MoveNext()) {
                et(runtime, children4.Current);
            }
            ElementContentIterator children5 = default(ElementContentIterator);
            children5.Create( current, runtime.GetAtomizedName( 206), runtime.GetAtomizedName( 202));
            while ( children5.MoveNext()) {
                et(runtime, children5.Current);
            }
        }

        /// <summary>
        /// Passes each child element named by index 207 in namespace index 202 to et, in document
        /// order. No attributes are read.
        /// </summary>
        private static void bp(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator children = default(ElementContentIterator);
            children.Create( current, runtime.GetAtomizedName( 207), runtime.GetAtomizedName( 202));
            while ( children.MoveNext()) {
                et(runtime, children.Current);
            }
        }

        /// <summary>
        /// Reads eleven attributes, indices 208 through 218 in order, each in its own sequence.
        /// Indices 208 and 209 go to b, 210 through 214 go to c, and 215 through 218 go to b. No
        /// children are visited.
        /// </summary>
        private static void bq(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence seq1 = default(XmlQueryNodeSequence);
            seq1 = XmlQueryNodeSequence.CreateOrReuse( seq1);
            XmlQueryNodeSequence target1 = seq1;
            XPathNavigator nav1 = null;
            nav1 = SyncToNavigator( nav1, current);
            if ( nav1.MoveToAttribute( runtime.GetAtomizedName( 208), runtime.GetAtomizedName( 1))) {
                target1.AddClone(nav1);
                target1 = seq1;
            }
            b(runtime1, seq1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence seq2 = default(XmlQueryNodeSequence);
            seq2 = XmlQueryNodeSequence.CreateOrReuse( seq2);
            XmlQueryNodeSequence target2 = seq2;
            XPathNavigator nav2 = null;
            nav2 = SyncToNavigator( nav2, current);
            if ( nav2.MoveToAttribute( runtime.GetAtomizedName( 209), runtime.GetAtomizedName( 1))) {
                target2.AddClone(nav2);
                target2 = seq2;
            }
            b(runtime2, seq2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence seq3 = default(XmlQueryNodeSequence);
            seq3 = XmlQueryNodeSequence.CreateOrReuse( seq3);
            XmlQueryNodeSequence target3 = seq3;
            XPathNavigator nav3 = null;
            nav3 = SyncToNavigator( nav3, current);
            if ( nav3.MoveToAttribute( runtime.GetAtomizedName( 210), runtime.GetAtomizedName( 1))) {
                target3.AddClone(nav3);
                target3 = seq3;
            }
            // From here through index 214 the sequences go to c. An element without, say, the
            // attribute at 212 still gets a c call with an empty sequence between the calls for
            // 211 and 213.
            c(runtime3, seq3);
            XmlQueryRuntime runtime4 = runtime;
            XmlQueryNodeSequence seq4 = default(XmlQueryNodeSequence);
            seq4 = XmlQueryNodeSequence.CreateOrReuse( seq4);
            XmlQueryNodeSequence target4 = seq4;
            XPathNavigator nav4 = null;
            nav4 = SyncToNavigator( nav4, current);
            if ( nav4.MoveToAttribute( runtime.GetAtomizedName( 211), runtime.GetAtomizedName( 1))) {
                target4.AddClone(nav4);
                target4 = seq4;
            }
            c(runtime4, seq4);
            XmlQueryRuntime runtime5 = runtime;
            XmlQueryNodeSequence seq5 = default(XmlQueryNodeSequence);
            seq5 = XmlQueryNodeSequence.CreateOrReuse( seq5);
            XmlQueryNodeSequence target5 = seq5;
            XPathNavigator nav5 = null;
            nav5 = SyncToNavigator( nav5, current);
            if ( nav5.MoveToAttribute( runtime.GetAtomizedName( 212), runtime.GetAtomizedName( 1))) {
                target5.AddClone(nav5);
                target5 = seq5;
            }
            c(runtime5, seq5);
            XmlQueryRuntime runtime6 = runtime;
            XmlQueryNodeSequence seq6 = default(XmlQueryNodeSequence);
            seq6 = XmlQueryNodeSequence.CreateOrReuse( seq6);
            XmlQueryNodeSequence target6 = seq6;
            XPathNavigator nav6 = null;
            nav6 = SyncToNavigator( nav6, current);
            if ( nav6.MoveToAttribute( runtime.GetAtomizedName( 213), runtime.GetAtomizedName( 1))) {
                target6.AddClone(nav6);
                target6 = seq6;
            }
            c(runtime6, seq6);
            XmlQueryRuntime runtime7 = runtime;
            XmlQueryNodeSequence seq7 = default(XmlQueryNodeSequence);
            seq7 = XmlQueryNodeSequence.CreateOrReuse( seq7);
            XmlQueryNodeSequence target7 = seq7;
            XPathNavigator nav7 = null;
            nav7 = SyncToNavigator( nav7, current);
            if ( nav7.MoveToAttribute( runtime.GetAtomizedName( 214), runtime.GetAtomizedName( 1))) {
                target7.AddClone(nav7);
                target7 = seq7;
            }
            c(runtime7, seq7);
            XmlQueryRuntime runtime8 = runtime;
            XmlQueryNodeSequence seq8 = default(XmlQueryNodeSequence);
            seq8 = XmlQueryNodeSequence.CreateOrReuse( seq8);
            XmlQueryNodeSequence target8 = seq8;
            XPathNavigator nav8 = null;
            nav8 = SyncToNavigator( nav8, current);
            if ( nav8.MoveToAttribute( runtime.GetAtomizedName( 215), runtime.GetAtomizedName( 1))) {
                target8.AddClone(nav8);
                target8 = seq8;
            }
            // Calls go back to b for the last four names, 215 through 218.
            b(runtime8, seq8);
            XmlQueryRuntime runtime9 = runtime;
            XmlQueryNodeSequence seq9 = default(XmlQueryNodeSequence);
            seq9 = XmlQueryNodeSequence.CreateOrReuse( seq9);
            XmlQueryNodeSequence target9 = seq9;
            XPathNavigator nav9 = null;
            nav9 = SyncToNavigator( nav9, current);
            if ( nav9.MoveToAttribute( runtime.GetAtomizedName( 216), runtime.GetAtomizedName( 1))) {
                target9.AddClone(nav9);
                target9 = seq9;
            }
            b(runtime9, seq9);
            XmlQueryRuntime runtime10 = runtime;
            XmlQueryNodeSequence seq10 = default(XmlQueryNodeSequence);
            seq10 = XmlQueryNodeSequence.CreateOrReuse( seq10);
            XmlQueryNodeSequence target10 = seq10;
            XPathNavigator nav10 = null;
            nav10 = SyncToNavigator( nav10, current);
            if ( nav10.MoveToAttribute( runtime.GetAtomizedName( 217), runtime.GetAtomizedName( 1))) {
                target10.AddClone(nav10);
                target10 = seq10;
            }
            b(runtime10, seq10);
            XmlQueryRuntime runtime11 = runtime;
            XmlQueryNodeSequence seq11 = default(XmlQueryNodeSequence);
            seq11 = XmlQueryNodeSequence.CreateOrReuse( seq11);
            XmlQueryNodeSequence target11 = seq11;
            XPathNavigator nav11 = null;
            nav11 = SyncToNavigator( nav11, current);
            if ( nav11.MoveToAttribute( runtime.GetAtomizedName( 218), runtime.GetAtomizedName( 1))) {
                target11.AddClone(nav11);
                target11 = seq11;
            }
            b(runtime11, seq11);
        }

        /// <summary>
        /// Passes five attributes of current to b, indices 219, 220, 221, 222 and 84, in that
        /// order, and visits no children. As elsewhere, the order comes from the code, so b sees
        /// the attribute at 84 last even if it comes first in the input.
        /// </summary>
        private static void br(XmlQueryRuntime runtime, XPathNavigator current) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryRuntime runtime1 = runtime;
            XmlQueryNodeSequence seq1 = default(XmlQueryNodeSequence);
            seq1 = XmlQueryNodeSequence.CreateOrReuse( seq1);
            XmlQueryNodeSequence target1 = seq1;
            XPathNavigator nav1 = null;
            nav1 = SyncToNavigator( nav1, current);
            if ( nav1.MoveToAttribute( runtime.GetAtomizedName( 219), runtime.GetAtomizedName( 1))) {
                target1.AddClone(nav1);
                target1 = seq1;
            }
            b(runtime1, seq1);
            XmlQueryRuntime runtime2 = runtime;
            XmlQueryNodeSequence seq2 = default(XmlQueryNodeSequence);
            seq2 = XmlQueryNodeSequence.CreateOrReuse( seq2);
            XmlQueryNodeSequence target2 = seq2;
            XPathNavigator nav2 = null;
            nav2 = SyncToNavigator( nav2, current);
            if ( nav2.MoveToAttribute( runtime.GetAtomizedName( 220), runtime.GetAtomizedName( 1))) {
                target2.AddClone(nav2);
                target2 = seq2;
            }
            b(runtime2, seq2);
            XmlQueryRuntime runtime3 = runtime;
            XmlQueryNodeSequence seq3 = default(XmlQueryNodeSequence);
            seq3 = XmlQueryNodeSequence.CreateOrReuse( seq3);
            XmlQueryNodeSequence target3 = seq3;
            XPathNavigator nav3 = null;
            nav3 = SyncToNavigator( nav3, current);
            if ( nav3.MoveToAttribute( runtime.GetAtomizedName( 221), runtime.GetAtomizedName( 1))) {
                target3.AddClone(nav3);
                target3 = seq3;
            }
            b(runtime3, seq3);
            XmlQueryRuntime runtime4 = runtime;
            XmlQueryNodeSequence seq4 = default(XmlQueryNodeSequence);
            seq4 = XmlQueryNodeSequence.CreateOrReuse( seq4);
            XmlQueryNodeSequence target4 = seq4;
            XPathNavigator nav4 = null;
            nav4 = SyncToNavigator( nav4, current);
            if ( nav4.MoveToAttribute( runtime.GetAtomizedName( 222), runtime.GetAtomizedName( 1))) {
                target4.AddClone(nav4);
                target4 = seq4;
            }
            b(runtime4, seq4);
            XmlQueryRuntime runtime5 = runtime;
            XmlQueryNodeSequence seq5 = default(XmlQueryNodeSequence);
            seq5 = XmlQueryNodeSequence.CreateOrReuse( seq5);
            XmlQueryNodeSequence target5 = seq5;
            XPathNavigator nav5 = null;
            nav5 = SyncToNavigator( nav5, current);
            // This lookup also uses namespace index 1, so an attribute with the name at index 84
            // in any other namespace is not matched and b gets an empty sequence.
            if ( nav5.MoveToAttribute( runtime.GetAtomizedName( 84), runtime.GetAtomizedName( 1))) {
                target5.AddClone(nav5);
                target5 = seq5;
            }
            b(runtime5, seq5);
        }
    }

#pragma warning restore 1591
