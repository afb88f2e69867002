[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "2.0.0.0")]
public static partial class Cfdi33Xslt {
    
    private static System.Type[] ebTypes;
    
    private static System.Xml.XPath.XPathNavigator SyncToNavigator(System.Xml.XPath.XPathNavigator navigatorToSync, System.Xml.XPath.XPathNavigator currentNavigator) {
        if (((navigatorToSync != null) 
                    && navigatorToSync.MoveTo(currentNavigator))) {
            return navigatorToSync;
        }
        else {
            return currentNavigator.Clone();
        }
    }
    
    private static void Execute(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        Root(runtime);
    }
    
    private static void Root(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output0 = runtime.Output;
        output0.WriteStartRoot();
        dt(runtime, runtime.ExternalContext.DefaultDataSource);
        output0.WriteEndRoot();
    }
    
    private static void b(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator > leaf) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output1 = runtime.Output;
        output1.WriteString("|");
        NormalizeValue(runtime, leaf);
    }
    
    private static void c(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator > leaf) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output2 = runtime.Output;
        if ((leaf.Count == 0)) {
        }
        else {
            output2.WriteString("|");
            NormalizeValue(runtime, leaf);
        }
    }
    
    private static void NormalizeValue(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator > leaf) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output3 = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryOutput output4 = output3;
        int i5 = (0 - 1);
        i5 = (i5 + 1);
        output4.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(((i5 >= leaf.Count) ? "" : leaf[i5].Value)));
    }
    
    private static void e(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input6) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output7 = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime8 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq10 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq10 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq10);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq9 = seq10;
        System.Xml.XPath.XPathNavigator nav12 = default(System.Xml.XPath.XPathNavigator);
        nav12 = SyncToNavigator(nav12, input6);
        if (nav12.MoveToAttribute(runtime.GetAtomizedName(0), runtime.GetAtomizedName(1))) {
            seq9.AddClone(nav12);
            seq9 = seq10;
        }
        b(runtime8, seq10);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime13 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq15 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq15 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq15);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq14 = seq15;
        System.Xml.XPath.XPathNavigator nav17 = default(System.Xml.XPath.XPathNavigator);
        nav17 = SyncToNavigator(nav17, input6);
        if (nav17.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(1))) {
            seq14.AddClone(nav17);
            seq14 = seq15;
        }
        b(runtime13, seq15);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime18 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq20 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq20 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq20);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq19 = seq20;
        System.Xml.XPath.XPathNavigator nav22 = default(System.Xml.XPath.XPathNavigator);
        nav22 = SyncToNavigator(nav22, input6);
        if (nav22.MoveToAttribute(runtime.GetAtomizedName(3), runtime.GetAtomizedName(1))) {
            seq19.AddClone(nav22);
            seq19 = seq20;
        }
        b(runtime18, seq20);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime23 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq25 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq25 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq25);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq24 = seq25;
        System.Xml.XPath.XPathNavigator nav27 = default(System.Xml.XPath.XPathNavigator);
        nav27 = SyncToNavigator(nav27, input6);
        if (nav27.MoveToAttribute(runtime.GetAtomizedName(4), runtime.GetAtomizedName(1))) {
            seq24.AddClone(nav27);
            seq24 = seq25;
        }
        b(runtime23, seq25);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime28 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq30 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq30 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq30);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq29 = seq30;
        System.Xml.XPath.XPathNavigator nav32 = default(System.Xml.XPath.XPathNavigator);
        nav32 = SyncToNavigator(nav32, input6);
        if (nav32.MoveToAttribute(runtime.GetAtomizedName(5), runtime.GetAtomizedName(1))) {
            seq29.AddClone(nav32);
            seq29 = seq30;
        }
        b(runtime28, seq30);
        System.Xml.Xsl.Runtime.ElementContentIterator iter33 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        iter33.Create(input6, runtime.GetAtomizedName(6), runtime.GetAtomizedName(7));
        while (iter33.MoveNext()) {
            dt(runtime, iter33.Current);
        }
    }
    
    private static void f(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input34) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output35 = runtime.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator iter36 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        iter36.Create(input34, runtime.GetAtomizedName(8), runtime.GetAtomizedName(7));
        while (iter36.MoveNext()) {
            dt(runtime, iter36.Current);
        }
    }
    
    private static void g(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input37) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output38 = runtime.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator iter39 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        iter39.Create(input37, runtime.GetAtomizedName(9), runtime.GetAtomizedName(7));
        while (iter39.MoveNext()) {
            dt(runtime, iter39.Current);
        }
    }
    
    private static void h(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input40) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output41 = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime42 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq44 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq44 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq44);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq43 = seq44;
        System.Xml.XPath.XPathNavigator nav46 = default(System.Xml.XPath.XPathNavigator);
        nav46 = SyncToNavigator(nav46, input40);
        if (nav46.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
            seq43.AddClone(nav46);
            seq43 = seq44;
        }
        b(runtime42, seq44);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime47 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq49 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq49 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq49);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq48 = seq49;
        System.Xml.XPath.XPathNavigator nav51 = default(System.Xml.XPath.XPathNavigator);
        nav51 = SyncToNavigator(nav51, input40);
        if (nav51.MoveToAttribute(runtime.GetAtomizedName(11), runtime.GetAtomizedName(1))) {
            seq48.AddClone(nav51);
            seq48 = seq49;
        }
        b(runtime47, seq49);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime52 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq54 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq54 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq54);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq53 = seq54;
        System.Xml.XPath.XPathNavigator nav56 = default(System.Xml.XPath.XPathNavigator);
        nav56 = SyncToNavigator(nav56, input40);
        if (nav56.MoveToAttribute(runtime.GetAtomizedName(12), runtime.GetAtomizedName(1))) {
            seq53.AddClone(nav56);
            seq53 = seq54;
        }
        b(runtime52, seq54);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime57 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq59 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq59 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq59);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq58 = seq59;
        System.Xml.XPath.XPathNavigator nav61 = default(System.Xml.XPath.XPathNavigator);
        nav61 = SyncToNavigator(nav61, input40);
        if (nav61.MoveToAttribute(runtime.GetAtomizedName(13), runtime.GetAtomizedName(1))) {
            seq58.AddClone(nav61);
            seq58 = seq59;
        }
        b(runtime57, seq59);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime62 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq64 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq64 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq64);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq63 = seq64;
        System.Xml.XPath.XPathNavigator nav66 = default(System.Xml.XPath.XPathNavigator);
        nav66 = SyncToNavigator(nav66, input40);
        if (nav66.MoveToAttribute(runtime.GetAtomizedName(14), runtime.GetAtomizedName(1))) {
            seq63.AddClone(nav66);
            seq63 = seq64;
        }
        c(runtime62, seq64);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime67 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq69 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq69 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq69);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq68 = seq69;
        System.Xml.XPath.XPathNavigator nav71 = default(System.Xml.XPath.XPathNavigator);
        nav71 = SyncToNavigator(nav71, input40);
        if (nav71.MoveToAttribute(runtime.GetAtomizedName(15), runtime.GetAtomizedName(1))) {
            seq68.AddClone(nav71);
            seq68 = seq69;
        }
        b(runtime67, seq69);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime72 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq74 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq74 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq74);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq73 = seq74;
        System.Xml.XPath.XPathNavigator nav76 = default(System.Xml.XPath.XPathNavigator);
        nav76 = SyncToNavigator(nav76, input40);
        if (nav76.MoveToAttribute(runtime.GetAtomizedName(16), runtime.GetAtomizedName(1))) {
            seq73.AddClone(nav76);
            seq73 = seq74;
        }
        b(runtime72, seq74);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime77 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq79 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq79 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq79);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq78 = seq79;
        System.Xml.XPath.XPathNavigator nav81 = default(System.Xml.XPath.XPathNavigator);
        nav81 = SyncToNavigator(nav81, input40);
        if (nav81.MoveToAttribute(runtime.GetAtomizedName(17), runtime.GetAtomizedName(1))) {
            seq78.AddClone(nav81);
            seq78 = seq79;
        }
        c(runtime77, seq79);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime82 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq84 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq84 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq84);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq83 = seq84;
        System.Xml.XPath.XPathNavigator nav86 = default(System.Xml.XPath.XPathNavigator);
        nav86 = SyncToNavigator(nav86, input40);
        if (nav86.MoveToAttribute(runtime.GetAtomizedName(18), runtime.GetAtomizedName(1))) {
            seq83.AddClone(nav86);
            seq83 = seq84;
        }
        b(runtime82, seq84);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime87 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq89 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq89 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq89);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq88 = seq89;
        System.Xml.XPath.XPathNavigator nav91 = default(System.Xml.XPath.XPathNavigator);
        nav91 = SyncToNavigator(nav91, input40);
        if (nav91.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
            seq88.AddClone(nav91);
            seq88 = seq89;
        }
        b(runtime87, seq89);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime92 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq94 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq94 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq94);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq93 = seq94;
        System.Xml.XPath.XPathNavigator nav96 = default(System.Xml.XPath.XPathNavigator);
        nav96 = SyncToNavigator(nav96, input40);
        if (nav96.MoveToAttribute(runtime.GetAtomizedName(20), runtime.GetAtomizedName(1))) {
            seq93.AddClone(nav96);
            seq93 = seq94;
        }
        b(runtime92, seq94);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime97 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq99 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq99 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq99);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq98 = seq99;
        System.Xml.XPath.XPathNavigator nav101 = default(System.Xml.XPath.XPathNavigator);
        nav101 = SyncToNavigator(nav101, input40);
        if (nav101.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
            seq98.AddClone(nav101);
            seq98 = seq99;
        }
        b(runtime97, seq99);
        System.Xml.Xsl.Runtime.ElementContentIterator iter102 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        iter102.Create(input40, runtime.GetAtomizedName(22), runtime.GetAtomizedName(7));
        while (iter102.MoveNext()) {
            dt(runtime, iter102.Current);
        }
    }
    
    private static void i(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input103) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output104 = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime105 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq107 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq107 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq107);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq106 = seq107;
        System.Xml.XPath.XPathNavigator nav109 = default(System.Xml.XPath.XPathNavigator);
        nav109 = SyncToNavigator(nav109, input103);
        if (nav109.MoveToAttribute(runtime.GetAtomizedName(23), runtime.GetAtomizedName(1))) {
            seq106.AddClone(nav109);
            seq106 = seq107;
        }
        b(runtime105, seq107);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime110 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq112 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq112 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq112);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq111 = seq112;
        System.Xml.XPath.XPathNavigator nav114 = default(System.Xml.XPath.XPathNavigator);
        nav114 = SyncToNavigator(nav114, input103);
        if (nav114.MoveToAttribute(runtime.GetAtomizedName(24), runtime.GetAtomizedName(1))) {
            seq111.AddClone(nav114);
            seq111 = seq112;
        }
        b(runtime110, seq112);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime115 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq117 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq117 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq117);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq116 = seq117;
        System.Xml.XPath.XPathNavigator nav119 = default(System.Xml.XPath.XPathNavigator);
        nav119 = SyncToNavigator(nav119, input103);
        if (nav119.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
            seq116.AddClone(nav119);
            seq116 = seq117;
        }
        b(runtime115, seq117);
    }
    
    private static void j(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input120) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output121 = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime122 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq124 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq124 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq124);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq123 = seq124;
        System.Xml.XPath.XPathNavigator nav126 = default(System.Xml.XPath.XPathNavigator);
        nav126 = SyncToNavigator(nav126, input120);
        if (nav126.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
            seq123.AddClone(nav126);
            seq123 = seq124;
        }
        b(runtime122, seq124);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime127 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq129 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq129 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq129);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq128 = seq129;
        System.Xml.XPath.XPathNavigator nav131 = default(System.Xml.XPath.XPathNavigator);
        nav131 = SyncToNavigator(nav131, input120);
        if (nav131.MoveToAttribute(runtime.GetAtomizedName(26), runtime.GetAtomizedName(1))) {
            seq128.AddClone(nav131);
            seq128 = seq129;
        }
        b(runtime127, seq129);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime132 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq134 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq134 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq134);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq133 = seq134;
        System.Xml.XPath.XPathNavigator nav136 = default(System.Xml.XPath.XPathNavigator);
        nav136 = SyncToNavigator(nav136, input120);
        if (nav136.MoveToAttribute(runtime.GetAtomizedName(27), runtime.GetAtomizedName(1))) {
            seq133.AddClone(nav136);
            seq133 = seq134;
        }
        b(runtime132, seq134);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime137 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq139 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq139 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq139);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq138 = seq139;
        System.Xml.XPath.XPathNavigator nav141 = default(System.Xml.XPath.XPathNavigator);
        nav141 = SyncToNavigator(nav141, input120);
        if (nav141.MoveToAttribute(runtime.GetAtomizedName(28), runtime.GetAtomizedName(1))) {
            seq138.AddClone(nav141);
            seq138 = seq139;
        }
        b(runtime137, seq139);
    }
    
    private static void k(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input142) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output143 = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime144 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq146 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq146 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq146);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq145 = seq146;
        System.Xml.XPath.XPathNavigator nav148 = default(System.Xml.XPath.XPathNavigator);
        nav148 = SyncToNavigator(nav148, input142);
        if (nav148.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
            seq145.AddClone(nav148);
            seq145 = seq146;
        }
        b(runtime144, seq146);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime149 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq151 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq151 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq151);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq150 = seq151;
        System.Xml.XPath.XPathNavigator nav153 = default(System.Xml.XPath.XPathNavigator);
        nav153 = SyncToNavigator(nav153, input142);
        if (nav153.MoveToAttribute(runtime.GetAtomizedName(29), runtime.GetAtomizedName(1))) {
            seq150.AddClone(nav153);
            seq150 = seq151;
        }
        b(runtime149, seq151);
    }
    
    private static void l(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input154) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output155 = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime156 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq158 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq158 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq158);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq157 = seq158;
        System.Xml.XPath.XPathNavigator nav160 = default(System.Xml.XPath.XPathNavigator);
        nav160 = SyncToNavigator(nav160, input154);
        if (nav160.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
            seq157.AddClone(nav160);
            seq157 = seq158;
        }
        b(runtime156, seq158);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime161 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq163 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq163 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq163);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq162 = seq163;
        System.Xml.XPath.XPathNavigator nav165 = default(System.Xml.XPath.XPathNavigator);
        nav165 = SyncToNavigator(nav165, input154);
        if (nav165.MoveToAttribute(runtime.GetAtomizedName(30), runtime.GetAtomizedName(1))) {
            seq162.AddClone(nav165);
            seq162 = seq163;
        }
        b(runtime161, seq163);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime166 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq168 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq168 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq168);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq167 = seq168;
        System.Xml.XPath.XPathNavigator nav170 = default(System.Xml.XPath.XPathNavigator);
        nav170 = SyncToNavigator(nav170, input154);
        if (nav170.MoveToAttribute(runtime.GetAtomizedName(31), runtime.GetAtomizedName(1))) {
            seq167.AddClone(nav170);
            seq167 = seq168;
        }
        b(runtime166, seq168);
        System.Xml.Xsl.Runtime.ElementContentIterator iter171 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        iter171.Create(input154, runtime.GetAtomizedName(32), runtime.GetAtomizedName(33));
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime175 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq177 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nav179 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime180 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq182 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nav184 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime185 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq187 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nav189 = default(System.Xml.XPath.XPathNavigator);
        while (iter171.MoveNext()) {
            runtime175 = runtime;
            seq177 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq177);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq176 = seq177;
            nav179 = SyncToNavigator(nav179, iter171.Current);
            if (nav179.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                seq176.AddClone(nav179);
                seq176 = seq177;
            }
            b(runtime175, seq177);
            runtime180 = runtime;
            seq182 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq182);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq181 = seq182;
            nav184 = SyncToNavigator(nav184, iter171.Current);
            if (nav184.MoveToAttribute(runtime.GetAtomizedName(35), runtime.GetAtomizedName(1))) {
                seq181.AddClone(nav184);
                seq181 = seq182;
            }
            b(runtime180, seq182);
            runtime185 = runtime;
            seq187 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq187);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq186 = seq187;
            nav189 = SyncToNavigator(nav189, iter171.Current);
            if (nav189.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
                seq186.AddClone(nav189);
                seq186 = seq187;
            }
            b(runtime185, seq187);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator iter190 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        iter190.Create(input154, runtime.GetAtomizedName(36), runtime.GetAtomizedName(33));
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime194 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq196 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nav198 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime199 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq201 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nav203 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime204 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq206 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nav208 = default(System.Xml.XPath.XPathNavigator);
        while (iter190.MoveNext()) {
            runtime194 = runtime;
            seq196 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq196);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq195 = seq196;
            nav198 = SyncToNavigator(nav198, iter190.Current);
            if (nav198.MoveToAttribute(runtime.GetAtomizedName(37), runtime.GetAtomizedName(1))) {
                seq195.AddClone(nav198);
                seq195 = seq196;
            }
            b(runtime194, seq196);
            runtime199 = runtime;
            seq201 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq201);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq200 = seq201;
            nav203 = SyncToNavigator(nav203, iter190.Current);
            if (nav203.MoveToAttribute(runtime.GetAtomizedName(38), runtime.GetAtomizedName(1))) {
                seq200.AddClone(nav203);
                seq200 = seq201;
            }
            b(runtime199, seq201);
            runtime204 = runtime;
            seq206 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq206);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq205 = seq206;
            nav208 = SyncToNavigator(nav208, iter190.Current);
            if (nav208.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
                seq205.AddClone(nav208);
                seq205 = seq206;
            }
            b(runtime204, seq206);
        }
    }
    
    private static void m(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input209) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output210 = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime211 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq213 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq213 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq213);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq212 = seq213;
        System.Xml.XPath.XPathNavigator nav215 = default(System.Xml.XPath.XPathNavigator);
        nav215 = SyncToNavigator(nav215, input209);
        if (nav215.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
            seq212.AddClone(nav215);
            seq212 = seq213;
        }
        b(runtime211, seq213);
        System.Xml.Xsl.Runtime.ElementContentIterator iter216 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        iter216.Create(input209, runtime.GetAtomizedName(39), runtime.GetAtomizedName(40));
        while (iter216.MoveNext()) {
            dt(runtime, iter216.Current);
        }
    }
    
    private static void n(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input217) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output218 = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime219 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq221 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq221 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq221);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq220 = seq221;
        System.Xml.XPath.XPathNavigator nav223 = default(System.Xml.XPath.XPathNavigator);
        nav223 = SyncToNavigator(nav223, input217);
        if (nav223.MoveToAttribute(runtime.GetAtomizedName(41), runtime.GetAtomizedName(1))) {
            seq220.AddClone(nav223);
            seq220 = seq221;
        }
        c(runtime219, seq221);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime224 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq226 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq226 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq226);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq225 = seq226;
        System.Xml.XPath.XPathNavigator nav228 = default(System.Xml.XPath.XPathNavigator);
        nav228 = SyncToNavigator(nav228, input217);
        if (nav228.MoveToAttribute(runtime.GetAtomizedName(42), runtime.GetAtomizedName(1))) {
            seq225.AddClone(nav228);
            seq225 = seq226;
        }
        c(runtime224, seq226);
        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime229 = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq231 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        seq231 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq231);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq230 = seq231;
        System.Xml.XPath.XPathNavigator nav233 = default(System.Xml.XPath.XPathNavigator);
        nav233 = SyncToNavigator(nav233, input217);
        if (nav233.MoveToAttribute(runtime.GetAtomizedName(43), runtime.GetAtomizedName(1))) {
            seq230.AddClone(nav233);
            seq230 = seq231;
        }
        b(runtime229, seq231);
    }
}
