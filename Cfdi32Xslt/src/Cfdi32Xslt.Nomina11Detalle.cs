    /*
     * Reads attributes and child elements of one XML element per method, reached through an
     * XPathNavigator and driven by a shared XmlQueryRuntime. Each method looks up a fixed list of
     * attributes on that element, one at a time. Each attribute is put in its own node sequence of
     * zero or one node and handed to b or c. Several methods then visit named child elements in
     * document order and pass each one to et. The runtime s supplies every name used in a lookup,
     * and the same context navigator is the starting point for every search, so the steps run
     * strictly in source order.
     */
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    
    
    public static partial class Cfdi32Xslt {

#pragma warning disable 0169

        /// <summary>
        /// Passes the context element's attributes named by atoms 115 and 116 (namespace atom 1) to
        /// b, each in its own sequence. It then passes each child element named 119 in namespace
        /// 110 to et. ac makes the same two attribute calls in the same order and differs only in
        /// the child name it iterates.
        /// </summary>
        private static void aa(XmlQueryRuntime s, XPathNavigator term_0) {
            XmlQueryOutput q = s.Output;
            XmlQueryRuntime term_1 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_2 = default(XmlQueryNodeSequence);
            // Starting from default (null), CreateOrReuse has nothing to reuse, so this block gets
            // its own empty sequence. It stays empty unless the attribute lookup below succeeds.
            term_2 = XmlQueryNodeSequence.CreateOrReuse(term_2);
            XmlQueryNodeSequence term_3 = term_2;
            // Synchronize navigator to context node
            XPathNavigator term_4 = default(XPathNavigator);
            // MoveToAttribute is applied to the navigator returned here, not to term_0. term_0 is
            // passed again to the next lookup and to the child iterator, so every later search
            // starts from the element itself.
            term_4 = Cfdi32Xslt.SyncToNavigator(term_4, term_0);
            // MoveToAttribute matches both local name and namespace, using the atomized strings
            // read from s. On a miss it returns false and leaves the navigator where it was, so
            // nothing is added to the sequence.
            if (term_4.MoveToAttribute(s.GetAtomizedName(115), s.GetAtomizedName(1))) {
                // AddClone stores a copy of the navigator's position, so the sequence keeps
                // pointing at the attribute even if term_4 moves later.
                term_3.AddClone(term_4);
                // term_2 and term_3 name the same sequence object, so the sequence passed to b
                // below is the one the clone was added to.
                term_3 = term_2;
            }
            // b is called whether or not the attribute exists. For example, if the element carries
            // attribute 115 but not 116, this call gets a one-node sequence and the next call to b
            // gets an empty one.
            Cfdi32Xslt.b(term_1, term_2);
            XmlQueryRuntime term_5 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_6 = default(XmlQueryNodeSequence);
            term_6 = XmlQueryNodeSequence.CreateOrReuse(term_6);
            XmlQueryNodeSequence term_7 = term_6;
            // Synchronize navigator to context node
            XPathNavigator term_8 = default(XPathNavigator);
            term_8 = Cfdi32Xslt.SyncToNavigator(term_8, term_0);
            // The second lookup again starts from term_0 through a fresh navigator, so it does not
            // depend on whether the 115 lookup succeeded.
            if (term_8.MoveToAttribute(s.GetAtomizedName(116), s.GetAtomizedName(1))) {
                term_7.AddClone(term_8);
                term_7 = term_6;
            }
            // This second call to b always comes after the first, so b sees attribute 115 before
            // 116 for every element.
            Cfdi32Xslt.b(term_5, term_6);
            // Create child element iterator
            ElementContentIterator term_9 = default(ElementContentIterator);
            // Create takes the parent, then the local name, then the namespace. Only child
            // elements that match both names are returned, in document order. When no child
            // matches, the loop body never runs.
            term_9.Create(term_0, s.GetAtomizedName(119), s.GetAtomizedName(110));
            while (term_9.MoveNext()) {
                // Each matching child reaches et before the next MoveNext, so et sees the children
                // one at a time, in document order, and after both attribute calls above.
                Cfdi32Xslt.et(s, term_9.Current);
            }
        }
        
        /// <summary>
        /// Passes five attributes of the context element to b in a fixed order: 120, 121, 83, 122
        /// and 123, one sequence each. It visits no children. ad makes the last four of these
        /// lookups in the same order and differs only in its first attribute, 125.
        /// </summary>
        private static void ab(XmlQueryRuntime s, XPathNavigator term_10) {
            XmlQueryOutput q = s.Output;
            XmlQueryRuntime term_11 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_12 = default(XmlQueryNodeSequence);
            term_12 = XmlQueryNodeSequence.CreateOrReuse(term_12);
            XmlQueryNodeSequence term_13 = term_12;
            // Synchronize navigator to context node
            XPathNavigator term_14 = default(XPathNavigator);
            term_14 = Cfdi32Xslt.SyncToNavigator(term_14, term_10);
            // The sequence for atom 120 can hold at most one node, because an element cannot carry
            // two attributes with the same local name and namespace.
            if (term_14.MoveToAttribute(s.GetAtomizedName(120), s.GetAtomizedName(1))) {
                term_13.AddClone(term_14);
                term_13 = term_12;
            }
            // b is called even when attribute 120 is absent; it then receives a sequence with a
            // count of zero.
            Cfdi32Xslt.b(term_11, term_12);
            XmlQueryRuntime term_15 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_16 = default(XmlQueryNodeSequence);
            term_16 = XmlQueryNodeSequence.CreateOrReuse(term_16);
            XmlQueryNodeSequence term_17 = term_16;
            // Synchronize navigator to context node
            XPathNavigator term_18 = default(XPathNavigator);
            term_18 = Cfdi32Xslt.SyncToNavigator(term_18, term_10);
            if (term_18.MoveToAttribute(s.GetAtomizedName(121), s.GetAtomizedName(1))) {
                term_17.AddClone(term_18);
                term_17 = term_16;
            }
            // Attribute 121 goes to b second. Moving these blocks changes the order in which b
            // sees the attributes.
            Cfdi32Xslt.b(term_15, term_16);
            XmlQueryRuntime term_19 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_20 = default(XmlQueryNodeSequence);
            term_20 = XmlQueryNodeSequence.CreateOrReuse(term_20);
            XmlQueryNodeSequence term_21 = term_20;
            // Synchronize navigator to context node
            XPathNavigator term_22 = default(XPathNavigator);
            term_22 = Cfdi32Xslt.SyncToNavigator(term_22, term_10);
            // Atom 83 is also looked up in ad, in the same position, between 121 and 122.
            if (term_22.MoveToAttribute(s.GetAtomizedName(83), s.GetAtomizedName(1))) {
                term_21.AddClone(term_22);
                term_21 = term_20;
            }
            Cfdi32Xslt.b(term_19, term_20);
            XmlQueryRuntime term_23 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_24 = default(XmlQueryNodeSequence);
            term_24 = XmlQueryNodeSequence.CreateOrReuse(term_24);
            XmlQueryNodeSequence term_25 = term_24;
            // Synchronize navigator to context node
            XPathNavigator term_26 = default(XPathNavigator);
            term_26 = Cfdi32Xslt.SyncToNavigator(term_26, term_10);
            if (term_26.MoveToAttribute(s.GetAtomizedName(122), s.GetAtomizedName(1))) {
                term_25.AddClone(term_26);
                term_25 = term_24;
            }
            // The fourth call to b covers atom 122. Each block builds its own sequence, so a
            // sequence from an earlier block is never reused here.
            Cfdi32Xslt.b(term_23, term_24);
            XmlQueryRuntime term_27 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_28 = default(XmlQueryNodeSequence);
            term_28 = XmlQueryNodeSequence.CreateOrReuse(term_28);
            XmlQueryNodeSequence term_29 = term_28;
            // Synchronize navigator to context node
            XPathNavigator term_30 = default(XPathNavigator);
            term_30 = Cfdi32Xslt.SyncToNavigator(term_30, term_10);
            if (term_30.MoveToAttribute(s.GetAtomizedName(123), s.GetAtomizedName(1))) {
                term_29.AddClone(term_30);
                term_29 = term_28;
            }
            // Last call to b for this element. Nothing follows, so children of the element are not
            // visited by this method.
            Cfdi32Xslt.b(term_27, term_28);
        }
        
        /// <summary>
        /// Same shape as aa: attributes 115 then 116 go to b, then matching children go to et. Only
        /// the child name differs (124 instead of 119); the namespace is 110 in both.
        /// </summary>
        private static void ac(XmlQueryRuntime s, XPathNavigator term_31) {
            XmlQueryOutput q = s.Output;
            XmlQueryRuntime term_32 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_33 = default(XmlQueryNodeSequence);
            term_33 = XmlQueryNodeSequence.CreateOrReuse(term_33);
            XmlQueryNodeSequence term_34 = term_33;
            // Synchronize navigator to context node
            XPathNavigator term_35 = default(XPathNavigator);
            term_35 = Cfdi32Xslt.SyncToNavigator(term_35, term_31);
            // Same attribute atom as in aa's first lookup, with the same namespace atom 1.
            if (term_35.MoveToAttribute(s.GetAtomizedName(115), s.GetAtomizedName(1))) {
                term_34.AddClone(term_35);
                term_34 = term_33;
            }
            // b receives zero or one node here, depending only on whether attribute 115 is present
            // on term_31.
            Cfdi32Xslt.b(term_32, term_33);
            XmlQueryRuntime term_36 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_37 = default(XmlQueryNodeSequence);
            term_37 = XmlQueryNodeSequence.CreateOrReuse(term_37);
            XmlQueryNodeSequence term_38 = term_37;
            // Synchronize navigator to context node
            XPathNavigator term_39 = default(XPathNavigator);
            term_39 = Cfdi32Xslt.SyncToNavigator(term_39, term_31);
            if (term_39.MoveToAttribute(s.GetAtomizedName(116), s.GetAtomizedName(1))) {
                term_38.AddClone(term_39);
                term_38 = term_37;
            }
            // Both attribute calls complete before any child is visited, so et never runs ahead of
            // b for this element.
            Cfdi32Xslt.b(term_36, term_37);
            // Create child element iterator
            ElementContentIterator term_40 = default(ElementContentIterator);
            // Only children named 124 in namespace 110 are returned. Changing either atom changes
            // which children reach et.
            term_40.Create(term_31, s.GetAtomizedName(124), s.GetAtomizedName(110));
            while (term_40.MoveNext()) {
                Cfdi32Xslt.et(s, term_40.Current);
            }
        }
        
        /// <summary>
        /// Passes five attributes of the context element to b in order: 125, 121, 83, 122 and 123.
        /// It visits no children. Apart from its first lookup, it matches ab's sequence.
        /// </summary>
        private static void ad(XmlQueryRuntime s, XPathNavigator term_41) {
            XmlQueryOutput q = s.Output;
            XmlQueryRuntime term_42 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_43 = default(XmlQueryNodeSequence);
            term_43 = XmlQueryNodeSequence.CreateOrReuse(term_43);
            XmlQueryNodeSequence term_44 = term_43;
            // Synchronize navigator to context node
            XPathNavigator term_45 = default(XPathNavigator);
            term_45 = Cfdi32Xslt.SyncToNavigator(term_45, term_41);
            // Atom 125 is the one lookup here that ab does not make; the remaining four follow
            // ab's order.
            if (term_45.MoveToAttribute(s.GetAtomizedName(125), s.GetAtomizedName(1))) {
                term_44.AddClone(term_45);
                term_44 = term_43;
            }
            Cfdi32Xslt.b(term_42, term_43);
            XmlQueryRuntime term_46 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_47 = default(XmlQueryNodeSequence);
            term_47 = XmlQueryNodeSequence.CreateOrReuse(term_47);
            XmlQueryNodeSequence term_48 = term_47;
            // Synchronize navigator to context node
            XPathNavigator term_49 = default(XPathNavigator);
            term_49 = Cfdi32Xslt.SyncToNavigator(term_49, term_41);
            if (term_49.MoveToAttribute(s.GetAtomizedName(121), s.GetAtomizedName(1))) {
                term_48.AddClone(term_49);
                term_48 = term_47;
            }
            // As in ab, attribute 121 goes to b second, so both methods present their shared
            // attributes in the same order.
            Cfdi32Xslt.b(term_46, term_47);
            XmlQueryRuntime term_50 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_51 = default(XmlQueryNodeSequence);
            term_51 = XmlQueryNodeSequence.CreateOrReuse(term_51);
            XmlQueryNodeSequence term_52 = term_51;
            // Synchronize navigator to context node
            XPathNavigator term_53 = default(XPathNavigator);
            term_53 = Cfdi32Xslt.SyncToNavigator(term_53, term_41);
            if (term_53.MoveToAttribute(s.GetAtomizedName(83), s.GetAtomizedName(1))) {
                term_52.AddClone(term_53);
                term_52 = term_51;
            }
            // A missing attribute 83 still produces a call to b, with an empty sequence.
            Cfdi32Xslt.b(term_50, term_51);
            XmlQueryRuntime term_54 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_55 = default(XmlQueryNodeSequence);
            term_55 = XmlQueryNodeSequence.CreateOrReuse(term_55);
            XmlQueryNodeSequence term_56 = term_55;
            // Synchronize navigator to context node
            XPathNavigator term_57 = default(XPathNavigator);
            term_57 = Cfdi32Xslt.SyncToNavigator(term_57, term_41);
            if (term_57.MoveToAttribute(s.GetAtomizedName(122), s.GetAtomizedName(1))) {
                term_56.AddClone(term_57);
                term_56 = term_55;
            }
            // Fourth call to b, for atom 122, made regardless of the earlier results.
            Cfdi32Xslt.b(term_54, term_55);
            XmlQueryRuntime term_58 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_59 = default(XmlQueryNodeSequence);
            term_59 = XmlQueryNodeSequence.CreateOrReuse(term_59);
            XmlQueryNodeSequence term_60 = term_59;
            // Synchronize navigator to context node
            XPathNavigator term_61 = default(XPathNavigator);
            term_61 = Cfdi32Xslt.SyncToNavigator(term_61, term_41);
            if (term_61.MoveToAttribute(s.GetAtomizedName(123), s.GetAtomizedName(1))) {
                term_60.AddClone(term_61);
                term_60 = term_59;
            }
            // Final call; ad ends here without visiting any child elements.
            Cfdi32Xslt.b(term_58, term_59);
        }
        
        /// <summary>
        /// Reads no attributes. Passes each child element named 126 in namespace 110 to et, in
        /// document order, and does nothing when none match.
        /// </summary>
        private static void ae(XmlQueryRuntime s, XPathNavigator term_62) {
            XmlQueryOutput q = s.Output;
            // Create child element iterator
            ElementContentIterator term_63 = default(ElementContentIterator);
            // The context element term_62 is the parent of the iteration, so only direct children
            // are visited, not deeper descendants.
            term_63.Create(term_62, s.GetAtomizedName(126), s.GetAtomizedName(110));
            while (term_63.MoveNext()) {
                // et is called once per matching child. With three such children, et runs three
                // times, in the order the children appear.
                Cfdi32Xslt.et(s, term_63.Current);
            }
        }
        
        /// <summary>
        /// Passes attributes 127, 128 and 129 of the context element to b, in that order, each in a
        /// sequence of zero or one node. It visits no children.
        /// </summary>
        private static void af(XmlQueryRuntime s, XPathNavigator term_64) {
            XmlQueryOutput q = s.Output;
            XmlQueryRuntime term_65 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_66 = default(XmlQueryNodeSequence);
            term_66 = XmlQueryNodeSequence.CreateOrReuse(term_66);
            XmlQueryNodeSequence term_67 = term_66;
            // Synchronize navigator to context node
            XPathNavigator term_68 = default(XPathNavigator);
            term_68 = Cfdi32Xslt.SyncToNavigator(term_68, term_64);
            // If attribute 127 is missing, MoveToAttribute returns false and b gets an empty
            // sequence.
            if (term_68.MoveToAttribute(s.GetAtomizedName(127), s.GetAtomizedName(1))) {
                term_67.AddClone(term_68);
                term_67 = term_66;
            }
            Cfdi32Xslt.b(term_65, term_66);
            XmlQueryRuntime term_69 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_70 = default(XmlQueryNodeSequence);
            term_70 = XmlQueryNodeSequence.CreateOrReuse(term_70);
            XmlQueryNodeSequence term_71 = term_70;
            // Synchronize navigator to context node
            XPathNavigator term_72 = default(XPathNavigator);
            term_72 = Cfdi32Xslt.SyncToNavigator(term_72, term_64);
            // The lookup for 128 starts again from term_64, not from attribute 127, so attributes
            // are found in any document order.
            if (term_72.MoveToAttribute(s.GetAtomizedName(128), s.GetAtomizedName(1))) {
                term_71.AddClone(term_72);
                term_71 = term_70;
            }
            Cfdi32Xslt.b(term_69, term_70);
            XmlQueryRuntime term_73 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_74 = default(XmlQueryNodeSequence);
            term_74 = XmlQueryNodeSequence.CreateOrReuse(term_74);
            XmlQueryNodeSequence term_75 = term_74;
            // Synchronize navigator to context node
            XPathNavigator term_76 = default(XPathNavigator);
            term_76 = Cfdi32Xslt.SyncToNavigator(term_76, term_64);
            // Third and last lookup; its result goes to b like the other two.
            if (term_76.MoveToAttribute(s.GetAtomizedName(129), s.GetAtomizedName(1))) {
                term_75.AddClone(term_76);
                term_75 = term_74;
            }
            Cfdi32Xslt.b(term_73, term_74);
        }
        
        /// <summary>
        /// Like ae, reads no attributes and passes each child element named 130 in namespace 110 to
        /// et.
        /// </summary>
        private static void ag(XmlQueryRuntime s, XPathNavigator term_77) {
            XmlQueryOutput q = s.Output;
            // Create child element iterator
            ElementContentIterator term_78 = default(ElementContentIterator);
            // Atom 130 is a child element name here, and ah uses the same atom as an attribute
            // name. One atomized name serves both kinds of node.
            term_78.Create(term_77, s.GetAtomizedName(130), s.GetAtomizedName(110));
            while (term_78.MoveNext()) {
                Cfdi32Xslt.et(s, term_78.Current);
            }
        }
        
        /// <summary>
        /// Passes four attributes to b in order: 131, 132, 130 and 133. It visits no children.
        /// </summary>
        private static void ah(XmlQueryRuntime s, XPathNavigator term_79) {
            XmlQueryOutput q = s.Output;
            XmlQueryRuntime term_80 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_81 = default(XmlQueryNodeSequence);
            term_81 = XmlQueryNodeSequence.CreateOrReuse(term_81);
            XmlQueryNodeSequence term_82 = term_81;
            // Synchronize navigator to context node
            XPathNavigator term_83 = default(XPathNavigator);
            term_83 = Cfdi32Xslt.SyncToNavigator(term_83, term_79);
            // The sequence for atom 131 is empty when the attribute is absent, and b is still
            // called.
            if (term_83.MoveToAttribute(s.GetAtomizedName(131), s.GetAtomizedName(1))) {
                term_82.AddClone(term_83);
                term_82 = term_81;
            }
            Cfdi32Xslt.b(term_80, term_81);
            XmlQueryRuntime term_84 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_85 = default(XmlQueryNodeSequence);
            term_85 = XmlQueryNodeSequence.CreateOrReuse(term_85);
            XmlQueryNodeSequence term_86 = term_85;
            // Synchronize navigator to context node
            XPathNavigator term_87 = default(XPathNavigator);
            term_87 = Cfdi32Xslt.SyncToNavigator(term_87, term_79);
            if (term_87.MoveToAttribute(s.GetAtomizedName(132), s.GetAtomizedName(1))) {
                term_86.AddClone(term_87);
                term_86 = term_85;
            }
            Cfdi32Xslt.b(term_84, term_85);
            XmlQueryRuntime term_88 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_89 = default(XmlQueryNodeSequence);
            term_89 = XmlQueryNodeSequence.CreateOrReuse(term_89);
            XmlQueryNodeSequence term_90 = term_89;
            // Synchronize navigator to context node
            XPathNavigator term_91 = default(XPathNavigator);
            term_91 = Cfdi32Xslt.SyncToNavigator(term_91, term_79);
            // Here atom 130 names an attribute of the context element, the same string ag matches
            // against child element names.
            if (term_91.MoveToAttribute(s.GetAtomizedName(130), s.GetAtomizedName(1))) {
                term_90.AddClone(term_91);
                term_90 = term_89;
            }
            Cfdi32Xslt.b(term_88, term_89);
            XmlQueryRuntime term_92 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_93 = default(XmlQueryNodeSequence);
            term_93 = XmlQueryNodeSequence.CreateOrReuse(term_93);
            XmlQueryNodeSequence term_94 = term_93;
            // Synchronize navigator to context node
            XPathNavigator term_95 = default(XPathNavigator);
            term_95 = Cfdi32Xslt.SyncToNavigator(term_95, term_79);
            if (term_95.MoveToAttribute(s.GetAtomizedName(133), s.GetAtomizedName(1))) {
                term_94.AddClone(term_95);
                term_94 = term_93;
            }
            // Last call to b for ah; no child iteration follows.
            Cfdi32Xslt.b(term_92, term_93);
        }
        
        /// <summary>
        /// Makes eight attribute lookups, then six child-element loops. Attributes 86, 134, 93, 94
        /// and 95 go to b. Attributes 135, 136 and 137 go to c. Then children named 138, 140, 109,
        /// 111, 141 and 112, all in namespace 139, go to et one name at a time.
        /// </summary>
        private static void ai(XmlQueryRuntime s, XPathNavigator term_96) {
            XmlQueryOutput q = s.Output;
            XmlQueryRuntime term_97 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_98 = default(XmlQueryNodeSequence);
            term_98 = XmlQueryNodeSequence.CreateOrReuse(term_98);
            XmlQueryNodeSequence term_99 = term_98;
            // Synchronize navigator to context node
            XPathNavigator term_100 = default(XPathNavigator);
            term_100 = Cfdi32Xslt.SyncToNavigator(term_100, term_96);
            // First of eight lookups, all starting from term_96; any of them may yield an empty
            // sequence without affecting the rest.
            if (term_100.MoveToAttribute(s.GetAtomizedName(86), s.GetAtomizedName(1))) {
                term_99.AddClone(term_100);
                term_99 = term_98;
            }
            Cfdi32Xslt.b(term_97, term_98);
            XmlQueryRuntime term_101 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_102 = default(XmlQueryNodeSequence);
            term_102 = XmlQueryNodeSequence.CreateOrReuse(term_102);
            XmlQueryNodeSequence term_103 = term_102;
            // Synchronize navigator to context node
            XPathNavigator term_104 = default(XPathNavigator);
            term_104 = Cfdi32Xslt.SyncToNavigator(term_104, term_96);
            if (term_104.MoveToAttribute(s.GetAtomizedName(134), s.GetAtomizedName(1))) {
                term_103.AddClone(term_104);
                term_103 = term_102;
            }
            Cfdi32Xslt.b(term_101, term_102);
            XmlQueryRuntime term_105 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_106 = default(XmlQueryNodeSequence);
            term_106 = XmlQueryNodeSequence.CreateOrReuse(term_106);
            XmlQueryNodeSequence term_107 = term_106;
            // Synchronize navigator to context node
            XPathNavigator term_108 = default(XPathNavigator);
            term_108 = Cfdi32Xslt.SyncToNavigator(term_108, term_96);
            if (term_108.MoveToAttribute(s.GetAtomizedName(93), s.GetAtomizedName(1))) {
                term_107.AddClone(term_108);
                term_107 = term_106;
            }
            Cfdi32Xslt.b(term_105, term_106);
            XmlQueryRuntime term_109 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_110 = default(XmlQueryNodeSequence);
            term_110 = XmlQueryNodeSequence.CreateOrReuse(term_110);
            XmlQueryNodeSequence term_111 = term_110;
            // Synchronize navigator to context node
            XPathNavigator term_112 = default(XPathNavigator);
            term_112 = Cfdi32Xslt.SyncToNavigator(term_112, term_96);
            // Atoms 93, 94 and 95 are looked up consecutively, and each reaches b in that order.
            if (term_112.MoveToAttribute(s.GetAtomizedName(94), s.GetAtomizedName(1))) {
                term_111.AddClone(term_112);
                term_111 = term_110;
            }
            Cfdi32Xslt.b(term_109, term_110);
            XmlQueryRuntime term_113 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_114 = default(XmlQueryNodeSequence);
            term_114 = XmlQueryNodeSequence.CreateOrReuse(term_114);
            XmlQueryNodeSequence term_115 = term_114;
            // Synchronize navigator to context node
            XPathNavigator term_116 = default(XPathNavigator);
            term_116 = Cfdi32Xslt.SyncToNavigator(term_116, term_96);
            if (term_116.MoveToAttribute(s.GetAtomizedName(95), s.GetAtomizedName(1))) {
                term_115.AddClone(term_116);
                term_115 = term_114;
            }
            Cfdi32Xslt.b(term_113, term_114);
            XmlQueryRuntime term_117 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_118 = default(XmlQueryNodeSequence);
            term_118 = XmlQueryNodeSequence.CreateOrReuse(term_118);
            XmlQueryNodeSequence term_119 = term_118;
            // Synchronize navigator to context node
            XPathNavigator term_120 = default(XPathNavigator);
            term_120 = Cfdi32Xslt.SyncToNavigator(term_120, term_96);
            if (term_120.MoveToAttribute(s.GetAtomizedName(96), s.GetAtomizedName(1))) {
                term_119.AddClone(term_120);
                term_119 = term_118;
            }
            Cfdi32Xslt.b(term_117, term_118);
            XmlQueryRuntime term_121 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_122 = default(XmlQueryNodeSequence);
            term_122 = XmlQueryNodeSequence.CreateOrReuse(term_122);
            XmlQueryNodeSequence term_123 = term_122;
            // Synchronize navigator to context node
            XPathNavigator term_124 = default(XPathNavigator);
            term_124 = Cfdi32Xslt.SyncToNavigator(term_124, term_96);
            if (term_124.MoveToAttribute(s.GetAtomizedName(135), s.GetAtomizedName(1))) {
                term_123.AddClone(term_124);
                term_123 = term_122;
            }
            // From here on the sequences go to c instead of b. The lookup is unchanged, so a
            // missing attribute still yields a call with an empty sequence.
            Cfdi32Xslt.c(term_121, term_122);
            XmlQueryRuntime term_125 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_126 = default(XmlQueryNodeSequence);
            term_126 = XmlQueryNodeSequence.CreateOrReuse(term_126);
            XmlQueryNodeSequence term_127 = term_126;
            // Synchronize navigator to context node
            XPathNavigator term_128 = default(XPathNavigator);
            term_128 = Cfdi32Xslt.SyncToNavigator(term_128, term_96);
            if (term_128.MoveToAttribute(s.GetAtomizedName(136), s.GetAtomizedName(1))) {
                term_127.AddClone(term_128);
                term_127 = term_126;
            }
            // Attribute 136 goes to c after 135 and before 137, so c sees these three in a fixed
            // order.
            Cfdi32Xslt.c(term_125, term_126);
            XmlQueryRuntime term_129 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_130 = default(XmlQueryNodeSequence);
            term_130 = XmlQueryNodeSequence.CreateOrReuse(term_130);
            XmlQueryNodeSequence term_131 = term_130;
            // Synchronize navigator to context node
            XPathNavigator term_132 = default(XPathNavigator);
            term_132 = Cfdi32Xslt.SyncToNavigator(term_132, term_96);
            if (term_132.MoveToAttribute(s.GetAtomizedName(137), s.GetAtomizedName(1))) {
                term_131.AddClone(term_132);
                term_131 = term_130;
            }
            // All eight attribute calls finish before the first child element is visited.
            Cfdi32Xslt.c(term_129, term_130);
            // Create child element iterator
            ElementContentIterator term_133 = default(ElementContentIterator);
            // Children are grouped by name, not by document position. Every child named 138 goes
            // to et before any child named 140, even if a 140 child comes first in the document.
            term_133.Create(term_96, s.GetAtomizedName(138), s.GetAtomizedName(139));
            while (term_133.MoveNext()) {
                Cfdi32Xslt.et(s, term_133.Current);
            }
            // Create child element iterator
            ElementContentIterator term_134 = default(ElementContentIterator);
            // A second pass over term_96's children, this time for name 140. Each loop scans the
            // children again rather than continuing from the previous loop.
            term_134.Create(term_96, s.GetAtomizedName(140), s.GetAtomizedName(139));
            while (term_134.MoveNext()) {
                Cfdi32Xslt.et(s, term_134.Current);
            }
            // Create child element iterator
            ElementContentIterator term_135 = default(ElementContentIterator);
            // Child namespace atom 139 differs from 110, which aa, ac, ae and ag use, so the
            // namespace atom has to match the one the children actually carry.
            term_135.Create(term_96, s.GetAtomizedName(109), s.GetAtomizedName(139));
            while (term_135.MoveNext()) {
                Cfdi32Xslt.et(s, term_135.Current);
            }
            // Create child element iterator
            ElementContentIterator term_136 = default(ElementContentIterator);
            // Children named 111 in namespace 139 are visited only after all 138, 140 and 109
            // children.
            term_136.Create(term_96, s.GetAtomizedName(111), s.GetAtomizedName(139));
            while (term_136.MoveNext()) {
                Cfdi32Xslt.et(s, term_136.Current);
            }
            // Create child element iterator
            ElementContentIterator term_137 = default(ElementContentIterator);
            // A child that matches none of the six names is never passed to et by this method.
            term_137.Create(term_96, s.GetAtomizedName(141), s.GetAtomizedName(139));
            while (term_137.MoveNext()) {
                Cfdi32Xslt.et(s, term_137.Current);
            }
            // Create child element iterator
            ElementContentIterator term_138 = default(ElementContentIterator);
            // Last child loop. Children named 112 reach et after every other group.
            term_138.Create(term_96, s.GetAtomizedName(112), s.GetAtomizedName(139));
            while (term_138.MoveNext()) {
                Cfdi32Xslt.et(s, term_138.Current);
            }
        }
        
        /// <summary>
        /// Passes attributes 142, 88 and 143 to c, in that order, then passes each child named 144
        /// in namespace 139 to et.
        /// </summary>
        private static void aj(XmlQueryRuntime s, XPathNavigator term_139) {
            XmlQueryOutput q = s.Output;
            XmlQueryRuntime term_140 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_141 = default(XmlQueryNodeSequence);
            term_141 = XmlQueryNodeSequence.CreateOrReuse(term_141);
            XmlQueryNodeSequence term_142 = term_141;
            // Synchronize navigator to context node
            XPathNavigator term_143 = default(XPathNavigator);
            term_143 = Cfdi32Xslt.SyncToNavigator(term_143, term_139);
            // Every attribute sequence in this method goes to c; b is not called here.
            if (term_143.MoveToAttribute(s.GetAtomizedName(142), s.GetAtomizedName(1))) {
                term_142.AddClone(term_143);
                term_142 = term_141;
            }
            Cfdi32Xslt.c(term_140, term_141);
            XmlQueryRuntime term_144 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_145 = default(XmlQueryNodeSequence);
            term_145 = XmlQueryNodeSequence.CreateOrReuse(term_145);
            XmlQueryNodeSequence term_146 = term_145;
            // Synchronize navigator to context node
            XPathNavigator term_147 = default(XPathNavigator);
            term_147 = Cfdi32Xslt.SyncToNavigator(term_147, term_139);
            if (term_147.MoveToAttribute(s.GetAtomizedName(88), s.GetAtomizedName(1))) {
                term_146.AddClone(term_147);
                term_146 = term_145;
            }
            // Attribute 88 goes to c second, whether or not 142 was found.
            Cfdi32Xslt.c(term_144, term_145);
            XmlQueryRuntime term_148 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_149 = default(XmlQueryNodeSequence);
            term_149 = XmlQueryNodeSequence.CreateOrReuse(term_149);
            XmlQueryNodeSequence term_150 = term_149;
            // Synchronize navigator to context node
            XPathNavigator term_151 = default(XPathNavigator);
            term_151 = Cfdi32Xslt.SyncToNavigator(term_151, term_139);
            if (term_151.MoveToAttribute(s.GetAtomizedName(143), s.GetAtomizedName(1))) {
                term_150.AddClone(term_151);
                term_150 = term_149;
            }
            // Third call to c, made before any child element is visited.
            Cfdi32Xslt.c(term_148, term_149);
            // Create child element iterator
            ElementContentIterator term_152 = default(ElementContentIterator);
            // Children named 144 in namespace 139 are visited in document order; with none
            // present, aj ends after the three calls to c.
            term_152.Create(term_139, s.GetAtomizedName(144), s.GetAtomizedName(139));
            while (term_152.MoveNext()) {
                Cfdi32Xslt.et(s, term_152.Current);
            }
        }
        
        /// <summary>
        /// Passes attribute 145 to b and attribute 146 to c, each in a sequence of zero or one
        /// node. It visits no children.
        /// </summary>
        private static void ak(XmlQueryRuntime s, XPathNavigator term_153) {
            XmlQueryOutput q = s.Output;
            XmlQueryRuntime term_154 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_155 = default(XmlQueryNodeSequence);
            term_155 = XmlQueryNodeSequence.CreateOrReuse(term_155);
            XmlQueryNodeSequence term_156 = term_155;
            // Synchronize navigator to context node
            XPathNavigator term_157 = default(XPathNavigator);
            term_157 = Cfdi32Xslt.SyncToNavigator(term_157, term_153);
            if (term_157.MoveToAttribute(s.GetAtomizedName(145), s.GetAtomizedName(1))) {
                term_156.AddClone(term_157);
                term_156 = term_155;
            }
            // Attribute 145 reaches b before c is called for 146.
            Cfdi32Xslt.b(term_154, term_155);
            XmlQueryRuntime term_158 = s;
            // Create new unordered sequence
            XmlQueryNodeSequence term_159 = default(XmlQueryNodeSequence);
            term_159 = XmlQueryNodeSequence.CreateOrReuse(term_159);
            XmlQueryNodeSequence term_160 = term_159;
            // Synchronize navigator to context node
            XPathNavigator term_161 = default(XPathNavigator);
            term_161 = Cfdi32Xslt.SyncToNavigator(term_161, term_153);
            if (term_161.MoveToAttribute(s.GetAtomizedName(146), s.GetAtomizedName(1))) {
                term_160.AddClone(term_161);
                term_160 = term_159;
            }
            // The second sequence goes to c, not b, so changing the target changes which helper
            // receives attribute 146.
            Cfdi32Xslt.c(term_158, term_159);
        }
        
#pragma warning restore 0169
    }
