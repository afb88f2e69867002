using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

[GeneratedCode("System.Xml.Xsl.XslCompiledTransform", "2.0.0.0")]
public static partial class Cfdi32Xslt
{
    private static Type[] ebTypes;

    private static XPathNavigator SyncToNavigator(XPathNavigator navigator, XPathNavigator target)
    {
        if (navigator != null && navigator.MoveTo(target)) {
            return navigator;
        }
        return target.Clone();
    }

    private static void Execute(XmlQueryRuntime runtime)
    {
        Root(runtime);
    }

    private static void Root(XmlQueryRuntime runtime)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartRoot();
        et(runtime, runtime.ExternalContext.DefaultDataSource);
        output.WriteEndRoot();
    }

    private static void WriteRequiredValue(XmlQueryRuntime runtime, IList<XPathNavigator> value)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteString("|");
        WriteNormalizedValue(runtime, value);
    }

    private static void WriteOptionalValue(XmlQueryRuntime runtime, IList<XPathNavigator> value)
    {
        XmlQueryOutput output = runtime.Output;
        if (value.Count != 0) {
            output.WriteString("|");
            WriteNormalizedValue(runtime, value);
        }
    }

    private static void WriteNormalizedValue(XmlQueryRuntime runtime, IList<XPathNavigator> nodes)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteString(XsltFunctions.NormalizeSpace(nodes.Count == 0 ? "" : nodes[0].Value));
    }

    // b es Requerido y c es Opcional: los nombres con que los llaman las demas piezas.
    private static void b(XmlQueryRuntime runtime, IList<XPathNavigator> value) => WriteRequiredValue(runtime, value);
    private static void c(XmlQueryRuntime runtime, IList<XPathNavigator> value) => WriteOptionalValue(runtime, value);

    private static XmlQueryNodeSequence SelectAttribute(XmlQueryRuntime runtime, XPathNavigator context, int localNameIndex)
    {
        XmlQueryNodeSequence sequence = XmlQueryNodeSequence.CreateOrReuse(null);
        XPathNavigator attribute = SyncToNavigator(null, context);
        if (attribute.MoveToAttribute(runtime.GetAtomizedName(localNameIndex), runtime.GetAtomizedName(1))) {
            sequence.AddClone(attribute);
        }
        return sequence;
    }

    private static void ApplyTemplatesToChildren(XmlQueryRuntime runtime, XPathNavigator context, int localNameIndex)
    {
        ElementContentIterator children = default;
        children.Create(context, runtime.GetAtomizedName(localNameIndex), runtime.GetAtomizedName(6));
        while (children.MoveNext()) {
            et(runtime, children.Current);
        }
    }

    private static XmlQueryNodeSequence SelectGrandchildren(XmlQueryRuntime runtime, XPathNavigator context, int parentNameIndex, int childNameIndex)
    {
        XmlQueryNodeSequence sequence = XmlQueryNodeSequence.CreateOrReuse(null);
        ElementContentIterator parents = default;
        parents.Create(context, runtime.GetAtomizedName(parentNameIndex), runtime.GetAtomizedName(29));
        while (parents.MoveNext()) {
            ElementContentIterator children = default;
            children.Create(parents.Current, runtime.GetAtomizedName(childNameIndex), runtime.GetAtomizedName(29));
            while (children.MoveNext()) {
                sequence.AddClone(children.Current);
            }
        }
        return sequence;
    }

    private static void WriteEachGrandchild(XmlQueryRuntime runtime, XPathNavigator context, int parentNameIndex, int childNameIndex, bool required)
    {
        XmlQueryNodeSequence single = null;
        ElementContentIterator parents = default;
        parents.Create(context, runtime.GetAtomizedName(parentNameIndex), runtime.GetAtomizedName(29));
        while (parents.MoveNext()) {
            ElementContentIterator children = default;
            children.Create(parents.Current, runtime.GetAtomizedName(childNameIndex), runtime.GetAtomizedName(29));
            while (children.MoveNext()) {
                single = XmlQueryNodeSequence.CreateOrReuse(single, children.Current);
                if (required) {
                    WriteRequiredValue(runtime, single);
                } else {
                    WriteOptionalValue(runtime, single);
                }
            }
        }
    }

    private static void e(XmlQueryRuntime runtime, XPathNavigator context)
    {
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 0));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 2));
        WriteOptionalValue(runtime, SelectAttribute(runtime, context, 3));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 4));
        ApplyTemplatesToChildren(runtime, context, 5);
    }

    private static void f(XmlQueryRuntime runtime, XPathNavigator context)
    {
        ApplyTemplatesToChildren(runtime, context, 7);
    }

    private static void g(XmlQueryRuntime runtime, XPathNavigator context)
    {
        ApplyTemplatesToChildren(runtime, context, 8);
    }

    private static void h(XmlQueryRuntime runtime, XPathNavigator context)
    {
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 9));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 10));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 11));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 12));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 13));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 14));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 15));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 16));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 17));
        ApplyTemplatesToChildren(runtime, context, 18);
    }

    private static void i(XmlQueryRuntime runtime, XPathNavigator context)
    {
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 19));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 20));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 17));
    }

    private static void j(XmlQueryRuntime runtime, XPathNavigator context)
    {
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 21));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 11));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 22));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 23));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 24));
    }

    private static void k(XmlQueryRuntime runtime, XPathNavigator context)
    {
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 25));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 24));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 23));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 26));
    }

    private static void l(XmlQueryRuntime runtime, XPathNavigator context)
    {
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 25));
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 0));
    }

    private static void m(XmlQueryRuntime runtime, XPathNavigator context)
    {
        WriteRequiredValue(runtime, SelectAttribute(runtime, context, 27));
        WriteEachGrandchild(runtime, context, 28, 30, true);
        WriteOptionalValue(runtime, SelectGrandchildren(runtime, context, 28, 31));
        WriteRequiredValue(runtime, SelectGrandchildren(runtime, context, 32, 33));
        WriteRequiredValue(runtime, SelectGrandchildren(runtime, context, 34, 33));
        WriteRequiredValue(runtime, SelectGrandchildren(runtime, context, 34, 35));
        WriteRequiredValue(runtime, SelectGrandchildren(runtime, context, 36, 37));
        WriteEachGrandchild(runtime, context, 38, 39, false);
        WriteEachGrandchild(runtime, context, 38, 37, false);
    }
}
