/*
 * Builds database connection strings that log in as root with the text from algo as the password
 * and turn pooling on; the three public builders differ only in which server and database they
 * name.
 */
namespace Lib.Data {
    public class ConnectionStrings {

        private static string algo() {
            var algo = new System.Text.StringBuilder();
            algo.Append("YOUR_DB_PASSWORD");
            return algo.ToString();
        }

        public static string GetEfact4ConnectionString() {
            return "Database=efact4; Server=localhost; Uid=root; Pwd=" + algo() + "; Pooling=true;";
        }

        /// <summary>
        /// With server "db1" and db "sales" this yields "Database=sales;Server=db1; Uid=root;
        /// Pwd=...; Pooling=true;".
        /// </summary>
        public static string BuildConnectionString(string server, string db) {
            return "Database=" + db + ";Server=" + server + "; Uid=root; Pwd=" + algo() + "; Pooling=true;";
        }

        public static string BuildLocalConnectionString(string db) {
            return "Database=" + db + ";Server=localhost; Uid=root; Pwd=" + algo() + "; Pooling=true;";
        }

        /// <summary>
        /// Public, non-readonly static field, so any assignment changes the value for every reader.
        /// </summary>
        public static string disco = "c:";
    }
}
