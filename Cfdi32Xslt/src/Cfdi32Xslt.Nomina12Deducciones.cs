using System.Xml;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class Cfdi32Xslt {
    private static void at(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(167), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes2 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut2 = attributes2;
        System.Xml.XPath.XPathNavigator attribute2 = default (System.Xml.XPath.XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, context);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(168), runtime.GetAtomizedName(1))) {
            attributesOut2.AddClone(attribute2);
            attributesOut2 = attributes2;
        }
        b(queryRuntime2, attributes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes3 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut3 = attributes3;
        System.Xml.XPath.XPathNavigator attribute3 = default (System.Xml.XPath.XPathNavigator);
        attribute3 = SyncToNavigator(attribute3, context);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(169), runtime.GetAtomizedName(1))) {
            attributesOut3.AddClone(attribute3);
            attributesOut3 = attributes3;
        }
        b(queryRuntime3, attributes3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes4 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut4 = attributes4;
        System.Xml.XPath.XPathNavigator attribute4 = default (System.Xml.XPath.XPathNavigator);
        attribute4 = SyncToNavigator(attribute4, context);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(165), runtime.GetAtomizedName(1))) {
            attributesOut4.AddClone(attribute4);
            attributesOut4 = attributes4;
        }
        b(queryRuntime4, attributes4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes5 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut5 = attributes5;
        System.Xml.XPath.XPathNavigator attribute5 = default (System.Xml.XPath.XPathNavigator);
        attribute5 = SyncToNavigator(attribute5, context);
        if (attribute5.MoveToAttribute(runtime.GetAtomizedName(166), runtime.GetAtomizedName(1))) {
            attributesOut5.AddClone(attribute5);
            attributesOut5 = attributes5;
        }
        b(queryRuntime5, attributes5);
    }

    private static void au(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(170), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        c(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes2 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut2 = attributes2;
        System.Xml.XPath.XPathNavigator attribute2 = default (System.Xml.XPath.XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, context);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(171), runtime.GetAtomizedName(1))) {
            attributesOut2.AddClone(attribute2);
            attributesOut2 = attributes2;
        }
        c(queryRuntime2, attributes2);
        System.Xml.Xsl.Runtime.ElementContentIterator children = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(124), runtime.GetAtomizedName(139));
        while (true) {
            if (!children.MoveNext()) {
                break;
            }
            et(runtime, children.Current);
        }
    }

    private static void av(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(125), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes2 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut2 = attributes2;
        System.Xml.XPath.XPathNavigator attribute2 = default (System.Xml.XPath.XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, context);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(121), runtime.GetAtomizedName(1))) {
            attributesOut2.AddClone(attribute2);
            attributesOut2 = attributes2;
        }
        b(queryRuntime2, attributes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes3 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut3 = attributes3;
        System.Xml.XPath.XPathNavigator attribute3 = default (System.Xml.XPath.XPathNavigator);
        attribute3 = SyncToNavigator(attribute3, context);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1))) {
            attributesOut3.AddClone(attribute3);
            attributesOut3 = attributes3;
        }
        b(queryRuntime3, attributes3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes4 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut4 = attributes4;
        System.Xml.XPath.XPathNavigator attribute4 = default (System.Xml.XPath.XPathNavigator);
        attribute4 = SyncToNavigator(attribute4, context);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(46), runtime.GetAtomizedName(1))) {
            attributesOut4.AddClone(attribute4);
            attributesOut4 = attributes4;
        }
        b(queryRuntime4, attributes4);
    }

    private static void aw(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator children = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(172), runtime.GetAtomizedName(139));
        while (true) {
            if (!children.MoveNext()) {
                break;
            }
            et(runtime, children.Current);
        }
    }

    private static void ax(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(173), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes2 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut2 = attributes2;
        System.Xml.XPath.XPathNavigator attribute2 = default (System.Xml.XPath.XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, context);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(121), runtime.GetAtomizedName(1))) {
            attributesOut2.AddClone(attribute2);
            attributesOut2 = attributes2;
        }
        b(queryRuntime2, attributes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes3 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut3 = attributes3;
        System.Xml.XPath.XPathNavigator attribute3 = default (System.Xml.XPath.XPathNavigator);
        attribute3 = SyncToNavigator(attribute3, context);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1))) {
            attributesOut3.AddClone(attribute3);
            attributesOut3 = attributes3;
        }
        b(queryRuntime3, attributes3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes4 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut4 = attributes4;
        System.Xml.XPath.XPathNavigator attribute4 = default (System.Xml.XPath.XPathNavigator);
        attribute4 = SyncToNavigator(attribute4, context);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(46), runtime.GetAtomizedName(1))) {
            attributesOut4.AddClone(attribute4);
            attributesOut4 = attributes4;
        }
        b(queryRuntime4, attributes4);
        System.Xml.Xsl.Runtime.ElementContentIterator children1 = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        children1.Create(context, runtime.GetAtomizedName(174), runtime.GetAtomizedName(139));
        while (true) {
            if (!children1.MoveNext()) {
                break;
            }
            et(runtime, children1.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator children2 = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        children2.Create(context, runtime.GetAtomizedName(175), runtime.GetAtomizedName(139));
        while (true) {
            if (!children2.MoveNext()) {
                break;
            }
            et(runtime, children2.Current);
        }
    }

    private static void ay(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(176), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
    }

    private static void az(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(177), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes2 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut2 = attributes2;
        System.Xml.XPath.XPathNavigator attribute2 = default (System.Xml.XPath.XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, context);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(178), runtime.GetAtomizedName(1))) {
            attributesOut2.AddClone(attribute2);
            attributesOut2 = attributes2;
        }
        b(queryRuntime2, attributes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes3 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut3 = attributes3;
        System.Xml.XPath.XPathNavigator attribute3 = default (System.Xml.XPath.XPathNavigator);
        attribute3 = SyncToNavigator(attribute3, context);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(179), runtime.GetAtomizedName(1))) {
            attributesOut3.AddClone(attribute3);
            attributesOut3 = attributes3;
        }
        b(queryRuntime3, attributes3);
    }

    private static void ba(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator children = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(126), runtime.GetAtomizedName(139));
        while (true) {
            if (!children.MoveNext()) {
                break;
            }
            et(runtime, children.Current);
        }
    }

    private static void bb(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(127), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes2 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut2 = attributes2;
        System.Xml.XPath.XPathNavigator attribute2 = default (System.Xml.XPath.XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, context);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(128), runtime.GetAtomizedName(1))) {
            attributesOut2.AddClone(attribute2);
            attributesOut2 = attributes2;
        }
        b(queryRuntime2, attributes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes3 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut3 = attributes3;
        System.Xml.XPath.XPathNavigator attribute3 = default (System.Xml.XPath.XPathNavigator);
        attribute3 = SyncToNavigator(attribute3, context);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(180), runtime.GetAtomizedName(1))) {
            attributesOut3.AddClone(attribute3);
            attributesOut3 = attributes3;
        }
        c(queryRuntime3, attributes3);
    }

    private static void bc(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(86), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes2 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut2 = attributes2;
        System.Xml.XPath.XPathNavigator attribute2 = default (System.Xml.XPath.XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, context);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(181), runtime.GetAtomizedName(1))) {
            attributesOut2.AddClone(attribute2);
            attributesOut2 = attributes2;
        }
        b(queryRuntime2, attributes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes3 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut3 = attributes3;
        System.Xml.XPath.XPathNavigator attribute3 = default (System.Xml.XPath.XPathNavigator);
        attribute3 = SyncToNavigator(attribute3, context);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(182), runtime.GetAtomizedName(1))) {
            attributesOut3.AddClone(attribute3);
            attributesOut3 = attributes3;
        }
        b(queryRuntime3, attributes3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes4 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut4 = attributes4;
        System.Xml.XPath.XPathNavigator attribute4 = default (System.Xml.XPath.XPathNavigator);
        attribute4 = SyncToNavigator(attribute4, context);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(183), runtime.GetAtomizedName(1))) {
            attributesOut4.AddClone(attribute4);
            attributesOut4 = attributes4;
        }
        b(queryRuntime4, attributes4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes5 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut5 = attributes5;
        System.Xml.XPath.XPathNavigator attribute5 = default (System.Xml.XPath.XPathNavigator);
        attribute5 = SyncToNavigator(attribute5, context);
        if (attribute5.MoveToAttribute(runtime.GetAtomizedName(184), runtime.GetAtomizedName(1))) {
            attributesOut5.AddClone(attribute5);
            attributesOut5 = attributes5;
        }
        b(queryRuntime5, attributes5);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime6 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes6 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes6);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut6 = attributes6;
        System.Xml.XPath.XPathNavigator attribute6 = default (System.Xml.XPath.XPathNavigator);
        attribute6 = SyncToNavigator(attribute6, context);
        if (attribute6.MoveToAttribute(runtime.GetAtomizedName(185), runtime.GetAtomizedName(1))) {
            attributesOut6.AddClone(attribute6);
            attributesOut6 = attributes6;
        }
        b(queryRuntime6, attributes6);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime7 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes7 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes7 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes7);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut7 = attributes7;
        System.Xml.XPath.XPathNavigator attribute7 = default (System.Xml.XPath.XPathNavigator);
        attribute7 = SyncToNavigator(attribute7, context);
        if (attribute7.MoveToAttribute(runtime.GetAtomizedName(186), runtime.GetAtomizedName(1))) {
            attributesOut7.AddClone(attribute7);
            attributesOut7 = attributes7;
        }
        b(queryRuntime7, attributes7);
    }

    private static void bd(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(86), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes2 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut2 = attributes2;
        System.Xml.XPath.XPathNavigator attribute2 = default (System.Xml.XPath.XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, context);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(187), runtime.GetAtomizedName(1))) {
            attributesOut2.AddClone(attribute2);
            attributesOut2 = attributes2;
        }
        b(queryRuntime2, attributes2);
        System.Xml.Xsl.Runtime.ElementContentIterator children = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(188), runtime.GetAtomizedName(189));
        while (true) {
            if (!children.MoveNext()) {
                break;
            }
            et(runtime, children.Current);
        }
    }

    private static void be(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(190), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.ElementContentIterator children = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(191), runtime.GetAtomizedName(189));
        while (true) {
            if (!children.MoveNext()) {
                break;
            }
            et(runtime, children.Current);
        }
    }

    private static void bf(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(192), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes2 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut2 = attributes2;
        System.Xml.XPath.XPathNavigator attribute2 = default (System.Xml.XPath.XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, context);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(46), runtime.GetAtomizedName(1))) {
            attributesOut2.AddClone(attribute2);
            attributesOut2 = attributes2;
        }
        b(queryRuntime2, attributes2);
    }

    private static void bg(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime1 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes1 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes1);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut1 = attributes1;
        System.Xml.XPath.XPathNavigator attribute1 = default (System.Xml.XPath.XPathNavigator);
        attribute1 = SyncToNavigator(attribute1, context);
        if (attribute1.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
            attributesOut1.AddClone(attribute1);
            attributesOut1 = attributes1;
        }
        b(queryRuntime1, attributes1);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime2 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes2 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes2);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut2 = attributes2;
        System.Xml.XPath.XPathNavigator attribute2 = default (System.Xml.XPath.XPathNavigator);
        attribute2 = SyncToNavigator(attribute2, context);
        if (attribute2.MoveToAttribute(runtime.GetAtomizedName(0), runtime.GetAtomizedName(1))) {
            attributesOut2.AddClone(attribute2);
            attributesOut2 = attributes2;
        }
        b(queryRuntime2, attributes2);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime3 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes3 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes3);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut3 = attributes3;
        System.Xml.XPath.XPathNavigator attribute3 = default (System.Xml.XPath.XPathNavigator);
        attribute3 = SyncToNavigator(attribute3, context);
        if (attribute3.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(1))) {
            attributesOut3.AddClone(attribute3);
            attributesOut3 = attributes3;
        }
        b(queryRuntime3, attributes3);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime4 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes4 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes4);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut4 = attributes4;
        System.Xml.XPath.XPathNavigator attribute4 = default (System.Xml.XPath.XPathNavigator);
        attribute4 = SyncToNavigator(attribute4, context);
        if (attribute4.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1))) {
            attributesOut4.AddClone(attribute4);
            attributesOut4 = attributes4;
        }
        c(queryRuntime4, attributes4);
        System.Xml.Xsl.Runtime.XmlQueryRuntime queryRuntime5 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributes5 = default (System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        attributes5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(attributes5);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence attributesOut5 = attributes5;
        System.Xml.XPath.XPathNavigator attribute5 = default (System.Xml.XPath.XPathNavigator);
        attribute5 = SyncToNavigator(attribute5, context);
        if (attribute5.MoveToAttribute(runtime.GetAtomizedName(4), runtime.GetAtomizedName(1))) {
            attributesOut5.AddClone(attribute5);
            attributesOut5 = attributes5;
        }
        b(queryRuntime5, attributes5);
        System.Xml.Xsl.Runtime.ElementContentIterator children = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(5), runtime.GetAtomizedName(193));
        while (true) {
            if (!children.MoveNext()) {
                break;
            }
            et(runtime, children.Current);
        }
    }

    private static void bh(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator children = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(194), runtime.GetAtomizedName(193));
        while (true) {
            if (!children.MoveNext()) {
                break;
            }
            et(runtime, children.Current);
        }
    }
}
