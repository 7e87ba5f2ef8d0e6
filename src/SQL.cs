/*
 * Builds Jet SQL text from a SQLQuery description and runs it against Media.mdb through the Jet
 * OLE DB provider. Callers make a SQLQuery with its Select, Insert, Update or Delete factory. The
 * constructor behind those factories fills in default operators, connectives, bracket counts and
 * sort orders. SQL.Query cleans the query again, writes it back to the caller and dispatches on
 * its type. SELECT text is assembled from the select list, joins, Where and Sort and filled into a
 * new DataSet; the other types run as a non-query on a fresh connection. Every value passes
 * through CheckNull, which decides quoting and Null.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;

namespace MediaTracker
{
    /// <summary>
    /// Describes one statement as parallel arrays; each static factory sets the query type and
    /// passes null for the arrays that type does not use.
    /// </summary>
    public class SQLQuery
    {
        public string QUERY_TYPE, TABLE;
        public string[] LEFT_JOIN, JOIN_ON;
        public bool IS_DISTINCT;
        public string[] ITEMS;
        /// <summary>
        /// The WHERE_ arrays are parallel, one entry per condition; WHERE_B_OPEN and WHERE_B_CLOSE
        /// count the brackets written before and after condition I, and WHERE_FIELD's length sets
        /// the condition count for all of them.
        /// </summary>
        public int[] WHERE_B_OPEN;
        public string[] WHERE_FIELD;
        public string[] WHERE_TYPE;
        public string[] WHERE_VALUE;
        public string[] WHERE_HOW;
        public int[] WHERE_B_CLOSE;
        /// <summary>
        /// Parallel to SORT_FIELDS; an entry of SQL.ASC or SQL.DES becomes ASC or DESC, and any
        /// other text adds no keyword.
        /// </summary>
        public string[] SORT_FIELDS;
        public string[] SORT_ORDERS;
        /// <summary>
        /// INSERT_FIELDS and INSERT_VALUES, and likewise SET_FIELDS and SET_VALUES, are paired by
        /// index.
        /// </summary>
        public string[] INSERT_FIELDS;
        public string[] INSERT_VALUES;
        public string[] SET_FIELDS;
        public string[] SET_VALUES;
        /// <summary>
        /// Stores every argument and fills defaults for the optional parts, so the SQL builders can
        /// index every WHERE and sort array up to its field count. WHERE_VALUE is stored as given,
        /// so callers must pass one value per where field.
        /// </summary>
        private SQLQuery(
            string QUERY_TYPE, string TABLE,
            string[] LEFT_JOIN, string[] JOIN_ON, bool IS_DISTINCT,
            string[] ITEMS,
            int[] WHERE_B_OPEN, string[] WHERE_FIELD,
            string[] WHERE_TYPE, string[] WHERE_VALUE,
            string[] WHERE_HOW, int[] WHERE_B_CLOSE,
            string[] SORT_FIELDS, string[] SORT_ORDERS,
            string[] INSERT_FIELDS, string[] INSERT_VALUES,
            string[] SET_FIELDS, string[] SET_VALUES)
        {
            this.QUERY_TYPE = QUERY_TYPE;
            this.LEFT_JOIN = LEFT_JOIN;
            this.JOIN_ON = JOIN_ON;
            this.TABLE = TABLE;
            this.IS_DISTINCT = IS_DISTINCT;
            this.ITEMS = ITEMS;

            this.WHERE_FIELD = WHERE_FIELD;
            // N, the condition count, comes from WHERE_FIELD alone; a null WHERE_FIELD means no
            // conditions and zero-length bracket arrays.
            int N = WHERE_FIELD == null ? 0 : WHERE_FIELD.Length;
            int n = WHERE_B_OPEN == null ? 0 : WHERE_B_OPEN.Length;
            // A bracket array of the wrong length is rebuilt to length N. A shorter one keeps its
            // counts and gets zeros after them; a longer one keeps its first N counts.
            // Example: N = 3, {1} becomes {1, 0, 0}.
            if (WHERE_B_OPEN == null || n != N)
            {
                int[] B = new int[N];
                if (WHERE_B_OPEN != null) System.Array.Copy(WHERE_B_OPEN, B, Math.Min(n, N));
                for (int I = n; I < N; I++) B[I] = 0;
                WHERE_B_OPEN = B;
            }
            this.WHERE_B_OPEN = WHERE_B_OPEN;
            // A missing operator list makes every condition an equality test.
            if (WHERE_TYPE == null)
            {
                WHERE_TYPE = new string[N];
                for (int I = 0; I < N; I++) WHERE_TYPE[I] = "=";
            }
            this.WHERE_TYPE = WHERE_TYPE;
            this.WHERE_VALUE = WHERE_VALUE;
            // With no conditions no connective is needed, so a null WHERE_HOW stays null; with N =
            // 3 it becomes {And, And}.
            if (N > 0)
            {
                if (WHERE_HOW == null)
                {
                    WHERE_HOW = new string[N - 1];
                    for (int I = 0; I < N - 1; I++) WHERE_HOW[I] = SQL.AND;
                }
            }
            this.WHERE_HOW = WHERE_HOW;
            n = WHERE_B_CLOSE == null ? 0 : WHERE_B_CLOSE.Length;
            if (WHERE_B_CLOSE == null || n != N)
            {
                int[] B = new int[N];
                if (WHERE_B_CLOSE != null) System.Array.Copy(WHERE_B_CLOSE, B, Math.Min(n, N));
                for (int I = n; I < N; I++) B[I] = 0;
                WHERE_B_CLOSE = B;
            }
            this.WHERE_B_CLOSE = WHERE_B_CLOSE;
            int SF = SORT_FIELDS == null ? 0 : SORT_FIELDS.Length;
            this.SORT_FIELDS = SORT_FIELDS;
            // A missing order list sorts every field ascending; SORT_FIELDS itself may stay null,
            // which Sort treats as no ORDER BY.
            if (SORT_ORDERS == null)
            {
                SORT_ORDERS = new string[SF];
                for (int I = 0; I < SF; I++) SORT_ORDERS[I] = SQL.ASC;
            }
            this.SORT_ORDERS = SORT_ORDERS;
            this.INSERT_FIELDS = INSERT_FIELDS;
            this.INSERT_VALUES = INSERT_VALUES;
            this.SET_FIELDS = SET_FIELDS;
            this.SET_VALUES = SET_VALUES;


        }
        /// <summary>
        /// Pass null for LEFT_JOIN to query one table without qualified column names, and null for
        /// any optional array to take the constructor's defaults.
        /// </summary>
        public static SQLQuery Select(
            string TABLE,
            string[] LEFT_JOIN, string[] JOIN_ON, bool IS_DISTINCT,
            string[] ITEMS,
            int[] WHERE_B_OPEN, string[] WHERE_FIELD,
            string[] WHERE_TYPE, string[] WHERE_VALUE,
            string[] WHERE_HOW, int[] WHERE_B_CLOSE,
            string[] SORT_FIELDS, string[] SORT_ORDERS)
        {
            return new SQLQuery(SQL.SQL_Q_SELECT, TABLE, LEFT_JOIN, JOIN_ON, IS_DISTINCT, ITEMS, WHERE_B_OPEN, WHERE_FIELD,
                WHERE_TYPE, WHERE_VALUE, WHERE_HOW, WHERE_B_CLOSE, SORT_FIELDS, SORT_ORDERS, null, null, null, null);
        }
        public static SQLQuery Insert(string TABLE, string[] INSERT_FIELDS, string[] INSERT_VALUES)
        {
            return new SQLQuery(SQL.SQL_Q_INSERT, TABLE, null, null, false, null, null, null, null, null, null, null, null, null, INSERT_FIELDS, INSERT_VALUES, null, null);
        }
        /// <summary>
        /// With no where fields the statement gets no WHERE clause and changes every row.
        /// </summary>
        public static SQLQuery Update(string TABLE, string[] SET_FIELDS, string[] SET_VALUES, int[] WHERE_B_OPEN, string[] WHERE_FIELD,
            string[] WHERE_TYPE, string[] WHERE_VALUE, string[] WHERE_HOW, int[] WHERE_B_CLOSE)
        {
            return new SQLQuery(SQL.SQL_Q_UPDATE, TABLE, null, null, false, null, WHERE_B_OPEN, WHERE_FIELD, WHERE_TYPE,
                WHERE_VALUE, WHERE_HOW, WHERE_B_CLOSE, null, null, null, null, SET_FIELDS, SET_VALUES);
        }
        /// <summary>
        /// As with Update, no where fields means the statement applies to every row.
        /// </summary>
        public static SQLQuery Delete(string TABLE, int[] WHERE_B_OPEN, string[] WHERE_FIELD,
            string[] WHERE_TYPE, string[] WHERE_VALUE, string[] WHERE_HOW, int[] WHERE_B_CLOSE)
        {
            return new SQLQuery(SQL.SQL_Q_DELETE, TABLE, null, null, false, null, WHERE_B_OPEN, WHERE_FIELD, WHERE_TYPE,
                WHERE_VALUE, WHERE_HOW, WHERE_B_CLOSE, null, null, null, null, null, null);
        }
        /// <summary>
        /// Runs the query through the constructor again so its defaults are reapplied, for example
        /// after a caller has replaced WHERE_FIELD with a longer array and left the bracket counts
        /// short. Arrays that need no default are passed by reference, not copied.
        /// </summary>
        public static SQLQuery Clean(SQLQuery query)
        {
            return new SQLQuery(query.QUERY_TYPE, query.TABLE, query.LEFT_JOIN, query.JOIN_ON, query.IS_DISTINCT,
                query.ITEMS, query.WHERE_B_OPEN, query.WHERE_FIELD,
                query.WHERE_TYPE, query.WHERE_VALUE,
                query.WHERE_HOW, query.WHERE_B_CLOSE,
                query.SORT_FIELDS, query.SORT_ORDERS,
                query.INSERT_FIELDS, query.INSERT_VALUES,
                query.SET_FIELDS, query.SET_VALUES);
        }
        /// <summary>
        /// Copies every array except LEFT_JOIN element by element, so changing those arrays in the
        /// copy leaves this query untouched; LEFT_JOIN is passed as it is and stays shared between
        /// the two.
        /// </summary>
        public SQLQuery Copy()
        {
            SQLQuery copy = new SQLQuery(this.QUERY_TYPE, this.TABLE, this.LEFT_JOIN, Copy(this.JOIN_ON), this.IS_DISTINCT, Copy(this.ITEMS),
                Copy(this.WHERE_B_OPEN), Copy(this.WHERE_FIELD), Copy(this.WHERE_TYPE), Copy(this.WHERE_VALUE),
                Copy(this.WHERE_HOW), Copy(this.WHERE_B_CLOSE), Copy(this.SORT_FIELDS), Copy(this.SORT_ORDERS),
                Copy(this.INSERT_FIELDS), Copy(this.INSERT_VALUES),
                Copy(this.SET_FIELDS), Copy(this.SET_VALUES));
            return copy;
        }
        /// <summary>
        /// Returns null for a null array and otherwise a new array with the same strings; the int
        /// overload below does the same for bracket counts.
        /// </summary>
        private string[] Copy(string[] Original)
        {
            string[] Copy = null;
            if (Original != null)
            {
                int N = Original.Length;
                Copy = new string[N];
                for (int I = 0; I < N; I++) Copy[I] = Original[I];
            }
            return Copy;
        }
        private int[] Copy(int[] Original)
        {
            int[] Copy = null;
            if (Original != null)
            {
                int N = Original.Length;
                Copy = new int[N];
                for (int I = 0; I < N; I++) Copy[I] = Original[I];
            }
            return Copy;
        }

    }
    /// <summary>
    /// Holds the table and field names, the operator words, and the statement builders behind
    /// Query.
    /// </summary>
    class SQL
    {
        public const string ALL = "*";
        /// <summary>
        /// Pass this as SORT_FIELDS with a null SORT_ORDERS and each of the three fields sorts
        /// ascending.
        /// </summary>
        public static string[] DEF_SORT_FIELD = new string[]{
            SQL.F_M_FRANCHISE,
            SQL.F_M_ORDER,
            SQL.F_M_NAME };
        /// <summary>
        /// These words are what SORT_ORDERS holds; Sort turns them into the SQL keywords ASC and
        /// DESC.
        /// </summary>
        public const string ASC = "ascending", DES = "descending";
        /// <summary>
        /// The builders wrap table names in square brackets, which lets names with spaces such as
        /// Based On pass through.
        /// </summary>
        public const string T_ASSOCIATION = "Association",
            T_BASED_ON = "Based On", T_FRANCHISE = "Franchise",
            T_INFO = "Info", T_MEDIA = "Media", T_MEDIA_TYPE = "Media Type", T_PERSON = "Person",
            T_REG = "Reg", T_RELATION = "Relation", T_RELEASE = "Release", T_LANGUAGE = "Language",
            T_ROLE = "Role", T_SOURCE = "Source", T_STATE = "State", T_STORE = "Store";
        public const string F_A_ASSOCIATION = "Association";
        public const string F_BO_BASED_ON = "Based On";
        public const string F_F_FRANCHISE = "Franchise";
        public const string F_I_INFO_ID = "Info ID", F_I_MEDIA_ID = "Media I ID", F_I_ROLE = "Role";
        public const string F_L_LANGUAGE = "Language";
        public const string F_M_ON_HDD = "On HDD", F_M_ALT_LOCATION = "Alternative Location", F_M_BASED_ON = "Based On", F_M_COUNT = "Count",
            F_M_FRANCHISE = "Franchise", F_M_FROM = "From", F_M_ID = "ID", F_M_LINK = "Link", F_M_MEDIA_TYPE = "Media Type",
            F_M_NAME = "Name", F_M_NAME_ONLY = "Name Only", F_M_ORDER = "Order", F_M_PIN = "Pin", F_M_RATING = "Rating",
            F_M_ASSOCIATION = "Association", F_M_TO = "To";
        public const string F_MT_MEDIA_TYPE = "Media Type";
        public const string F_R_PLAYED = "Played", F_R_DESCRIPTION = "Description", F_R_GAINED = "Gained", F_R_GOT = "Got",
            F_R_LANGUAGE = "Language", F_R_MEDIA_ID = "Media ID", F_R_OUT = "Out", F_P_PERSON = "Person", F_R_RELATION = "Relation",
            F_R_FRANCHISE = "Media Franchise", F_R_RMEDIA_ID = "Media R ID",
            F_R_RELATED_ID = "Relation ID",
            F_R_ROLE = "Role", F_R_SOURCE = "Source", F_R_STATE = "State", F_R_USED = "Used";
        public const string F_R_NAME = "Field Name", F_R_VALUE = "Field Value", F_R_VALUE_2 = "Field Value 2",
            F_R_DEFAULT = "Default Value", F_R_DEFAULT_2 = "Default Value 2";
        public const string F_S_STATE = "State", F_S_STORE = "Store";
        public const string F_SQ_SOURCE = "Source";
        // Reg Fields
        public const string F_REG_DEF_VAL_FIELDS = "Def Val Field", F_REG_SEARCH_FIELDS = "Search Field",
            F_REG_MEDIA_TYPE_LOC = "Media Type Location", F_REG_DATA_TYPE_NUM = "Data Type Number",
            F_REG_DATA_TYPE_CB = "Data Type Combo Box", F_REG_DATA_TYPE_TICK = "Data Type Check Box",
            F_REG_PATTERN_DELIMITER = " Delimiter",
            F_REG_FILE_NAME_EX = " Name Exception";

        /// <summary>
        /// Query dispatches on these values, so QUERY_TYPE must be one of them.
        /// </summary>
        public const string
            SQL_Q_SELECT = "SELECT", SQL_Q_INSERT = "INSERT",
            SQL_Q_UPDATE = "UPDATE", SQL_Q_DELETE = "DELETE";
        /// <summary>
        /// Operator and connective words written into WHERE clauses; NULL is also the value
        /// CheckNull returns for an empty numeric value.
        /// </summary>
        public const string
            NULL = "Null", LIKE = "Like",
            EQ = "=", GT = ">", LT = "<", 
            GTE = ">=", LTE = "<=", AND = "And", NOT = "Not",
            NOT_EQ = "<>", AND_NOT = "And Not", OR = "Or", WILDCARD = "%";
        public const string IS = "Is";
        public const string YES = "Yes", NO = "No";
        public const string TRUE = "true", FALSE = "false";
        /// <summary>
        /// Points the Jet OLE DB provider at Media.mdb in the application's base directory, so the
        /// database file must sit beside the program.
        /// </summary>
        private static string CON_STRING = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
            + AppDomain.CurrentDomain.BaseDirectory + "Media.mdb;Persist Security Info=True";

        /// <summary>
        /// Turns a value into SQL text. For fields Global.IsNum accepts, an empty string or null
        /// becomes Null, and numbers and keywords stay unquoted; anything else is quoted after
        /// Global.CleanText.
        /// </summary>
        private static string CheckNull(string table, string field, string value)
        {
            if (Global.IsNum(field))
            {
                if (string.IsNullOrEmpty(value))
                    value = SQL.NULL;
                else if (!IsLiteral(value))
                    value = "'" + Global.CleanText(value) + "'";
            }
            else
                value = "'" + Global.CleanText(value) + "'";
            return value;
        }

        /// <summary>
        /// Accepts any text double.TryParse reads with invariant culture and float style, such as
        /// 3, -1.5 or 2e3. It rejects 1,000, because thousands separators are not allowed. It also
        /// accepts the words Null, true, false, Yes and No in any letter case.
        /// </summary>
        private static bool IsLiteral(string value)
        {
            double number;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return true;
            string[] keywords = { SQL.NULL, SQL.TRUE, SQL.FALSE, SQL.YES, SQL.NO };
            return keywords.Any(k => string.Equals(k, value, StringComparison.OrdinalIgnoreCase));
        }

        // WHERE SECTION
        private static string Where(SQLQuery query)
        {
            // Returns empty text when there are no conditions. Example: fields {A, B} that
            // Global.IsNum rejects, values {a, b}, B_OPEN {1, 0}, B_CLOSE {0, 1}, HOW {Or} give
            // WHERE ([A] = 'a' Or [B] = 'b').
            string query_string = "";
            if (query.WHERE_FIELD != null)
            {
                int N = query.WHERE_FIELD.Length;
                if (N > 0)
                {
                    query_string += " " + "WHERE" + " ";

                    for (int I = 0; I < N; I++)
                    {
                        int BO = query.WHERE_B_OPEN[I];
                        for (int J = 0; J < BO; J++)
                            query_string += "(";
                        query_string += "[" + query.WHERE_FIELD[I] + "]" + " ";
                        string r = CheckNull(query.TABLE, query.WHERE_FIELD[I], query.WHERE_VALUE[I]);
                        // CheckNull returns exactly Null for an empty numeric value, and SQL needs
                        // Is Null rather than = Null, so the chosen operator is replaced, giving
                        // [X] Is Null.
                        if (r == SQL.NULL) query_string += SQL.IS; else query_string += query.WHERE_TYPE[I];
                        query_string += " " + r;
                        int BC = query.WHERE_B_CLOSE[I];
                        for (int J = 0; J < BC; J++)
                            query_string += ")";
                        if (I < N - 1)
                        {
                            query_string += " " + query.WHERE_HOW[I] + " ";
                        }
                    }
                }
            }
            return query_string;
        }

        //SORT SECTION
        private static string Sort(SQLQuery query)
        {
            // Returns empty text when SORT_FIELDS is null; otherwise fields {Franchise, Name} with
            // orders {ascending, descending} give ORDER BY [Franchise] ASC, [Name] DESC.
            string query_string = "";
            if (query.SORT_FIELDS != null)
            {
                query_string += " " + "ORDER BY";
                int N = query.SORT_FIELDS.Length;
                for (int I = 0; I < N; I++)
                {
                    query_string += " " + "[" + query.SORT_FIELDS[I] + "]";
                    if (query.SORT_ORDERS[I] == SQL.ASC) query_string += " " + "ASC";
                    else if (query.SORT_ORDERS[I] == SQL.DES) query_string += " " + "DESC";
                    if (I < N - 1) query_string += ",";
                }
            }
            return query_string;
        }

        /// <summary>
        /// Each call makes a new, unopened connection; callers open it and dispose it.
        /// </summary>
        private static OleDbConnection dbConnection()
        {
            return new OleDbConnection(CON_STRING);
        }

        /// <summary>
        /// The query is passed by reference because the cleaned copy replaces the caller's
        /// variable, so after the call the caller sees the defaulted arrays. Only SELECT returns a
        /// DataSet; the other types return null.
        /// </summary>
        public static DataSet Query(ref SQLQuery query)
        {
            DataSet dataSet = null;
            string query_string = "";
            query = SQLQuery.Clean(query);

            switch (query.QUERY_TYPE)
            {
                case SQL_Q_SELECT:
                    dataSet = Select(query);
                    break;
                case SQL_Q_INSERT:
                    query_string = Insert(query);
                    break;
                case SQL_Q_UPDATE:
                    query_string = Update(query);
                    break;
                case SQL_Q_DELETE:
                    query_string = Delete(query);
                    break;
            }
            if (query.QUERY_TYPE != SQL_Q_SELECT)
            {
                // Opens a new connection for each statement; it and the command are released even
                // when the command throws.
                using (OleDbConnection connection = dbConnection())
                using (OleDbCommand Cmd = new OleDbCommand(query_string, connection))
                {
                    // CommandTimeout is in seconds, so a statement may run for 100 seconds before
                    // failing.
                    Cmd.CommandTimeout = 100;
                    Cmd.Connection.Open();
                    Cmd.ExecuteNonQuery();
                    Cmd.Connection.Close();
                }
            }
            return dataSet;

        }

        /// <summary>
        /// Writes INSERT INTO [table] ([f1], [f2]) VALUES(v1, v2), each value run through CheckNull
        /// for its own field; INSERT_VALUES needs at least as many entries as INSERT_FIELDS.
        /// </summary>
        private static string Insert(SQLQuery query)
        {
            string query_string = "INSERT" + " " + "INTO" + " " + "[";
            query_string += query.TABLE + "]" + " " + "(";
            int N = query.INSERT_FIELDS.Length;
            for (int I = 0; I < N; I++)
            {
                query_string += "[" + query.INSERT_FIELDS[I] + "]";
                if (I < N - 1) query_string += ", ";
            }
            query_string += ")" + " " + "VALUES" + "(";
            for (int I = 0; I < N; I++)
            {
                query_string += CheckNull(query.TABLE, query.INSERT_FIELDS[I], query.INSERT_VALUES[I]);
                if (I < N - 1) query_string += ", ";
            }
            query_string += ")";
            return query_string;
        }

        /// <summary>
        /// Writes UPDATE [table] SET [f] = v, ... and then the WHERE clause; values go through
        /// CheckNull like inserts.
        /// </summary>
        private static string Update(SQLQuery query)
        {
            string query_string = SQL.SQL_Q_UPDATE + " " + "[";
            query_string += query.TABLE + "]";
            query_string += " " + "SET" + " ";
            int N = query.SET_FIELDS.Length;
            for (int I = 0; I < N; I++)
            {
                query_string += "[" + query.SET_FIELDS[I] + "]" + " " + "=" + " ";
                query_string += CheckNull(query.TABLE, query.SET_FIELDS[I], query.SET_VALUES[I]);
                if (I < N - 1) query_string += ", ";
            }
            query_string += Where(query);
            return query_string;
        }

        /// <summary>
        /// Writes DELETE * from [table] followed by the WHERE clause, if any.
        /// </summary>
        private static string Delete(SQLQuery query)
        {
            string query_string = SQL.SQL_Q_DELETE + " " + "*" + " ";
            query_string += "from" + " " + "[" + query.TABLE + "]";
            query_string += Where(query);
            return query_string;
        }

        private static DataSet Select(SQLQuery query)
        {
            // Runs before any text is built, so changes ToolArea makes to the query appear in the
            // statement; until ToolArea.initialised is set the query is used as given.
            if (ToolArea.initialised)
                ToolArea.GetInstance().FillRelatedFranchises(query);

            // SELECT                                
            string select_string = SQL.SQL_Q_SELECT + " ";
            if (query.IS_DISTINCT) select_string += "DISTINCT" + " ";
            // ITEMS must be non-null. With joins and TABLE Media, Name becomes [Media].[Name] and
            // * becomes [Media].*, so columns come from the main table even when joined tables
            // share their names.
            int N = query.ITEMS.Length;
            for (int I = 0; I < N; I++)
            {
                string field = query.ITEMS[I];
                if (field != "*") field = "[" + field + "]";
                if (query.LEFT_JOIN != null) select_string += "[" + query.TABLE + "]" + ".";
                select_string += field;
                if (I < N - 1) select_string += ", ";
            }
            // FROM                                  
            select_string += " " + "FROM" + " ";
            // One opening bracket per join here matches the closing bracket each join adds below,
            // giving the nested form (([Media] LEFT JOIN [A] ON ...) LEFT JOIN [B] ON ...).
            if (query.LEFT_JOIN != null)
            {
                int LN = query.LEFT_JOIN.Length;
                for (int I = 0; I < LN; I++)
                {
                    select_string += "(";
                }
            }
            select_string += "[" + query.TABLE + "]";
            string joins = "";
            if (query.LEFT_JOIN != null)
            {
                int LN = query.LEFT_JOIN.Length;
                for (int I = 0; I < LN; I++)
                {
                    string MT = query.LEFT_JOIN[I];
                    // With TABLE Media, LEFT_JOIN {Franchise} and JOIN_ON {Franchise, Franchise},
                    // join 0 reads entries 0 and 1 and writes LEFT JOIN [Franchise] ON
                    // [Media].[Franchise] = [Franchise].[Franchise]).
                    int I2 = I * 2;
                    joins += " " + "LEFT JOIN" + " " + "[" + MT + "]" + " "
                        + "ON" + " " + "[" + query.TABLE + "]" + "." + "[" + query.JOIN_ON[I2] + "]" + " " + "=" + " "
                        + "[" + MT + "]" + "." + "[" + query.JOIN_ON[I2 + 1] + "]" + ")";
                }
            }
            select_string += joins;
            select_string += Where(query);
            select_string += Sort(query);
            return DoSelect(select_string, query.TABLE);
        }

        /// <summary>
        /// Fills the result into a DataTable named after the main table inside a new DataSet, so
        /// callers read it as Tables[table]; the connection is disposed even when Fill throws.
        /// </summary>
        private static DataSet DoSelect(string SelectString, string table)
        {
            DataSet newDataSet = new DataSet();
            using (OleDbConnection myConnection = dbConnection())
            using (OleDbDataAdapter myCommand = new OleDbDataAdapter(SelectString, myConnection))
            {
                myConnection.Open();
                myCommand.Fill(newDataSet, table);
                myConnection.Close();
            }
            return newDataSet;
        }
    }
}
