public static partial class Cfdi33Xslt {

    private static void dt(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator navigator) {
        // Output writer
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;

        // Dispatch based on source node type
        int templateIndex;
        if (navigator.NodeType == System.Xml.XPath.XPathNodeType.Element) {
            if (runtime.IsQNameEqual(navigator, 342, 355)) {
                templateIndex = 112;
            }
            else if (runtime.IsQNameEqual(navigator, 367, 355)) {
                templateIndex = 111;
            }
            else if (runtime.IsQNameEqual(navigator, 378, 355)) {
                templateIndex = 110;
            }
            else if (runtime.IsQNameEqual(navigator, 377, 355)) {
                templateIndex = 109;
            }
            else if (runtime.IsQNameEqual(navigator, 312, 355)) {
                templateIndex = 108;
            }
            else if (runtime.IsQNameEqual(navigator, 229, 355)) {
                templateIndex = 107;
            }
            else if (runtime.IsQNameEqual(navigator, 108, 355)) {
                templateIndex = 106;
            }
            else if (runtime.IsQNameEqual(navigator, 6, 355)) {
                templateIndex = 105;
            }
            else if (runtime.IsQNameEqual(navigator, 67, 355)) {
                templateIndex = 104;
            }
            else if (runtime.IsQNameEqual(navigator, 65, 355)) {
                templateIndex = 103;
            }
            else if (runtime.IsQNameEqual(navigator, 366, 355)) {
                templateIndex = 102;
            }
            else if (runtime.IsQNameEqual(navigator, 354, 355)) {
                templateIndex = 101;
            }
            else if (runtime.IsQNameEqual(navigator, 9, 326)) {
                templateIndex = 100;
            }
            else if (runtime.IsQNameEqual(navigator, 313, 326)) {
                templateIndex = 99;
            }
            else if (runtime.IsQNameEqual(navigator, 22, 326)) {
                templateIndex = 98;
            }
            else if (runtime.IsQNameEqual(navigator, 314, 326)) {
                templateIndex = 97;
            }
            else if (runtime.IsQNameEqual(navigator, 342, 326)) {
                templateIndex = 96;
            }
            else if (runtime.IsQNameEqual(navigator, 341, 326)) {
                templateIndex = 95;
            }
            else if (runtime.IsQNameEqual(navigator, 325, 326)) {
                templateIndex = 94;
            }
            else if (runtime.IsQNameEqual(navigator, 381, 326)) {
                templateIndex = 93;
            }
            else if (runtime.IsQNameEqual(navigator, 310, 311)) {
                templateIndex = 92;
            }
            else if (runtime.IsQNameEqual(navigator, 312, 311)) {
                templateIndex = 91;
            }
            else if (runtime.IsQNameEqual(navigator, 229, 311)) {
                templateIndex = 90;
            }
            else if (runtime.IsQNameEqual(navigator, 9, 311)) {
                templateIndex = 89;
            }
            else if (runtime.IsQNameEqual(navigator, 313, 311)) {
                templateIndex = 88;
            }
            else if (runtime.IsQNameEqual(navigator, 382, 311)) {
                templateIndex = 87;
            }
            else if (runtime.IsQNameEqual(navigator, 229, 309)) {
                templateIndex = 86;
            }
            else if (runtime.IsQNameEqual(navigator, 383, 309)) {
                templateIndex = 85;
            }
            else if (runtime.IsQNameEqual(navigator, 384, 385)) {
                templateIndex = 84;
            }
            else if (runtime.IsQNameEqual(navigator, 303, 300)) {
                templateIndex = 83;
            }
            else if (runtime.IsQNameEqual(navigator, 299, 300)) {
                templateIndex = 82;
            }
            else if (runtime.IsQNameEqual(navigator, 386, 300)) {
                templateIndex = 81;
            }
            else if (runtime.IsQNameEqual(navigator, 293, 278)) {
                templateIndex = 80;
            }
            else if (runtime.IsQNameEqual(navigator, 285, 278)) {
                templateIndex = 79;
            }
            else if (runtime.IsQNameEqual(navigator, 282, 278)) {
                templateIndex = 78;
            }
            else if (runtime.IsQNameEqual(navigator, 281, 278)) {
                templateIndex = 77;
            }
            else if (runtime.IsQNameEqual(navigator, 280, 278)) {
                templateIndex = 76;
            }
            else if (runtime.IsQNameEqual(navigator, 67, 278)) {
                templateIndex = 75;
            }
            else if (runtime.IsQNameEqual(navigator, 279, 278)) {
                templateIndex = 74;
            }
            else if (runtime.IsQNameEqual(navigator, 65, 278)) {
                templateIndex = 73;
            }
            else if (runtime.IsQNameEqual(navigator, 387, 278)) {
                templateIndex = 72;
            }
            else if (runtime.IsQNameEqual(navigator, 388, 389)) {
                templateIndex = 71;
            }
            else if (runtime.IsQNameEqual(navigator, 229, 260)) {
                templateIndex = 70;
            }
            else if (runtime.IsQNameEqual(navigator, 259, 260)) {
                templateIndex = 69;
            }
            else if (runtime.IsQNameEqual(navigator, 390, 260)) {
                templateIndex = 68;
            }
            else if (runtime.IsQNameEqual(navigator, 242, 237)) {
                templateIndex = 67;
            }
            else if (runtime.IsQNameEqual(navigator, 241, 237)) {
                templateIndex = 66;
            }
            else if (runtime.IsQNameEqual(navigator, 240, 237)) {
                templateIndex = 65;
            }
            else if (runtime.IsQNameEqual(navigator, 238, 237)) {
                templateIndex = 64;
            }
            else if (runtime.IsQNameEqual(navigator, 236, 237)) {
                templateIndex = 63;
            }
            else if (runtime.IsQNameEqual(navigator, 391, 237)) {
                templateIndex = 62;
            }
            else if (runtime.IsQNameEqual(navigator, 233, 234)) {
                templateIndex = 61;
            }
            else if (runtime.IsQNameEqual(navigator, 392, 234)) {
                templateIndex = 60;
            }
            else if (runtime.IsQNameEqual(navigator, 229, 218)) {
                templateIndex = 59;
            }
            else if (runtime.IsQNameEqual(navigator, 217, 218)) {
                templateIndex = 58;
            }
            else if (runtime.IsQNameEqual(navigator, 216, 179)) {
                templateIndex = 57;
            }
            else if (runtime.IsQNameEqual(navigator, 215, 179)) {
                templateIndex = 56;
            }
            else if (runtime.IsQNameEqual(navigator, 214, 179)) {
                templateIndex = 55;
            }
            else if (runtime.IsQNameEqual(navigator, 183, 179)) {
                templateIndex = 54;
            }
            else if (runtime.IsQNameEqual(navigator, 212, 179)) {
                templateIndex = 53;
            }
            else if (runtime.IsQNameEqual(navigator, 207, 179)) {
                templateIndex = 52;
            }
            else if (runtime.IsQNameEqual(navigator, 206, 179)) {
                templateIndex = 51;
            }
            else if (runtime.IsQNameEqual(navigator, 182, 179)) {
                templateIndex = 50;
            }
            else if (runtime.IsQNameEqual(navigator, 181, 179)) {
                templateIndex = 49;
            }
            else if (runtime.IsQNameEqual(navigator, 180, 179)) {
                templateIndex = 48;
            }
            else if (runtime.IsQNameEqual(navigator, 184, 179)) {
                templateIndex = 47;
            }
            else if (runtime.IsQNameEqual(navigator, 178, 179)) {
                templateIndex = 46;
            }
            else if (runtime.IsQNameEqual(navigator, 393, 179)) {
                templateIndex = 45;
            }
            else if (runtime.IsQNameEqual(navigator, 175, 167)) {
                templateIndex = 44;
            }
            else if (runtime.IsQNameEqual(navigator, 174, 167)) {
                templateIndex = 43;
            }
            else if (runtime.IsQNameEqual(navigator, 168, 167)) {
                templateIndex = 42;
            }
            else if (runtime.IsQNameEqual(navigator, 6, 167)) {
                templateIndex = 41;
            }
            else if (runtime.IsQNameEqual(navigator, 394, 167)) {
                templateIndex = 40;
            }
            else if (runtime.IsQNameEqual(navigator, 108, 158)) {
                templateIndex = 39;
            }
            else if (runtime.IsQNameEqual(navigator, 6, 158)) {
                templateIndex = 38;
            }
            else if (runtime.IsQNameEqual(navigator, 395, 158)) {
                templateIndex = 37;
            }
            else if (runtime.IsQNameEqual(navigator, 153, 151)) {
                templateIndex = 36;
            }
            else if (runtime.IsQNameEqual(navigator, 150, 151)) {
                templateIndex = 35;
            }
            else if (runtime.IsQNameEqual(navigator, 396, 151)) {
                templateIndex = 34;
            }
            else if (runtime.IsQNameEqual(navigator, 397, 398)) {
                templateIndex = 33;
            }
            else if (runtime.IsQNameEqual(navigator, 399, 400)) {
                templateIndex = 32;
            }
            else if (runtime.IsQNameEqual(navigator, 138, 66)) {
                templateIndex = 31;
            }
            else if (runtime.IsQNameEqual(navigator, 71, 66)) {
                templateIndex = 30;
            }
            else if (runtime.IsQNameEqual(navigator, 133, 66)) {
                templateIndex = 29;
            }
            else if (runtime.IsQNameEqual(navigator, 132, 66)) {
                templateIndex = 28;
            }
            else if (runtime.IsQNameEqual(navigator, 130, 66)) {
                templateIndex = 27;
            }
            else if (runtime.IsQNameEqual(navigator, 70, 66)) {
                templateIndex = 26;
            }
            else if (runtime.IsQNameEqual(navigator, 128, 66)) {
                templateIndex = 25;
            }
            else if (runtime.IsQNameEqual(navigator, 69, 66)) {
                templateIndex = 24;
            }
            else if (runtime.IsQNameEqual(navigator, 105, 66)) {
                templateIndex = 23;
            }
            else if (runtime.IsQNameEqual(navigator, 104, 66)) {
                templateIndex = 22;
            }
            else if (runtime.IsQNameEqual(navigator, 112, 66)) {
                templateIndex = 21;
            }
            else if (runtime.IsQNameEqual(navigator, 111, 66)) {
                templateIndex = 20;
            }
            else if (runtime.IsQNameEqual(navigator, 103, 66)) {
                templateIndex = 19;
            }
            else if (runtime.IsQNameEqual(navigator, 68, 66)) {
                templateIndex = 18;
            }
            else if (runtime.IsQNameEqual(navigator, 95, 66)) {
                templateIndex = 17;
            }
            else if (runtime.IsQNameEqual(navigator, 67, 66)) {
                templateIndex = 16;
            }
            else if (runtime.IsQNameEqual(navigator, 75, 66)) {
                templateIndex = 15;
            }
            else if (runtime.IsQNameEqual(navigator, 65, 66)) {
                templateIndex = 14;
            }
            else if (runtime.IsQNameEqual(navigator, 401, 66)) {
                templateIndex = 13;
            }
            else if (runtime.IsQNameEqual(navigator, 49, 50)) {
                templateIndex = 12;
            }
            else if (runtime.IsQNameEqual(navigator, 402, 50)) {
                templateIndex = 11;
            }
            else if (runtime.IsQNameEqual(navigator, 403, 404)) {
                templateIndex = 10;
            }
            else if (runtime.IsQNameEqual(navigator, 39, 40)) {
                templateIndex = 9;
            }
            else if (runtime.IsQNameEqual(navigator, 405, 40)) {
                templateIndex = 8;
            }
            else if (runtime.IsQNameEqual(navigator, 406, 33)) {
                templateIndex = 7;
            }
            else if (runtime.IsQNameEqual(navigator, 407, 408)) {
                templateIndex = 6;
            }
            else if (runtime.IsQNameEqual(navigator, 409, 410)) {
                templateIndex = 5;
            }
            else if (runtime.IsQNameEqual(navigator, 9, 7)) {
                templateIndex = 4;
            }
            else if (runtime.IsQNameEqual(navigator, 8, 7)) {
                templateIndex = 3;
            }
            else if (runtime.IsQNameEqual(navigator, 22, 7)) {
                templateIndex = 2;
            }
            else if (runtime.IsQNameEqual(navigator, 6, 7)) {
                templateIndex = 1;
            }
            else if (runtime.IsQNameEqual(navigator, 411, 7)) {
                templateIndex = 0;
            }
            else {
                templateIndex = -1;
            }
        }
        else {
            templateIndex = ((navigator.NodeType == System.Xml.XPath.XPathNodeType.Root) ? 114 : -1);
        }

        // Execute the template chosen by dispatcher
        System.Xml.Xsl.Runtime.ContentIterator iterator = default(System.Xml.Xsl.Runtime.ContentIterator);
        switch (templateIndex) {
            case 0: {
                e(runtime, navigator);
                break;
            }
            case 1: {
                f(runtime, navigator);
                break;
            }
            case 2: {
                g(runtime, navigator);
                break;
            }
            case 3: {
                h(runtime, navigator);
                break;
            }
            case 4: {
                i(runtime, navigator);
                break;
            }
            case 5: {
                j(runtime, navigator);
                break;
            }
            case 6: {
                k(runtime, navigator);
                break;
            }
            case 7: {
                l(runtime, navigator);
                break;
            }
            case 8: {
                m(runtime, navigator);
                break;
            }
            case 9: {
                n(runtime, navigator);
                break;
            }
            case 10: {
                o(runtime, navigator);
                break;
            }
            case 11: {
                p(runtime, navigator);
                break;
            }
            case 12: {
                q(runtime, navigator);
                break;
            }
            case 13: {
                r(runtime, navigator);
                break;
            }
            case 14: {
                t(runtime, navigator);
                break;
            }
            case 15: {
                u(runtime, navigator);
                break;
            }
            case 16: {
                v(runtime, navigator);
                break;
            }
            case 17: {
                w(runtime, navigator);
                break;
            }
            case 18: {
                x(runtime, navigator);
                break;
            }
            case 19: {
                y(runtime, navigator);
                break;
            }
            case 20: {
                z(runtime, navigator);
                break;
            }
            case 21: {
                aa(runtime, navigator);
                break;
            }
            case 22: {
                ab(runtime, navigator);
                break;
            }
            case 23: {
                ac(runtime, navigator);
                break;
            }
            case 24: {
                ad(runtime, navigator);
                break;
            }
            case 25: {
                ae(runtime, navigator);
                break;
            }
            case 26: {
                af(runtime, navigator);
                break;
            }
            case 27: {
                ag(runtime, navigator);
                break;
            }
            case 28: {
                ah(runtime, navigator);
                break;
            }
            case 29: {
                ai(runtime, navigator);
                break;
            }
            case 30: {
                aj(runtime, navigator);
                break;
            }
            case 31: {
                ak(runtime, navigator);
                break;
            }
            case 32: {
                al(runtime, navigator);
                break;
            }
            case 33: {
                am(runtime, navigator);
                break;
            }
            case 34: {
                an(runtime, navigator);
                break;
            }
            case 35: {
                ao(runtime, navigator);
                break;
            }
            case 36: {
                ap(runtime, navigator);
                break;
            }
            case 37: {
                aq(runtime, navigator);
                break;
            }
            case 38: {
                ar(runtime, navigator);
                break;
            }
            case 39: {
                at(runtime, navigator);
                break;
            }
            case 40: {
                au(runtime, navigator);
                break;
            }
            case 41: {
                av(runtime, navigator);
                break;
            }
            case 42: {
                aw(runtime, navigator);
                break;
            }
            case 43: {
                ax(runtime, navigator);
                break;
            }
            case 44: {
                ay(runtime, navigator);
                break;
            }
            case 45: {
                az(runtime, navigator);
                break;
            }
            case 46: {
                ba(runtime, navigator);
                break;
            }
            case 47: {
                bb(runtime, navigator);
                break;
            }
            case 48: {
                bc(runtime, navigator);
                break;
            }
            case 49: {
                bd(runtime, navigator);
                break;
            }
            case 50: {
                be(runtime, navigator);
                break;
            }
            case 51: {
                bf(runtime, navigator);
                break;
            }
            case 52: {
                bg(runtime, navigator);
                break;
            }
            case 53: {
                bh(runtime, navigator);
                break;
            }
            case 54: {
                bi(runtime, navigator);
                break;
            }
            case 55: {
                bj(runtime, navigator);
                break;
            }
            case 56: {
                bk(runtime, navigator);
                break;
            }
            case 57: {
                bl(runtime, navigator);
                break;
            }
            case 58: {
                bn(runtime, navigator);
                break;
            }
            case 59: {
                bo(runtime, navigator);
                break;
            }
            case 60: {
                bp(runtime, navigator);
                break;
            }
            case 61: {
                bq(runtime, navigator);
                break;
            }
            case 62: {
                br(runtime, navigator);
                break;
            }
            case 63: {
                bs(runtime, navigator);
                break;
            }
            case 64: {
                bt(runtime, navigator);
                break;
            }
            case 65: {
                bu(runtime, navigator);
                break;
            }
            case 66: {
                bv(runtime, navigator);
                break;
            }
            case 67: {
                bw(runtime, navigator);
                break;
            }
            case 68: {
                bx(runtime, navigator);
                break;
            }
            case 69: {
                bz(runtime, navigator);
                break;
            }
            case 70: {
                ca(runtime, navigator);
                break;
            }
            case 71: {
                cb(runtime, navigator);
                break;
            }
            case 72: {
                cc(runtime, navigator);
                break;
            }
            case 73: {
                cd(runtime, navigator);
                break;
            }
            case 74: {
                ce(runtime, navigator);
                break;
            }
            case 75: {
                cf(runtime, navigator);
                break;
            }
            case 76: {
                cg(runtime, navigator);
                break;
            }
            case 77: {
                ch(runtime, navigator);
                break;
            }
            case 78: {
                ci(runtime, navigator);
                break;
            }
            case 79: {
                cj(runtime, navigator);
                break;
            }
            case 80: {
                ck(runtime, navigator);
                break;
            }
            case 81: {
                cl(runtime, navigator);
                break;
            }
            case 82: {
                cm(runtime, navigator);
                break;
            }
            case 83: {
                cn(runtime, navigator);
                break;
            }
            case 84: {
                co(runtime, navigator);
                break;
            }
            case 85: {
                cp(runtime, navigator);
                break;
            }
            case 86: {
                cq(runtime, navigator);
                break;
            }
            case 87: {
                cr(runtime, navigator);
                break;
            }
            case 88: {
                cs(runtime, navigator);
                break;
            }
            case 89: {
                ct(runtime, navigator);
                break;
            }
            case 90: {
                cu(runtime, navigator);
                break;
            }
            case 91: {
                cv(runtime, navigator);
                break;
            }
            case 92: {
                cw(runtime, navigator);
                break;
            }
            case 93: {
                cx(runtime, navigator);
                break;
            }
            case 94: {
                cy(runtime, navigator);
                break;
            }
            case 95: {
                cz(runtime, navigator);
                break;
            }
            case 96: {
                da(runtime, navigator);
                break;
            }
            case 97: {
                db(runtime, navigator);
                break;
            }
            case 98: {
                dc(runtime, navigator);
                break;
            }
            case 99: {
                dd(runtime, navigator);
                break;
            }
            case 100: {
                de(runtime, navigator);
                break;
            }
            case 101: {
                dg(runtime, navigator);
                break;
            }
            case 102: {
                dh(runtime, navigator);
                break;
            }
            case 103: {
                di(runtime, navigator);
                break;
            }
            case 104: {
                dj(runtime, navigator);
                break;
            }
            case 105: {
                dk(runtime, navigator);
                break;
            }
            case 106: {
                dl(runtime, navigator);
                break;
            }
            case 107: {
                dm(runtime, navigator);
                break;
            }
            case 108: {
                dn(runtime, navigator);
                break;
            }
            case 109: {
                dp(runtime, navigator);
                break;
            }
            case 110: {
                dq(runtime, navigator);
                break;
            }
            case 111: {
                dr(runtime, navigator);
                break;
            }
            case 112: {
                ds(runtime, navigator);
                break;
            }
            case 113: {
                bm(runtime, navigator);
                break;
            }
            case 114: {
                df(runtime, navigator);
                break;
            }
            default: {
                if ((1 << (int) navigator.NodeType & 508) == 0) {
                    // Apply templates to children
                    iterator.Create(navigator);
                    while (iterator.MoveNext()) {
                        dt(runtime, iterator.Current);
                    }
                }
                else if ((1 << (int) navigator.NodeType & 395) == 0) {
                    output.WriteString(navigator.Value);
                }
                break;
            }
        }
    }
}
