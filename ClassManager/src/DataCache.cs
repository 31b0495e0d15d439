/*
 * Keeps an in-memory cache of students, teachers, their groups, courses, periods and lesson
 * teachers on top of NCS_DataBase, and loads each table the first time a reader finds its BinSort
 * empty. Lookups by course, group or lesson rely on BinSort holding many entries under one key:
 * the code walks forward from the index Find returns until the key changes. The Insert methods
 * write to the database first and then patch or drop the matching cache entries. The membership
 * writers also work out which people were added and removed, so that lessons and courses can be
 * updated. ArLastCourseMember holds the students of course gLastCourseMember_CourseID for
 * InsertLesson; InsertStudentCourse, the student branch of InsertStuTeaGroupMember and ClearAll
 * reset that ID to -1. InsertLesson opens a transaction that CommitTransAction closes.
 */
using System;
using System.Windows.Forms;
using System.Collections;


namespace ClassManager
{
	#region > > > Class DataCache < < <
	/// <summary>
	/// Cache of students, teachers, groups, courses and lessons.
	/// </summary>
	public class DataCache
	{
		/// <summary>
		/// Shared instance handed out by GetInstance. The constructor is public, so an instance
		/// made with new keeps its own separate caches.
		/// </summary>
		private static DataCache DataCacheInstance;


		/// <summary>
		/// Every teacher-in-lesson row read from the database. An empty list means not loaded, and
		/// FillLessonInformation then reloads it and rebuilds SortTeacherInLesson from it.
		/// </summary>
		private ArrayList ArTeacherInLesson;											   
		/// <summary>
		/// Students of course gLastCourseMember_CourseID, reused by InsertLesson while consecutive
		/// lessons belong to the same course.
		/// </summary>
		private ArrayList ArLastCourseMember;

		/// <summary>
		/// Teacher-in-lesson rows keyed by lesson ID, with several rows allowed under one key.
		/// </summary>
		private BinSort SortTeacherInLesson;											   

		/// <summary>
		/// Most BinSorts below count as not loaded while empty: a reader fills its table on first
		/// use when Count is 0, so a table the database returns empty is read again on every call.
		/// This one holds every teacher keyed by teacher ID, deleted ones included, and readers
		/// filter them by BaseStatus.
		/// </summary>
		private BinSort SortAllTeacher;													   										   
		/// <summary>
		/// Every student keyed by student ID, deleted ones included.
		/// </summary>
		private BinSort SortAllStudent;													   
		/// <summary>
		/// Student groups keyed by group ID.
		/// </summary>
		private BinSort SortStudentGroup;										   
		/// <summary>
		/// Teacher groups keyed by group ID.
		/// </summary>
		private BinSort SortTeacherGroup;				   

		/// <summary>
		/// Student login rows keyed by student ID, with several rows per student.
		/// </summary>
		private BinSort SortStudentLogin;
		/// <summary>
		/// Teacher login rows keyed by teacher ID, with several rows per teacher.
		/// </summary>
		private BinSort SortTeacherLogin;

		/// <summary>
		/// Group ID mapped to each non-deleted student member, one entry per membership.
		/// </summary>
		private BinSort SortStudentGrMember;											   
		/// <summary>
		/// Group ID mapped to each non-deleted teacher member, one entry per membership.
		/// </summary>
		private BinSort SortTeacherGrMember;											   
		/// <summary>
		/// Course ID mapped to each student group assigned to the course, using the object held in
		/// SortStudentGroup.
		/// </summary>
		private BinSort SortStudentGrCourse;											   
		/// <summary>
		/// Course ID mapped to each teacher group assigned to the course, using the object held in
		/// SortTeacherGroup.
		/// </summary>
		private BinSort SortTeacherGrCourse;	

		/// <summary>
		/// Course ID mapped to each directly assigned, non-deleted student.
		/// </summary>
		private BinSort SortStudentCourseMem;											   
		/// <summary>
		/// Course ID mapped to each directly assigned, non-deleted teacher.
		/// </summary>
		private BinSort SortTeacherCourseMem;											   										   
		/// <summary>
		/// Courses of the period last passed to ReadCourse, keyed by course ID. ClearAll leaves
		/// this table alone.
		/// </summary>
		private BinSort SortAllCourse;													   
		/// <summary>
		/// Periods keyed by period ID, used only to tell whether a period is closed.
		/// </summary>
		private BinSort SortTempPeriod;												   

		private ClassManagerTool Cst;

		private NCS_DataBase LessonDb;

	
		/// <summary>
		/// Course whose students ArLastCourseMember holds. -1 means none, which forces InsertLesson
		/// to recompute the list.
		/// </summary>
		private long gLastCourseMember_CourseID;	   



		/// <summary>
		/// Creates the instance on the first call and returns that same instance on every later
		/// call.
		/// </summary>
		public static DataCache GetInstance()
		{
			if (DataCacheInstance == null)
			{
				DataCacheInstance = new DataCache();
			}
			return DataCacheInstance;
		}


		/// <summary>
		/// Constructor
		/// </summary>
		public DataCache()
		{
			this.ArTeacherInLesson = new ArrayList();													   
			this.ArLastCourseMember = new ArrayList();													   
											   
			this.SortTeacherInLesson = new BinSort();													   
											   
			this.SortAllTeacher = new BinSort();														   											   
			this.SortAllStudent = new BinSort();														   
			this.SortStudentGroup = new BinSort();												   
			this.SortTeacherGroup = new BinSort();							   
	  
			this.SortStudentLogin = new BinSort();
			this.SortTeacherLogin = new BinSort();
	 
			this.SortStudentGrMember = new BinSort();													   
			this.SortTeacherGrMember = new BinSort();													   
			this.SortStudentGrCourse = new BinSort();													   
			this.SortTeacherGrCourse = new BinSort();										   
	 
			this.SortStudentCourseMem = new BinSort();													   
			this.SortTeacherCourseMem = new BinSort();													   											   
			this.SortAllCourse = new BinSort();															   
			this.SortTempPeriod = new BinSort();													   

			this.Cst = new ClassManagerTool();

			this.LessonDb = NCS_DataBase.GetInstance();

			this.gLastCourseMember_CourseID = -1;					   
		}


		// read all student from db
		private void ReadAllStudent()
		{
			// Fresh BinSorts replace the old ones, so a reload starts empty. Entries in the other
			// caches keep pointing at the student objects of the earlier load.
			this.SortAllStudent = new BinSort();
			this.SortStudentLogin = new BinSort();

			this.LessonDb._ReadAllStudent(this.SortAllStudent);	 
 
			this.LessonDb._ReadAllStudentLogin(this.SortStudentLogin);

			// For each student, the login rows keyed by its ID are walked forward from Find's
			// index until a row belongs to another student or Get fails. If a login type occurs
			// more than once, the last name seen wins. A student with no logins keeps its fields
			// as loaded.
			for (int row = 0; row < this.SortAllStudent.Count; row++)
			{
				int index;

				if (this.SortAllStudent.Get(row, out object ob))
				{
					StuTea pStu = (StuTea)ob;

					this.SortStudentLogin.Find(pStu.ID.ToString(), out index);

					while (this.SortStudentLogin.Get(index, out ob))
					{
						StuTeaLogin pLogin = (StuTeaLogin)ob;

						if (pLogin.StuTeaID != pStu.ID)
						{
							break;
						}
						// The three type checks are independent, so one row sets every field whose
						// check Cst accepts for its type.
						if (Cst.IsWinLogin(pLogin.LoginType))
						{
							pStu.WinLoginName = pLogin.LoginName;
						}
						if (Cst.IsComLogin(pLogin.LoginType))
						{
							pStu.ComLoginName = pLogin.LoginName;
						}
						if (Cst.IsStudLoginName(pLogin.LoginType))
						{
							pStu.StudentLoginName = pLogin.LoginName;										   
						}
						index++;								   
					}
				}
			}
		}

		// read all teacher from db
		private void ReadAllTeacher()
		{ 
			// Same rebuild as ReadAllStudent. For teachers the third field is TeacherProfile,
			// taken from rows Cst reports as profile logins.
			this.SortAllTeacher = new BinSort();
			this.SortTeacherLogin = new BinSort();

			this.LessonDb._ReadAllTeacher(this.SortAllTeacher);		   
 
			this.LessonDb._ReadAllTeacherLogin(this.SortTeacherLogin);   

			for (int row = 0; row < this.SortAllTeacher.Count; row++)
			{
				int index;

				if (this.SortAllTeacher.Get(row, out object ob))
				{
					StuTea pTea = (StuTea)ob;

					this.SortTeacherLogin.Find(pTea.ID.ToString(), out index);
					while (this.SortTeacherLogin.Get(index, out ob))
					{
						StuTeaLogin pLogin = (StuTeaLogin)ob;

						if (pLogin.StuTeaID != pTea.ID)
						{
							break;
						}
						if (Cst.IsWinLogin(pLogin.LoginType))
						{
							pTea.WinLoginName = pLogin.LoginName;						   
						}
						if (Cst.IsComLogin(pLogin.LoginType))
						{
							pTea.ComLoginName = pLogin.LoginName;						   
						}
						if (Cst.IsProfLogin(pLogin.LoginType))
						{
							pTea.TeacherProfile = pLogin.LoginName;						   
						}
						index++;							  
					}
				}
			}
		}

		// read student group of course
		private void Fill_SortStudentGrCourse()
		{
			// Builds the course-to-student-group table once. Each course-group row from the
			// database keeps its own key, but its payload is swapped for the group object held in
			// SortStudentGroup, so both tables share group instances. Rows whose group is missing
			// from SortStudentGroup are dropped.
			if (this.SortStudentGrCourse.Count == 0)
			{
				BinSort BsCourGroupMem = new BinSort();

				this.LessonDb._ReadAllCourseGroupMember(BsCourGroupMem, StuTeaRecordType.Student);

				// The group table is loaded first because the loop below resolves every row
				// against it.
				if (this.SortStudentGroup.Count == 0)
				{
					this.LessonDb._ReadStuTeaGroup(this.SortStudentGroup, StuTeaRecordType.Student);
				}
				for (int row = 0; row < BsCourGroupMem.Count; row++)
				{
					if (BsCourGroupMem.Get(row, out object ob))
					{
						StuTeaGroup pGroupMem = (StuTeaGroup)ob;

						if (this.SortStudentGroup.Find(pGroupMem.ID.ToString(), out ob))
						{
							StuTeaGroup pGroup = (StuTeaGroup)ob;

							BsCourGroupMem.GetKey(row, out string key);
							this.SortStudentGrCourse.Insert(key.ToString(), pGroup);
						}
					}
				}
			}
		}

		// fill group member of student group into cache
		private void Fill_SortStudentGrMember()
		{
			// Students are loaded first because members are resolved against SortAllStudent.
			// Members missing there or marked Deleted are left out, so the table holds the shared
			// student objects under the group key of each row.
			if (this.SortStudentGrMember.Count == 0)
			{
				if (this.SortAllStudent.Count == 0)
				{
					ReadAllStudent();
				}
				BinSort bsGrMem = new BinSort();		

				this.LessonDb._ReadAllStudentGrMember(bsGrMem);

				for (int inx = 0; inx < bsGrMem.Count; inx++)
				{
					if (bsGrMem.Get(inx, out object ob))
					{
						StuTea _stuTea = (StuTea)ob;

						if (this.SortAllStudent.Find(_stuTea.ID.ToString(), out ob))
						{
							StuTea _Stu = (StuTea)ob;
							bsGrMem.GetKey(inx, out string sKey);
					
							if (_Stu.BaseStatus != BaseStatus.Deleted)
							{
								this.SortStudentGrMember.Insert(sKey.ToString(), _Stu);
							}
						}
					}
				}
			}
		}

		// fill group member of teach group into cache
		private void Fill_SortTeacherGrMember()
		{
			// Teacher version of Fill_SortStudentGrMember. Members are resolved against
			// SortAllTeacher, and deleted or unknown teachers are skipped.
			if (this.SortTeacherGrMember.Count == 0)
			{
				if (this.SortAllTeacher.Count == 0)
				{
					ReadAllTeacher();
				}
				BinSort bsGrMem = new BinSort();
			
				this.LessonDb._ReadAllTeacherGrMember(bsGrMem);

				for (int inx = 0; inx < bsGrMem.Count; inx++)
				{
					if (bsGrMem.Get(inx, out object ob))
					{
						StuTea _Teacher = (StuTea)ob;

						if (this.SortAllTeacher.Find(_Teacher.ID.ToString(), out ob))
						{
							StuTea _Tea = (StuTea)ob;
							bsGrMem.GetKey(inx, out string sKey);
					
							if (_Tea.BaseStatus != BaseStatus.Deleted)
							{
								this.SortTeacherGrMember.Insert(sKey.ToString(), _Tea);
							}
						}
					}
				}
			}
		}

		// fill teacher course member into cache
		private void Fill_SortTeacherGrCourse()
		{
			// Teacher version of Fill_SortStudentGrCourse. Rows are resolved to the shared objects
			// in SortTeacherGroup, loading that table first if it is empty.
			if (this.SortTeacherGrCourse.Count == 0)
			{
				BinSort BsCourGroupMem = new BinSort();
			   
				this.LessonDb._ReadAllCourseGroupMember(BsCourGroupMem, StuTeaRecordType.Teacher);

				if (this.SortTeacherGroup.Count == 0)
				{
					this.LessonDb._ReadStuTeaGroup(this.SortTeacherGroup, StuTeaRecordType.Teacher);
				}
				for (int row = 0; row < BsCourGroupMem.Count; row++)
				{
					if (BsCourGroupMem.Get(row, out object ob))
					{
						StuTeaGroup pGroupMem = (StuTeaGroup)ob;

						if (this.SortTeacherGroup.Find(pGroupMem.ID.ToString(), out ob))
						{
							StuTeaGroup pGroup = (StuTeaGroup)ob;

							BsCourGroupMem.GetKey(row, out string key);
							this.SortTeacherGrCourse.Insert(key.ToString(), pGroup);
						}
					}
				}
			}
		}
		
		// fill lesson information
		private void FillLessonInformation(ArrayList ArLi)
		{									   
			// Teacher-in-lesson rows load once and are indexed by lesson ID. InsertLesson empties
			// ArTeacherInLesson, so the next call here reloads them.
			if (this.ArTeacherInLesson.Count == 0)
			{
				this.LessonDb._ReadAllStuTeaInLesson(this.ArTeacherInLesson, StuTeaRecordType.Teacher);	   // add all teacher in lesson cache

				this.SortTeacherInLesson = new BinSort();
				for (int i = 0; i < this.ArTeacherInLesson.Count; i++)
				{
					StuTeaInLesson sLesson = (StuTeaInLesson)this.ArTeacherInLesson[i];

					this.SortTeacherInLesson.Insert(sLesson.LessonID.ToString(), sLesson);
				}
			}

			// For each lesson, rows with its ID are walked forward from Find's index until the
			// lesson ID changes. Each row is added to lesson.TeacherInLesson as a new
			// StuTeaInLesson built from the cached row.
			for (int i = 0; i < ArLi.Count; i++)
			{
				Lesson lesson = (Lesson)ArLi[i];

				this.SortTeacherInLesson.Find(lesson.ID.ToString(), out int Index);

				while (this.SortTeacherInLesson.Get(Index, out object ob))
				{
					StuTeaInLesson stuTea = (StuTeaInLesson)ob;

					if (stuTea.LessonID != lesson.ID)
					{
						break;
					}
					lesson.TeacherInLesson.Add(new StuTeaInLesson(stuTea));			   
					Index++;																   
				}
			}
		}

		// find all student in course via ( course member and group member of course )
		private bool FindAllStudentInCourse(long CourseID, ArrayList ArLi)
		{
			// Students come from the course's student groups first and from direct course
			// membership last. Every source appends to ArLi, which may already hold entries.
			ArrayList pArStudentGroup = new ArrayList();

			ReadCourseGroupMember(CourseID, pArStudentGroup, StuTeaRecordType.Student);

			for (int inx = 0; inx < pArStudentGroup.Count; inx++)
			{
				StuTeaGroup pGroup = (StuTeaGroup)pArStudentGroup[inx];

				// Passing true loads SortStudentGrMember if it is empty.
				ReadStuTeaGroupMember(pGroup.ID, ArLi, StuTeaRecordType.Student, true);
			}

			ReadCourseStuTea(CourseID, ArLi, StuTeaRecordType.Student);

			// Duplicates are removed walking backwards, so the last occurrence of each ID stays.
			// Example: [A via group, B via group, A direct] keeps A at index 2, keeps B, and
			// removes index 0, giving [B, A]. The backward walk also keeps RemoveAt from shifting
			// entries not yet visited.
			BinSort binSort = new BinSort();

			for (int inx = ArLi.Count - 1; inx >= 0; inx--)
			{
				StuTea _stu = (StuTea)ArLi[inx];

				if (binSort.Find(_stu.ID.ToString(), out int _Index))
				{
					ArLi.RemoveAt(inx);
				}
				else
				{
					binSort.Insert(_stu.ID.ToString(), _stu);
				}
			}
			// Always returns true, whatever the lookups found.
			return true;
		}

		// remove locked lesson
		private void RemoveLockedLesson(ArrayList ArLesson)
		{
			// Walks backwards so that RemoveAt(i) shifts only entries already visited.
			for (int i = ArLesson.Count - 1; i >= 0; i--)
			{
				Lesson lesson = (Lesson)ArLesson[i];

				// A lesson dated before today is dropped. The plain string comparison follows date
				// order only if lesson.Date uses the same format as Cst.DateString.
				if (String.Compare(lesson.Date, Cst.DateString(System.DateTime.Now)) < 0)
				{
					ArLesson.RemoveAt(i);
				}
				else
				{
					// A lesson where any teacher row has a non-blank TimeFrom is dropped as well.
					// The break stops after one removal so index i is not removed twice. This
					// needs TeacherInLesson filled beforehand, as ReadCourseLesson does.
					for (int j = 0; j < lesson.TeacherInLesson.Count; j++)
					{
						StuTeaInLesson ti = (StuTeaInLesson)lesson.TeacherInLesson[j];

						if (ti.TimeFrom.Trim().Length > 0)
						{
							ArLesson.RemoveAt(i);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reloads every period into SortTempPeriod keyed by period ID, clearing earlier entries
		/// first.
		/// </summary>
		private void ReadSortTempPeriod()
		{			
			ArrayList ArPeriod = new ArrayList();			
			this.SortTempPeriod.Clear();

			this.LessonDb.ReadPeriod(ArPeriod);

			for (int inx = 0; inx < ArPeriod.Count; inx++)
			{
				Period _per = (Period)ArPeriod[inx];
								   
				this.SortTempPeriod.Insert(_per.ID.ToString(), _per);
			}
		}

		// true : period closed
		private bool IsClosedPeriod(long PeriodID)
		{
			// Periods load on the first check after a clear, and ClearTempPeriod forces that
			// reload. A period ID that is not found counts as open, so the method returns false.
			if (this.SortTempPeriod.Count == 0)
			{
				ReadSortTempPeriod();
			}
			if (!this.SortTempPeriod.Find(PeriodID.ToString(), out object ob))
			{
				return false;
			}
			Period _Per = (Period)ob;
		
			return _Per.Closed;
		}

		// update all course teacher members ( teacher course member and teacher group member of course )
		private bool UpdateCourseTeachers(long CourseID)
		{
			// Rebuilds the Teachers list of a cached course from its direct teacher members plus
			// the members of its non-deleted teacher groups. It reads SortTeacherCourseMem,
			// SortTeacherGrCourse and SortTeacherGrMember as they stand without loading them, so
			// callers fill them first. A course not in SortAllCourse is left untouched, and true
			// is returned either way.
			if (this.SortAllCourse.Find(CourseID.ToString(), out object ob))
			{
				Course _course = (Course)ob;						

				_course.Teachers.Clear();

				// find teacher course member
				this.SortTeacherCourseMem.Find(CourseID.ToString(), out int inx);
				while (this.SortTeacherCourseMem.GetKey(inx, out string key))
				{
					if (String.Compare(key, CourseID.ToString()) != 0)
					{
						break;
					}
					// Contains skips an object already in the list, so a teacher reached both
					// directly and through a group is added once when the same cached object turns
					// up.
					if (this.SortTeacherCourseMem.Get(inx, out ob) && !_course.Teachers.Contains(ob))
					{
						_course.Teachers.Add(ob);
					}
					inx++;
				}

				// find teacher group member of course
				this.SortTeacherGrCourse.Find(CourseID.ToString(), out int index);
				while (this.SortTeacherGrCourse.GetKey(index, out string key))
				{
					if (string.Compare(key, CourseID.ToString()) != 0)
					{
						break;
					}
					if (this.SortTeacherGrCourse.Get(index, out ob))
					{
						StuTeaGroup pGroup = (StuTeaGroup)ob;

						// The index must be advanced before continue, because continue skips the
						// index++ at the end of the loop. Without it the loop would stay on this
						// group forever.
						if (pGroup.BaseStatus == BaseStatus.Deleted)
						{
							index++;
							continue;
						}
						// inx and key are reused for the inner walk over this group's members,
						// which are keyed by group ID.
						this.SortTeacherGrMember.Find(pGroup.ID.ToString(), out inx);

						while (this.SortTeacherGrMember.GetKey(inx, out key))
						{
							if (string.Compare(key, pGroup.ID.ToString()) != 0)
							{
								break;
							}
							if (this.SortTeacherGrMember.Get(inx, out ob) && !_course.Teachers.Contains(ob))
							{
								_course.Teachers.Add(ob);
							}
							inx++;
						}
					}
					index++;
				}
			}
			return true;
		}

		// ClearAll
		public void ClearAll()
		{
			// Empties every cache except SortAllCourse, so the next reader reloads from the
			// database. Resetting gLastCourseMember_CourseID makes InsertLesson rebuild its
			// student list.
			this.ArTeacherInLesson.Clear();													   
			this.ArLastCourseMember.Clear();	
		
			this.SortTeacherInLesson.Clear();												   
			this.SortAllTeacher.Clear();										   										   
			this.SortAllStudent.Clear();														   
			this.SortStudentGroup.Clear();														   
			this.SortTeacherGroup.Clear();											   
	 
			this.SortStudentLogin.Clear();
			this.SortTeacherLogin.Clear();
	 
			this.SortStudentGrMember.Clear();													   
			this.SortTeacherGrMember.Clear();												   
			this.SortStudentGrCourse.Clear();												   
			this.SortTeacherGrCourse.Clear();												   
	 
			this.SortStudentCourseMem.Clear();												   
			this.SortTeacherCourseMem.Clear();												   									   
			this.SortTempPeriod.Clear();													   
	 
			this.gLastCourseMember_CourseID = -1;																								   
		}

		// clears temporary period
		public void ClearTempPeriod()
		{
			// Makes IsClosedPeriod reload the periods on its next call.
			this.SortTempPeriod.Clear();
		}

		// read all lessons of a period
		public bool ReadLesson(long PeriodID, ArrayList ArLi)
		{
			bool RtCode;

			// The database result is returned, and teacher rows are attached to whatever lessons
			// ArLi holds regardless of that result.
			RtCode = this.LessonDb._ReadLesson(PeriodID, ArLi);		   
			FillLessonInformation(ArLi);
			return RtCode;
		}

		// reread a lesson
		public bool RefreshLesson(Lesson pLesson)
		{
			// Goes straight to the database and attaches no teacher-in-lesson rows.
			return this.LessonDb._ReadLesson(pLesson);
		}

		// read course lesson
		public bool ReadCourseLesson(long CourseID, ArrayList ArLi)
		{
			bool RtCode;

			RtCode = this.LessonDb._ReadCourseLesson(CourseID, ArLi);
			FillLessonInformation(ArLi);

			return RtCode;
		}

		// read course all student
		public bool ReadCourseAllStudent(long CourseID, ArrayList ArLi)
		{
			// Students are appended to ArLi and deduplicated together with anything it already
			// held. The result is always true.
			FindAllStudentInCourse(CourseID, ArLi);						   
			return true;																	   
		}

		// read course
		public bool ReadCourse(long PeriodID, ArrayList ArLi)
		{
			bool RtCode;
			BinSort BinSortTea = new BinSort();

			// SortAllCourse is replaced by the courses of this period, so course lookups in the
			// other methods find only these.
			this.SortAllCourse.Clear();

			RtCode = this.LessonDb._ReadCourse(PeriodID, ArLi);			   
	  
			for (int inx = 0; inx < ArLi.Count; inx++)
			{
				Course _course = (Course)ArLi[inx];
				this.SortAllCourse.Insert(_course.ID.ToString(), _course);
			}

			// BinSortTea holds course-teacher rows keyed by course ID. Each row's teacher is
			// resolved in SortAllTeacher so the course gets the shared teacher object; deleted or
			// unknown teachers are skipped.
			this.LessonDb._ReadAllCourseTeacher(BinSortTea);

			// The teacher table must be loaded before the loop below resolves teachers against it.
			if (this.SortAllTeacher.Count == 0)
			{
				ReadAllTeacher();
			}

			for (int inx = 0; inx < ArLi.Count; inx++)
			{
				Course _course = (Course)ArLi[inx];
				BinSortTea.Find(_course.ID.ToString(), out int index);

				// Walks this course's rows forward from Find's index until the key no longer
				// equals the course ID.
				while (BinSortTea.GetKey(index, out string key))
				{
					if (String.Compare(key, _course.ID.ToString()) != 0)
					{
						break;
					}

					if (BinSortTea.Get(index, out object ob))
					{
						StuTea pTea = (StuTea)ob;

						if (this.SortAllTeacher.Find(pTea.ID.ToString(), out ob))
						{

							StuTea pAllTea = (StuTea)ob;

							if (pAllTea.BaseStatus != BaseStatus.Deleted)
							{
								_course.Teachers.Add(pAllTea);
							}
						}
					}
					index++;
				}
			}
			return RtCode;
		}

		// read course student 
		public bool ReadCourseStuTea(long CourseID, ArrayList ArLi, StuTeaRecordType RecordType)
		{
			// Index reused by the final walk over the entries under CourseID, which are appended
			// to ArLi without clearing it.
			int index;

			if (RecordType == StuTeaRecordType.Student)
			{
				// The full student course-member table is built once from the database, keyed by
				// course ID and holding shared, non-deleted student objects.
				if (this.SortStudentCourseMem.Count == 0)
				{
					if (this.SortAllStudent.Count == 0)
					{
						ReadAllStudent();
					}

					BinSort BsCourMem = new BinSort();

					this.LessonDb._ReadAllCourseStuTea(BsCourMem, RecordType);

					if (BsCourMem.Count > 0)
					{
						for (int inx = 0; inx < BsCourMem.Count; inx++)
						{
							if (BsCourMem.Get(inx, out object ob))
							{
								StuTea pStuTea = (StuTea)ob;

								if (this.SortAllStudent.Find(pStuTea.ID.ToString(), out ob))
								{
									StuTea pStu = (StuTea)ob;

									BsCourMem.GetKey(inx, out string key);
									if (pStu.BaseStatus != BaseStatus.Deleted)
									{
										this.SortStudentCourseMem.Insert(key.ToString(), pStu);
									}
								}
							}
						}
					}
				}
				this.SortStudentCourseMem.Find(CourseID.ToString(), out index);
				while (this.SortStudentCourseMem.GetKey(index, out string key))
				{
					if (string.Compare(key, CourseID.ToString()) != 0)
					{
						break;
					}
					if (this.SortStudentCourseMem.Get(index, out object ob))
					{
						ArLi.Add(ob);
					}
					index++;
				}
			}
			else
			{
				// Teacher counterpart: the full teacher course-member table is built once,
				// resolving each row against SortAllTeacher and skipping deleted teachers.
				if (this.SortTeacherCourseMem.Count == 0)
				{
					if (this.SortAllTeacher.Count == 0)
					{	
						ReadAllTeacher();
					}

					BinSort BsCourMem = new BinSort();

					this.LessonDb._ReadAllCourseStuTea(BsCourMem, RecordType);
					if (BsCourMem.Count > 0)
					{
						for (int inx = 0; inx < BsCourMem.Count; inx++)
						{
							if (BsCourMem.Get(inx, out object ob))
							{
								StuTea pStuTea = (StuTea)ob;

								if (this.SortAllTeacher.Find(pStuTea.ID.ToString(), out ob))
								{
									StuTea pTea = (StuTea)ob;
									BsCourMem.GetKey(inx, out string key);

									if (pTea.BaseStatus != BaseStatus.Deleted)
									{
										this.SortTeacherCourseMem.Insert(key.ToString(), pTea);
									}
								}
							}
						}
					}
				}
				this.SortTeacherCourseMem.Find(CourseID.ToString(), out index);
				while (this.SortTeacherCourseMem.GetKey(index, out string key))
				{
					if (string.Compare(key, CourseID.ToString()) != 0)
					{
						break;
					}
					if (this.SortTeacherCourseMem.Get(index, out object ob))
					{
						ArLi.Add(ob);
					}
					index++;
				}
			}
			return true;
		}

		// read student or teacher from cache
		public bool ReadStuTea(ArrayList ArLi, StuTeaRecordType RecordType)
		{
			// Appends the non-deleted people of the requested type in table order, loading the
			// table first if it is empty. ArLi is not cleared.
			if (RecordType == StuTeaRecordType.Student)
			{
				if (this.SortAllStudent.Count == 0)
				{
					ReadAllStudent();
				}
				for (int inx = 0; inx < this.SortAllStudent.Count; inx++)
				{
					if (this.SortAllStudent.Get(inx, out object ob))
					{
						StuTea pSt = (StuTea)ob;

						if (pSt.BaseStatus != BaseStatus.Deleted)
						{
							ArLi.Add((object)pSt);
						}
					}
				}
			}
			else
			{
				if (this.SortAllTeacher.Count == 0)
				{
					ReadAllTeacher();
				}
				for (int inx = 0; inx < this.SortAllTeacher.Count; inx++)
				{
					if (this.SortAllTeacher.Get(inx, out object ob))
					{
						StuTea pTea = (StuTea)ob;
						if (pTea.BaseStatus != BaseStatus.Deleted)
						{
							ArLi.Add((object)pTea);
						}
					}
				}
			}
			return true;
		}

		// read student or teacher group from cache
		public bool ReadStuTeaGroup(ArrayList ArLi, StuTeaRecordType RecordType)
		{
			// Appends the non-deleted groups of the requested type, loading the group table first
			// if it is empty. ArLi is not cleared.
			if (RecordType == StuTeaRecordType.Student)
			{
				if (this.SortStudentGroup.Count == 0)
				{
					this.LessonDb._ReadStuTeaGroup(this.SortStudentGroup, RecordType);
				}

				for (int inx = 0; inx < this.SortStudentGroup.Count; inx++)
				{
					if (this.SortStudentGroup.Get(inx, out object ob))
					{
						StuTeaGroup pGroup = (StuTeaGroup)ob;

					if (pGroup.BaseStatus != BaseStatus.Deleted)
						{
							ArLi.Add(ob);
						}
					}
				}
			}
			else
			{
				if (this.SortTeacherGroup.Count == 0)
				{
					this.LessonDb._ReadStuTeaGroup(this.SortTeacherGroup, RecordType);
				}
				for (int inx = 0; inx < this.SortTeacherGroup.Count; inx++)
				{
					if (this.SortTeacherGroup.Get(inx, out object ob))
					{
						StuTeaGroup pGroup = (StuTeaGroup)ob;
						if (pGroup.BaseStatus != BaseStatus.Deleted)
						{
							ArLi.Add(ob);
						}
					}
				}
			}
			return true;
		}

		// read student or teacher groups of a course from cache
		public bool ReadCourseGroupMember(long CourseID, ArrayList ArLi, StuTeaRecordType RecordType)
		{
			// The course-group table is built if empty, then every group under CourseID is
			// appended. No status filter is applied here, so groups marked Deleted are included.
			if (RecordType == StuTeaRecordType.Student)
			{
				Fill_SortStudentGrCourse();					  

				this.SortStudentGrCourse.Find(CourseID.ToString(), out int index);

				while (this.SortStudentGrCourse.GetKey(index, out string key))
				{
					if (string.Compare(key, CourseID.ToString()) != 0)
					{
						break;
					}
					if (this.SortStudentGrCourse.Get(index, out object ob))
					{
						ArLi.Add(ob);
					}
					index++;
				}
			}
			else
			{
				Fill_SortTeacherGrCourse();					  

				this.SortTeacherGrCourse.Find(CourseID.ToString(), out int index);

				while (this.SortTeacherGrCourse.GetKey(index, out string key))
				{
					if (string.Compare(key, CourseID.ToString()) != 0)
					{
						break;
					}
					if (this.SortTeacherGrCourse.Get(index, out object ob))
					{
						ArLi.Add(ob);
					}
					index++;
				}
			}
			return true;
		}

		// read group member
		public bool ReadStuTeaGroupMember(long GroupID, ArrayList ArLi, StuTeaRecordType RecordType, bool DoFillMember)
		{
			// With DoFillMember false the member table is read as it stands, which yields nothing
			// for the group if the table was never filled.
			if (RecordType == StuTeaRecordType.Student)
			{
				if (DoFillMember)
				{
					Fill_SortStudentGrMember();								   
				}
				this.SortStudentGrMember.Find(GroupID.ToString(), out int index);

				while (this.SortStudentGrMember.GetKey(index, out string key))
				{
					if (string.Compare(key, GroupID.ToString()) != 0)
					{
						break;
					}
					if (this.SortStudentGrMember.Get(index, out object ob))
					{
						ArLi.Add(ob);
					}
					index++;
				}
			}
			else
			{
				if (DoFillMember)
				{					
					Fill_SortTeacherGrMember();
				}
				this.SortTeacherGrMember.Find(GroupID.ToString(), out int index);

				while (this.SortTeacherGrMember.GetKey(index, out string key))
				{
					if (string.Compare(key, GroupID.ToString()) != 0)
					{
						break;
					}
					if (this.SortTeacherGrMember.Get(index, out object ob))
					{
						ArLi.Add(ob);
					}
					index++;
				}
			}
			return true;
		}

		// Find Student
		public bool FindStudent(long ID, out StuTea Student)
		{
			// Looks only in the cache and never loads it. When the student is not found, Student
			// is set to a new empty StuTea and false is returned.
			if (this.SortAllStudent.Find(ID.ToString(), out object ob))
			{
				Student = (StuTea)ob;
				return true;
			}
			else
			{
				Student = new StuTea();
				return false;
			}
		}

		// Find Teacher
		public bool FindTeacher(long ID, out StuTea Teacher)
		{
			// Looks only in the cache and never loads it. When the teacher is not found, Teacher
			// is set to a new empty StuTea and false is returned.
			if (this.SortAllTeacher.Find(ID.ToString(), out object ob))
			{
				Teacher = (StuTea)ob;
				return true;
			}
			else
			{
				Teacher = new StuTea();
				return false;
			}
		}

		// CommitTransAction
		public bool CommitTransAction()
		{
			// Ends the transaction that InsertLesson opens. OUTVAL is discarded and only the
			// boolean result is returned.
			return this.LessonDb.CommitTransAction(out int OUTVAL);
		}

	  
		// insert Lesson
		public bool InsertLesson(Lesson pLesson)
		{
			// Emptying both teacher-in-lesson structures makes the next FillLessonInformation read
			// teacher rows from the database again.
			this.ArTeacherInLesson.Clear();
			this.SortTeacherInLesson.Clear();

			// The course's students are recomputed only when the course differs from the previous
			// call. Example: inserting three lessons of course 12 in a row reads the students once
			// and reuses ArLastCourseMember twice.
			if (pLesson.CourseID != this.gLastCourseMember_CourseID)
			{
				this.gLastCourseMember_CourseID = pLesson.CourseID;
				this.ArLastCourseMember.Clear();

				FindAllStudentInCourse(this.gLastCourseMember_CourseID, this.ArLastCourseMember);
			}
			// The transaction is opened here and left open; the caller ends it with
			// CommitTransAction.
			this.LessonDb.BeginTransAction();

			return this.LessonDb._InsertLesson(pLesson, this.ArLastCourseMember);
		}

		// insert StudentCourse
		public bool InsertStudentCourse(long CourseID, ArrayList pArStudent, ArrayList pArStudentGroup, ArrayList pArOldClass, ArrayList pArLesson)
		{
			bool _Bool;

			// old course student / group member
			ArrayList ArOldGroupMem = new ArrayList();

			// The new member set is the members of the given groups plus the given students. Group
			// members are read from SortStudentGrMember without loading it, then deduplicated by
			// ID, keeping the last occurrence.
			for (int inx = 0; inx < pArStudentGroup.Count; inx++)
			{
				StuTeaGroup pGroup = (StuTeaGroup)pArStudentGroup[inx];				   

				ReadStuTeaGroupMember(pGroup.ID, ArOldGroupMem, StuTeaRecordType.Student, false);
			}
			for (int inx = 0; inx < pArStudent.Count; inx++)
			{
				StuTea pStudent = (StuTea)pArStudent[inx];

				ArOldGroupMem.Add(pStudent);
			}

			BinSort _BinSort = new BinSort();						   

			for (int inx = ArOldGroupMem.Count - 1; inx >= 0; inx--)
			{
				StuTea pStude = (StuTea)ArOldGroupMem[inx];

				if (_BinSort.Find(pStude.ID.ToString(), out int _Index))
				{
					ArOldGroupMem.RemoveAt(inx);
				}
				else
				{
					_BinSort.Insert(pStude.ID.ToString(), pStude);
				}
			}

			#region
			// Each new member also found in pArOldClass is removed from both lists. That leaves
			// ArOldGroupMem with the added students and pArOldClass with the removed ones.
			// Example: old [1, 2] and new [2, 3] give added [3] and removed [1]. pArOldClass
			// belongs to the caller and is changed in place, and only its first matching entry is
			// removed.
			for (int inx = ArOldGroupMem.Count - 1; inx >= 0; inx--)
			{
				StuTea pStu = (StuTea)ArOldGroupMem[inx];						
				_Bool = false;

				for (int i = 0; i < pArOldClass.Count; i++)
				{
					StuTea pStuTea = (StuTea)pArOldClass[i];

					if (pStu.ID == pStuTea.ID)
					{
						pArOldClass.RemoveAt(i);
						_Bool = true;
						break;
					}
				}

				if (_Bool)
				{
					ArOldGroupMem.RemoveAt(inx);
				}
			}
			#endregion

			// Past lessons and lessons with timed teachers are dropped from the caller's
			// pArLesson, so only the remaining lessons get the membership change.
			RemoveLockedLesson(pArLesson);

			// Direct students and groups are written for the course first. Lesson and course
			// attendance are updated only when someone was added or removed.
			this.LessonDb._InsertStudentCourse(CourseID, pArStudent);				   

			// insert student group
			this.LessonDb._InsertCourseGroupMember(CourseID, pArStudentGroup);	   

			if (pArLesson.Count > 0)
			{
				if ((pArOldClass.Count > 0) || (ArOldGroupMem.Count > 0))
				{ 
					this.LessonDb._UpdateStudInLesson(pArOldClass, ArOldGroupMem, pArLesson);			   
				}
			}
			if ((pArOldClass.Count > 0) || (ArOldGroupMem.Count > 0))
			{
				this.LessonDb._UpdateStudInCourse(pArOldClass, ArOldGroupMem, CourseID);			   
			}

			// save cache ( students ) in this course
			this.SortStudentCourseMem.Remove(CourseID.ToString());
			this.gLastCourseMember_CourseID = -1;

			for (int inx = 0; inx < pArStudent.Count; inx++)
			{
				StuTea _Stu = (StuTea)pArStudent[inx];
			
				if (FindStudent(_Stu.ID, out StuTea _Stu1))
				{
					this.SortStudentCourseMem.Insert(CourseID.ToString(), _Stu1);
				}
			}			
			// Groups are resolved through SortStudentGroup, so this table keeps sharing group
			// objects with it. Groups missing there are left out.
			this.SortStudentGrCourse.Remove(CourseID.ToString());

			for (int inx = 0; inx < pArStudentGroup.Count; inx++)
			{
				StuTeaGroup pGroup = (StuTeaGroup)pArStudentGroup[inx];		   
				if (this.SortStudentGroup.Find(pGroup.ID.ToString(), out object ob))
				{
					StuTeaGroup _Group = (StuTeaGroup)ob;

					this.SortStudentGrCourse.Insert(CourseID.ToString(), _Group);
				}
			}
			return true;
		}

		// insert teacher in course
		public bool InsertTeacherCourse(long CourseID, ArrayList pArTeacher, ArrayList pArTeacherGroup)
		{										   
			// Writes direct teachers and teacher groups to the database, then replaces this
			// course's entries in the teacher member and group-of-course caches with cached
			// objects.
			this.LessonDb._InsertTeacherInCourse(CourseID, pArTeacher);			   
			 
			this.LessonDb._InsertTeacherGroupInCourse(CourseID, pArTeacherGroup);		   

			#region // save cache
			this.SortTeacherCourseMem.Remove(CourseID.ToString());

			for (int inx = 0; inx < pArTeacher.Count; inx++)
			{
				StuTea pTeacher = (StuTea)pArTeacher[inx];
			
				if (FindTeacher(pTeacher.ID, out StuTea Tea))
				{
					this.SortTeacherCourseMem.Insert(CourseID.ToString(), Tea);
				}
			}
		
			this.SortTeacherGrCourse.Remove(CourseID.ToString());
			for (int inx = 0; inx < pArTeacherGroup.Count; inx++)
			{
				StuTeaGroup pGroup = (StuTeaGroup)pArTeacherGroup[inx];
				if (this.SortTeacherGroup.Find(pGroup.ID.ToString(), out object ob))
				{
					StuTeaGroup Gro = (StuTeaGroup)ob;
					this.SortTeacherGrCourse.Insert(CourseID.ToString(), Gro);
				}
			}
			#endregion
		
			// When the course belongs to the loaded period, its Teachers list is rebuilt from the
			// updated caches and written back. UpdateCourseTeachers does not load
			// SortTeacherGrMember, so group members count only if that table was filled earlier.
			if (this.SortAllCourse.Find(CourseID.ToString(), out object obCourse))
			{
				Course _Course = (Course)obCourse;

				UpdateCourseTeachers(CourseID);							   

				this.LessonDb._UpdateTeacInCourse(_Course.Teachers, CourseID);
			}
			return true;
		}

		// insert group member ( student or teacher )
		public bool InsertStuTeaGroupMember(long GroupID, ArrayList ArLi, StuTeaRecordType RecordType)
		{
			bool _Bool;

			if (RecordType == StuTeaRecordType.Student)
			{
				#region

				ArrayList pCourseID = new ArrayList();
				ArrayList pArFind = new ArrayList();
				ArrayList ArOld = new ArrayList();
				ArrayList ArLesson = new ArrayList();

				// Both tables are loaded before the scan below, which reads group-course pairs and
				// the group's current members.
				Fill_SortStudentGrCourse();							
				Fill_SortStudentGrMember();

				// courses of this student group
				for (int inx = 0; inx < this.SortStudentGrCourse.Count; inx++)
				{
					// Scans every group-course entry for this group. It keeps the course IDs whose
					// course is in SortAllCourse and whose period is not closed, so courses of
					// other periods get no update.
					this.SortStudentGrCourse.Get(inx, out object ob);
					StuTeaGroup stuTeaGroup = (StuTeaGroup)ob;

					if (stuTeaGroup.ID == GroupID)
					{
						this.SortStudentGrCourse.GetKey(inx, out string key);

						if (this.SortAllCourse.Find(key, out ob))
						{
							Course course = (Course)ob;

							if (!IsClosedPeriod(course.PeriodID))
							{
								pCourseID.Add(key);
							}
						}
					}
				}
				// old member
				if (this.SortStudentGrMember.Find(GroupID.ToString(), out int OldMemberIndex))
				{
					// The old members are the entries under this group ID, read before the cache
					// is replaced further down.
					while (this.SortStudentGrMember.GetKey(OldMemberIndex, out string key))
					{
						if (Convert.ToInt32(key) != GroupID)
						{
							break;
						}
						if (this.SortStudentGrMember.Get(OldMemberIndex, out object ob))
						{
							ArOld.Add(ob);
						}
						OldMemberIndex++;
					}
				}


				// ArrayList.Clone is shallow, so removing matched entries from pArFind leaves ArLi
				// unchanged.
				pArFind = (ArrayList)ArLi.Clone();

				// Matching IDs are removed from both lists, leaving pArFind with added members and
				// ArOld with removed ones. Example: old [5, 6] and new [6, 7] leave pArFind [7]
				// and ArOld [5].
				for (int inx = pArFind.Count - 1; inx >= 0; inx--)
				{
					StuTea pStudent = (StuTea)pArFind[inx];

					_Bool = false;

					for (int i = 0; i < ArOld.Count; i++)
					{
						StuTea pStudentOld = (StuTea)ArOld[i];

						if (pStudent.ID == pStudentOld.ID)
						{
							ArOld.RemoveAt(i);
							_Bool = true;
							break;
						}
					}

					if (_Bool)
					{
						pArFind.RemoveAt(inx);
					}
				}

				// added members can join lesson
				for (int inx = 0; inx < pCourseID.Count; inx++)
				{
					// For each open course, lessons are read with their teacher rows so
					// RemoveLockedLesson can see timed teachers. Lessons and course attendance are
					// then updated, each in its own transaction, with the same added and removed
					// lists for every course.
					string key = (string)pCourseID[inx];

					ArLesson.Clear();

					// The key string is parsed with Convert.ToInt32 and then widened to long.
					long CourseID = Convert.ToInt32(key);

					// read all lesson of this course
					ReadCourseLesson(CourseID, ArLesson);
					RemoveLockedLesson(ArLesson);

					if (ArLesson.Count > 0)
					{ 
						if ((ArOld.Count > 0) || (pArFind.Count > 0))
						{
							this.LessonDb.BeginTransAction();
							this.LessonDb._UpdateStudInLesson(ArOld, pArFind, ArLesson);			   // update student and lesson'

							this.LessonDb.CommitTransAction(out int OUTVAL);
						}
					}

					if ((ArOld.Count > 0) || (pArFind.Count > 0))
					{
						this.LessonDb.BeginTransAction();
						this.LessonDb._UpdateStudInCourse(ArOld, pArFind, CourseID);

						this.LessonDb.CommitTransAction(out int OUTVAL);
					}
				}

				// update group member cache
				this.SortStudentGrMember.Remove(GroupID.ToString());
				// The last-course student list is invalidated because course memberships may have
				// changed. The group's cached members are then rebuilt from ArLi through
				// FindStudent, which skips students not in the cache.
				this.gLastCourseMember_CourseID = -1;

				for (int inx = 0; inx < ArLi.Count; inx++)
				{
					StuTea stuTea = (StuTea)ArLi[inx];

					if (FindStudent(stuTea.ID, out StuTea _Stu))
					{
						this.SortStudentGrMember.Insert(GroupID.ToString(), _Stu);
					}
				}
				#endregion
			}
			else
			{
				// The teacher branch replaces the group's cached members before the course
				// updates, so UpdateCourseTeachers sees the new members.
				Fill_SortTeacherGrMember();
				this.SortTeacherGrMember.Remove(GroupID.ToString());

				for (int inx = 0; inx < ArLi.Count; inx++)
				{
					StuTea _tea = (StuTea)ArLi[inx];

					if (FindTeacher(_tea.ID, out StuTea _tea1))
					{
						this.SortTeacherGrMember.Insert(GroupID.ToString(), _tea1);
					}
				}

				#region
				// Collects the courses this teacher group is assigned to that are in SortAllCourse
				// and whose period is not closed.
				ArrayList pCourseID = new ArrayList();
				Fill_SortTeacherGrCourse();							
				Fill_SortTeacherGrMember();

				// course of this 
				for (int inx = 0; inx < this.SortTeacherGrCourse.Count; inx++)
				{
					this.SortTeacherGrCourse.Get(inx, out object ob);

					StuTeaGroup _group = (StuTeaGroup)ob;

					if (_group.ID == GroupID)
					{
						this.SortTeacherGrCourse.GetKey(inx, out string key);

						if (this.SortAllCourse.Find(key, out ob))
						{
							Course _course = (Course)ob;			   

							if (!IsClosedPeriod(_course.PeriodID))
							{
								pCourseID.Add(key);
							}
						}
					}
				}	   

				// For each such course, Teachers is recomputed from the caches and written in its
				// own transaction.
				for (int inx = 0; inx < pCourseID.Count; inx++)
				{
					string key = (string)pCourseID[inx];

					long CourseID = Convert.ToInt32(key);

					if (this.SortAllCourse.Find(CourseID.ToString(), out object ob))
					{
						Course _course = (Course)ob;
					
						UpdateCourseTeachers(CourseID);

						this.LessonDb.BeginTransAction();
						this.LessonDb._UpdateTeacInCourse(_course.Teachers, CourseID);

						this.LessonDb.CommitTransAction(out int OUTVAL);
					}
				}
				#endregion
			}
		 
			// The group membership itself is written last, in a separate transaction, for both
			// types. Its result is returned; the commit result is not.
			this.LessonDb.BeginTransAction();
			bool RtCode = this.LessonDb._InsertStuTeaGroupMember(GroupID, ArLi, RecordType);

			this.LessonDb.CommitTransAction(out int INTVAL);

			return RtCode;
		}

		// insert student or teacher 
		public bool InsertStuTea(StuTea StuTea, StuTeaRecordType RecordType)
		{						   
			// The status is saved before the write, and every branch below tests that saved value.
			BaseStatus OldStatus = StuTea.BaseStatus;
			bool RtCode = this.LessonDb._InsertStuTea(StuTea, RecordType);

			if (RecordType == StuTeaRecordType.Student)
			{
				// The login cache for this student is rebuilt from the com and win names on the
				// object. The new entries carry ID 0.
				this.SortStudentLogin.Remove(StuTea.ID.ToString());				   

				#region
				if (StuTea.ComLoginName.Trim().Length > 0)
				{
					StuTeaLogin StudLogin = new StuTeaLogin
					{
						ID = 0,
						StuTeaID = StuTea.ID,
						LoginName = StuTea.ComLoginName,
						LoginType = Cst.GetLoginTypeComm()
					};
					this.SortStudentLogin.Insert(StuTea.ID.ToString(), StudLogin);
				}

				if (StuTea.WinLoginName.Trim().Length > 0)
				{
					StuTeaLogin StudLogin = new StuTeaLogin
					{
						ID = 0,
						StuTeaID = StuTea.ID,
						LoginName = StuTea.WinLoginName,
						LoginType = Cst.GetLoginTypeWinn()
					};

					this.SortStudentLogin.Insert(StuTea.ID.ToString(), StudLogin);
				}
				#endregion

				// put in SortStudent
				if (OldStatus == BaseStatus.New)
				{
					// For a new student, the caller's object itself goes into SortAllStudent.
					this.SortAllStudent.Insert(StuTea.ID.ToString(), StuTea);
				}

				// if deleted : remove from cache & save
				if (OldStatus == BaseStatus.Deleted)
				{
					// A deleted student is removed from lesson and course rows in the database.
					// Then every group and course membership entry with its ID is removed from the
					// caches, walking backwards so RemoveAt skips nothing.
					ArrayList ArStu = new ArrayList();													   
					ArStu.Add(StuTea);

					this.LessonDb._DeleteStudInLesson(ArStu);											   
					this.LessonDb._DeleteStudInCourse(StuTea.ID);										   

					for (int inx = this.SortStudentGrMember.Count - 1; inx >= 0; inx--)
					{
						this.SortStudentGrMember.Get(inx, out object ob);

						StuTea _stu = (StuTea)ob;

						if (_stu.ID == StuTea.ID)
						{
							this.SortStudentGrMember.RemoveAt(inx);
						}
					}

					for (int inx = this.SortStudentCourseMem.Count - 1; inx >= 0; inx--)
					{
						this.SortStudentCourseMem.Get(inx, out object ob);

						StuTea _stu = (StuTea)ob;

						if (_stu.ID == StuTea.ID)
						{
							this.SortStudentCourseMem.RemoveAt(inx);
						}
					}
				}
			}
			else
			{
				// The teacher login cache is rebuilt from the com, win and profile names on the
				// object, each entry with ID 0.
				this.SortTeacherLogin.Remove(StuTea.ID.ToString());		   

				#region
				if (StuTea.ComLoginName.Trim().Length > 0)
				{
					StuTeaLogin TeacherLogin = new StuTeaLogin
					{
						ID = 0,
						StuTeaID = StuTea.ID,
						LoginName = StuTea.ComLoginName,
						LoginType = Cst.GetLoginTypeComm()
					};

					this.SortTeacherLogin.Insert(StuTea.ID.ToString(), TeacherLogin);
				}

				if (StuTea.WinLoginName.Trim().Length > 0)
				{
					StuTeaLogin TeacherLogin = new StuTeaLogin
					{
						ID = 0,
						StuTeaID = StuTea.ID,
						LoginName = StuTea.WinLoginName,
						LoginType = Cst.GetLoginTypeWinn()
					};

					this.SortTeacherLogin.Insert(StuTea.ID.ToString(), TeacherLogin);
				}

				if (StuTea.TeacherProfile.Trim().Length > 0)
				{
					StuTeaLogin pTeaLogin = new StuTeaLogin
					{
						ID = 0,
						StuTeaID = StuTea.ID,
						LoginName = StuTea.TeacherProfile,
						LoginType = Cst.GetLoginTypeProf()
					};
					this.SortTeacherLogin.Insert(StuTea.ID.ToString(), pTeaLogin);
				}
				#endregion

				// put into cache
				if (OldStatus == BaseStatus.New)
				{
					// For a new teacher, the caller's object itself goes into SortAllTeacher.
					this.SortAllTeacher.Insert(StuTea.ID.ToString(), StuTea);
				}

				// if deleted : remove from cache & save
				if (OldStatus == BaseStatus.Deleted)
				{								  
					// For a deleted teacher only the caches change here: every group and course
					// membership entry with its ID is removed, walking backwards.
					for (int inx = this.SortTeacherGrMember.Count - 1; inx >= 0; inx--)
					{
						this.SortTeacherGrMember.Get(inx, out object ob);
						StuTea t = (StuTea)ob;

						if (t.ID == StuTea.ID)
						{
							this.SortTeacherGrMember.RemoveAt(inx);
						}
					}

					for (int inx = this.SortTeacherCourseMem.Count - 1; inx >= 0; inx--)
					{
						this.SortTeacherCourseMem.Get(inx, out object ob);
						StuTea t = (StuTea)ob;

						if (t.ID == StuTea.ID)
						{
							this.SortTeacherCourseMem.RemoveAt(inx);
						}
					}
				}
			}
			return RtCode;
		}

		// insert StuTea group 
		public bool InsertStuTeaGroup(StuTeaGroup pStuTeaGroup)
		{
			// The status is saved before the write, and the branches below test that saved value.
			BaseStatus OldStatus = pStuTeaGroup.BaseStatus;

			bool RtCode = this.LessonDb._InsertStuTeaGroup(pStuTeaGroup);	 

			if (pStuTeaGroup.RecordType == StuTeaRecordType.Student)
			{
				if (OldStatus == BaseStatus.New)
				{
					// A new group is cached as a separate StuTeaGroup filled through
					// ReplaceContent, not as the caller's object.
					StuTeaGroup pStudentTeaGroup = new StuTeaGroup();

					pStudentTeaGroup.ReplaceContent(pStuTeaGroup);				   

					this.SortStudentGroup.Insert(pStuTeaGroup.ID.ToString(), pStudentTeaGroup);
				}

				if (OldStatus == BaseStatus.Deleted)
				{
					// A deleted group loses its course assignments in the cache. Its entry in
					// SortStudentGroup stays.
					for (int inx = this.SortStudentGrCourse.Count - 1; inx >= 0; inx--)
					{
						this.SortStudentGrCourse.Get(inx, out object ob);
						StuTeaGroup pStuTea = (StuTeaGroup)ob;

						if (pStuTea.ID == pStuTeaGroup.ID)
						{
							this.SortStudentGrCourse.RemoveAt(inx);
						}
					}
				}
			}
			else
			{
				if (OldStatus == BaseStatus.New)
				{
					StuTeaGroup pTeaGroup = new StuTeaGroup();

					pTeaGroup.ReplaceContent(pStuTeaGroup);
					this.SortTeacherGroup.Insert(pStuTeaGroup.ID.ToString(), pTeaGroup);
				}

				if (OldStatus == BaseStatus.Deleted)
				{
					// A deleted teacher group loses its course assignments in the cache. Its entry
					// in SortTeacherGroup stays.
					for (int inx = this.SortTeacherGrCourse.Count - 1; inx >= 0; inx--)
					{
						this.SortTeacherGrCourse.Get(inx, out object ob);
						StuTeaGroup pStuTea = (StuTeaGroup)ob;

						if (pStuTea.ID == pStuTeaGroup.ID)
						{
							this.SortTeacherGrCourse.RemoveAt(inx);
						}
					}
				}
			}
			return RtCode;
		}

		// insert course 
		public bool InsertCourse(Course pCourse)
		{
			BaseStatus OldStatus = pCourse.BaseStatus;

			bool RtCode = this.LessonDb._InsertCourse(pCourse);			   
			// For a new course, the caller's object is added to SortAllCourse.
			if (OldStatus == BaseStatus.New)
			{
				this.SortAllCourse.Insert(pCourse.ID.ToString(), pCourse);
			}

			// Member entries for this course are dropped from both course-member caches, whatever
			// the status.
			this.SortStudentCourseMem.Remove(pCourse.ID.ToString());
			this.SortTeacherCourseMem.Remove(pCourse.ID.ToString());

			return RtCode;
		}
	}
	#endregion
}
