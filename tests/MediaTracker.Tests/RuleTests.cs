/*
 * Each test builds an SQLQuery, runs it through SQL.Query and checks either the rows it returns or
 * the exception it throws.
 */
using System.Data;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MediaTracker.Tests
{
    /// <summary>
    /// The rules of SQL.cs and Global.cs that the window rests on, run against the database.
    /// </summary>
    public class RuleTests : WindowTest
    {
        /// <summary>
        /// The WHERE types are passed as null, so Clean fills in "=" for each field. The other
        /// arrays go to SQLQuery.Select unchanged.
        /// </summary>
        private static DataTable Select(string table, int[] open, string[] fields, string[] values, string[] how, int[] close, string[] sort, string[] orders)
        {
            SQLQuery query = SQLQuery.Select(table, null, null, false, Global.SArray(SQL.ALL), open, fields, null, values, how, close, sort, orders);
            return Global.dataFromDataSet(SQL.Query(ref query), table);
        }

        private static string[] Names(DataTable table, string field)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[field].ToString()).ToArray();
        }

        /// <summary>
        /// The stand-in's OleDbException, the one Global.cs catches (System.Data has one of the same name).
        /// </summary>
        private static Exception EngineError(SQLQuery query)
        {
            Exception e = Record.Exception(() => SQL.Query(ref query));
            // The exception type is looked up by name in the Media assembly.
            Assert.Equal(typeof(Media).Assembly.GetType("System.Data.OleDb.OleDbException"), e.GetType());
            return e;
        }

        [Fact]
        public void WhereKeepsBracketsAndOrAndSortOrders()
        {
            // The brackets give (Franchise = Alien OR Franchise = Dune) AND Order = 1. Aliens is
            // left out because of Order, and sorting Name descending puts Dune before Alien.
            DataTable media = Select(SQL.T_MEDIA, new[] { 1, 0, 0 }, new[] { "Franchise", "Franchise", "Order" },
                new[] { "Alien", "Dune", "1" }, new[] { SQL.OR, SQL.AND }, new[] { 0, 1, 0 }, Global.SArray(SQL.F_M_NAME), Global.SArray(SQL.DES));
            Assert.Equal(new[] { "Dune", "Alien" }, Names(media, "Name"));
        }

        [Fact]
        public void EmptyNumberIsNullAndQuotesAreDoubled()
        {
            // Matching an empty Sum finds the one release whose Sum is NULL. The apostrophe in
            // Director's Cut is doubled so it matches as text.
            Assert.Equal(new[] { "Director's Cut" }, Names(Select(SQL.T_RELEASE, null, Global.SArray("Sum"), Global.SArray(""), null, null, null, null), "Description"));
            Assert.Equal(new[] { "3" }, Names(Select(SQL.T_RELEASE, null, Global.SArray("Description"), Global.SArray("Director's Cut"), null, null, null, null), "Release ID"));
        }

        [Fact]
        public void NumberKeywordStaysBareAndTextInNumberIsRefused()
        {
            // The keyword null is written bare and sets Sum to NULL. Text in a number field
            // reaches the engine, which refuses it.
            SQLQuery query = SQLQuery.Update(SQL.T_RELEASE, Global.SArray("Sum"), Global.SArray("null"), null, Global.SArray("Release ID"), null, Global.SArray("1"), null, null);
            SQL.Query(ref query);
            Assert.Equal("1", Value("SELECT COUNT(*) FROM Release WHERE [Release ID] = 1 AND [Sum] IS NULL"));
            query = SQLQuery.Update(SQL.T_RELEASE, Global.SArray("Sum"), Global.SArray("many"), null, Global.SArray("Release ID"), null, Global.SArray("1"), null, null);
            EngineError(query);
        }

        [Fact]
        public void InsertRunsOnceThenExistingIdEndsInOleDbException()
        {
            // Running the same insert twice fails on release 7's unique key.
            SQLQuery query = SQLQuery.Insert(SQL.T_RELEASE, new[] { "Release ID", "Media ID", "Description" }, new[] { "7", "1", "Again" });
            SQL.Query(ref query);
            Assert.Equal("Again", Value("SELECT Description FROM Release WHERE [Release ID] = 7"));
            Assert.Contains("UNIQUE", EngineError(query).Message);
        }

        [Fact]
        public void TwoLeftJoinsAreNested()
        {
            // The join array is read in pairs: Release's Media ID to Media's ID, then Release's
            // State to the State table's State.
            SQLQuery query = SQLQuery.Select(SQL.T_RELEASE, new[] { SQL.T_MEDIA, SQL.T_STATE }, new[] { "Media ID", "ID", "State", "State" }, false,
                Global.SArray(SQL.ALL), null, Global.SArray("Release ID"), null, Global.SArray("4"), null, null, null, null);
            Assert.Equal(new[] { "Paperback" }, Names(Global.dataFromDataSet(SQL.Query(ref query), SQL.T_RELEASE), "Description"));
        }

        [Fact]
        public void CleanPadsAndTrimsWhereArraysToTheFieldCount()
        {
            // Clean runs inside Select. The opening brackets [1] are padded to three fields and
            // the closing [0,0,1,1] is cut to three. The joiners default to AND, one for each gap
            // between fields.
            SQLQuery query = SQLQuery.Select(SQL.T_MEDIA, null, null, false, Global.SArray(SQL.ALL), new[] { 1 }, new[] { "Name", "Name", "ID" },
                null, new[] { "a", "b", "1" }, null, new[] { 0, 0, 1, 1 }, null, null);
            Assert.Equal(new[] { 1, 0, 0 }, query.WHERE_B_OPEN);
            Assert.Equal(new[] { 0, 0, 1 }, query.WHERE_B_CLOSE);
            Assert.Equal(new[] { SQL.AND, SQL.AND }, query.WHERE_HOW);
            query.WHERE_FIELD = Global.SArray("Name");
            query.WHERE_TYPE = null;
            // With only one field left, Clean cuts the bracket array to one entry and fills the
            // missing type with "=".
            query = SQLQuery.Clean(query);
            Assert.Equal(new[] { 1 }, query.WHERE_B_OPEN);
            Assert.Equal(new[] { "=" }, query.WHERE_TYPE);
        }

        [Fact]
        public void NumberTypesAreReadFromRegOnce()
        {
            // Clearing the cache forces Reg to be read again. After that the answer stays the same
            // until the cache is cleared, and clearing it at the end keeps the result from
            // reaching later tests.
            Global.F_REG_DATA_TYPE_NUMS = null;
            Assert.True(Global.IsNum("Sum"));
            Run("DELETE FROM Reg WHERE [Field Value] = 'Sum'");
            Assert.True(Global.IsNum("Sum"));
            Assert.False(Global.IsNum("Description"));
            Global.F_REG_DATA_TYPE_NUMS = null;
            Assert.False(Global.IsNum("Sum"));
            Global.F_REG_DATA_TYPE_NUMS = null;
        }

        [Fact]
        public void DefaultsFillOnlyEmptyCells()
        {
            ChooseMedia(2);
            // Column 7 already holds "Lent" and keeps it. Column 9, cleared here, gets the default
            // "English".
            Grid[9, 0].Value = "";
            Global.SetDefValues(Grid, Release.FIELD_PREFIX);
            Assert.Equal("Lent", Grid[7, 0].Value);
            Assert.Equal("English", Grid[9, 0].Value);
        }

        [Fact]
        public void NextIdIsReadAndRaisedByOne()
        {
            // The next ID is read from Reg as 5, and setting it writes 6. The empty name gives 0.
            Assert.Equal(5, Global.getNextIDNumber(Release.RID));
            Global.setNextIDNumber(Release.RID);
            Assert.Equal("6", Value("SELECT [Field Value] FROM Reg WHERE [Field Name] = 'Next Release ID'"));
            Assert.Equal(0, Global.getNextIDNumber(""));
        }
    }
}
