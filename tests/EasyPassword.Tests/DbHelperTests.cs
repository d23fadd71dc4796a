/*
 * Checks the data layer over a fresh test database, which each test gets from TestDb.Fresh before
 * it does anything else. Records are inserted with DbHelper.NextIdForField and changed with
 * UpdateRecordFields. They are read back with a raw OleDbCommand or with TestDb.Scalar. The
 * Reminder helper builds the field list that the three DbHelper tests share. The last test goes
 * through Account: the stored site password must differ from the plain text and must still read
 * back as that text.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyPassword.Tests
{
    /// <summary>
    /// What every job rests on: DbHelper's writes and reads through the OleDb stand-in, and the
    /// stored secrets.
    /// </summary>
    public class DbHelperTests
    {
        /// <summary>
        /// Builds the fields in column order with the key first, which is why the update tests
        /// overwrite fields[0].Value with the target id. P_Number is fixed at 7 so an integer
        /// column can be checked on read-back.
        /// </summary>
        static List<DBQueryField> Reminder(string name, DateTime date, bool done)
        {
            return new List<DBQueryField>
            {
                new DBQueryField("P_ID", 0, DBDataType.Integer),
                new DBQueryField("P_Name", name, DBDataType.String),
                new DBQueryField("P_Date", date, DBDataType.DateTime),
                new DBQueryField("P_Number", 7, DBDataType.Integer),
                new DBQueryField("P_Status", done, DBDataType.Boolean),
            };
        }

        [Fact]
        public void RecordComesBackWithItsValuesAndTheNextIdFollowsTheLast()
        {
            TestDb.Fresh();
            var date = new DateTime(2025, 3, 21, 14, 5, 9);
            // NextIdForField inserts the record and returns the id it got, so two inserts in a row
            // must return consecutive ids.
            int first = DbHelper.NextIdForField(Reminder("یادآوری", date, true), "Reminder");
            int second = DbHelper.NextIdForField(Reminder("دوم", date, false), "Reminder");
            Assert.Equal(first + 1, second);

            // The raw reader needs the connection opened through Utils first, and the test closes
            // it itself once the reader is closed.
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("select P_Name, P_Date, P_Number, P_Status from Reminder where P_ID=" + first, DbHelper.ServerConnection).ExecuteReader();
            Assert.True(reader.Read());
            Assert.Equal("یادآوری", reader[0]);
            Assert.Equal(date, reader[1]);
            Assert.Equal(7, reader[2]);
            Assert.Equal(true, reader[3]);
            // The key matches one row only, so a second Read is false, and reading a column after
            // that throws.
            Assert.False(reader.Read());
            Assert.Throws<InvalidOperationException>(() => { object value = reader[0]; });
            reader.Close();
            DbHelper.ServerConnection.Close();
        }

        [Fact]
        public void UpdateChangesOnlyTheKeyedRecord()
        {
            TestDb.Fresh();
            var date = new DateTime(2024, 12, 1);
            int first = DbHelper.NextIdForField(Reminder("a", date, false), "Reminder");
            int second = DbHelper.NextIdForField(Reminder("b", date, false), "Reminder");
            List<DBQueryField> fields = Reminder("A", date.AddDays(1), true);
            // Keys the update to the first record; UpdateRecordFields returns the number of rows
            // changed, and one is expected.
            fields[0].Value = first;
            Assert.Equal(1, DbHelper.UpdateRecordFields(fields, "Reminder"));
            Assert.Equal("A", TestDb.Scalar("select P_Name from Reminder where P_ID=" + first));
            Assert.Equal("b", TestDb.Scalar("select P_Name from Reminder where P_ID=" + second));
            // The name check ignores case: the first record's new name "A" matches "a". Excluding
            // the second id therefore finds a match, while excluding the first leaves only "b".
            Assert.True(DbHelper.ExistsRecord("Reminder", "P_Name", "a", "P_ID", second));
            Assert.False(DbHelper.ExistsRecord("Reminder", "P_Name", "a", "P_ID", first));
        }

        /// <summary>
        /// The program sets its culture on the main thread only; elsewhere (the automatic backup's
        /// log) the system's is in force, and a Persian one writes the same date text.
        /// </summary>
        [Fact]
        public void DatesAreInsertedAndUpdatedUnderAPersianCulture()
        {
            TestDb.Fresh();
            TestDb.InCulture("fa-IR", () =>
            {
                var date = new DateTime(2025, 3, 21, 14, 5, 9);
                // Both the insert and the one-day-later update run with fa-IR as the current
                // culture, and each read-back must equal the DateTime that was written.
                int id = DbHelper.NextIdForField(Reminder("a", date, false), "Reminder");
                Assert.Equal(date, TestDb.Scalar("select P_Date from Reminder where P_ID=" + id));
                List<DBQueryField> fields = Reminder("a", date.AddDays(1), false);
                fields[0].Value = id;
                DbHelper.UpdateRecordFields(fields, "Reminder");
                Assert.Equal(date.AddDays(1), TestDb.Scalar("select P_Date from Reminder where P_ID=" + id));
            });
        }

        [Fact]
        public void AccountPasswordIsStoredEncryptedAndReadBack()
        {
            TestDb.Fresh();
            // Every string property is set, even when empty, and the account is tied to group 1
            // and the current user.
            var account = new Account { Name = "ملت", GroupInfo = new Group(1, ""), SitePass = "s3cret!", CardPass1 = "1234", CardPass2 = "", CardCvv2 = "", MobilePass = "", MobileCode = "", UserInfo = User.CurrentUser };
            int id = Account.Insert(account);
            // Reads the raw column to see what is actually stored: it must be non-empty and must
            // not be the plain password, while Account.Get returns the plain text again.
            string stored = (string)TestDb.Scalar("select site_pass from account where id=" + id);
            Assert.NotEqual("s3cret!", stored);
            Assert.NotEmpty(stored);
            Account read = Account.Get(id);
            Assert.Equal("s3cret!", read.SitePass);
            Assert.Equal("1234", read.CardPass1);
        }
    }
}
