/*
 * Wraps a single MySqlConnection, opened by ini and released by Dispose, and runs SQL text on it
 * in three styles. The sql_reader, sql_fetch and sql_asign family copies a whole result into the
 * table "tabla" of CurrentDataSet and walks it with RowIndex. The reader2, fetch2 and asign2
 * family keeps one live MySqlDataReader in dr2 between calls. The remaining helpers open a reader
 * or adapter, take what they need and close it within one call. Most failures are not thrown: they
 * come back as a sentinel return value (null, "", 0, -1, a 1900 date), with a message left in
 * err_txt.
 */
using System.Collections.Generic;
using System;
using System.Data;
using MySql.Data.MySqlClient;
// C# Maneja la conexion a base de datos
namespace lib_ss
{ /* lib_ss */
/// <summary>
/// Holds the connection, the buffered cursor (CurrentDataSet, nrows, RowIndex) and the live reader
/// (cmd2, dr2). These are plain shared fields, so one instance carries one cursor of each kind at a
/// time.
/// </summary>
public class ss
{ /* ss */
/// <summary>
/// Only the calls that set it clear it first (ini does not; the sql_dataset overloads,
/// sql_dataset2 and sql_datatable with a timeout do), so a value left here may come from an earlier
/// call.
/// </summary>
public string err_txt="";
//---------------------------------------------------------------------------
public int ini(string conn)
{ /* ini */
// Returns 0 on success and a negative code on failure, with the text in err_txt. Replaces any
// Connection left from an earlier call.
try
    {
    Connection = new MySqlConnection(conn);
    Connection.Open();
    }
catch (MySqlException my1)
    {
    // MySqlException.Number selects the code. Number 0 gives -10, 1045 (access denied) gives -2,
    // and any other number gives -1 with the driver's message.
    switch (my1.Number)
        {
        case 0:
            err_txt="MySql Cannot connect to server";
            return -10;
        case 1045:
            err_txt="MySql Invalid username/password";
            return -2;
        default:
            err_txt=my1.Message;
            return -1;
        } // switch
    } // MySqlException
catch (System.Exception ex1)
    {
    // Exceptions that are not MySqlException also give -1, but err_txt gets the full ToString
    // text, stack trace included.
    err_txt = ex1.ToString();
    return -1;
    }
return 0;
} /* ini */
//---------------------------------------------------------------------------
public MySqlConnection Connection;
//---------------------------------------------------------------------------
public void Dispose()
{ /* Dispose */
// Returns early when ini was never called, so the cursor fields and the open reader are left
// as they are in that case.
if (Connection==null) return;
// Drops the buffered cursor and closes the live reader before the connection itself is closed
// below.
row=null;
CurrentDataSet=null;
if(dr2!=null)  dr2.Close();
dr2=null;
if(cmd2!=null) cmd2.Dispose();
cmd2=null;
if (Connection!=null)
    {
    Connection.Close();
    Connection.Dispose();
    }
} /* Dispose */
//---------------------------------------------------------------------------
public string BulkCopy(string tabla, DataTable dt)
{ /* BulkCopy */
    return "No implementado";
} /* BulkCopy */
//---------------------------------------------------------------------------
public DataSet CurrentDataSet=null;
private DataRow row=null;
/// <summary>
/// Row count captured by sql_reader when the result was loaded. sql_fetch and sql_asign compare
/// RowIndex against it.
/// </summary>
public int nrows=0;
/// <summary>
/// -1 means "before the first row". sql_fetch increments before reading, so its first call lands on
/// row 0.
/// </summary>
public int RowIndex=-1;
//---------------------------------------------------------------------------
public string sql_reader(string sel, int time2)
    { /* sql_reader */
    // Loads the whole result into memory. sql_dataset(sel, time2) turns a time2 of 0 or less into
    // 900 seconds. On failure CurrentDataSet becomes null, so a later sql_fetch reports no open
    // cursor. The return value is the query followed by the error text; an empty string means
    // success.
    CurrentDataSet = sql_dataset(sel, time2);
    if (CurrentDataSet == null)
        return sel + "    --->  " + err_txt;
    // "tabla" is the table name that sql_dataset passes to Fill, so the lookup finds the loaded
    // rows.
    nrows = CurrentDataSet.Tables["tabla"].Rows.Count;
    RowIndex = -1;
    return "";
    } /* sql_reader */
//---------------------------------------------------------------------------
public string sql_reader(string sel)
    { /* sql_reader */
    // Same as the overload above, but uses the adapter's default command timeout.
    CurrentDataSet = sql_dataset(sel);
    if (CurrentDataSet == null)
        return sel + "    --->  " + err_txt;
    nrows = CurrentDataSet.Tables["tabla"].Rows.Count;
    RowIndex = -1;
    return "";
    } /* sql_reader */
//---------------------------------------------------------------------------
public bool sql_fetch()
    { /* sql_fetch */
    // Without a prior successful sql_reader there is nothing to walk, so it returns false and sets
    // err_txt.
    if (CurrentDataSet == null)
        {
        err_txt = "No hay Cursor abierto";
        return false;
        }
    try
        {
        // Example with nrows = 2: the calls give RowIndex 0 (true), 1 (true), then 2 (false).
        // Further calls keep incrementing RowIndex and keep returning false.
        RowIndex++;
        if (RowIndex >= nrows)
            return false;
        row = CurrentDataSet.Tables["tabla"].Rows[RowIndex];
        }
    catch (System.Exception ex)
        {
        err_txt = "sql_fetch: " + ex.Message;
        return false;
        }
    return true;
    } /* sql_fetch */
//---------------------------------------------------------------------------
public string sql_close()
    { /* sql_close */
    try
        {
        // Only drops references and resets RowIndex. nrows keeps its old value until the next
        // sql_reader.
        row=null;
        CurrentDataSet=null;
        RowIndex=-1;
        }
    catch (System.Exception ex)
        {
        return "sql_close: " + ex.Message;
        }
    return "";
    } /* sql_close */
//---------------------------------------------------------------------------
public string sql_asign(string var)
    { /* sql_asign */
    // Reads column var of the row chosen by the last sql_fetch. An empty return can mean no
    // cursor, past the end, NULL or an error, so err_txt is the only way to tell these apart.
    if (CurrentDataSet==null)
        {
        err_txt = "No hay Cursor abierto";
        return "";
        }
    try
        {
        // After sql_fetch has returned false, RowIndex equals or exceeds nrows, so this returns ""
        // instead of indexing past the end.
        if(nrows<=RowIndex) return "";
        // If called before any sql_fetch, RowIndex is -1 and this indexer throws. The catch below
        // then sets err_txt and returns "".
        if((CurrentDataSet.Tables["tabla"].Rows[RowIndex][var]==System.DBNull.Value)) return "";
        return CurrentDataSet.Tables["tabla"].Rows[RowIndex][var].ToString();
        }
    catch (System.Exception ex)
        {
        err_txt = "sql_asign: " + ex.Message;
        return "";
        }
    } /* sql_asign */
//---------------------------------------------------------------------------
public DateTime sql_asign_dt(string var)
    { /* sql_asign_dt */
    // 1900-01-01 00:01:01 stands for "no date" throughout this class. It is returned for no
    // cursor, past the end, NULL and failures.
    DateTime fecha = new DateTime(1900, 01, 01, 0, 1, 1);
    if (CurrentDataSet==null)
        {
        err_txt = "No hay Cursor abierto";
        return fecha;
        }
    try
        {
        if(nrows<=RowIndex) return fecha;
        if((CurrentDataSet.Tables["tabla"].Rows[RowIndex][var]==System.DBNull.Value)) return fecha;
        // A direct cast, so the column must already hold a DateTime. Any other type throws and
        // falls into the catch, which returns the sentinel without setting err_txt.
        fecha = (DateTime) CurrentDataSet.Tables["tabla"].Rows[RowIndex][var];
        }
    catch (System.Exception )
        {
        fecha = new DateTime(1900, 01, 01, 0, 1, 1);
        return fecha;
        }
    return fecha;
    } /* sql_asign_dt */
//---------------------------------------------------------------------------
public string sql_columnas()
    { /* sql_columnas */
    string cols = "";
    // Every name gets a leading comma, so columns a and b give ",a,b". There is no null check, so
    // CurrentDataSet must be loaded first.
    foreach(DataColumn column in CurrentDataSet.Tables["tabla"].Columns)
        {
        cols = cols + "," + column.ColumnName;
        }
    return cols;
    } /* sql_columnas */

/// <summary>
/// Reads from a DataSet the caller keeps, such as one returned by sql_dataset, and does not touch
/// the cursor fields. The parameter row hides the field of the same name. A negative row throws and
/// is caught, giving "" and err_txt.
/// </summary>
public string sql_asign2(DataSet ds, int row, string var)
    { /* sql_asign2 */
    try
        {
        if(ds.Tables["tabla"].Rows.Count <= row) return "";
        if((ds.Tables["tabla"].Rows [row][var]==System.DBNull.Value)) return "";
        return ds.Tables["tabla"].Rows [row][var].ToString();
        }
    catch (System.Exception ex)
        {
        err_txt = "sql_asign2: " + ex.Message;
        return "";
        }

    } /* sql_asign2 */




/// <summary>
/// Like sql_dataset(s, t) but always with a 900-second command timeout. It returns null on failure.
/// </summary>
public DataSet sql_dataset2(string s)
    { /* sql_dataset */
    MySqlDataAdapter da = null;
    DataSet ds = new DataSet();
    try
        {
        err_txt = "";
        MySqlCommand cmd = new MySqlCommand(s, Connection);
        cmd.CommandTimeout = 900;
        da = new MySqlDataAdapter(cmd);

        // Naming the table "tabla" lets sql_asign2 read the result.
        da.Fill(ds, "tabla");
        da.Dispose();
        }
    catch (System.Exception ex)
        {
        if (da != null)
            da.Dispose();
        err_txt = "Error sql_dataset(" + s + ") " + ex.Message;
        return null;
        }
    return ds;

    } /* sql_dataset */


//---------------------------------------------------------------------------
public DataSet sql_dataset(string s)
    { /* sql_dataset */
    MySqlDataAdapter da = null;
    DataSet ds = new DataSet();
    // Clearing err_txt first means a non-empty err_txt after a null return belongs to this call.
    err_txt = "";
    try
        {
        // The adapter builds its own command here, so the library's default command timeout
        // applies.
        da = new MySqlDataAdapter(s, Connection);
        da.Fill(ds, "tabla");
        da.Dispose();
        }
    catch (System.Exception ex)
        {
        if (da != null)
            da.Dispose();
        err_txt = "Error sql_dataset(" + s + ") " + ex.Message;
        return null;
        }

    return ds;
    } /* sql_dataset */
//---------------------------------------------------------------------------
public DataSet sql_dataset(string s, int t)
    { /* sql_dataset timeout */
    MySqlDataAdapter da = null;
    DataSet ds = new DataSet();
    err_txt = "";
    // Example: t = 0 or t = -5 both become 900 seconds. Any positive t is used as given.
    if (t <= 0) t = 900;
    try
        {
        err_txt = "";

        MySqlCommand cmd = new MySqlCommand(s, Connection);
        cmd.CommandTimeout = t;
        da = new MySqlDataAdapter(cmd);

        da.Fill(ds, "tabla");

        da.Dispose();
        }
    catch (System.Exception ex)
        {
        if (da != null)
            da.Dispose();
        err_txt = "Error sql_dataset timeout=" + t + "(" + s + ") " + ex.Message;
        return null;
        }

    return ds;
    } /* sql_dataset timeout */
//---------------------------------------------------------------------------
public DataTable sql_datatable(string s)
    { /* sql_datatable */
    MySqlDataAdapter da = null;
    // Fills an unnamed DataTable, so the result cannot be read by the "tabla"-based methods.
    DataTable dt = new DataTable();
    try
        {
        da = new MySqlDataAdapter(s, Connection);

        da.Fill(dt);
        da.Dispose();
        }
    catch (System.Exception ex)
        {
        if (da != null)
            da.Dispose();
        err_txt = "Error sql_datatable (" + s + ") " + ex.Message;
        return null;
        }

    return dt;
    } /* sql_datatable */





//---------------------------------------------------------------------------
public DataTable sql_datatable(string s, int t)
    { /* sql_datatable timeout */
    MySqlDataAdapter da = null;
    DataTable dt = new DataTable();
    // Same rule as sql_dataset(s, t): a non-positive timeout becomes 900 seconds.
    if (t <= 0) t = 900;
    try
        {
        err_txt = "";

        MySqlCommand cmd = new MySqlCommand(s, Connection);
        cmd.CommandTimeout = t;
        da = new MySqlDataAdapter(cmd);

        da.Fill(dt);
        da.Dispose();
        }
    catch (System.Exception ex)
        {
        if (da != null)
            da.Dispose();
        err_txt = "Error sql_datatable timeout=" + t + "(" + s + ") " + ex.Message;
        return null;
        }

    return dt;
    } /* sql_datatable timeout */




/// <summary>
/// Builds a map from the value of column nom1 to the value of column nom2, one entry per row of
/// sel.
/// </summary>
public Dictionary<string, string> LlenarDict(string nom1, string nom2, string sel)
    { /* LlenarDict */
    Dictionary<string, string> d = new Dictionary<string, string>();
    MySqlDataReader dr1 = null;

    try
        {
        MySqlCommand cmd1 = new MySqlCommand(sel, Connection);
        dr1 = cmd1.ExecuteReader();
        while (dr1.Read())
            {
            // Looks columns up by name on every row. A NULL in either column, or a repeated nom1
            // value, throws inside this loop and ends it.
            d.Add(dr1.GetString(dr1.GetOrdinal(nom1)), dr1.GetString(dr1.GetOrdinal(nom2)));

            }
        dr1.Close();
        cmd1.Dispose();
        }
    catch (System.Exception ex)
        {
        if (dr1 != null) dr1.Close();
        err_txt = "LlenarDict (" + nom1 + "," + nom2 + ") " + sel + "   " + ex.Message;
        // On failure, the entries read so far are kept and the marker pair "NO Hay" -> "XXX" is
        // added. Callers can test for that key instead of checking for null.
        d.Add("NO Hay", "XXX");
        }

    return d;
    } /* LlenarDict */




/// <summary>
/// Same as LlenarDict but returns a non-generic Hashtable. Its error text in err_txt leaves out the
/// query.
/// </summary>
public System.Collections.Hashtable LlenarHash(string nom1, string nom2, string s)
    { /* LlenarHash */
    System.Collections.Hashtable h1 = new System.Collections.Hashtable();
    MySqlDataReader dr1 = null;

    try
        {
        MySqlCommand cmd1 = new MySqlCommand(s, Connection);
        dr1 = cmd1.ExecuteReader();
        while (dr1.Read())
            {
            h1.Add(dr1.GetString(dr1.GetOrdinal(nom1)), dr1.GetString(dr1.GetOrdinal(nom2)));
            }
        dr1.Close();
        cmd1.Dispose();
        }
    catch (System.Exception ex)
        {
        if (dr1 != null) dr1.Close();
        err_txt = "LlenarHash: " + ex.Message;
        // The same marker entry as LlenarDict, added after any rows already stored.
        h1.Add("NO Hay", "XXX");
        }

    return h1;
    } /* LlenarHash */

//--

public List<string> LlenarLista(string sel, string nom)
    { /* LlenarLista */
    // Unlike LlenarDict, a failure here returns null rather than a marker.
    List<string> lista = new List<string>();
    int hm = 0;
    MySqlDataReader dr1 = null;
    try
        {
        MySqlCommand cmd1 = new MySqlCommand(sel, Connection);
        dr1 = cmd1.ExecuteReader();
        int j;
        while (dr1.Read())
            {
            j = dr1.GetOrdinal(nom);
            // NULL values are skipped, so the list can be shorter than the number of rows.
            if (!dr1.IsDBNull(j))
                lista.Add(dr1.GetString(j));
            hm++;
            }
        dr1.Close();
        cmd1.Dispose();
        }
    catch (System.Exception ex)
        {
        if (dr1 != null) dr1.Close();
        err_txt = "LlenarLista (" + nom + ") " + sel + "   " + ex.Message;
        return null;
        }

    return lista;
    } /* LlenarLista */
//--

public string[] Llenar(string sel, string nom)
    { /* Llenar */
    // Rows are first collected into a fixed 500-slot buffer, then copied into an array of exactly
    // the read length.
    string[] lista = new string[500];
    int hm = 0;
    int j;
    MySqlCommand cmd1;
    MySqlDataReader dr1 = null;
    int gh1;
    try
        {
        cmd1 = new MySqlCommand(sel, Connection);
        dr1 = cmd1.ExecuteReader();

        while (dr1.Read())
            {
            j = dr1.GetOrdinal(nom);
            // Unlike LlenarLista, NULL becomes "", so each row read keeps its position.
            if (dr1.IsDBNull(j)) lista[hm]=""; else lista[hm]=dr1.GetString(j);
            hm++;
            // hm reaches 500 after the 500th row, so reading stops there with err_txt set. The
            // first 500 values are still returned.
            if (hm > 499)
                {
                err_txt = "mas de 100 strings";
                break;
                }
            }
        dr1.Close();
        cmd1.Dispose();
        }
    catch (System.Exception ex)
        {
        if (dr1 != null) dr1.Close();
        err_txt = "Llenar: " + ex.Message;
        return null;
        }
    // Example: 3 rows give an array of length 3. No rows give an empty array, not null.
    string [] lis1 = new string[hm];
    for (gh1=0; gh1<hm; gh1++)
        {
        lis1[gh1] = lista[gh1];
        }
    return lis1;
    } /* Llenar */

/// <summary>
/// Returns the values of the named columns from the first row only, in the order of nom. NULL
/// values become "".
/// </summary>
public string[] sql_row(string sel, String[] nom)
    { /* sql_row */
    string[] row = new string[nom.Length];
    string nom1;
    int j;
    int hm = 0;
    MySqlDataReader dr1 = null;
    try
        {
        MySqlCommand cmd1 = new MySqlCommand(sel, Connection);
        dr1 = cmd1.ExecuteReader();
        // An empty result returns null without touching err_txt. A null from this method therefore
        // only reflects an error when err_txt was cleared beforehand.
        if(!dr1.Read())
            {
            dr1.Close();
            cmd1.Dispose();
            return null;
            }
        for (hm=0; hm<nom.Length; hm++)
            {
            nom1 = nom[hm];
            j = dr1.GetOrdinal(nom1);
            if (dr1.IsDBNull(j)) row[hm]=""; else row[hm]=dr1.GetString(j);
            }
        dr1.Close();
        cmd1.Dispose();
        }
    catch (System.Exception ex)
        {
        if (dr1 != null) dr1.Close();
        err_txt = "sql_row: " + ex.Message;
        return null;
        }

    return row;
    } /* sql_row */

public int sql_exec(string q)
    { /* sql_exec */
    // Defaults the command timeout to 600 seconds.
    return sql_exec(q,600);
    }

public int sql_exec(string q, int t)
    { /* sql_exec */
    int r1;
    MySqlCommand mysql_cmd;
    MySqlTransaction transaction;

    // An empty statement returns 0 without reaching the server. No connection gives -2.
    if (q == "") return 0;
    if (Connection == null)
        {
        err_txt="No esta abierta CONN SQL";
        return -2;
        }

    if (t <= 0) t = 900;

    mysql_cmd = null;
    try
        {
        mysql_cmd = new MySqlCommand(q, Connection);
        // The statement runs inside a ReadCommitted transaction that is committed right after it
        // succeeds.
        transaction = Connection.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

        mysql_cmd.CommandTimeout = t;
        mysql_cmd.Transaction = transaction;

        // Returns the affected-row count. Failures return -1 with the text in err_txt.
        r1 = mysql_cmd.ExecuteNonQuery();
        transaction.Commit();
        mysql_cmd.Dispose();
        }
    catch (System.Exception ex)
        {
        err_txt = "sql_exec("+q+") "+ex.Message;
        // err_txt starts with "sql_exec(", so a match is always past position 0 and "> 0" finds
        // any occurrence. The query text is dropped from err_txt in this case.
        if (err_txt.IndexOf("Duplicate entry")>0)
            {
            err_txt = "Registro Duplicado";
            }
        if (mysql_cmd.Transaction != null)
            {
            try
                {
                mysql_cmd.Transaction.Commit();
                }
            catch (System.Exception)
                {
                }
            }

        if (mysql_cmd!=null)
            {
            try
                {
                mysql_cmd.Dispose();
                }
            catch (System.Exception)
                {
                }
            }

        return -1;
        }
    // Negative counts are clamped to 0, so only the -1 and -2 error codes are negative.
    if (r1<0) r1=0;

    return r1;
    } /* sql_exec */



/// <summary>
/// Same return codes as sql_exec, but without an explicit transaction and with the library's
/// default timeout.
/// </summary>
public int sql_exec2(string q)
    { /* sql_exec2 */
    int r1;
    MySqlCommand mysql_cmd;

    if (q == "") return 0;
    if (Connection == null)
        {
        err_txt="No esta abierta CONN SQL";
        return -2;
        }

    mysql_cmd = null;
    try
        {
        mysql_cmd = new MySqlCommand(q, Connection);
        r1 = mysql_cmd.ExecuteNonQuery();
        mysql_cmd.Dispose();
        }
    catch (System.Exception ex)
        {
        err_txt = "sql_exec("+q+") "+ex.Message;
        if (err_txt.IndexOf("Duplicate entry")>0)
            {
            err_txt = "Registro Duplicado";
            }

        if (mysql_cmd!=null) mysql_cmd.Dispose();
        return -1;
        }
    if (r1<0) r1=0;

    return r1;
    } /* sql_exec2 */


/// <summary>
/// Identical to sql_exec(q, t) except that the transaction uses the ReadUncommitted isolation
/// level.
/// </summary>
public int sql_exec3(string q, int t)
    { /* sql_exec3 */
    int r1;
    MySqlCommand mysql_cmd;
    MySqlTransaction transaction;

    if (q == "") return 0;
    if (Connection == null)
        {
        err_txt="No esta abierta CONN SQL";
        return -2;
        }

    if (t <= 0) t = 900;

    mysql_cmd = null;
    try
        {
        mysql_cmd = new MySqlCommand(q, Connection);
        transaction = Connection.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);

        mysql_cmd.CommandTimeout = t;
        mysql_cmd.Transaction = transaction;

        r1 = mysql_cmd.ExecuteNonQuery();
        transaction.Commit();
        mysql_cmd.Dispose();
        }
    catch (System.Exception ex)
        {
        err_txt = "sql_exec("+q+") "+ex.Message;
        if (err_txt.IndexOf("Duplicate entry")>0)
            {
            err_txt = "Registro Duplicado";
            }
        if (mysql_cmd.Transaction != null)
            {
            mysql_cmd.Transaction.Commit();
            }

        if (mysql_cmd!=null) mysql_cmd.Dispose();
        return -1;
        }
    if (r1<0) r1=0;

    return r1;
    } /* sql_exec3 */


public string lim_chr(int i, string cmd_txt)
    { /* lim_chr */
    // Appends a limit clause to the text. Example: lim_chr(1, "select x from t") runs "select x
    // from t limit 1". Text ending in a semicolon would leave the clause after it.
    return this.sql_chr(cmd_txt + " limit " + i);
    } /* lim_chr */


public int lim_int(int i, string cmd_txt)
    { /* lim_int */
    return this.sql_num(cmd_txt + " limit " + i);
    } /* lim_int */


public decimal lim_decimal(int i, string cmd_txt)
    { /* lim_decimal */
    return this.sql_decimal(cmd_txt + " limit " + i);
    } /* lim_decimal */


public DateTime lim_dt(int i, string cmd_txt)
    { /* lim_dt */
    return this.sql_dt(cmd_txt + " limit " + i);
    } /* lim_dt */


/// <summary>
/// Returns the first column of the first row as a string. No row, NULL and errors all give "", and
/// only errors set err_txt.
/// </summary>
public string sql_chr(string cmd_txt)
    { /* sql_chr */
    MySqlCommand cmd = null;
    MySqlDataReader dr = null;
    string str1 = "";
    try
        {
        cmd = new MySqlCommand(cmd_txt, Connection);
        dr = cmd.ExecuteReader ();
        if (dr.Read())
            {
            if (dr.IsDBNull(0)) str1 = "";
            else str1 = dr.GetString(0);
            }
        dr.Close();
        cmd.Dispose();
        dr = null;
        cmd = null;
        }
    catch (System.Exception ex)
        {
        if (dr!=null) dr.Close();
        dr = null;
        if (cmd != null) cmd.Dispose();
        cmd = null;
        err_txt = "sql_chr("+cmd_txt+") "+ex.Message;
        str1 = "";
        }

    return str1;
    } /* sql_chr */
//--------------------------------------------------------------------------
public int sql_num(string cmd_txt)
    { /* sql_num */
    // Defaults the command timeout to 600 seconds.
    return sql_num(cmd_txt, 600);
    } /* sql_num */
//--------------------------------------------------------------------------
public int sql_num(string cmd_txt, int tout)
    { /* sql_num */
    MySqlCommand cmd = null;
    MySqlDataReader dr = null;
    int num = 0;
    try
        {
        cmd = new MySqlCommand(cmd_txt, Connection);
        cmd.CommandTimeout = tout;
        dr = cmd.ExecuteReader();
        // Reads the first column with GetUInt32 and casts it to int. No row, NULL and errors all
        // give 0.
        if (dr.Read())
            {
            if (dr.IsDBNull(0)) num = 0;
            else num = (int)dr.GetUInt32(0);
            }
        dr.Close();
        cmd.Dispose();
        dr = null;
        cmd = null;
        }
    catch (System.Exception ex)
        {
        if (dr!=null) dr.Close();
        dr = null;
        if (cmd != null) cmd.Dispose();
        cmd = null;
        err_txt = "sql_num("+cmd_txt+") "+ex.Message;
        num = 0;
        }

    return num;
    } /* sql_num */
//-----------------------------------------------------------
public int sql_num2(string cmd_txt)
    { /* sql_num2 */
    // Same query path as sql_num but separates the empty cases: no row gives 0, NULL gives -9 and
    // an error gives -1.
    MySqlCommand cmd = null;
    MySqlDataReader dr = null;
    int num = 0;
    try
        {
        cmd = new MySqlCommand(cmd_txt, Connection);
        cmd.CommandTimeout = 600;
        dr = cmd.ExecuteReader();
        if (dr.Read())
            {
            if (dr.IsDBNull(0)) num = -9;
            else num = (int)dr.GetUInt32(0);
            }
        dr.Close();
        cmd.Dispose();
        dr = null;
        cmd = null;
        }
    catch (System.Exception ex)
        {
        if (dr!=null) dr.Close();
        dr = null;
        if (cmd != null) cmd.Dispose();
        cmd = null;
        err_txt = "sql_num("+cmd_txt+") "+ex.Message;
        num = -1;
        }

    return num;
    } /* sql_num2 */
//---------------------------------------------------------------------------
public decimal sql_decimal(string cmd_txt)
    { /* sql_decimal */
    MySqlCommand cmd = null;
    MySqlDataReader dr = null;
    decimal num = 0;
    try
        {
        cmd = new MySqlCommand(cmd_txt, Connection);
        dr = cmd.ExecuteReader ();
        // No row and NULL give 0. An error gives -999999, so that value marks failure.
        if (dr.Read())
            {
            if (dr.IsDBNull (0)) num = 0;
            else num = dr.GetDecimal (0);
            }
        dr.Close();
        cmd.Dispose();
        dr = null;
        cmd = null;
        }
    catch (System.Exception ex)
        {
        if (dr!=null) dr.Close();
        dr = null;
        if (cmd != null) cmd.Dispose();
        cmd = null;
        err_txt = "sql_num("+cmd_txt+") "+ex.Message;
        num = -999999;
        }

    return num;
    } /* sql_decimal */
//---------------------------------------------------------------------------
public DateTime sql_dt(string cmd_txt)
    { /* sql_dt */
    MySqlCommand cmd = null;
    MySqlDataReader dr = null;
    // Starts at the 1900 "no date" value, which stays when there is no row, a NULL or an error.
    DateTime num = new DateTime(1900, 01, 01, 0, 1, 1);
    try
        {
        cmd = new MySqlCommand(cmd_txt, Connection);
        dr = cmd.ExecuteReader();
        if (dr.Read())
            {
            if (!dr.IsDBNull(0)) num = dr.GetDateTime(0);
            }
        dr.Close();
        cmd.Dispose();
        dr = null;
        cmd = null;
        }
    catch (System.Exception ex)
        {
        if (dr!=null) dr.Close();
        dr = null;
        if (cmd != null) cmd.Dispose();
        cmd = null;
        err_txt = "sql_num("+cmd_txt+") "+ex.Message;
        }

    return num;
    } /* sql_dt */
//------------------------------------------------------------------------------------------
public byte [] sql_byte(string cmd_txt)
    { /* sql_byte */
    MySqlCommand cmd = null;
    MySqlDataReader dr = null;
    byte[] receptData = null;
    long bytesRead = 0;
    long byteLength = 0;
    long startIndex = 0;
    try
        {
        cmd = new MySqlCommand(cmd_txt, Connection);
        dr = cmd.ExecuteReader();
        if (dr.Read())
            {
            if (!dr.IsDBNull(0))
                {
                // Calling GetBytes with a null buffer returns the field's length. The second call
                // then reads that many bytes into an array of exactly that size.
                byteLength = dr.GetBytes(0, startIndex, null, 0, 0); //Gets the
                //Length of the Buffer, in this case the Size of the blob in the database
                receptData = new byte[byteLength];
                bytesRead = dr.GetBytes(0, startIndex, receptData, 0, (int)byteLength);
                // A short read returns null with both lengths in err_txt. A NULL value or an empty
                // result also returns null, but leaves err_txt alone.
                if (byteLength != bytesRead)
                    {
                    err_txt = "Error sql_byte len1=" + byteLength + " len2=" + bytesRead;
                    receptData = null;
                    }
                }
            }
        dr.Close();
        cmd.Dispose();
        dr = null;
        cmd = null;
        }
    catch (System.Exception ex)
        {
        if (dr != null)
            dr.Close();
        dr = null;
        if (cmd != null)
            cmd.Dispose();
        cmd = null;
        err_txt = "sql_byte(" + cmd_txt + ") " + ex.Message;
        }

    return receptData;
    } /* sql_byte */



/// <summary>
/// Reads the first row into strings, one per entry of campos. Errors go to err1 rather than
/// err_txt.
/// </summary>
public string[] sql_array(string cmd_txt, string[] campos, out string err1)
    { /* sql_array */
    err1 = "";
    if (campos == null || campos.Length < 1)
        {
        err1 = "ERROR no hay campos";
        return null;
        }
    MySqlCommand cmd = null;
    MySqlDataReader dr = null;
    // Every slot starts as "", so an empty result returns an array of "" rather than null.
    string[] arreglo = new string[campos.Length];
    for (int i = 0; i < campos.Length; i++)
        {
        arreglo[i] = "";
        }
    string[] sub;
    int j = 0;
    string campo = "";
    string tipo = "";
    string format1 = "";
    string valor1 = "";
    try
        {
        cmd = new MySqlCommand(cmd_txt, Connection);
        dr = cmd.ExecuteReader();
        if (dr.Read())
            {
            for (int i = 0; i < campos.Length; i++)
                {
                campo = campos[i];
                tipo = "C";
                format1 = "";
                valor1 = "";
                // An entry may be "name", "name|type" or "name|type|format". Example: "fecha|F"
                // uses the default format, while "fecha|F|dd/mm/aaaa" uses the third part. The
                // format only matters for type "F".
                if (campo.Contains("|"))
                    {
                    sub = campo.Split('|');
                    campo = sub[0];
                    tipo = sub[1];
                    if (tipo == "F")
                        format1 = "aaaa-mm-dd hh:mm:ss";
                    if (sub.Length >= 3)
                        format1 = sub[2];
                    }
                try
                    {
                    // Only the first missing column is reported. The reader is closed and null is
                    // returned with "No hay Campo" plus the name.
                    j = dr.GetOrdinal(campo);
                    }
                catch (System.Exception)
                    {
                    dr.Close();
                    cmd.Dispose();
                    err1 = "No hay Campo " + campo;
                    return null;
                    }
                if (!dr.IsDBNull(j))
                    {
                    // Type "F" reads the column as a DateTime and stores whatever lib_q.Q.editf
                    // returns for it and format1. Every other type is read with GetString.
                    if (tipo == "F")
                        {
                        DateTime dt = dr.GetDateTime(j);
                        valor1 = lib_q.Q.editf(dt, format1);
                        }
                    else
                        {
                        valor1 = dr.GetString(j);
                        }
                    }
                arreglo[i] = valor1;
                }
            }
        dr.Close();
        cmd.Dispose();
        dr = null;
        cmd = null;
        }
    catch (System.Exception ex)
        {
        if (dr != null) dr.Close();
        dr = null;
        if (cmd != null) cmd.Dispose();
        cmd = null;
        err1 = "sql_array(" + cmd_txt + ") " + ex.Message;
        return null;
        }

    return arreglo;
    } /* sql_array */
//--------------------------------------------------------------------------



public string last_id()
    { /* last_id */
    // MySQL keeps last_insert_id() per connection, so this reflects the latest insert run through
    // Connection. It goes through sql_num, so a failure gives "0".
    return this.sql_num("select last_insert_id()").ToString();
    } /* last_id */


//-----------------------------------------------------------
private MySqlCommand cmd2 = null;
/// <summary>
/// Live reader shared by reader2, fetch2, the asign2 methods and close2. It stays open between
/// calls until close2, the next reader2 or Dispose.
/// </summary>
private MySqlDataReader dr2 = null;
//--
public string reader2(string sql)
    { /* reader2 */
    // Returns "Vacio" for empty SQL and leaves any open reader untouched in that case.
    if (sql == "")
        return "Vacio";
    // Closes any previous reader and command before opening a new one on the same connection.
    if (dr2 != null)
        {
        dr2.Close();
        dr2 = null;
        }
    if (cmd2 != null)
        {
        cmd2.Dispose();
        cmd2 = null;
        }

    try
        {
        cmd2 = new MySqlCommand(sql, Connection);
        dr2 = cmd2.ExecuteReader();
        }
    catch (System.Exception ex)
        {
        // Returns the error text itself, so any non-empty return means failure.
        err_txt = "reader2: " + ex.Message;
        return err_txt;
        }


    return "";
    } /* reader2 */
//--
public string reader2(string sql, int time2)
    { /* reader2B */
    if (sql == "")
        return "Vacio";
    if (dr2 != null)
        {
        dr2.Close();
        dr2 = null;
        }
    if (cmd2 != null)
        {
        cmd2.Dispose();
        cmd2 = null;
        }

    try
        {
        cmd2 = new MySqlCommand(sql, Connection);
        // time2 is used as given. Unlike sql_dataset, it is not replaced when 0 or less.
        cmd2.CommandTimeout = time2;
        dr2 = cmd2.ExecuteReader();
        }
    catch (System.Exception ex)
        {
        err_txt = "reader2B: " + ex.Message;
        return err_txt;
        }


    return "";
    } /* reader2 */
//-----------------------------------------------------------
//--
public bool fetch2()
    { /* fetch2 */
    // Advances to the next row. It returns false when no reader is open or no rows remain, so the
    // first call is needed before reading values.
    if (dr2 == null) return false;
    bool hay = dr2.Read();
    return hay;
    } /* fetch2 */

//--
public string asign2(string nom)
    { /* asign2 */
    if (dr2 == null)
        return "";
    // There is no try here: an unknown column name or a failed read throws to the caller. NULL
    // gives "".
    int ord = dr2.GetOrdinal(nom);
    if (dr2.IsDBNull(ord))
        return "";
    string val = dr2.GetString(ord);
    return val;
    } /* asign2 */
public DateTime asign2_dt(string nom)
    { /* asign2_dt */
    // Returns the 1900 "no date" value for no reader, NULL or any exception.
    DateTime fecha = new DateTime(1900, 01, 01, 0, 1, 1);
    if (dr2 == null)
        return fecha;
    try
        {
        int ord = dr2.GetOrdinal(nom);
        if (dr2.IsDBNull(ord))
            return new DateTime(1900, 01, 01, 0, 1, 1);
        fecha = dr2.GetDateTime(ord);
        }
    catch (System.Exception)
        {
        fecha = new DateTime(1900, 01, 01, 0, 1, 1);
        return fecha;
        }
    return fecha;
    } /* asign2_dt */
public decimal asign2_dec(string nom)
    { /* asign2_dec */
    decimal num = 0;
    try
        {
        if (dr2 == null)
            return num;
        int ord = dr2.GetOrdinal(nom);
        if (dr2.IsDBNull(ord))
            return num;
        // Reads the value as text and passes it to lib_q.Q.tod. No reader, NULL and any exception
        // all give 0.
        string val = dr2.GetString(ord);
        num = lib_q.Q.tod(val);
        }
    catch (System.Exception)
        {
        }

    return num;
    } /* asign2_dec */
public int asign2_int(string nom)
    { /* asign2_int */
    int num = 0;
    try
        {
        if (dr2 == null)
            return num;
        int ord = dr2.GetOrdinal(nom);
        if (dr2.IsDBNull(ord))
            return num;
        // Same as asign2_dec but passes the text to lib_q.Q.toi.
        string val = dr2.GetString(ord);
        num = lib_q.Q.toi(val);
        }
    catch (System.Exception)
        {
        }

    return num;
    } /* asign2_int */
//--
public void close2()
    { /* close2 */
    // Releases the live reader and command so reader2 can start again. Calling it twice does
    // nothing the second time.
    if (dr2 != null)
        {
        dr2.Close();
        dr2 = null;
        }
    if (cmd2 != null)
        {
        cmd2.Dispose();
        cmd2 = null;
        }

    } /* close2 */

} /* ss */
} /* lib_ss */
