public static partial class Cfdi32Xslt {
    /// <summary>
    /// Applies template rules to one node: it reduces the node's kind and qualified name to an
    /// integer template index, then a switch calls the method bound to that index with the same
    /// runtime and navigator. Nothing is returned; every result goes to the runtime's output. A
    /// node with no rule of its own gets default handling. An element has each of its children fed
    /// back through this method. An attribute, text or whitespace node has its text written.
    /// Anything else is dropped.
    /// </summary>
    private static void et(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
        // The output is fetched once here but used only by the text-writing path in the default
        // case; matched templates are handed the runtime, not this local.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Every branch below assigns this before the switch reads it; -1 means no explicit rule
        // applies and selects the default case.
        int templateIndex;
        // Only element nodes are matched by name; every other node kind goes to the else branch,
        // where only the document root gets a template of its own.
        if ((current.NodeType == System.Xml.XPath.XPathNodeType.Element)) {
            // IsQNameEqual compares the node's local name and namespace URI with two entries of
            // the runtime's atomized name table: the first number is the local-name index and the
            // second the namespace index, so 379 and 363 are table positions, not characters. The
            // chain is tested top to bottom and the first match wins, which is why a branch's
            // position only matters if two pairs can match the same name.
            if (runtime.IsQNameEqual(current, 379, 363)) {
                templateIndex = 137;
            }
            else if (runtime.IsQNameEqual(current, 388, 363)) {
                templateIndex = 136;
            }
            else if (runtime.IsQNameEqual(current, 343, 363)) {
                templateIndex = 135;
            }
            else if (runtime.IsQNameEqual(current, 248, 363)) {
                templateIndex = 134;
            }
            else if (runtime.IsQNameEqual(current, 83, 363)) {
                templateIndex = 133;
            }
            else if (runtime.IsQNameEqual(current, 378, 363)) {
                templateIndex = 132;
            }
            else if (runtime.IsQNameEqual(current, 8, 363)) {
                templateIndex = 131;
            }
            else if (runtime.IsQNameEqual(current, 344, 363)) {
                templateIndex = 130;
            }
            else if (runtime.IsQNameEqual(current, 377, 363)) {
                templateIndex = 129;
            }
            else if (runtime.IsQNameEqual(current, 5, 363)) {
                templateIndex = 128;
            }
            else if (runtime.IsQNameEqual(current, 140, 363)) {
                templateIndex = 127;
            }
            else if (runtime.IsQNameEqual(current, 138, 363)) {
                templateIndex = 126;
            }
            else if (runtime.IsQNameEqual(current, 362, 363)) {
                templateIndex = 125;
            }
            else if (runtime.IsQNameEqual(current, 389, 390)) {
                templateIndex = 124;
            }
            else if (runtime.IsQNameEqual(current, 248, 357)) {
                templateIndex = 123;
            }
            else if (runtime.IsQNameEqual(current, 391, 357)) {
                templateIndex = 122;
            }
            else if (runtime.IsQNameEqual(current, 341, 342)) {
                templateIndex = 121;
            }
            else if (runtime.IsQNameEqual(current, 343, 342)) {
                templateIndex = 120;
            }
            else if (runtime.IsQNameEqual(current, 248, 342)) {
                templateIndex = 119;
            }
            else if (runtime.IsQNameEqual(current, 8, 342)) {
                templateIndex = 118;
            }
            else if (runtime.IsQNameEqual(current, 344, 342)) {
                templateIndex = 117;
            }
            else if (runtime.IsQNameEqual(current, 392, 342)) {
                templateIndex = 116;
            }
            else if (runtime.IsQNameEqual(current, 334, 338)) {
                templateIndex = 115;
            }
            else if (runtime.IsQNameEqual(current, 326, 338)) {
                templateIndex = 114;
            }
            else if (runtime.IsQNameEqual(current, 325, 338)) {
                templateIndex = 113;
            }
            else if (runtime.IsQNameEqual(current, 323, 338)) {
                templateIndex = 112;
            }
            else if (runtime.IsQNameEqual(current, 322, 338)) {
                templateIndex = 111;
            }
            else if (runtime.IsQNameEqual(current, 140, 338)) {
                templateIndex = 110;
            }
            else if (runtime.IsQNameEqual(current, 339, 338)) {
                templateIndex = 109;
            }
            else if (runtime.IsQNameEqual(current, 138, 338)) {
                templateIndex = 108;
            }
            else if (runtime.IsQNameEqual(current, 393, 338)) {
                templateIndex = 107;
            }
            else if (runtime.IsQNameEqual(current, 334, 321)) {
                templateIndex = 106;
            }
            else if (runtime.IsQNameEqual(current, 326, 321)) {
                templateIndex = 105;
            }
            else if (runtime.IsQNameEqual(current, 325, 321)) {
                templateIndex = 104;
            }
            else if (runtime.IsQNameEqual(current, 323, 321)) {
                templateIndex = 103;
            }
            else if (runtime.IsQNameEqual(current, 322, 321)) {
                templateIndex = 102;
            }
            else if (runtime.IsQNameEqual(current, 140, 321)) {
                templateIndex = 101;
            }
            else if (runtime.IsQNameEqual(current, 138, 321)) {
                templateIndex = 100;
            }
            else if (runtime.IsQNameEqual(current, 393, 321)) {
                templateIndex = 99;
            }
            else if (runtime.IsQNameEqual(current, 311, 308)) {
                templateIndex = 98;
            }
            else if (runtime.IsQNameEqual(current, 307, 308)) {
                templateIndex = 97;
            }
            else if (runtime.IsQNameEqual(current, 394, 308)) {
                templateIndex = 96;
            }
            else if (runtime.IsQNameEqual(current, 8, 292)) {
                templateIndex = 92;
            }
            else if (runtime.IsQNameEqual(current, 7, 292)) {
                templateIndex = 91;
            }
            else if (runtime.IsQNameEqual(current, 18, 292)) {
                templateIndex = 90;
            }
            else if (runtime.IsQNameEqual(current, 5, 292)) {
                templateIndex = 89;
            }
            else if (runtime.IsQNameEqual(current, 395, 292)) {
                templateIndex = 88;
            }
            else if (runtime.IsQNameEqual(current, 396, 397)) {
                templateIndex = 87;
            }
            else if (runtime.IsQNameEqual(current, 281, 276)) {
                templateIndex = 86;
            }
            else if (runtime.IsQNameEqual(current, 280, 276)) {
                templateIndex = 85;
            }
            else if (runtime.IsQNameEqual(current, 279, 276)) {
                templateIndex = 84;
            }
            else if (runtime.IsQNameEqual(current, 277, 276)) {
                templateIndex = 83;
            }
            else if (runtime.IsQNameEqual(current, 275, 276)) {
                templateIndex = 82;
            }
            else if (runtime.IsQNameEqual(current, 398, 276)) {
                templateIndex = 81;
            }
            else if (runtime.IsQNameEqual(current, 399, 400)) {
                templateIndex = 80;
            }
            else if (runtime.IsQNameEqual(current, 248, 257)) {
                templateIndex = 79;
            }
            else if (runtime.IsQNameEqual(current, 256, 257)) {
                templateIndex = 78;
            }
            else if (runtime.IsQNameEqual(current, 401, 257)) {
                templateIndex = 77;
            }
            else if (runtime.IsQNameEqual(current, 252, 253)) {
                templateIndex = 76;
            }
            else if (runtime.IsQNameEqual(current, 402, 253)) {
                templateIndex = 75;
            }
            else if (runtime.IsQNameEqual(current, 248, 237)) {
                templateIndex = 74;
            }
            else if (runtime.IsQNameEqual(current, 236, 237)) {
                templateIndex = 73;
            }
            else if (runtime.IsQNameEqual(current, 235, 202)) {
                templateIndex = 72;
            }
            else if (runtime.IsQNameEqual(current, 234, 202)) {
                templateIndex = 71;
            }
            else if (runtime.IsQNameEqual(current, 233, 202)) {
                templateIndex = 70;
            }
            else if (runtime.IsQNameEqual(current, 206, 202)) {
                templateIndex = 69;
            }
            else if (runtime.IsQNameEqual(current, 231, 202)) {
                templateIndex = 68;
            }
            else if (runtime.IsQNameEqual(current, 228, 202)) {
                templateIndex = 67;
            }
            else if (runtime.IsQNameEqual(current, 227, 202)) {
                templateIndex = 66;
            }
            else if (runtime.IsQNameEqual(current, 205, 202)) {
                templateIndex = 65;
            }
            else if (runtime.IsQNameEqual(current, 204, 202)) {
                templateIndex = 64;
            }
            else if (runtime.IsQNameEqual(current, 203, 202)) {
                templateIndex = 63;
            }
            else if (runtime.IsQNameEqual(current, 207, 202)) {
                templateIndex = 62;
            }
            else if (runtime.IsQNameEqual(current, 201, 202)) {
                templateIndex = 61;
            }
            else if (runtime.IsQNameEqual(current, 403, 202)) {
                templateIndex = 60;
            }
            else if (runtime.IsQNameEqual(current, 83, 198)) {
                templateIndex = 59;
            }
            else if (runtime.IsQNameEqual(current, 5, 198)) {
                templateIndex = 58;
            }
            else if (runtime.IsQNameEqual(current, 404, 198)) {
                templateIndex = 57;
            }
            else if (runtime.IsQNameEqual(current, 196, 193)) {
                templateIndex = 56;
            }
            else if (runtime.IsQNameEqual(current, 195, 193)) {
                templateIndex = 55;
            }
            else if (runtime.IsQNameEqual(current, 194, 193)) {
                templateIndex = 54;
            }
            else if (runtime.IsQNameEqual(current, 5, 193)) {
                templateIndex = 53;
            }
            else if (runtime.IsQNameEqual(current, 405, 193)) {
                templateIndex = 52;
            }
            else if (runtime.IsQNameEqual(current, 191, 189)) {
                templateIndex = 51;
            }
            else if (runtime.IsQNameEqual(current, 188, 189)) {
                templateIndex = 50;
            }
            else if (runtime.IsQNameEqual(current, 406, 189)) {
                templateIndex = 49;
            }
            else if (runtime.IsQNameEqual(current, 407, 408)) {
                templateIndex = 48;
            }
            else if (runtime.IsQNameEqual(current, 126, 139)) {
                templateIndex = 47;
            }
            else if (runtime.IsQNameEqual(current, 112, 139)) {
                templateIndex = 46;
            }
            else if (runtime.IsQNameEqual(current, 175, 139)) {
                templateIndex = 45;
            }
            else if (runtime.IsQNameEqual(current, 174, 139)) {
                templateIndex = 44;
            }
            else if (runtime.IsQNameEqual(current, 172, 139)) {
                templateIndex = 43;
            }
            else if (runtime.IsQNameEqual(current, 141, 139)) {
                templateIndex = 42;
            }
            else if (runtime.IsQNameEqual(current, 124, 139)) {
                templateIndex = 41;
            }
            else if (runtime.IsQNameEqual(current, 111, 139)) {
                templateIndex = 40;
            }
            else if (runtime.IsQNameEqual(current, 158, 139)) {
                templateIndex = 39;
            }
            else if (runtime.IsQNameEqual(current, 157, 139)) {
                templateIndex = 38;
            }
            else if (runtime.IsQNameEqual(current, 130, 139)) {
                templateIndex = 37;
            }
            else if (runtime.IsQNameEqual(current, 159, 139)) {
                templateIndex = 36;
            }
            else if (runtime.IsQNameEqual(current, 119, 139)) {
                templateIndex = 35;
            }
            else if (runtime.IsQNameEqual(current, 109, 139)) {
                templateIndex = 34;
            }
            else if (runtime.IsQNameEqual(current, 151, 139)) {
                templateIndex = 33;
            }
            else if (runtime.IsQNameEqual(current, 140, 139)) {
                templateIndex = 32;
            }
            else if (runtime.IsQNameEqual(current, 144, 139)) {
                templateIndex = 31;
            }
            else if (runtime.IsQNameEqual(current, 138, 139)) {
                templateIndex = 30;
            }
            else if (runtime.IsQNameEqual(current, 409, 139)) {
                templateIndex = 29;
            }
            else if (runtime.IsQNameEqual(current, 130, 110)) {
                templateIndex = 28;
            }
            else if (runtime.IsQNameEqual(current, 113, 110)) {
                templateIndex = 27;
            }
            else if (runtime.IsQNameEqual(current, 126, 110)) {
                templateIndex = 26;
            }
            else if (runtime.IsQNameEqual(current, 112, 110)) {
                templateIndex = 25;
            }
            else if (runtime.IsQNameEqual(current, 124, 110)) {
                templateIndex = 24;
            }
            else if (runtime.IsQNameEqual(current, 111, 110)) {
                templateIndex = 23;
            }
            else if (runtime.IsQNameEqual(current, 119, 110)) {
                templateIndex = 22;
            }
            else if (runtime.IsQNameEqual(current, 109, 110)) {
                templateIndex = 21;
            }
            else if (runtime.IsQNameEqual(current, 409, 110)) {
                templateIndex = 20;
            }
            else if (runtime.IsQNameEqual(current, 410, 411)) {
                templateIndex = 19;
            }
            else if (runtime.IsQNameEqual(current, 76, 69)) {
                templateIndex = 18;
            }
            else if (runtime.IsQNameEqual(current, 75, 69)) {
                templateIndex = 17;
            }
            else if (runtime.IsQNameEqual(current, 68, 69)) {
                templateIndex = 16;
            }
            else if (runtime.IsQNameEqual(current, 412, 69)) {
                templateIndex = 15;
            }
            else if (runtime.IsQNameEqual(current, 63, 64)) {
                templateIndex = 14;
            }
            else if (runtime.IsQNameEqual(current, 413, 64)) {
                templateIndex = 13;
            }
            else if (runtime.IsQNameEqual(current, 55, 56)) {
                templateIndex = 12;
            }
            else if (runtime.IsQNameEqual(current, 414, 56)) {
                templateIndex = 11;
            }
            else if (runtime.IsQNameEqual(current, 415, 416)) {
                templateIndex = 10;
            }
            else if (runtime.IsQNameEqual(current, 417, 43)) {
                templateIndex = 9;
            }
            else if (runtime.IsQNameEqual(current, 418, 29)) {
                templateIndex = 8;
            }
            else if (runtime.IsQNameEqual(current, 419, 420)) {
                templateIndex = 7;
            }
            else if (runtime.IsQNameEqual(current, 421, 422)) {
                templateIndex = 6;
            }
            else if (runtime.IsQNameEqual(current, 423, 424)) {
                templateIndex = 5;
            }
            else if (runtime.IsQNameEqual(current, 8, 6)) {
                templateIndex = 4;
            }
            else if (runtime.IsQNameEqual(current, 7, 6)) {
                templateIndex = 3;
            }
            else if (runtime.IsQNameEqual(current, 18, 6)) {
                templateIndex = 2;
            }
            else if (runtime.IsQNameEqual(current, 5, 6)) {
                templateIndex = 1;
            }
            else if (runtime.IsQNameEqual(current, 395, 6)) {
                templateIndex = 0;
            }
            else {
                // An element whose name matched none of the pairs is not rejected: -1 sends it to
                // the default case, which walks its children, so descendants that do have rules
                // are still dispatched.
                templateIndex = -1;
            }
        }
        else {
            // Non-element nodes are never name-tested. The root maps to 139. Attributes, text,
            // whitespace, comments, processing instructions and namespace nodes map to -1 and take
            // the default case.
            templateIndex = ((current.NodeType != System.Xml.XPath.XPathNodeType.Root) 
                        ? -1 
                        : 139);
        }
        // The iterator is created for every call but only used in the default case, where it
        // enumerates the children of the current node.
        System.Xml.Xsl.Runtime.ContentIterator contentIterator = new System.Xml.Xsl.Runtime.ContentIterator();
        // Each case calls one method with the unchanged runtime and node and returns at once, so
        // cases never fall through and nothing after the switch runs. The case number must agree
        // with the index chosen above: renumbering a rule means changing both the assignment and
        // the case label.
        switch (templateIndex) {
            // Index 0 comes from local 395 in namespace 6, the final pair in the chain, so it is
            // only chosen after every other element pair has been compared and failed.
            case 0:
                {
                    e(runtime, current);
                    return;
                }
            case 1:
                {
                    f(runtime, current);
                    return;
                }
            case 2:
                {
                    g(runtime, current);
                    return;
                }
            case 3:
                {
                    h(runtime, current);
                    return;
                }
            case 4:
                {
                    i(runtime, current);
                    return;
                }
            // Indices 5 through 10 each come from a namespace that has a single name in the chain,
            // such as 423 with 424 for this case, so each of these cases serves one element name.
            case 5:
                {
                    j(runtime, current);
                    return;
                }
            case 6:
                {
                    k(runtime, current);
                    return;
                }
            case 7:
                {
                    l(runtime, current);
                    return;
                }
            case 8:
                {
                    m(runtime, current);
                    return;
                }
            case 9:
                {
                    n(runtime, current);
                    return;
                }
            case 10:
                {
                    o(runtime, current);
                    return;
                }
            case 11:
                {
                    p(runtime, current);
                    return;
                }
            case 12:
                {
                    q(runtime, current);
                    return;
                }
            case 13:
                {
                    r(runtime, current);
                    return;
                }
            case 14:
                {
                    t(runtime, current);
                    return;
                }
            case 15:
                {
                    u(runtime, current);
                    return;
                }
            case 16:
                {
                    v(runtime, current);
                    return;
                }
            case 17:
                {
                    w(runtime, current);
                    return;
                }
            // Index 18 is the first of four names in namespace 69, which yield 18 down to 15.
            case 18:
                {
                    x(runtime, current);
                    return;
                }
            case 19:
                {
                    y(runtime, current);
                    return;
                }
            case 20:
                {
                    z(runtime, current);
                    return;
                }
            case 21:
                {
                    aa(runtime, current);
                    return;
                }
            case 22:
                {
                    ab(runtime, current);
                    return;
                }
            case 23:
                {
                    ac(runtime, current);
                    return;
                }
            case 24:
                {
                    ad(runtime, current);
                    return;
                }
            case 25:
                {
                    ae(runtime, current);
                    return;
                }
            case 26:
                {
                    af(runtime, current);
                    return;
                }
            case 27:
                {
                    ag(runtime, current);
                    return;
                }
            // Index 28 is reached for local 130 in namespace 110; the same local name in namespace
            // 139 selects 37 and its case instead.
            case 28:
                {
                    ah(runtime, current);
                    return;
                }
            case 29:
                {
                    ai(runtime, current);
                    return;
                }
            case 30:
                {
                    aj(runtime, current);
                    return;
                }
            case 31:
                {
                    ak(runtime, current);
                    return;
                }
            case 32:
                {
                    al(runtime, current);
                    return;
                }
            case 33:
                {
                    am(runtime, current);
                    return;
                }
            case 34:
                {
                    an(runtime, current);
                    return;
                }
            case 35:
                {
                    ao(runtime, current);
                    return;
                }
            case 36:
                {
                    ap(runtime, current);
                    return;
                }
            case 37:
                {
                    aq(runtime, current);
                    return;
                }
            case 38:
                {
                    ar(runtime, current);
                    return;
                }
            case 39:
                {
                    at(runtime, current);
                    return;
                }
            case 40:
                {
                    au(runtime, current);
                    return;
                }
            case 41:
                {
                    av(runtime, current);
                    return;
                }
            case 42:
                {
                    aw(runtime, current);
                    return;
                }
            case 43:
                {
                    ax(runtime, current);
                    return;
                }
            case 44:
                {
                    ay(runtime, current);
                    return;
                }
            case 45:
                {
                    az(runtime, current);
                    return;
                }
            case 46:
                {
                    ba(runtime, current);
                    return;
                }
            case 47:
                {
                    bb(runtime, current);
                    return;
                }
            // Index 48 is the single pair 407 with 408, the only name listed for namespace 408.
            case 48:
                {
                    bc(runtime, current);
                    return;
                }
            case 49:
                {
                    bd(runtime, current);
                    return;
                }
            case 50:
                {
                    be(runtime, current);
                    return;
                }
            case 51:
                {
                    bf(runtime, current);
                    return;
                }
            case 52:
                {
                    bg(runtime, current);
                    return;
                }
            case 53:
                {
                    bh(runtime, current);
                    return;
                }
            case 54:
                {
                    bi(runtime, current);
                    return;
                }
            case 55:
                {
                    bj(runtime, current);
                    return;
                }
            case 56:
                {
                    bk(runtime, current);
                    return;
                }
            case 57:
                {
                    bl(runtime, current);
                    return;
                }
            case 58:
                {
                    bm(runtime, current);
                    return;
                }
            case 59:
                {
                    bn(runtime, current);
                    return;
                }
            // Index 60 closes the thirteen-name namespace-202 block and is reached for local 403,
            // a name that block alone uses.
            case 60:
                {
                    bo(runtime, current);
                    return;
                }
            case 61:
                {
                    bp(runtime, current);
                    return;
                }
            case 62:
                {
                    bq(runtime, current);
                    return;
                }
            case 63:
                {
                    br(runtime, current);
                    return;
                }
            case 64:
                {
                    bs(runtime, current);
                    return;
                }
            case 65:
                {
                    bt(runtime, current);
                    return;
                }
            case 66:
                {
                    bu(runtime, current);
                    return;
                }
            case 67:
                {
                    bv(runtime, current);
                    return;
                }
            case 68:
                {
                    bw(runtime, current);
                    return;
                }
            case 69:
                {
                    bx(runtime, current);
                    return;
                }
            case 70:
                {
                    bz(runtime, current);
                    return;
                }
            case 71:
                {
                    ca(runtime, current);
                    return;
                }
            case 72:
                {
                    cb(runtime, current);
                    return;
                }
            case 73:
                {
                    cd(runtime, current);
                    return;
                }
            case 74:
                {
                    ce(runtime, current);
                    return;
                }
            case 75:
                {
                    cf(runtime, current);
                    return;
                }
            case 76:
                {
                    cg(runtime, current);
                    return;
                }
            case 77:
                {
                    ch(runtime, current);
                    return;
                }
            case 78:
                {
                    ci(runtime, current);
                    return;
                }
            case 79:
                {
                    cj(runtime, current);
                    return;
                }
            case 80:
                {
                    ck(runtime, current);
                    return;
                }
            case 81:
                {
                    cl(runtime, current);
                    return;
                }
            case 82:
                {
                    cm(runtime, current);
                    return;
                }
            case 83:
                {
                    cn(runtime, current);
                    return;
                }
            case 84:
                {
                    co(runtime, current);
                    return;
                }
            case 85:
                {
                    cp(runtime, current);
                    return;
                }
            case 86:
                {
                    cq(runtime, current);
                    return;
                }
            case 87:
                {
                    cr(runtime, current);
                    return;
                }
            case 88:
                {
                    cs(runtime, current);
                    return;
                }
            case 89:
                {
                    ct(runtime, current);
                    return;
                }
            case 90:
                {
                    cu(runtime, current);
                    return;
                }
            case 91:
                {
                    cv(runtime, current);
                    return;
                }
            case 92:
                {
                    cw(runtime, current);
                    return;
                }
            case 93:
                {
                    cx(runtime, current);
                    return;
                }
            case 94:
                {
                    cy(runtime, current);
                    return;
                }
            case 95:
                {
                    cz(runtime, current);
                    return;
                }
            // Index 96 comes from local 394 in namespace 308, the last of that three-name block.
            case 96:
                {
                    da(runtime, current);
                    return;
                }
            case 97:
                {
                    db(runtime, current);
                    return;
                }
            case 98:
                {
                    dc(runtime, current);
                    return;
                }
            case 99:
                {
                    dd(runtime, current);
                    return;
                }
            case 100:
                {
                    de(runtime, current);
                    return;
                }
            case 101:
                {
                    df(runtime, current);
                    return;
                }
            case 102:
                {
                    dg(runtime, current);
                    return;
                }
            case 103:
                {
                    dh(runtime, current);
                    return;
                }
            case 104:
                {
                    di(runtime, current);
                    return;
                }
            case 105:
                {
                    dj(runtime, current);
                    return;
                }
            case 106:
                {
                    dk(runtime, current);
                    return;
                }
            case 107:
                {
                    dl(runtime, current);
                    return;
                }
            case 108:
                {
                    dm(runtime, current);
                    return;
                }
            case 109:
                {
                    dn(runtime, current);
                    return;
                }
            case 110:
                {
                    dp(runtime, current);
                    return;
                }
            case 111:
                {
                    dq(runtime, current);
                    return;
                }
            case 112:
                {
                    dr(runtime, current);
                    return;
                }
            case 113:
                {
                    ds(runtime, current);
                    return;
                }
            case 114:
                {
                    dt(runtime, current);
                    return;
                }
            case 115:
                {
                    du(runtime, current);
                    return;
                }
            // Index 116 comes from local 392 in namespace 342, the sixth and last name tested for
            // that namespace.
            case 116:
                {
                    dv(runtime, current);
                    return;
                }
            case 117:
                {
                    dw(runtime, current);
                    return;
                }
            case 118:
                {
                    dx(runtime, current);
                    return;
                }
            case 119:
                {
                    dy(runtime, current);
                    return;
                }
            case 120:
                {
                    dz(runtime, current);
                    return;
                }
            case 121:
                {
                    ea(runtime, current);
                    return;
                }
            case 122:
                {
                    eb(runtime, current);
                    return;
                }
            case 123:
                {
                    ec(runtime, current);
                    return;
                }
            case 124:
                {
                    ed(runtime, current);
                    return;
                }
            // Index 125 comes from local 362 in namespace 363, the last pair of the first block.
            case 125:
                {
                    ef(runtime, current);
                    return;
                }
            case 126:
                {
                    eg(runtime, current);
                    return;
                }
            case 127:
                {
                    eh(runtime, current);
                    return;
                }
            case 128:
                {
                    ei(runtime, current);
                    return;
                }
            case 129:
                {
                    ej(runtime, current);
                    return;
                }
            case 130:
                {
                    ek(runtime, current);
                    return;
                }
            case 131:
                {
                    el(runtime, current);
                    return;
                }
            case 132:
                {
                    em(runtime, current);
                    return;
                }
            case 133:
                {
                    en(runtime, current);
                    return;
                }
            case 134:
                {
                    eo(runtime, current);
                    return;
                }
            case 135:
                {
                    ep(runtime, current);
                    return;
                }
            case 136:
                {
                    eq(runtime, current);
                    return;
                }
            // Index 137 is assigned by the very first comparison in the chain, local 379 in
            // namespace 363, so such an element is resolved after one name test.
            case 137:
                {
                    er(runtime, current);
                    return;
                }
            case 138:
                {
                    cc(runtime, current);
                    return;
                }
            // Only the root node is given 139, by the non-element branch, so this case handles the
            // document root.
            case 139:
                {
                    ee(runtime, current);
                    return;
                }
            // Index -1 lands here and follows the built-in rules. Root and element nodes recurse
            // into their children. Attributes, text and whitespace have their string value copied.
            // Comments, processing instructions and namespace nodes produce nothing.
            default:
                {
                    // 508 has bits 2 through 8 set, so the AND is zero only for node types 0
                    // (Root) and 1 (Element). For example, an Element gives 1 << 1 = 2 and 2 & 508
                    // = 0, so it takes this branch. The root always gets index 139, so in practice
                    // this branch serves unmatched elements.
                    if (((1 << ((int)(current.NodeType))) 
                                & 508)
                                 == 0) {
                        // Create positions the iterator at the node's content, and MoveNext then
                        // steps through its child nodes in document order. Attributes and
                        // namespace nodes are not children in the XPath data model, so they are
                        // not visited here.
                        contentIterator.Create(current);
                        while (contentIterator.MoveNext()) {
                            // Each child goes back through the full name selection, so a
                            // descendant with a rule reaches its template even when its parent had
                            // none. Every level of unmatched elements adds one more nested call.
                            et(runtime, contentIterator.Current);
                        }
                    }
                    else {
                        // 395 = 256 + 128 + 8 + 2 + 1 sets bits 8, 7, 3, 1 and 0: Comment,
                        // ProcessingInstruction, Namespace, Element and Root. The AND is zero for
                        // Attribute (2), Text (4), SignificantWhitespace (5) and Whitespace (6).
                        // For example, Text gives 1 << 4 = 16 and 16 & 395 = 0, so its value is
                        // written, while Comment gives 256 & 395 = 256, so nothing is written.
                        if (((1 << ((int)(current.NodeType))) 
                                    & 395)
                                     == 0) {
                            // Writes the node's string value as text. For an unmatched attribute
                            // this emits only its value, not an attribute, so the text joins
                            // whatever content is currently being written.
                            output.WriteString(current.Value);
                        }
                    }
                    // Every default path ends here. A comment, processing instruction or namespace
                    // node that skipped both inner branches leaves no trace in the output.
                    return;
                }
        }
    }
}
