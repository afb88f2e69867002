/*
 * Gathers chosen attributes of a context node one at a time, in a fixed order, into single-use
 * node sequences, and hands each sequence to the helper b or c; z also walks named child elements.
 * Every attribute lookup follows the same steps: a fresh sequence, a navigator from context,
 * MoveToAttribute with an atomized local name and namespace entry 1, an optional clone into the
 * sequence, then the call. x and y pass fixed lists of attributes unconditionally. z first
 * compares the value of attribute 86 with "1.0" and "1.1" and picks one of two lists, or does
 * nothing. The three methods keep no state of their own beyond locals and share only the runtime
 * passed in.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi32Xslt {
	/// <summary>
	/// Passes attributes 82, 78, 79, 80, 81, 83, 84 and 85 of the context node, in that order, each
	/// in its own sequence; 84 goes to c and the rest go to b. The order is not numeric, so the
	/// order of the blocks, not the indices, decides what b and c receive first.
	/// </summary>
	static void x(XmlQueryRuntime runtime, XPathNavigator context) {
		XmlQueryOutput output = runtime.Output;
		XmlQueryRuntime runtime82 = runtime;
		XmlQueryNodeSequence sequence82 = null;
		// Each attribute starts with its own empty sequence, so a node from an earlier block is
		// never carried into the next call.
		sequence82 = XmlQueryNodeSequence.CreateOrReuse(sequence82);
		XmlQueryNodeSequence tail82 = sequence82;
		XPathNavigator navigator82 = null;
		// Every block syncs a new navigator from context instead of reusing one, because a
		// successful MoveToAttribute leaves the navigator on the attribute rather than on the
		// element.
		navigator82 = SyncToNavigator(navigator82, context);
		// When the attribute is absent, MoveToAttribute returns false and leaves the navigator
		// where it was, so the sequence stays empty. Names are looked up by index in the runtime's
		// atomized-name table, and index 1 is the namespace for every attribute here.
		if (navigator82.MoveToAttribute(runtime.GetAtomizedName(82), runtime.GetAtomizedName(1))) {
			// AddClone stores a copy of the navigator's position, so the sequence keeps the
			// attribute node even if the navigator moves later.
			tail82.AddClone(navigator82);
			tail82 = sequence82;
		}
		// b is called whether or not the attribute was found. A missing attribute reaches it as an
		// empty sequence, and a present one as a sequence of exactly one node.
		b(runtime82, sequence82);
		// The remaining blocks repeat the same pattern; only the name index and the target helper
		// differ.
		XmlQueryRuntime runtime78 = runtime;
		XmlQueryNodeSequence sequence78 = null;
		sequence78 = XmlQueryNodeSequence.CreateOrReuse(sequence78);
		XmlQueryNodeSequence tail78 = sequence78;
		XPathNavigator navigator78 = null;
		navigator78 = SyncToNavigator(navigator78, context);
		if (navigator78.MoveToAttribute(runtime.GetAtomizedName(78), runtime.GetAtomizedName(1))) {
			tail78.AddClone(navigator78);
			tail78 = sequence78;
		}
		b(runtime78, sequence78);
		XmlQueryRuntime runtime79 = runtime;
		XmlQueryNodeSequence sequence79 = null;
		sequence79 = XmlQueryNodeSequence.CreateOrReuse(sequence79);
		XmlQueryNodeSequence tail79 = sequence79;
		XPathNavigator navigator79 = null;
		navigator79 = SyncToNavigator(navigator79, context);
		if (navigator79.MoveToAttribute(runtime.GetAtomizedName(79), runtime.GetAtomizedName(1))) {
			tail79.AddClone(navigator79);
			tail79 = sequence79;
		}
		b(runtime79, sequence79);
		XmlQueryRuntime runtime80 = runtime;
		XmlQueryNodeSequence sequence80 = null;
		sequence80 = XmlQueryNodeSequence.CreateOrReuse(sequence80);
		XmlQueryNodeSequence tail80 = sequence80;
		XPathNavigator navigator80 = null;
		navigator80 = SyncToNavigator(navigator80, context);
		if (navigator80.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1))) {
			tail80.AddClone(navigator80);
			tail80 = sequence80;
		}
		b(runtime80, sequence80);
		XmlQueryRuntime runtime81 = runtime;
		XmlQueryNodeSequence sequence81 = null;
		sequence81 = XmlQueryNodeSequence.CreateOrReuse(sequence81);
		XmlQueryNodeSequence tail81 = sequence81;
		XPathNavigator navigator81 = null;
		navigator81 = SyncToNavigator(navigator81, context);
		if (navigator81.MoveToAttribute(runtime.GetAtomizedName(81), runtime.GetAtomizedName(1))) {
			tail81.AddClone(navigator81);
			tail81 = sequence81;
		}
		b(runtime81, sequence81);
		XmlQueryRuntime runtime83 = runtime;
		XmlQueryNodeSequence sequence83 = null;
		sequence83 = XmlQueryNodeSequence.CreateOrReuse(sequence83);
		XmlQueryNodeSequence tail83 = sequence83;
		XPathNavigator navigator83 = null;
		navigator83 = SyncToNavigator(navigator83, context);
		if (navigator83.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1))) {
			tail83.AddClone(navigator83);
			tail83 = sequence83;
		}
		b(runtime83, sequence83);
		XmlQueryRuntime runtime84 = runtime;
		XmlQueryNodeSequence sequence84 = null;
		sequence84 = XmlQueryNodeSequence.CreateOrReuse(sequence84);
		XmlQueryNodeSequence tail84 = sequence84;
		XPathNavigator navigator84 = null;
		navigator84 = SyncToNavigator(navigator84, context);
		if (navigator84.MoveToAttribute(runtime.GetAtomizedName(84), runtime.GetAtomizedName(1))) {
			tail84.AddClone(navigator84);
			tail84 = sequence84;
		}
		// Attribute 84 is the only one in x that goes to c instead of b.
		c(runtime84, sequence84);
		XmlQueryRuntime runtime85 = runtime;
		XmlQueryNodeSequence sequence85 = null;
		sequence85 = XmlQueryNodeSequence.CreateOrReuse(sequence85);
		XmlQueryNodeSequence tail85 = sequence85;
		XPathNavigator navigator85 = null;
		navigator85 = SyncToNavigator(navigator85, context);
		if (navigator85.MoveToAttribute(runtime.GetAtomizedName(85), runtime.GetAtomizedName(1))) {
			tail85.AddClone(navigator85);
			tail85 = sequence85;
		}
		// Attribute 85 comes after 84, so reordering these blocks changes the order of calls that
		// b and c see.
		b(runtime85, sequence85);
	}

	/// <summary>
	/// Passes attributes 86 and 87 of the context node to b, each in its own sequence, 86 first.
	/// Neither value is inspected here, unlike z, which branches on the value of attribute 86.
	/// </summary>
	static void y(XmlQueryRuntime runtime, XPathNavigator context) {
		XmlQueryOutput output = runtime.Output;
		XmlQueryRuntime runtime86 = runtime;
		XmlQueryNodeSequence sequence86 = null;
		sequence86 = XmlQueryNodeSequence.CreateOrReuse(sequence86);
		XmlQueryNodeSequence tail86 = sequence86;
		XPathNavigator navigator86 = null;
		navigator86 = SyncToNavigator(navigator86, context);
		if (navigator86.MoveToAttribute(runtime.GetAtomizedName(86), runtime.GetAtomizedName(1))) {
			tail86.AddClone(navigator86);
			tail86 = sequence86;
		}
		b(runtime86, sequence86);
		XmlQueryRuntime runtime87 = runtime;
		XmlQueryNodeSequence sequence87 = null;
		sequence87 = XmlQueryNodeSequence.CreateOrReuse(sequence87);
		XmlQueryNodeSequence tail87 = sequence87;
		XPathNavigator navigator87 = null;
		navigator87 = SyncToNavigator(navigator87, context);
		if (navigator87.MoveToAttribute(runtime.GetAtomizedName(87), runtime.GetAtomizedName(1))) {
			tail87.AddClone(navigator87);
			tail87 = sequence87;
		}
		// b is called once even when attribute 87 is missing, with an empty sequence.
		b(runtime87, sequence87);
	}

	/// <summary>
	/// Chooses between two fixed attribute lists by the exact text of attribute 86. "1.0" selects
	/// the shorter list plus attributes from two kinds of child element, and "1.1" selects a longer
	/// list plus walks over four kinds of child element through et. Any other value, or no
	/// attribute 86 at all, makes z return without calling anything. string.Equals compares
	/// ordinally, so "1.00" or " 1.0" matches neither branch.
	/// </summary>
	static void z(XmlQueryRuntime runtime, XPathNavigator context) {
		XPathNavigator version10Navigator = null;
		XPathNavigator version11Navigator = null;
		XmlQueryOutput output = runtime.Output;
		version10Navigator = SyncToNavigator(version10Navigator, context);
		// Both conditions must hold. The navigator first moves to attribute 86, and its Value is
		// compared only if that succeeds, so a missing attribute never reaches the comparison.
		if (version10Navigator.MoveToAttribute(runtime.GetAtomizedName(86), runtime.GetAtomizedName(1)) && string.Equals(version10Navigator.Value, "1.0")) {
			// In the "1.0" list, 86 and 88 to 91 go to b, and 92, 98 and 99 go to c. Then
			// attributes 115, 116 and 118 are gathered from child elements.
			XmlQueryRuntime runtime86 = runtime;
			XmlQueryNodeSequence sequence86 = null;
			sequence86 = XmlQueryNodeSequence.CreateOrReuse(sequence86);
			XmlQueryNodeSequence tail86 = sequence86;
			XPathNavigator navigator86 = null;
			navigator86 = SyncToNavigator(navigator86, context);
			if (navigator86.MoveToAttribute(runtime.GetAtomizedName(86), runtime.GetAtomizedName(1))) {
				tail86.AddClone(navigator86);
				tail86 = sequence86;
			}
			// Attribute 86 is passed on even though it was just tested, so b receives it like any
			// other attribute.
			b(runtime86, sequence86);
			XmlQueryRuntime runtime88 = runtime;
			XmlQueryNodeSequence sequence88 = null;
			sequence88 = XmlQueryNodeSequence.CreateOrReuse(sequence88);
			XmlQueryNodeSequence tail88 = sequence88;
			XPathNavigator navigator88 = null;
			navigator88 = SyncToNavigator(navigator88, context);
			if (navigator88.MoveToAttribute(runtime.GetAtomizedName(88), runtime.GetAtomizedName(1))) {
				tail88.AddClone(navigator88);
				tail88 = sequence88;
			}
			b(runtime88, sequence88);
			XmlQueryRuntime runtime89 = runtime;
			XmlQueryNodeSequence sequence89 = null;
			sequence89 = XmlQueryNodeSequence.CreateOrReuse(sequence89);
			XmlQueryNodeSequence tail89 = sequence89;
			XPathNavigator navigator89 = null;
			navigator89 = SyncToNavigator(navigator89, context);
			if (navigator89.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1))) {
				tail89.AddClone(navigator89);
				tail89 = sequence89;
			}
			b(runtime89, sequence89);
			XmlQueryRuntime runtime90 = runtime;
			XmlQueryNodeSequence sequence90 = null;
			sequence90 = XmlQueryNodeSequence.CreateOrReuse(sequence90);
			XmlQueryNodeSequence tail90 = sequence90;
			XPathNavigator navigator90 = null;
			navigator90 = SyncToNavigator(navigator90, context);
			if (navigator90.MoveToAttribute(runtime.GetAtomizedName(90), runtime.GetAtomizedName(1))) {
				tail90.AddClone(navigator90);
				tail90 = sequence90;
			}
			b(runtime90, sequence90);
			XmlQueryRuntime runtime91 = runtime;
			XmlQueryNodeSequence sequence91 = null;
			sequence91 = XmlQueryNodeSequence.CreateOrReuse(sequence91);
			XmlQueryNodeSequence tail91 = sequence91;
			XPathNavigator navigator91 = null;
			navigator91 = SyncToNavigator(navigator91, context);
			if (navigator91.MoveToAttribute(runtime.GetAtomizedName(91), runtime.GetAtomizedName(1))) {
				tail91.AddClone(navigator91);
				tail91 = sequence91;
			}
			b(runtime91, sequence91);
			XmlQueryRuntime runtime92 = runtime;
			XmlQueryNodeSequence sequence92 = null;
			sequence92 = XmlQueryNodeSequence.CreateOrReuse(sequence92);
			XmlQueryNodeSequence tail92 = sequence92;
			XPathNavigator navigator92 = null;
			navigator92 = SyncToNavigator(navigator92, context);
			if (navigator92.MoveToAttribute(runtime.GetAtomizedName(92), runtime.GetAtomizedName(1))) {
				tail92.AddClone(navigator92);
				tail92 = sequence92;
			}
			// After 92 this branch jumps to 98 and 99. Attributes 93 to 97 and 100 to 108 are read
			// only in the "1.1" branch.
			c(runtime92, sequence92);
			XmlQueryRuntime runtime98 = runtime;
			XmlQueryNodeSequence sequence98 = null;
			sequence98 = XmlQueryNodeSequence.CreateOrReuse(sequence98);
			XmlQueryNodeSequence tail98 = sequence98;
			XPathNavigator navigator98 = null;
			navigator98 = SyncToNavigator(navigator98, context);
			if (navigator98.MoveToAttribute(runtime.GetAtomizedName(98), runtime.GetAtomizedName(1))) {
				tail98.AddClone(navigator98);
				tail98 = sequence98;
			}
			c(runtime98, sequence98);
			XmlQueryRuntime runtime99 = runtime;
			XmlQueryNodeSequence sequence99 = null;
			sequence99 = XmlQueryNodeSequence.CreateOrReuse(sequence99);
			XmlQueryNodeSequence tail99 = sequence99;
			XPathNavigator navigator99 = null;
			navigator99 = SyncToNavigator(navigator99, context);
			if (navigator99.MoveToAttribute(runtime.GetAtomizedName(99), runtime.GetAtomizedName(1))) {
				tail99.AddClone(navigator99);
				tail99 = sequence99;
			}
			c(runtime99, sequence99);
			XmlQueryRuntime runtime115 = runtime;
			XmlQueryNodeSequence sequence115 = null;
			sequence115 = XmlQueryNodeSequence.CreateOrReuse(sequence115);
			XmlQueryNodeSequence tail115 = sequence115;
			// Unlike the earlier blocks, this sequence can hold several nodes: one attribute 115
			// from each child element named 114 in namespace 110.
			ElementContentIterator elements115 = new ElementContentIterator();
			XPathNavigator navigator115 = null;
			// Create selects only direct element children of context that match local name 114 and
			// namespace 110, in document order.
			elements115.Create(context, runtime.GetAtomizedName(114), runtime.GetAtomizedName(110));
			while (elements115.MoveNext()) {
				// The navigator is synced again for each child, so each lookup starts from the
				// current element and not from the attribute found on the previous one.
				navigator115 = SyncToNavigator(navigator115, elements115.Current);
				// Children without the attribute are skipped. For example, three matching children
				// where the second lacks attribute 115 give a sequence of two nodes, the first and
				// the third, in document order.
				if (navigator115.MoveToAttribute(runtime.GetAtomizedName(115), runtime.GetAtomizedName(1))) {
					tail115.AddClone(navigator115);
					tail115 = sequence115;
				}
			}
			// b gets the collected nodes once, after the loop, not once per child. With no
			// matching children it gets an empty sequence.
			b(runtime115, sequence115);
			XmlQueryRuntime runtime116 = runtime;
			XmlQueryNodeSequence sequence116 = null;
			sequence116 = XmlQueryNodeSequence.CreateOrReuse(sequence116);
			XmlQueryNodeSequence tail116 = sequence116;
			// A second iterator walks the same 114 children again for attribute 116, so 115 and
			// 116 arrive in separate sequences even when both come from the same child.
			ElementContentIterator elements116 = new ElementContentIterator();
			XPathNavigator navigator116 = null;
			elements116.Create(context, runtime.GetAtomizedName(114), runtime.GetAtomizedName(110));
			while (elements116.MoveNext()) {
				navigator116 = SyncToNavigator(navigator116, elements116.Current);
				if (navigator116.MoveToAttribute(runtime.GetAtomizedName(116), runtime.GetAtomizedName(1))) {
					tail116.AddClone(navigator116);
					tail116 = sequence116;
				}
			}
			b(runtime116, sequence116);
			XmlQueryRuntime runtime118 = runtime;
			XmlQueryNodeSequence sequence118 = null;
			sequence118 = XmlQueryNodeSequence.CreateOrReuse(sequence118);
			XmlQueryNodeSequence tail118 = sequence118;
			ElementContentIterator elements118 = new ElementContentIterator();
			XPathNavigator navigator118 = null;
			// This block reads children named 117, not 114, and collects their attribute 118.
			elements118.Create(context, runtime.GetAtomizedName(117), runtime.GetAtomizedName(110));
			while (elements118.MoveNext()) {
				navigator118 = SyncToNavigator(navigator118, elements118.Current);
				if (navigator118.MoveToAttribute(runtime.GetAtomizedName(118), runtime.GetAtomizedName(1))) {
					tail118.AddClone(navigator118);
					tail118 = sequence118;
				}
			}
			b(runtime118, sequence118);
		} else {
			// Reached whenever the "1.0" test fails, including when attribute 86 is missing, so
			// the attribute is looked up again with its own navigator before the comparison with
			// "1.1".
			version11Navigator = SyncToNavigator(version11Navigator, context);
			if (version11Navigator.MoveToAttribute(runtime.GetAtomizedName(86), runtime.GetAtomizedName(1)) && string.Equals(version11Navigator.Value, "1.1")) {
				// In the "1.1" list, b gets 86, 89 to 91, 93 to 96 and 105, and c gets 88, 92, 97
				// to 104 and 106 to 108, in the order written.
				XmlQueryRuntime runtime86 = runtime;
				XmlQueryNodeSequence sequence86 = null;
				sequence86 = XmlQueryNodeSequence.CreateOrReuse(sequence86);
				XmlQueryNodeSequence tail86 = sequence86;
				XPathNavigator navigator86 = null;
				navigator86 = SyncToNavigator(navigator86, context);
				if (navigator86.MoveToAttribute(runtime.GetAtomizedName(86), runtime.GetAtomizedName(1))) {
					tail86.AddClone(navigator86);
					tail86 = sequence86;
				}
				b(runtime86, sequence86);
				XmlQueryRuntime runtime88 = runtime;
				XmlQueryNodeSequence sequence88 = null;
				sequence88 = XmlQueryNodeSequence.CreateOrReuse(sequence88);
				XmlQueryNodeSequence tail88 = sequence88;
				XPathNavigator navigator88 = null;
				navigator88 = SyncToNavigator(navigator88, context);
				if (navigator88.MoveToAttribute(runtime.GetAtomizedName(88), runtime.GetAtomizedName(1))) {
					tail88.AddClone(navigator88);
					tail88 = sequence88;
				}
				// Attribute 88 goes to c here but to b in the "1.0" branch, so the same attribute
				// is routed differently depending on the value of 86.
				c(runtime88, sequence88);
				XmlQueryRuntime runtime89 = runtime;
				XmlQueryNodeSequence sequence89 = null;
				sequence89 = XmlQueryNodeSequence.CreateOrReuse(sequence89);
				XmlQueryNodeSequence tail89 = sequence89;
				XPathNavigator navigator89 = null;
				navigator89 = SyncToNavigator(navigator89, context);
				if (navigator89.MoveToAttribute(runtime.GetAtomizedName(89), runtime.GetAtomizedName(1))) {
					tail89.AddClone(navigator89);
					tail89 = sequence89;
				}
				b(runtime89, sequence89);
				XmlQueryRuntime runtime90 = runtime;
				XmlQueryNodeSequence sequence90 = null;
				sequence90 = XmlQueryNodeSequence.CreateOrReuse(sequence90);
				XmlQueryNodeSequence tail90 = sequence90;
				XPathNavigator navigator90 = null;
				navigator90 = SyncToNavigator(navigator90, context);
				if (navigator90.MoveToAttribute(runtime.GetAtomizedName(90), runtime.GetAtomizedName(1))) {
					tail90.AddClone(navigator90);
					tail90 = sequence90;
				}
				b(runtime90, sequence90);
				XmlQueryRuntime runtime91 = runtime;
				XmlQueryNodeSequence sequence91 = null;
				sequence91 = XmlQueryNodeSequence.CreateOrReuse(sequence91);
				XmlQueryNodeSequence tail91 = sequence91;
				XPathNavigator navigator91 = null;
				navigator91 = SyncToNavigator(navigator91, context);
				if (navigator91.MoveToAttribute(runtime.GetAtomizedName(91), runtime.GetAtomizedName(1))) {
					tail91.AddClone(navigator91);
					tail91 = sequence91;
				}
				b(runtime91, sequence91);
				XmlQueryRuntime runtime92 = runtime;
				XmlQueryNodeSequence sequence92 = null;
				sequence92 = XmlQueryNodeSequence.CreateOrReuse(sequence92);
				XmlQueryNodeSequence tail92 = sequence92;
				XPathNavigator navigator92 = null;
				navigator92 = SyncToNavigator(navigator92, context);
				if (navigator92.MoveToAttribute(runtime.GetAtomizedName(92), runtime.GetAtomizedName(1))) {
					tail92.AddClone(navigator92);
					tail92 = sequence92;
				}
				c(runtime92, sequence92);
				XmlQueryRuntime runtime93 = runtime;
				XmlQueryNodeSequence sequence93 = null;
				sequence93 = XmlQueryNodeSequence.CreateOrReuse(sequence93);
				XmlQueryNodeSequence tail93 = sequence93;
				XPathNavigator navigator93 = null;
				navigator93 = SyncToNavigator(navigator93, context);
				if (navigator93.MoveToAttribute(runtime.GetAtomizedName(93), runtime.GetAtomizedName(1))) {
					tail93.AddClone(navigator93);
					tail93 = sequence93;
				}
				b(runtime93, sequence93);
				XmlQueryRuntime runtime94 = runtime;
				XmlQueryNodeSequence sequence94 = null;
				sequence94 = XmlQueryNodeSequence.CreateOrReuse(sequence94);
				XmlQueryNodeSequence tail94 = sequence94;
				XPathNavigator navigator94 = null;
				navigator94 = SyncToNavigator(navigator94, context);
				if (navigator94.MoveToAttribute(runtime.GetAtomizedName(94), runtime.GetAtomizedName(1))) {
					tail94.AddClone(navigator94);
					tail94 = sequence94;
				}
				b(runtime94, sequence94);
				XmlQueryRuntime runtime95 = runtime;
				XmlQueryNodeSequence sequence95 = null;
				sequence95 = XmlQueryNodeSequence.CreateOrReuse(sequence95);
				XmlQueryNodeSequence tail95 = sequence95;
				XPathNavigator navigator95 = null;
				navigator95 = SyncToNavigator(navigator95, context);
				if (navigator95.MoveToAttribute(runtime.GetAtomizedName(95), runtime.GetAtomizedName(1))) {
					tail95.AddClone(navigator95);
					tail95 = sequence95;
				}
				b(runtime95, sequence95);
				XmlQueryRuntime runtime96 = runtime;
				XmlQueryNodeSequence sequence96 = null;
				sequence96 = XmlQueryNodeSequence.CreateOrReuse(sequence96);
				XmlQueryNodeSequence tail96 = sequence96;
				XPathNavigator navigator96 = null;
				navigator96 = SyncToNavigator(navigator96, context);
				if (navigator96.MoveToAttribute(runtime.GetAtomizedName(96), runtime.GetAtomizedName(1))) {
					tail96.AddClone(navigator96);
					tail96 = sequence96;
				}
				b(runtime96, sequence96);
				XmlQueryRuntime runtime97 = runtime;
				XmlQueryNodeSequence sequence97 = null;
				sequence97 = XmlQueryNodeSequence.CreateOrReuse(sequence97);
				XmlQueryNodeSequence tail97 = sequence97;
				XPathNavigator navigator97 = null;
				navigator97 = SyncToNavigator(navigator97, context);
				if (navigator97.MoveToAttribute(runtime.GetAtomizedName(97), runtime.GetAtomizedName(1))) {
					tail97.AddClone(navigator97);
					tail97 = sequence97;
				}
				// Attribute 97 starts a run of eight c calls, 97 to 104. Attribute 105 is the only
				// b call between that run and 106.
				c(runtime97, sequence97);
				XmlQueryRuntime runtime98 = runtime;
				XmlQueryNodeSequence sequence98 = null;
				sequence98 = XmlQueryNodeSequence.CreateOrReuse(sequence98);
				XmlQueryNodeSequence tail98 = sequence98;
				XPathNavigator navigator98 = null;
				navigator98 = SyncToNavigator(navigator98, context);
				if (navigator98.MoveToAttribute(runtime.GetAtomizedName(98), runtime.GetAtomizedName(1))) {
					tail98.AddClone(navigator98);
					tail98 = sequence98;
				}
				c(runtime98, sequence98);
				XmlQueryRuntime runtime99 = runtime;
				XmlQueryNodeSequence sequence99 = null;
				sequence99 = XmlQueryNodeSequence.CreateOrReuse(sequence99);
				XmlQueryNodeSequence tail99 = sequence99;
				XPathNavigator navigator99 = null;
				navigator99 = SyncToNavigator(navigator99, context);
				if (navigator99.MoveToAttribute(runtime.GetAtomizedName(99), runtime.GetAtomizedName(1))) {
					tail99.AddClone(navigator99);
					tail99 = sequence99;
				}
				c(runtime99, sequence99);
				XmlQueryRuntime runtime100 = runtime;
				XmlQueryNodeSequence sequence100 = null;
				sequence100 = XmlQueryNodeSequence.CreateOrReuse(sequence100);
				XmlQueryNodeSequence tail100 = sequence100;
				XPathNavigator navigator100 = null;
				navigator100 = SyncToNavigator(navigator100, context);
				if (navigator100.MoveToAttribute(runtime.GetAtomizedName(100), runtime.GetAtomizedName(1))) {
					tail100.AddClone(navigator100);
					tail100 = sequence100;
				}
				c(runtime100, sequence100);
				XmlQueryRuntime runtime101 = runtime;
				XmlQueryNodeSequence sequence101 = null;
				sequence101 = XmlQueryNodeSequence.CreateOrReuse(sequence101);
				XmlQueryNodeSequence tail101 = sequence101;
				XPathNavigator navigator101 = null;
				navigator101 = SyncToNavigator(navigator101, context);
				if (navigator101.MoveToAttribute(runtime.GetAtomizedName(101), runtime.GetAtomizedName(1))) {
					tail101.AddClone(navigator101);
					tail101 = sequence101;
				}
				c(runtime101, sequence101);
				XmlQueryRuntime runtime102 = runtime;
				XmlQueryNodeSequence sequence102 = null;
				sequence102 = XmlQueryNodeSequence.CreateOrReuse(sequence102);
				XmlQueryNodeSequence tail102 = sequence102;
				XPathNavigator navigator102 = null;
				navigator102 = SyncToNavigator(navigator102, context);
				if (navigator102.MoveToAttribute(runtime.GetAtomizedName(102), runtime.GetAtomizedName(1))) {
					tail102.AddClone(navigator102);
					tail102 = sequence102;
				}
				c(runtime102, sequence102);
				XmlQueryRuntime runtime103 = runtime;
				XmlQueryNodeSequence sequence103 = null;
				sequence103 = XmlQueryNodeSequence.CreateOrReuse(sequence103);
				XmlQueryNodeSequence tail103 = sequence103;
				XPathNavigator navigator103 = null;
				navigator103 = SyncToNavigator(navigator103, context);
				if (navigator103.MoveToAttribute(runtime.GetAtomizedName(103), runtime.GetAtomizedName(1))) {
					tail103.AddClone(navigator103);
					tail103 = sequence103;
				}
				c(runtime103, sequence103);
				XmlQueryRuntime runtime104 = runtime;
				XmlQueryNodeSequence sequence104 = null;
				sequence104 = XmlQueryNodeSequence.CreateOrReuse(sequence104);
				XmlQueryNodeSequence tail104 = sequence104;
				XPathNavigator navigator104 = null;
				navigator104 = SyncToNavigator(navigator104, context);
				if (navigator104.MoveToAttribute(runtime.GetAtomizedName(104), runtime.GetAtomizedName(1))) {
					tail104.AddClone(navigator104);
					tail104 = sequence104;
				}
				c(runtime104, sequence104);
				XmlQueryRuntime runtime105 = runtime;
				XmlQueryNodeSequence sequence105 = null;
				sequence105 = XmlQueryNodeSequence.CreateOrReuse(sequence105);
				XmlQueryNodeSequence tail105 = sequence105;
				XPathNavigator navigator105 = null;
				navigator105 = SyncToNavigator(navigator105, context);
				if (navigator105.MoveToAttribute(runtime.GetAtomizedName(105), runtime.GetAtomizedName(1))) {
					tail105.AddClone(navigator105);
					tail105 = sequence105;
				}
				// Attribute 105 interrupts the c run and goes to b.
				b(runtime105, sequence105);
				XmlQueryRuntime runtime106 = runtime;
				XmlQueryNodeSequence sequence106 = null;
				sequence106 = XmlQueryNodeSequence.CreateOrReuse(sequence106);
				XmlQueryNodeSequence tail106 = sequence106;
				XPathNavigator navigator106 = null;
				navigator106 = SyncToNavigator(navigator106, context);
				if (navigator106.MoveToAttribute(runtime.GetAtomizedName(106), runtime.GetAtomizedName(1))) {
					tail106.AddClone(navigator106);
					tail106 = sequence106;
				}
				c(runtime106, sequence106);
				XmlQueryRuntime runtime107 = runtime;
				XmlQueryNodeSequence sequence107 = null;
				sequence107 = XmlQueryNodeSequence.CreateOrReuse(sequence107);
				XmlQueryNodeSequence tail107 = sequence107;
				XPathNavigator navigator107 = null;
				navigator107 = SyncToNavigator(navigator107, context);
				if (navigator107.MoveToAttribute(runtime.GetAtomizedName(107), runtime.GetAtomizedName(1))) {
					tail107.AddClone(navigator107);
					tail107 = sequence107;
				}
				c(runtime107, sequence107);
				XmlQueryRuntime runtime108 = runtime;
				XmlQueryNodeSequence sequence108 = null;
				sequence108 = XmlQueryNodeSequence.CreateOrReuse(sequence108);
				XmlQueryNodeSequence tail108 = sequence108;
				XPathNavigator navigator108 = null;
				navigator108 = SyncToNavigator(navigator108, context);
				if (navigator108.MoveToAttribute(runtime.GetAtomizedName(108), runtime.GetAtomizedName(1))) {
					tail108.AddClone(navigator108);
					tail108 = sequence108;
				}
				c(runtime108, sequence108);
				// The attribute lists end here; the remaining steps hand whole child elements, not
				// attributes, to et. A probe iterator first checks that at least one child named
				// 109 in namespace 110 exists.
				ElementContentIterator probe109 = new ElementContentIterator();
				probe109.Create(context, runtime.GetAtomizedName(109), runtime.GetAtomizedName(110));
				if (probe109.MoveNext()) {
					// The walk uses a new iterator because the probe has already moved past the
					// first match; reusing the probe would skip that child.
					ElementContentIterator elements109 = new ElementContentIterator();
					elements109.Create(context, runtime.GetAtomizedName(109), runtime.GetAtomizedName(110));
					while (elements109.MoveNext()) {
						// et gets each matching child element directly, with the shared runtime
						// rather than a sequence, one call per child in document order.
						et(runtime, elements109.Current);
					}
				}
				// Children named 111 are probed and walked the same way, after all 109 children,
				// so et sees every 109 child before any 111 child.
				ElementContentIterator probe111 = new ElementContentIterator();
				probe111.Create(context, runtime.GetAtomizedName(111), runtime.GetAtomizedName(110));
				if (probe111.MoveNext()) {
					ElementContentIterator elements111 = new ElementContentIterator();
					elements111.Create(context, runtime.GetAtomizedName(111), runtime.GetAtomizedName(110));
					while (elements111.MoveNext()) {
						et(runtime, elements111.Current);
					}
				}
				// Children named 112, and then those named 113, are walked without a probe. When
				// none are present, the loop body never runs and et is not called for them.
				ElementContentIterator elements112 = new ElementContentIterator();
				elements112.Create(context, runtime.GetAtomizedName(112), runtime.GetAtomizedName(110));
				while (elements112.MoveNext()) {
					et(runtime, elements112.Current);
				}
				ElementContentIterator elements113 = new ElementContentIterator();
				elements113.Create(context, runtime.GetAtomizedName(113), runtime.GetAtomizedName(110));
				while (elements113.MoveNext()) {
					et(runtime, elements113.Current);
				}
			}
		}
	}
}
