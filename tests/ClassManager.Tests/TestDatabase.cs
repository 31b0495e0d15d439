using System.Collections;
using ClassManager;
using Xunit;

namespace ClassManager.Tests
{
	/// <summary>
	/// A fresh sample database with every table, made the way the database setup does it:
	/// CreateTestDB, then the upgrade statements of GetSQLStatement run one by one, then the check.
	/// </summary>
	public static class TestDatabase
	{
		public static NCS_DataBase Fresh()
		{
			Language.GetInstance().ChangeLanguage("en");
			NCS_DataBase db;
			// The first call connects as ClassManager.Ini says; a password it asks for is not given.
			using (new TestForms.Dialogs(delegate { return false; }))
				db = NCS_DataBase.GetInstance();
			Assert.True(db.CreateTestDB(true));
			ArrayList sql = new ArrayList(), index = new ArrayList(), cleanUp = new ArrayList();
			Assert.True(db.GetSQLStatement(sql, index, cleanUp));
			foreach (string statement in sql)
			{
				Assert.True(db.ExecuteSQLStatement(statement, true), statement);
			}
			foreach (string statement in index)
			{
				Assert.True(db.ExecuteSQLStatement(statement, true), statement);
			}
			db.DoCleanUp(cleanUp);
			// The program checks the tables again when it reloads; that check lifts the read-only
			// state the blank database was in.
			ArrayList errors = new ArrayList();
			Assert.True(db.CheckDatabase(errors), string.Join("\n", errors.ToArray()));
			DataCache.GetInstance().ClearAll();
			return db;
		}
	}
}
