	/*
	 * Renders parts of an XML document as delimited text on the runtime's output. Each method
	 * takes a context node and reads a fixed list of that node's attributes one at a time. Each
	 * lookup result is a node sequence holding zero or one attribute, and it is handed to b or c.
	 * Several methods then walk named child elements and pass each one to dt, so the walk descends
	 * the tree through these calls. Every name is fetched from the runtime's atomized name table
	 * by index, and the order of the calls fixes the order of the results on the shared output.
	 */
	using System.Xml.Schema;
	using System.Xml.XPath;
	using System.Xml.Xsl;
	using System.Xml.Xsl.Runtime;
	
	
	public static partial class Cfdi33Xslt
	{
		/// <summary>
		/// Reads six attributes of current with name indexes 208, 209, 210, 211, 201 and 213, each
		/// in namespace index 1, and passes them in that order to b, c, c, b, c and b. A missing
		/// attribute still produces a call with an empty sequence, so every slot gets a call
		/// whether or not its attribute exists.
		/// </summary>
		private static void bl(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			XmlQueryRuntime runtime1 = runtime;
			XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
			// CreateOrReuse given a null sequence returns a new empty one. It can hold at most one
			// node here, because an element has at most one attribute with a given local name and
			// namespace.
			sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
			XmlQueryNodeSequence tail1 = sequence1;
			XPathNavigator navigator1 = default(XPathNavigator);
			// Every block syncs a navigator from current instead of moving current itself. This
			// way the attribute move in one block never shifts the starting point of the next
			// block.
			navigator1 = SyncToNavigator(navigator1, current);
			// MoveToAttribute returns false and leaves the navigator where it was when the
			// attribute is absent. In that case nothing is added and the sequence passed on stays
			// empty.
			if (navigator1.MoveToAttribute(runtime.GetAtomizedName(208), runtime.GetAtomizedName(1)))
			{
				// AddClone stores a copy of the navigator's position. Later movement of this
				// navigator therefore does not change the node held in the sequence.
				tail1.AddClone(navigator1);
				tail1 = sequence1;
			}
			// The calls run in source order against the same runtime. Moving a block changes where
			// its result lands relative to the others.
			b(runtime1, sequence1);
			XmlQueryRuntime runtime2 = runtime;
			XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
			sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
			XmlQueryNodeSequence tail2 = sequence2;
			XPathNavigator navigator2 = default(XPathNavigator);
			navigator2 = SyncToNavigator(navigator2, current);
			if (navigator2.MoveToAttribute(runtime.GetAtomizedName(209), runtime.GetAtomizedName(1)))
			{
				tail2.AddClone(navigator2);
				tail2 = sequence2;
			}
			// Attribute 209 goes to c rather than b. Which of the two receives each attribute is
			// fixed per attribute, so swapping the callee changes how that value is handled.
			c(runtime2, sequence2);
			XmlQueryRuntime runtime3 = runtime;
			XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
			sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
			XmlQueryNodeSequence tail3 = sequence3;
			XPathNavigator navigator3 = default(XPathNavigator);
			navigator3 = SyncToNavigator(navigator3, current);
			if (navigator3.MoveToAttribute(runtime.GetAtomizedName(210), runtime.GetAtomizedName(1)))
			{
				tail3.AddClone(navigator3);
				tail3 = sequence3;
			}
			c(runtime3, sequence3);
			XmlQueryRuntime runtime4 = runtime;
			XmlQueryNodeSequence sequence4 = default(XmlQueryNodeSequence);
			sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
			XmlQueryNodeSequence tail4 = sequence4;
			XPathNavigator navigator4 = default(XPathNavigator);
			navigator4 = SyncToNavigator(navigator4, current);
			if (navigator4.MoveToAttribute(runtime.GetAtomizedName(211), runtime.GetAtomizedName(1)))
			{
				tail4.AddClone(navigator4);
				tail4 = sequence4;
			}
			// The fourth slot returns to b. The b and c calls alternate irregularly, so each block
			// has to be read on its own.
			b(runtime4, sequence4);
			XmlQueryRuntime runtime5 = runtime;
			XmlQueryNodeSequence sequence5 = default(XmlQueryNodeSequence);
			sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
			XmlQueryNodeSequence tail5 = sequence5;
			XPathNavigator navigator5 = default(XPathNavigator);
			navigator5 = SyncToNavigator(navigator5, current);
			// Index 201 sits outside the 208–213 run, and index 212 is never read here. The
			// attribute list therefore cannot be rebuilt as a numeric range.
			if (navigator5.MoveToAttribute(runtime.GetAtomizedName(201), runtime.GetAtomizedName(1)))
			{
				tail5.AddClone(navigator5);
				tail5 = sequence5;
			}
			c(runtime5, sequence5);
			XmlQueryRuntime runtime6 = runtime;
			XmlQueryNodeSequence sequence6 = default(XmlQueryNodeSequence);
			sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
			XmlQueryNodeSequence tail6 = sequence6;
			XPathNavigator navigator6 = default(XPathNavigator);
			navigator6 = SyncToNavigator(navigator6, current);
			if (navigator6.MoveToAttribute(runtime.GetAtomizedName(213), runtime.GetAtomizedName(1)))
			{
				tail6.AddClone(navigator6);
				tail6 = sequence6;
			}
			b(runtime6, sequence6);
		}
		
		/// <summary>
		/// Writes a literal "|", then hands each matching element under the document root to dt,
		/// then writes "||". With no matching element the output from this method is just "|"
		/// followed directly by "||", three bars in a row.
		/// </summary>
		private static void bm(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			output.WriteString("|");
			ElementContentIterator children = default(ElementContentIterator);
			XPathNavigator rootNavigator = default(XPathNavigator);
			rootNavigator = SyncToNavigator(rootNavigator, current);
			// Moving to the root makes the children visited those of the root node, wherever
			// current sits. Only the navigator synced from current moves, so current itself is
			// left in place.
			rootNavigator.MoveToRoot();
			// The iterator yields direct child elements with local name 217 in namespace 218, in
			// document order.
			children.Create(rootNavigator, runtime.GetAtomizedName(217), runtime.GetAtomizedName(218));
			while (children.MoveNext())
			{
				dt(runtime, children.Current);
			}
			// The closing separator is written after the loop. Every element passed to dt is
			// therefore framed between the opening "|" and this "||".
			output.WriteString("||");
		}
		
		/// <summary>
		/// Reads eleven attributes of current: index 0, then 219 through 224, all sent to b; then
		/// 225 through 227 sent to c; then 228 sent to b. After that, each child element named 229
		/// in namespace 218 is passed to dt. The attributes are always handled before the children.
		/// </summary>
		private static void bn(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			XmlQueryRuntime runtime1 = runtime;
			XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
			sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
			XmlQueryNodeSequence tail1 = sequence1;
			XPathNavigator navigator1 = default(XPathNavigator);
			navigator1 = SyncToNavigator(navigator1, current);
			// Attribute index 0 is also the first attribute read by bp and br, so these three
			// methods start with the same field.
			if (navigator1.MoveToAttribute(runtime.GetAtomizedName(0), runtime.GetAtomizedName(1)))
			{
				tail1.AddClone(navigator1);
				tail1 = sequence1;
			}
			b(runtime1, sequence1);
			XmlQueryRuntime runtime2 = runtime;
			XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
			sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
			XmlQueryNodeSequence tail2 = sequence2;
			XPathNavigator navigator2 = default(XPathNavigator);
			navigator2 = SyncToNavigator(navigator2, current);
			if (navigator2.MoveToAttribute(runtime.GetAtomizedName(219), runtime.GetAtomizedName(1)))
			{
				tail2.AddClone(navigator2);
				tail2 = sequence2;
			}
			b(runtime2, sequence2);
			XmlQueryRuntime runtime3 = runtime;
			XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
			sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
			XmlQueryNodeSequence tail3 = sequence3;
			XPathNavigator navigator3 = default(XPathNavigator);
			navigator3 = SyncToNavigator(navigator3, current);
			if (navigator3.MoveToAttribute(runtime.GetAtomizedName(220), runtime.GetAtomizedName(1)))
			{
				tail3.AddClone(navigator3);
				tail3 = sequence3;
			}
			b(runtime3, sequence3);
			XmlQueryRuntime runtime4 = runtime;
			XmlQueryNodeSequence sequence4 = default(XmlQueryNodeSequence);
			sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
			XmlQueryNodeSequence tail4 = sequence4;
			XPathNavigator navigator4 = default(XPathNavigator);
			navigator4 = SyncToNavigator(navigator4, current);
			if (navigator4.MoveToAttribute(runtime.GetAtomizedName(221), runtime.GetAtomizedName(1)))
			{
				tail4.AddClone(navigator4);
				tail4 = sequence4;
			}
			b(runtime4, sequence4);
			XmlQueryRuntime runtime5 = runtime;
			XmlQueryNodeSequence sequence5 = default(XmlQueryNodeSequence);
			sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
			XmlQueryNodeSequence tail5 = sequence5;
			XPathNavigator navigator5 = default(XPathNavigator);
			navigator5 = SyncToNavigator(navigator5, current);
			if (navigator5.MoveToAttribute(runtime.GetAtomizedName(222), runtime.GetAtomizedName(1)))
			{
				tail5.AddClone(navigator5);
				tail5 = sequence5;
			}
			b(runtime5, sequence5);
			XmlQueryRuntime runtime6 = runtime;
			XmlQueryNodeSequence sequence6 = default(XmlQueryNodeSequence);
			sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
			XmlQueryNodeSequence tail6 = sequence6;
			XPathNavigator navigator6 = default(XPathNavigator);
			navigator6 = SyncToNavigator(navigator6, current);
			if (navigator6.MoveToAttribute(runtime.GetAtomizedName(223), runtime.GetAtomizedName(1)))
			{
				tail6.AddClone(navigator6);
				tail6 = sequence6;
			}
			b(runtime6, sequence6);
			XmlQueryRuntime runtime7 = runtime;
			XmlQueryNodeSequence sequence7 = default(XmlQueryNodeSequence);
			sequence7 = XmlQueryNodeSequence.CreateOrReuse(sequence7);
			XmlQueryNodeSequence tail7 = sequence7;
			XPathNavigator navigator7 = default(XPathNavigator);
			navigator7 = SyncToNavigator(navigator7, current);
			if (navigator7.MoveToAttribute(runtime.GetAtomizedName(224), runtime.GetAtomizedName(1)))
			{
				tail7.AddClone(navigator7);
				tail7 = sequence7;
			}
			b(runtime7, sequence7);
			XmlQueryRuntime runtime8 = runtime;
			XmlQueryNodeSequence sequence8 = default(XmlQueryNodeSequence);
			sequence8 = XmlQueryNodeSequence.CreateOrReuse(sequence8);
			XmlQueryNodeSequence tail8 = sequence8;
			XPathNavigator navigator8 = default(XPathNavigator);
			navigator8 = SyncToNavigator(navigator8, current);
			if (navigator8.MoveToAttribute(runtime.GetAtomizedName(225), runtime.GetAtomizedName(1)))
			{
				tail8.AddClone(navigator8);
				tail8 = sequence8;
			}
			// From here three consecutive attributes, 225, 226 and 227, go to c instead of b. Then
			// 228 returns to b.
			c(runtime8, sequence8);
			XmlQueryRuntime runtime9 = runtime;
			XmlQueryNodeSequence sequence9 = default(XmlQueryNodeSequence);
			sequence9 = XmlQueryNodeSequence.CreateOrReuse(sequence9);
			XmlQueryNodeSequence tail9 = sequence9;
			XPathNavigator navigator9 = default(XPathNavigator);
			navigator9 = SyncToNavigator(navigator9, current);
			if (navigator9.MoveToAttribute(runtime.GetAtomizedName(226), runtime.GetAtomizedName(1)))
			{
				tail9.AddClone(navigator9);
				tail9 = sequence9;
			}
			c(runtime9, sequence9);
			XmlQueryRuntime runtime10 = runtime;
			XmlQueryNodeSequence sequence10 = default(XmlQueryNodeSequence);
			sequence10 = XmlQueryNodeSequence.CreateOrReuse(sequence10);
			XmlQueryNodeSequence tail10 = sequence10;
			XPathNavigator navigator10 = default(XPathNavigator);
			navigator10 = SyncToNavigator(navigator10, current);
			if (navigator10.MoveToAttribute(runtime.GetAtomizedName(227), runtime.GetAtomizedName(1)))
			{
				tail10.AddClone(navigator10);
				tail10 = sequence10;
			}
			c(runtime10, sequence10);
			XmlQueryRuntime runtime11 = runtime;
			XmlQueryNodeSequence sequence11 = default(XmlQueryNodeSequence);
			sequence11 = XmlQueryNodeSequence.CreateOrReuse(sequence11);
			XmlQueryNodeSequence tail11 = sequence11;
			XPathNavigator navigator11 = default(XPathNavigator);
			navigator11 = SyncToNavigator(navigator11, current);
			if (navigator11.MoveToAttribute(runtime.GetAtomizedName(228), runtime.GetAtomizedName(1)))
			{
				tail11.AddClone(navigator11);
				tail11 = sequence11;
			}
			b(runtime11, sequence11);
			ElementContentIterator children = default(ElementContentIterator);
			// Unlike bm, this iterator starts from current itself rather than the root. Only
			// direct children of current named 229 are visited, in document order. If there are
			// none, the loop body never runs and nothing more is done.
			children.Create(current, runtime.GetAtomizedName(229), runtime.GetAtomizedName(218));
			while (children.MoveNext())
			{
				dt(runtime, children.Current);
			}
		}
		
		/// <summary>
		/// Reads three attributes of current, indexes 230, 160 and 231, and passes them to b, b and
		/// c. No child elements are visited, so the work done here depends only on the attributes
		/// of current.
		/// </summary>
		private static void bo(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			XmlQueryRuntime runtime1 = runtime;
			XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
			sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
			XmlQueryNodeSequence tail1 = sequence1;
			XPathNavigator navigator1 = default(XPathNavigator);
			navigator1 = SyncToNavigator(navigator1, current);
			if (navigator1.MoveToAttribute(runtime.GetAtomizedName(230), runtime.GetAtomizedName(1)))
			{
				tail1.AddClone(navigator1);
				tail1 = sequence1;
			}
			b(runtime1, sequence1);
			XmlQueryRuntime runtime2 = runtime;
			XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
			sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
			XmlQueryNodeSequence tail2 = sequence2;
			XPathNavigator navigator2 = default(XPathNavigator);
			navigator2 = SyncToNavigator(navigator2, current);
			if (navigator2.MoveToAttribute(runtime.GetAtomizedName(160), runtime.GetAtomizedName(1)))
			{
				tail2.AddClone(navigator2);
				tail2 = sequence2;
			}
			b(runtime2, sequence2);
			XmlQueryRuntime runtime3 = runtime;
			XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
			sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
			XmlQueryNodeSequence tail3 = sequence3;
			XPathNavigator navigator3 = default(XPathNavigator);
			navigator3 = SyncToNavigator(navigator3, current);
			if (navigator3.MoveToAttribute(runtime.GetAtomizedName(231), runtime.GetAtomizedName(1)))
			{
				tail3.AddClone(navigator3);
				tail3 = sequence3;
			}
			c(runtime3, sequence3);
		}
		
		/// <summary>
		/// Passes attribute indexes 0 and 232 of current to b. Then it hands each child element
		/// named 233 to dt. This is the only child walk in this part that uses namespace index 234
		/// instead of 218 or 237.
		/// </summary>
		private static void bp(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			XmlQueryRuntime runtime1 = runtime;
			XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
			sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
			XmlQueryNodeSequence tail1 = sequence1;
			XPathNavigator navigator1 = default(XPathNavigator);
			navigator1 = SyncToNavigator(navigator1, current);
			if (navigator1.MoveToAttribute(runtime.GetAtomizedName(0), runtime.GetAtomizedName(1)))
			{
				tail1.AddClone(navigator1);
				tail1 = sequence1;
			}
			b(runtime1, sequence1);
			XmlQueryRuntime runtime2 = runtime;
			XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
			sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
			XmlQueryNodeSequence tail2 = sequence2;
			XPathNavigator navigator2 = default(XPathNavigator);
			navigator2 = SyncToNavigator(navigator2, current);
			if (navigator2.MoveToAttribute(runtime.GetAtomizedName(232), runtime.GetAtomizedName(1)))
			{
				tail2.AddClone(navigator2);
				tail2 = sequence2;
			}
			b(runtime2, sequence2);
			ElementContentIterator children = default(ElementContentIterator);
			// The namespace argument is part of the match. A child element with local name 233 in
			// any other namespace is skipped.
			children.Create(current, runtime.GetAtomizedName(233), runtime.GetAtomizedName(234));
			while (children.MoveNext())
			{
				dt(runtime, children.Current);
			}
		}
		
		/// <summary>
		/// Reads nine attributes of current. Index 186 goes to b, then 187 through 191 go to c,
		/// then 192, 193 and 195 go to b. Index 194 is not read, so the list has a gap there. No
		/// child elements are visited.
		/// </summary>
		private static void bq(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			XmlQueryRuntime runtime1 = runtime;
			XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
			sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
			XmlQueryNodeSequence tail1 = sequence1;
			XPathNavigator navigator1 = default(XPathNavigator);
			navigator1 = SyncToNavigator(navigator1, current);
			if (navigator1.MoveToAttribute(runtime.GetAtomizedName(186), runtime.GetAtomizedName(1)))
			{
				tail1.AddClone(navigator1);
				tail1 = sequence1;
			}
			b(runtime1, sequence1);
			XmlQueryRuntime runtime2 = runtime;
			XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
			sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
			XmlQueryNodeSequence tail2 = sequence2;
			XPathNavigator navigator2 = default(XPathNavigator);
			navigator2 = SyncToNavigator(navigator2, current);
			if (navigator2.MoveToAttribute(runtime.GetAtomizedName(187), runtime.GetAtomizedName(1)))
			{
				tail2.AddClone(navigator2);
				tail2 = sequence2;
			}
			// Five attributes in a row, 187 through 191, go to c here. This is the longest run of
			// c calls in this part.
			c(runtime2, sequence2);
			XmlQueryRuntime runtime3 = runtime;
			XmlQueryNodeSequence sequence3 = default(XmlQueryNodeSequence);
			sequence3 = XmlQueryNodeSequence.CreateOrReuse(sequence3);
			XmlQueryNodeSequence tail3 = sequence3;
			XPathNavigator navigator3 = default(XPathNavigator);
			navigator3 = SyncToNavigator(navigator3, current);
			if (navigator3.MoveToAttribute(runtime.GetAtomizedName(188), runtime.GetAtomizedName(1)))
			{
				tail3.AddClone(navigator3);
				tail3 = sequence3;
			}
			c(runtime3, sequence3);
			XmlQueryRuntime runtime4 = runtime;
			XmlQueryNodeSequence sequence4 = default(XmlQueryNodeSequence);
			sequence4 = XmlQueryNodeSequence.CreateOrReuse(sequence4);
			XmlQueryNodeSequence tail4 = sequence4;
			XPathNavigator navigator4 = default(XPathNavigator);
			navigator4 = SyncToNavigator(navigator4, current);
			if (navigator4.MoveToAttribute(runtime.GetAtomizedName(189), runtime.GetAtomizedName(1)))
			{
				tail4.AddClone(navigator4);
				tail4 = sequence4;
			}
			c(runtime4, sequence4);
			XmlQueryRuntime runtime5 = runtime;
			XmlQueryNodeSequence sequence5 = default(XmlQueryNodeSequence);
			sequence5 = XmlQueryNodeSequence.CreateOrReuse(sequence5);
			XmlQueryNodeSequence tail5 = sequence5;
			XPathNavigator navigator5 = default(XPathNavigator);
			navigator5 = SyncToNavigator(navigator5, current);
			if (navigator5.MoveToAttribute(runtime.GetAtomizedName(190), runtime.GetAtomizedName(1)))
			{
				tail5.AddClone(navigator5);
				tail5 = sequence5;
			}
			c(runtime5, sequence5);
			XmlQueryRuntime runtime6 = runtime;
			XmlQueryNodeSequence sequence6 = default(XmlQueryNodeSequence);
			sequence6 = XmlQueryNodeSequence.CreateOrReuse(sequence6);
			XmlQueryNodeSequence tail6 = sequence6;
			XPathNavigator navigator6 = default(XPathNavigator);
			navigator6 = SyncToNavigator(navigator6, current);
			if (navigator6.MoveToAttribute(runtime.GetAtomizedName(191), runtime.GetAtomizedName(1)))
			{
				tail6.AddClone(navigator6);
				tail6 = sequence6;
			}
			c(runtime6, sequence6);
			XmlQueryRuntime runtime7 = runtime;
			XmlQueryNodeSequence sequence7 = default(XmlQueryNodeSequence);
			sequence7 = XmlQueryNodeSequence.CreateOrReuse(sequence7);
			XmlQueryNodeSequence tail7 = sequence7;
			XPathNavigator navigator7 = default(XPathNavigator);
			navigator7 = SyncToNavigator(navigator7, current);
			if (navigator7.MoveToAttribute(runtime.GetAtomizedName(192), runtime.GetAtomizedName(1)))
			{
				tail7.AddClone(navigator7);
				tail7 = sequence7;
			}
			b(runtime7, sequence7);
			XmlQueryRuntime runtime8 = runtime;
			XmlQueryNodeSequence sequence8 = default(XmlQueryNodeSequence);
			sequence8 = XmlQueryNodeSequence.CreateOrReuse(sequence8);
			XmlQueryNodeSequence tail8 = sequence8;
			XPathNavigator navigator8 = default(XPathNavigator);
			navigator8 = SyncToNavigator(navigator8, current);
			if (navigator8.MoveToAttribute(runtime.GetAtomizedName(193), runtime.GetAtomizedName(1)))
			{
				tail8.AddClone(navigator8);
				tail8 = sequence8;
			}
			b(runtime8, sequence8);
			XmlQueryRuntime runtime9 = runtime;
			XmlQueryNodeSequence sequence9 = default(XmlQueryNodeSequence);
			sequence9 = XmlQueryNodeSequence.CreateOrReuse(sequence9);
			XmlQueryNodeSequence tail9 = sequence9;
			XPathNavigator navigator9 = default(XPathNavigator);
			navigator9 = SyncToNavigator(navigator9, current);
			// The last lookup uses 195, which skips 194. This is why the list cannot be treated as
			// a contiguous range.
			if (navigator9.MoveToAttribute(runtime.GetAtomizedName(195), runtime.GetAtomizedName(1)))
			{
				tail9.AddClone(navigator9);
				tail9 = sequence9;
			}
			b(runtime9, sequence9);
		}
		
		/// <summary>
		/// Passes attribute indexes 0 and 235 of current to b. It then makes two separate passes
		/// over current's children, both in namespace 237: first every element named 236, then
		/// every element named 238. Siblings ordered 236, 238, 236 in the document therefore reach
		/// dt as 236, 236, 238. The output groups children by name, not by document order.
		/// </summary>
		private static void br(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			XmlQueryRuntime runtime1 = runtime;
			XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
			sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
			XmlQueryNodeSequence tail1 = sequence1;
			XPathNavigator navigator1 = default(XPathNavigator);
			navigator1 = SyncToNavigator(navigator1, current);
			if (navigator1.MoveToAttribute(runtime.GetAtomizedName(0), runtime.GetAtomizedName(1)))
			{
				tail1.AddClone(navigator1);
				tail1 = sequence1;
			}
			b(runtime1, sequence1);
			XmlQueryRuntime runtime2 = runtime;
			XmlQueryNodeSequence sequence2 = default(XmlQueryNodeSequence);
			sequence2 = XmlQueryNodeSequence.CreateOrReuse(sequence2);
			XmlQueryNodeSequence tail2 = sequence2;
			XPathNavigator navigator2 = default(XPathNavigator);
			navigator2 = SyncToNavigator(navigator2, current);
			if (navigator2.MoveToAttribute(runtime.GetAtomizedName(235), runtime.GetAtomizedName(1)))
			{
				tail2.AddClone(navigator2);
				tail2 = sequence2;
			}
			b(runtime2, sequence2);
			ElementContentIterator children1 = default(ElementContentIterator);
			// This first pass visits only children named 236 and finishes completely before any
			// 238 child is visited.
			children1.Create(current, runtime.GetAtomizedName(236), runtime.GetAtomizedName(237));
			while (children1.MoveNext())
			{
				dt(runtime, children1.Current);
			}
			ElementContentIterator children2 = default(ElementContentIterator);
			// A new iterator is created for the second pass. The first iterator is already
			// exhausted and is not restarted.
			children2.Create(current, runtime.GetAtomizedName(238), runtime.GetAtomizedName(237));
			while (children2.MoveNext())
			{
				dt(runtime, children2.Current);
			}
		}
		
		/// <summary>
		/// Passes attribute 239 of current to b. It then walks children in namespace 237 in two
		/// passes, first those named 240 and then those named 241, each handed to dt. The grouping
		/// by name works as it does in br.
		/// </summary>
		private static void bs(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			XmlQueryRuntime runtime1 = runtime;
			XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
			sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
			XmlQueryNodeSequence tail1 = sequence1;
			XPathNavigator navigator1 = default(XPathNavigator);
			navigator1 = SyncToNavigator(navigator1, current);
			if (navigator1.MoveToAttribute(runtime.GetAtomizedName(239), runtime.GetAtomizedName(1)))
			{
				tail1.AddClone(navigator1);
				tail1 = sequence1;
			}
			b(runtime1, sequence1);
			ElementContentIterator children1 = default(ElementContentIterator);
			// Children named 240 go to dt before any child named 241, even if a 241 child comes
			// earlier in the document.
			children1.Create(current, runtime.GetAtomizedName(240), runtime.GetAtomizedName(237));
			while (children1.MoveNext())
			{
				dt(runtime, children1.Current);
			}
			ElementContentIterator children2 = default(ElementContentIterator);
			children2.Create(current, runtime.GetAtomizedName(241), runtime.GetAtomizedName(237));
			while (children2.MoveNext())
			{
				dt(runtime, children2.Current);
			}
		}
		
		/// <summary>
		/// Follows the same shape as bs. It reads attribute 239 and makes a second pass over
		/// children named 241, but its first pass looks for children named 242 instead of 240.
		/// </summary>
		private static void bt(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			XmlQueryRuntime runtime1 = runtime;
			XmlQueryNodeSequence sequence1 = default(XmlQueryNodeSequence);
			sequence1 = XmlQueryNodeSequence.CreateOrReuse(sequence1);
			XmlQueryNodeSequence tail1 = sequence1;
			XPathNavigator navigator1 = default(XPathNavigator);
			navigator1 = SyncToNavigator(navigator1, current);
			if (navigator1.MoveToAttribute(runtime.GetAtomizedName(239), runtime.GetAtomizedName(1)))
			{
				tail1.AddClone(navigator1);
				tail1 = sequence1;
			}
			b(runtime1, sequence1);
			ElementContentIterator children1 = default(ElementContentIterator);
			// Only this first child name differs from bs. Attribute 239 and the 241 pass are
			// shared with bs, so a change to either of those affects both methods alike.
			children1.Create(current, runtime.GetAtomizedName(242), runtime.GetAtomizedName(237));
			while (children1.MoveNext())
			{
				dt(runtime, children1.Current);
			}
			ElementContentIterator children2 = default(ElementContentIterator);
			// The 241 children are visited last, after all 242 children. Their order among
			// themselves follows the document.
			children2.Create(current, runtime.GetAtomizedName(241), runtime.GetAtomizedName(237));
			while (children2.MoveNext())
			{
				dt(runtime, children2.Current);
			}
		}
	}
