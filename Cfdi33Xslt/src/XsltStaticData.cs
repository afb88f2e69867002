using System.IO;

// staticData que pide XslCompiledTransform.Load(Type): mismo formato que XmlQueryStaticData.GetObjectData
// (version 0) con <xsl:output method="text" encoding="UTF-8"/>, la tabla de nombres en el orden de los
// indices que usa el codigo y los filtros de nombre (local, espacio). Lo compilan Cfdi33Xslt y Cfdi32Xslt.
internal static class XsltStaticData {
    internal static byte[] Build(string[] nombres, int[] filtros) {
        MemoryStream datos = new MemoryStream();
        BinaryWriter w = new BinaryWriter(datos);
        w.Write((byte)0);
        // XmlWriterSettings: codepage, OmitXmlDeclaration, NewLineHandling, NewLineChars, Indent, IndentChars,
        // NewLineOnAttributes, CloseOutput, ConformanceLevel Auto, CheckCharacters, OutputMethod Text, sin cdata,
        // MergeCDataSections, MediaType, DocTypeSystem, DocTypePublic, Standalone, AutoXmlDecl, ReadOnly
        w.Write(65001); w.Write(false); w.Write((sbyte)0); w.Write(true); w.Write("\n"); w.Write((sbyte)0); w.Write(true); w.Write("  ");
        w.Write(false); w.Write(false); w.Write((sbyte)0); w.Write(true); w.Write((sbyte)2); w.Write(0);
        w.Write(true); w.Write(true); w.Write("text/plain"); w.Write(false); w.Write(false); w.Write((sbyte)0); w.Write(true); w.Write(true);
        w.Write(0);                                     // reglas de espacios
        w.Write(nombres.Length);
        foreach (string nombre in nombres) w.Write(nombre);
        w.Write(0);                                     // prefijos
        w.Write(filtros.Length / 2);
        foreach (int indice in filtros) {               // entero de 7 bits
            int v = indice;
            for (; v >= 0x80; v >>= 7) w.Write((byte)(v | 0x80));
            w.Write((byte)v);
        }
        w.Write(0); w.Write(0); w.Write(0); w.Write(0);  // tipos, colaciones, globales, objetos
        w.Flush();
        return datos.ToArray();
    }
}
