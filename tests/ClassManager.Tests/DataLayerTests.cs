using System.Collections;
using System.Data;
using ClassManager;
using Xunit;

namespace ClassManager.Tests
{
	public class DataLayerTests
	{
		private static bool Store(NCS_DataBase db, System.Func<bool> insert)
		{
			int count;
			db.BeginTransAction();
			if (!insert())
			{
				db.RollbackTransAction(out count);
				return false;
			}
			return db.CommitTransAction(out count);
		}

		[Fact]
		public void SampleDatabaseIsCreatedAndOpened()
		{
			Language.GetInstance().ChangeLanguage("en");
			NCS_DataBase db = NCS_DataBase.GetInstance();
			Assert.True(db.CreateTestDB(true));
			Assert.True(db.UsingTestDatabase());
			Assert.Equal(ConnectionState.Open, db.GetConnectionState());
		}

		[Fact]
		public void UpgradeCreatesEveryTable()
		{
			NCS_DataBase db = NCS_DataBase.GetInstance();
			Language.GetInstance().ChangeLanguage("en");
			Assert.True(db.CreateTestDB(true));
			Assert.False(db.CheckDatabase(new ArrayList()));
			// The fixture runs every upgrade statement, after which CheckDatabase finds all tables.
			TestDatabase.WithGroups();
		}

		[Fact]
		public void RoomsTermsAndStudentsAreStoredAndReadBack()
		{
			NCS_DataBase db = TestDatabase.WithGroups();
			ClassRoom room = new ClassRoom { Name = "Room 101", AltKey = "R101", GroupNameID = TestDatabase.RoomGroup.ID };
			Period term = new Period { Name = "Autumn", DateFrom = "20260901", DateTo = "20261220" };
			StuTea student = new StuTea { Name = "Anna Berg", AltKey = "S1", WinLoginName = "anna" };
			Assert.True(Store(db, () => db.InsertClassRoom(room)));
			Assert.True(Store(db, () => db.InsertPeriod(term)));
			Assert.True(Store(db, () => DataCache.GetInstance().InsertStuTea(student, StuTeaRecordType.Student)));

			ArrayList rooms = new ArrayList(), terms = new ArrayList(), students = new ArrayList();
			Assert.True(db.ReadClassRoom(rooms));
			Assert.True(db.ReadPeriod(terms));
			DataCache.GetInstance().ClearAll();
			Assert.True(DataCache.GetInstance().ReadStuTea(students, StuTeaRecordType.Student));
			Assert.Equal("Room 101", ((ClassRoom)Assert.Single(rooms)).Name);
			Assert.Equal("20261220", ((Period)Assert.Single(terms)).DateTo);
			StuTea read = (StuTea)Assert.Single(students);
			Assert.Equal("Anna Berg", read.Name);
			Assert.Equal("anna", read.WinLoginName);
			// Every record takes its key from the one sequence, so no two share an ID.
			Assert.True(room.ID > 0 && term.ID > room.ID && student.ID > term.ID);
		}

		[Fact]
		public void ExistingNameOrKeyIsRejected()
		{
			NCS_DataBase db = TestDatabase.WithGroups();
			string mesg;
			Assert.True(Store(db, () => db.InsertClassRoom(new ClassRoom { Name = "Lab", AltKey = "L1", GroupNameID = TestDatabase.RoomGroup.ID })));
			Assert.False(new ClassRoom { Name = "Lab", GroupNameID = TestDatabase.RoomGroup.ID }.ValidateInsert(out mesg));
			Assert.Equal(Language.GetInstance().Get("Database_ValidateClassRoomNameExist"), mesg);
			Assert.False(new ClassRoom { Name = "Lab 2", AltKey = "L1" }.ValidateInsert(out mesg));
			Assert.Equal(Language.GetInstance().Get("Database_ValidateClassRoomKeyExist"), mesg);
			Assert.False(new ClassRoom { Name = " " }.ValidateInsert(out mesg));
			Assert.True(new ClassRoom { Name = "Lab 2", AltKey = "L2" }.ValidateInsert(out mesg));
		}

		[Fact]
		public void TermWithCourseCannotBeDeleted()
		{
			NCS_DataBase db = TestDatabase.WithGroups();
			Period term = new Period { Name = "Spring", DateFrom = "20270110", DateTo = "20270620" };
			Period empty = new Period { Name = "Summer", DateFrom = "20270701", DateTo = "20270820" };
			Assert.True(Store(db, () => db.InsertPeriod(term) && db.InsertPeriod(empty)));
			Assert.True(Store(db, () => DataCache.GetInstance().InsertCourse(new Course { Name = "Maths", PeriodID = term.ID, GroupNameID = TestDatabase.CourseGroup.ID })));
			string mesg;
			Assert.False(term.ValidateDelete(out mesg));
			Assert.Equal(Language.GetInstance().Get("Database_DependencyTerm"), mesg);
			Assert.True(empty.ValidateDelete(out mesg));
		}
	}
}
