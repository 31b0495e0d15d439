/*
 * Keeps the Gant control's classroom rows, the course tree and the period list in step with the
 * form's in-memory ArrayLists, and provides linear lookups over those lists. ClearAndInitGant
 * rebuilds the Gant tree in a fixed order: it clears the tree, syncs group rows through
 * InitClassRoomGroup, adds one row per classroom through AddClassRoomToGant and then rebuilds the
 * course tree. The change and delete helpers then edit single rows. Rows are tied to data only
 * through UserIntegerReference, so group IDs and classroom IDs share one match space whenever
 * groups are shown. Lookups return -1, 0 or a fresh empty object on a miss, and most also return a
 * bool for success.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;

namespace ClassManager
{
	public partial class FrmMain : ClassManager.FrmBaseMain
	{
		/// <summary>
		/// Runs only while menuItem_TreeView_Hide is visible, which is the same condition
		/// AddClassRoomToGant uses to nest rooms under groups. The first pass renames the row whose
		/// integer reference equals each group's ID, or adds a new root row for that group. The
		/// second pass removes Grupping rows whose ID is no longer in ArClassRoomGroup.
		/// </summary>
		private void InitClassRoomGroup()
		{
			if(!this.menuItem_TreeView_Hide.Visible)
                return;
			Grupping l_Grupping = null;
			for(int i=0;i<ArClassRoomGroup.Count;i++)
			{
				l_Grupping = (Grupping)ArClassRoomGroup[i];
				bool Found = false;
				for(int j=0;j<axphGantX1.DataEntityList2LevTree.Count();j++)
				{
					// Stops scanning the remaining lists once an earlier list held this group's
					// row and it was renamed.
					if(Found)
						break;
					cyvoTia.IphDataList pIphDataList = axphGantX1.DataEntityList2LevTree.get_DataList(j);

					for(int k=0;k<pIphDataList.Count();k++)
					{
						cyvoTia.IphDataEntity_Tree pIphDataEntity_Tree = (cyvoTia.IphDataEntity_Tree)pIphDataList.get_Items(k);
						if(pIphDataEntity_Tree.UserIntegerReference == l_Grupping.ID)
						{
							pIphDataEntity_Tree.Text = l_Grupping.Name;
							Found= true;
							break;
						}
					}
				}
				if(!Found)
				{
					// New group rows carry the Grupping object as UserReference, and the removal
					// pass below relies on that type to tell group rows from other rows.
					cyvoTia.IphDataEntity_Tree2 pIphDataEntity_Tree2 = (cyvoTia.IphDataEntity_Tree2)axphGantX1.AddRootDataEntityTree();
					pIphDataEntity_Tree2.Text = l_Grupping.Name;
					pIphDataEntity_Tree2.UserIntegerReference = Convert.ToInt32(l_Grupping.ID);
					pIphDataEntity_Tree2.UserReference = l_Grupping;
					pIphDataEntity_Tree2.GantRow.CollisionDetect = true;
					pIphDataEntity_Tree2.GantRow.TimeItems_HasFocusRect = false;
					pIphDataEntity_Tree2.GantRow.DragEnable = true;
					// Expanding and then collapsing leaves the new group row collapsed.
					pIphDataEntity_Tree2.Expanded = true;
					pIphDataEntity_Tree2.Expanded = false;
				}
			}


			// A row survives this pass if its UserReference is null, is not a Grupping, or is a
			// Grupping whose ID matches an entry. Found is set only inside the loop over
			// ArClassRoomGroup. If ArClassRoomGroup is empty, Found stays false and every row in
			// the list is removed.
			for(int j=0;j<axphGantX1.DataEntityList2LevTree.Count();j++)
			{
				cyvoTia.IphDataList pIphDataList = axphGantX1.DataEntityList2LevTree.get_DataList(j);
				bool Found = false;
				for(int k=0;k<pIphDataList.Count();k++)
				{
					cyvoTia.IphDataEntity_Tree pIphDataEntity_Tree = (cyvoTia.IphDataEntity_Tree)pIphDataList.get_Items(k);
					Found = false;
					for(int i=0;i<ArClassRoomGroup.Count;i++)
					{
						l_Grupping = (Grupping)ArClassRoomGroup[i];
						if(pIphDataEntity_Tree.UserReference!=null)
						{
							if(pIphDataEntity_Tree.UserReference.GetType() == typeof(Grupping))
							{
								if(pIphDataEntity_Tree.UserIntegerReference == l_Grupping.ID)
								{
									Found = true;
									break;
								}
							}
							else
							{
								Found = true;
							}
						}
						else
						{
							Found = true;
						}
					}
					if(!Found)
					{
						pIphDataList.Remove((cyvoTia.IphDataEntity)pIphDataEntity_Tree);
					}
				}
			}
		}


		/// <summary>
		/// Creates the Gant row for one classroom and stores it in CR.x. When groups are in use,
		/// the room goes under the row whose integer reference equals CR.GroupNameID, and that
		/// group's root row is created on demand from ArClassRoomGroup. Otherwise the room becomes
		/// a root row of its own.
		/// </summary>
		private void AddClassRoomToGant(ClassRoom CR)
		{
			if(this.menuItem_TreeView_Hide.Visible)
			{
				cyvoTia.IphDataEntity_Tree l_RootIphDataEntity_Tree = null;
				bool Found = false;
				for(int j=0;j<this.axphGantX1.DataEntityList2LevTree.Count();j++)
				{
					if(Found)
						break;
					cyvoTia.IphDataList pIphDataList = this.axphGantX1.DataEntityList2LevTree.get_DataList(j);
					for(int k=0;k<pIphDataList.Count();k++)
					{
						l_RootIphDataEntity_Tree = (cyvoTia.IphDataEntity_Tree)pIphDataList.get_Items(k);
						// The match uses the integer reference alone, so any row whose reference
						// equals GroupNameID, whether a group row or a room row, is taken as the
						// parent.
						if(l_RootIphDataEntity_Tree.UserIntegerReference == CR.GroupNameID)
						{
							Found = true;
							break;
						}
					}
				}
				if(!Found)
				{
					// If GroupNameID names no entry in ArClassRoomGroup, the parent stays null
					// when it is passed to AddDataEntityTree.
					l_RootIphDataEntity_Tree = null;
					Grupping pGrupping = new Grupping();
					for(int j=0;j<this.ArClassRoomGroup.Count;j++)
					{
						pGrupping = (Grupping)this.ArClassRoomGroup[j];
						if(pGrupping.ID == CR.GroupNameID)
						{
							Found = true;
							break;
						}
					}
					if(Found)
					{
						cyvoTia.IphDataEntity_Tree2 l_RootIphDataEntity_Tree2 = (cyvoTia.IphDataEntity_Tree2)axphGantX1.AddRootDataEntityTree();
						l_RootIphDataEntity_Tree2.Text = pGrupping.Name;
						l_RootIphDataEntity_Tree2.UserIntegerReference = Convert.ToInt32(pGrupping.ID);
						l_RootIphDataEntity_Tree2.UserReference = pGrupping;
						l_RootIphDataEntity_Tree2.GantRow.CollisionDetect = true;
						l_RootIphDataEntity_Tree2.GantRow.TimeItems_HasFocusRect = false;
						l_RootIphDataEntity_Tree2.GantRow.DragEnable = true;
						l_RootIphDataEntity_Tree = (cyvoTia.IphDataEntity_Tree)l_RootIphDataEntity_Tree2;
					}
				}
				// Room rows set only UserIntegerReference and leave UserReference unset, which is
				// why InitClassRoomGroup's removal pass keeps them.
				cyvoTia.IphDataEntity_Tree2 pIphDataEntity_Tree2 = (cyvoTia.IphDataEntity_Tree2)axphGantX1.AddDataEntityTree(l_RootIphDataEntity_Tree);
				pIphDataEntity_Tree2.Text = CR.Name;
				pIphDataEntity_Tree2.UserIntegerReference = Convert.ToInt32(CR.ID);
				pIphDataEntity_Tree2.GantRow.CollisionDetect = true;
				pIphDataEntity_Tree2.GantRow.TimeItems_HasFocusRect = false;
				pIphDataEntity_Tree2.GantRow.DragEnable = true;
				CR.x = (cyvoTia.IphDataEntity_Tree)pIphDataEntity_Tree2;
				// Unlike new group rows, room rows are left expanded.
				pIphDataEntity_Tree2.Expanded = true;
			}
			else
			{
				cyvoTia.IphDataEntity_Tree2 pIphDataEntity_Tree2 = (cyvoTia.IphDataEntity_Tree2)axphGantX1.AddRootDataEntityTree();
				pIphDataEntity_Tree2.Text = CR.Name;
				pIphDataEntity_Tree2.UserIntegerReference = Convert.ToInt32(CR.ID);
				pIphDataEntity_Tree2.GantRow.CollisionDetect = true;
				pIphDataEntity_Tree2.GantRow.TimeItems_HasFocusRect = false;
				pIphDataEntity_Tree2.GantRow.DragEnable = true;
				CR.x = (cyvoTia.IphDataEntity_Tree)pIphDataEntity_Tree2;
			}
			
		}


        /// <summary>
        /// Renames every row in every list whose integer reference equals CR.ID and points CR.x at
        /// that row. If several rows match, CR.x ends on the last one scanned.
        /// </summary>
        private void ChangeClassRoomToGant(ClassRoom CR)
		{
			for(int j=0;j<axphGantX1.DataEntityList2LevTree.Count();j++)
			{
				cyvoTia.IphDataList pIphDataList = axphGantX1.DataEntityList2LevTree.get_DataList(j);

				for(int k=0;k<pIphDataList.Count();k++)
				{
					cyvoTia.IphDataEntity_Tree2 l_CurIphDataEntity_Tree2 = (cyvoTia.IphDataEntity_Tree2)pIphDataList.get_Items(k);
					if(l_CurIphDataEntity_Tree2.UserIntegerReference == CR.ID)
					{
						l_CurIphDataEntity_Tree2.Text = CR.Name;
						CR.x = (cyvoTia.IphDataEntity_Tree)l_CurIphDataEntity_Tree2;
					}
				}
			}
		}

        /// <summary>
        /// Deletes only the first row that matches CR.ID and returns at once, so the loop never
        /// goes on over a list whose indexes have just shifted. If no row matches, nothing happens.
        /// </summary>
        private void DeleteClassRoomToGant(ClassRoom CR)
        {
			for(int j=0;j<axphGantX1.DataEntityList2LevTree.Count();j++)
			{
				cyvoTia.IphDataList pIphDataList = axphGantX1.DataEntityList2LevTree.get_DataList(j);

				for(int k=0;k<pIphDataList.Count();k++)
				{
					cyvoTia.IphDataEntity_Tree2 l_CurIphDataEntity_Tree2 = (cyvoTia.IphDataEntity_Tree2)pIphDataList.get_Items(k);
					if(l_CurIphDataEntity_Tree2.UserIntegerReference == CR.ID)
					{
                        pIphDataList.Delete(k);
                        return;
					}
				}
			}
		}

		/// <summary>
		/// Returns the integer reference of the first selected row, scanning the lists in order. A
		/// selected group row yields the group's ID in the same way that a room row yields a room
		/// ID. ID is -1 when no row is selected.
		/// </summary>
		private bool GetSelectedClassRoomID(out Int64 ID)
		{
			ID = -1;
			for(int j=0;j<axphGantX1.DataEntityList2LevTree.Count();j++)
			{
				cyvoTia.IphDataList pIphDataList = axphGantX1.DataEntityList2LevTree.get_DataList(j);

				for(int k=0;k<pIphDataList.Count();k++)
				{
					cyvoTia.IphDataEntity_Tree2 l_CurIphDataEntity_Tree2 = (cyvoTia.IphDataEntity_Tree2)pIphDataList.get_Items(k);
					if(l_CurIphDataEntity_Tree2.Selected)
					{
						ID = l_CurIphDataEntity_Tree2.UserIntegerReference;
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Reads the Gant area's current entity. When there is none, ID is -1 and the result is
		/// false.
		/// </summary>
		private bool GetSelectLessonID(out Int64 ID)
		{
			cyvoTia.IphDataEntity_GantTime2 l_IphDataEntity_GantTime2 = (cyvoTia.IphDataEntity_GantTime2)this.axphGantX1.CurrentDataEntityGantArea();
			if(l_IphDataEntity_GantTime2!=null)
			{
				ID = l_IphDataEntity_GantTime2.UserIntegerReference;
				return true;
			}
			ID = -1;
			return false;
        }
        private void CloseEveryTing()
        {
			// Child forms are closed only when gDoClose is false.
			if(!this.gDoClose)
			{
				this.pFrmClassRoom.Close();
				this.pFrmStudent.Close();
				this.pFrmTeacher.Close();
				this.pFrmStudentGroup.Close();
				this.pFrmTeacherGroup.Close();
				this.pFrmPeriod.Close();
				this.pFrmClassRoom.Close();
				this.pFrmCourseGrupping.Close();
				this.pFrmClassRoomGrupping.Close();
				this.pFrmCourse.Close();
				this.pFrmLessonTimeMan.Close();
				this.pFrmEditStudentGroup.Close();
				this.pFrmEditTeacherGroup.Close();
			}
            // The bool flags are stored as 0 or 1 through Convert.ToInt32.
            this.ZENDAVO_UserConfig.SetUserConfigValue("FrmMainToolBarVisible","",Convert.ToInt32(this.toolBarMain.Visible));
            this.ZENDAVO_UserConfig.SetUserConfigValue("FrmMainToolShowText","", Convert.ToInt32(this.menuItemTool_HideText.Visible));
            // Any exception from clearing the tree is swallowed, so the database is still closed
            // as the last step.
            try
            {
                this.axphGantX1.ClearTree();
                System.Windows.Forms.Application.DoEvents();
            }
            catch(System.Exception)
            {
            }
            this.LessonDb.CloseDB();
        }
        /// <summary>
        /// Marks every period whose DateTo lies before today as Closed and Changed. Today and
        /// DateTo are compared as strings, so the result is correct only while the Cst.DateString
        /// output sorts in date order.
        /// </summary>
        private void UpdateClosePeriod()
        {
			bool BolChanged = false;
			Int32 j = 0;
			string CurDate = this.Cst.DateString(System.DateTime.Now);
			
			for(int i=0;i<ArPeriod.Count;i++)
			{
				Period l_Period = (Period)ArPeriod[i];
				if(String.Compare(CurDate,l_Period.DateTo) > 0)
				{
					if(!l_Period.Closed)
					{
						l_Period.Closed = true;
						l_Period.BaseStatus = BaseStatus.Changed;
						BolChanged = true;
					}
				}
			}
			// When any period changed, all periods are inserted again inside one transaction, the
			// changed ones and the unchanged ones alike.
			if(BolChanged)
			{
				this.DC.ClearTempPeriod();
				this.LessonDb.BeginTransAction();
				for(int i=0;i<ArPeriod.Count;i++)
				{
					Period l_Period = (Period)ArPeriod[i];
					this.LessonDb.InsertPeriod(l_Period);
				}
				LessonDb.CommitTransAction(out j);
			}		
        }

		/// <summary>
		/// The course menu items and the course toolbar button need at least one teacher and at
		/// least one period. If either list is empty, all of them are disabled.
		/// </summary>
		private void SetCourseMenuEnable()
		{
			bool Enable = true;
			if(ArTeacher.Count==0)
				Enable = false;
            if (ArPeriod.Count == 0)
				Enable = false;

            menuItemCourseCourse.Enabled = Enable;
            menuItem_Course_AddNew.Enabled = Enable;
            menuItem_Course_View.Enabled = Enable;
            menuItem_Course_Delete.Enabled = Enable;
            menuItem_Course_Edit.Enabled = Enable;
            menuItem_Course_Lessons.Enabled = Enable;
            toolBarButtonCourse.Enabled = Enable;
		}

		/// <summary>
		/// Linear search by ID over ArClassRoom. On a miss the out value is a new empty ClassRoom
		/// rather than null, so callers must test the returned bool and not the object.
		/// </summary>
		private bool GetClassRoom(Int64 pID, out ClassRoom pClassRoom)
		{
			ClassRoom l_ClassRoom;

			for(int i=0;i<ArClassRoom.Count;i++)
			{
				l_ClassRoom = (ClassRoom)ArClassRoom[i];
				if(l_ClassRoom.ID == pID)
				{
					pClassRoom = l_ClassRoom;
					return true;
				}
			}

			pClassRoom = new ClassRoom();
			return false;
		}

		/// <summary>
		/// Same pattern over ArClassRoomGroup. A miss yields a new empty Grupping and false.
		/// </summary>
		private bool GetClassRoomGroup(Int64 pID, out Grupping pGroup)
		{
			Grupping l_Group;

			for(int i=0;i<ArClassRoomGroup.Count;i++)
			{
				l_Group = (Grupping)ArClassRoomGroup[i];
				if(l_Group.ID == pID)
				{
					pGroup = l_Group;
					return true;
				}
			}

			pGroup = new Grupping();
			return false;
		}

		/// <summary>
		/// The index helpers return the position of the first entry whose ID matches, or -1 if none
		/// does. The index is valid only until that ArrayList changes.
		/// </summary>
		private int GetTeacherIndex(Int64 ID)
		{
			for(int i=0;i<ArTeacher.Count;i++)
			{
				StuTea l_StuTea = (StuTea)ArTeacher[i];
				if(l_StuTea.ID == ID)
                    return i;
			}
			return -1;
		}
		
		private int GetStudentIndex(Int64 ID)
		{
			for(int i=0;i<ArStudent.Count;i++)
			{
				StuTea l_StuTea = (StuTea)ArStudent[i];
				if(l_StuTea.ID == ID)
                    return i;
			}
			return -1;
		}

		private int GetPeriodIndex(Int64 ID)
		{
			for(int i=0;i<ArPeriod.Count;i++)
			{
				Period l_Period = (Period)ArPeriod[i];
				if(l_Period.ID == ID)
					return i;
			}
			return -1;
		}

		private int GetClassRoomIndex(Int64 ID)
		{
			for(int i=0;i<ArClassRoom.Count;i++)
			{
				ClassRoom l_ClassRoom = (ClassRoom)ArClassRoom[i];
				if(l_ClassRoom.ID == ID)
					return i;
			}
			return -1;
		}

		private int GetClassRoomGroupIndex(Int64 ID)
		{
			for(int i=0;i<ArClassRoomGroup.Count;i++)
			{
				Grupping l_grupping = (Grupping)ArClassRoomGroup[i];
				if(l_grupping.ID == ID)
					return i;
			}
			return -1;
		}

		private int GetCourseGroupIndex(Int64 ID)
		{
			for(int i=0;i<ArCourseGroup.Count;i++)
			{
				Grupping l_grupping = (Grupping)ArCourseGroup[i];
				if(l_grupping.ID == ID)
					return i;
			}
			return -1;
		}
		/// <summary>
		/// Matches ui against Lesson.ID. On a miss it returns a new empty Lesson and index -1.
		/// </summary>
		private bool GetLessonFromUI(Int64 ui, out Lesson pLesson, out int pIndex)
		{
			for(int i=0;i<ArLesson.Count;i++)
			{
				Lesson l_Lesson = (Lesson)ArLesson[i];
				if(l_Lesson.ID == ui)
				{
					pLesson = l_Lesson;
					pIndex = i;
					return true;
				}
			}
			pLesson = new Lesson();
			pIndex = -1;
			return false;
		}

		/// <summary>
		/// The combo's selected index is used directly as an index into ArPeriod, so the combo
		/// items must be in the same order as ArPeriod. Returns 0 when no period is selected.
		/// </summary>
		private Int64 GetCurrentPeriodID()
		{
			Int64 ID = 0;
			
			if(comboBoxPeriod.SelectedIndex>=0)
			{
				Period P = (Period)ArPeriod[comboBoxPeriod.SelectedIndex];
				ID = P.ID;
			}
			return ID;
		}

		/// <summary>
		/// With no selection, returns an unsaved Period whose DateFrom and DateTo are both today's
		/// date string.
		/// </summary>
		private Period GetCurrentPeriod()
		{
			Period P;
			if(comboBoxPeriod.SelectedIndex>=0)
				P = (Period)ArPeriod[comboBoxPeriod.SelectedIndex];
			else
			{
				P = new Period();
				P.DateFrom = Cst.DateString(System.DateTime.Now);
				P.DateTo = Cst.DateString(System.DateTime.Now);
			}
			return P;
		}

		
		/// <summary>
		/// The order matters. Clearing first means InitClassRoomGroup finds no rows and adds every
		/// group fresh, and group rows must exist before AddClassRoomToGant looks for parents.
		/// IsShown is reset on every lesson before RefreshTimePlan runs.
		/// </summary>
		private void ClearAndInitGant()
		{
            ClassRoom l_ClassRoom = null;
			axphGantX1.ClearTree();

			for(int i=0;i<ArLesson.Count;i++)
			{
				Lesson l_Lesson = (Lesson)ArLesson[i];
				l_Lesson.IsShown = false;
			}
			axphGantX1.BeginUpdateTree();
			InitClassRoomGroup();
			for(int i=0;i<ArClassRoom.Count;i++)
			{
				l_ClassRoom = (ClassRoom)ArClassRoom[i];
				AddClassRoomToGant(l_ClassRoom);
			}

			axphGantX1.EndUpdateTree();
			InitCourseTreeList();
			RefreshTimePlan();
		}

		/// <summary>
		/// Rebuilds the course tree from ArCourseGroup and ArCourse, and keeps group nodes expanded
		/// if they were expanded before.
		/// </summary>
		private void InitCourseTreeList()
		{
			int i,j;
			Course l_Course;
            Grupping l_Grupping;
            System.Collections.ArrayList ExpandedNodeIDs = new System.Collections.ArrayList();
            // Only root nodes are checked. Expanded groups are remembered as their Grupping
            // objects, and restoring them later goes through ArrayList.Contains, which uses
            // Grupping's Equals, so a group re-expands only if ArCourseGroup still holds an equal
            // object.
            for (i = 0; i < this.treeListCourse.Nodes.Count; i++)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode l_Node2 = this.treeListCourse.Nodes[i];
                if (l_Node2.Expanded && l_Node2.Tag != null)
                {
                    if (l_Node2.Tag.GetType() == typeof(Grupping))
                    {
                        l_Grupping = (Grupping)l_Node2.Tag;
                        ExpandedNodeIDs.Add(l_Grupping);
                    }
                }
            }
            treeListCourse.Nodes.Clear();
            this.treeListCourse.Columns.Clear();
            DevExpress.XtraTreeList.Columns.TreeListColumn l_TreeListColumn;
            l_TreeListColumn = this.treeListCourse.Columns.Add();
            l_TreeListColumn.Caption = GetLocText("FrmMain_ListCourse");
            l_TreeListColumn.FieldName = "qqq";
            l_TreeListColumn.VisibleIndex = 1;
            l_TreeListColumn.Format.FormatType = DevExpress.Utils.FormatType.None;
            l_TreeListColumn.Format.FormatString = "";
            // Keeps image 0, which group nodes use as StateImageIndex, and drops every course
            // swatch so the swatches can be added again in ArCourse order.
            for (i = this.imageListCourse.Images.Count - 1; i > 0; i--)
            {
                this.imageListCourse.Images.RemoveAt(i);
            }
		    object[] TempObj = null;
            DevExpress.XtraTreeList.Nodes.TreeListNode l_Node;
            for (i = 0; i < ArCourseGroup.Count; i++)
            {
                l_Grupping = (Grupping)ArCourseGroup[i];
                TempObj = new object[1];
                TempObj[0] = l_Grupping.Name;
                l_Node = this.treeListCourse.AppendNode(TempObj,null);
                l_Node.StateImageIndex = 0;
                l_Node.Tag = l_Grupping;
            }
            for (i = 0; i < ArCourse.Count; i++)
            {
                l_Course = (Course)ArCourse[i];
                // Each course adds one 16x16 swatch filled with its BackColor, so the image of
                // course i lands at index i+1. For example, the first course (i=0) gets image 1,
                // which matches StateImageIndex below.
                System.Drawing.Bitmap l_Bitmap = new Bitmap(16, 16);
                Graphics g = System.Drawing.Graphics.FromImage(l_Bitmap);
                System.Drawing.SolidBrush l_SolidBrush2 = new SolidBrush(Color.FromArgb(Convert.ToInt32(l_Course.BackColor)));
                g.FillRectangle(l_SolidBrush2, 0, 0, 16, 16);
                this.imageListCourse.Images.Add(l_Bitmap);
                DevExpress.XtraTreeList.Nodes.TreeListNode l_Node2 = null;
                // The search covers root nodes only. A course whose GroupNameID matches no group
                // keeps a null parent and is appended at root level.
                for (j = 0; j < treeListCourse.Nodes.Count; j++)
                {
                    l_Node = treeListCourse.Nodes[j];
                    if (l_Node.Tag.GetType() == typeof(Grupping))
                    {
                        l_Grupping = (Grupping)l_Node.Tag;
                        if (l_Grupping.ID == l_Course.GroupNameID)
                        {
                            l_Node2 = l_Node;
                            break;
                        }
                    }
                }
                TempObj = new object[1];
                TempObj[0] = l_Course.Name;
                l_Node = this.treeListCourse.AppendNode(TempObj, l_Node2);
                l_Node.StateImageIndex = (i+1);
                l_Node.Tag = l_Course;
            }
            // Re-expands the remembered groups. Root-level course nodes fail the type test and are
            // skipped.
            for (i = 0; i < treeListCourse.Nodes.Count; i++)
            {
                l_Node = treeListCourse.Nodes[i];
                if (l_Node.Tag != null)
                {
                    if (l_Node.Tag.GetType() == typeof(Grupping))
                    {
                        l_Grupping = (Grupping)l_Node.Tag;
                        if(ExpandedNodeIDs.Contains(l_Grupping))
                        {
                            l_Node.Expanded = true;
                            this.treeListCourse.Refresh();
                            this.treeListCourse.Update();
                        }
                    }
                }
            }            
		}

        /// <summary>
        /// Asks each child form to refill its grid. The student group and teacher group forms are
        /// called with true.
        /// </summary>
        private void AllScreenFillGrid() 
        {
			pFrmPeriod.DoFillGrid();
			pFrmStudent.DoFillGrid();
			pFrmTeacher.DoFillGrid();
			pFrmCourse.DoFillGrid();
            pFrmClassRoom.DoFillGrid();
			 pFrmCourseGrupping.DoFillGrid();
            pFrmClassRoomGrupping.DoFillGrid();
            pFrmLessonTimeMan.DoFillGrid();
            pFrmStudentGroup.DoFillGrid(true);
            pFrmTeacherGroup.DoFillGrid(true);
		}
		private void menuItemTest_Click(object sender, System.EventArgs e)
		{
            
            FrmCleanUp Frm = new FrmCleanUp();
            Frm.ShowDialog();

            return;
		}

		/// <summary>
		/// If the connection is not Open, or GetConnectionState reports BolKanBeRegistered as true,
		/// every in-memory list, the period combo, the Gant tree and the course tree are emptied
		/// and the form is disabled. Otherwise, if the period list is empty, the period editor
		/// opens modally on a new Period.
		/// </summary>
		private void TestEmptyTerm()
		{
			bool BolOpenOK;
			bool BolConnectedToDB;
			bool BolKanBeRegistered;
			ConnectionState l_ConnectionState = LessonDb.GetConnectionState(out BolOpenOK,out BolConnectedToDB,out BolKanBeRegistered);
			
			if(l_ConnectionState!=System.Data.ConnectionState.Open || BolKanBeRegistered)
			{
				this.DC.ClearAll();
				this.ArClassRoom.Clear();this.ArClassRoomGroup.Clear();
				this.ArLesson.Clear();this.ArCourse.Clear();this.ArCourseGroup.Clear();
				this.ArPeriod.Clear();this.ArTeacher.Clear();
				this.ArStudent.Clear();this.ArTimeTables.Clear();
				this.comboBoxPeriod.Items.Clear();
				axphGantX1.ClearTree();
				// Called after the lists are cleared, so only the caption column and image 0
				// remain.
				this.InitCourseTreeList();
				this.DisableAll();
				return;
			}
			if(ArPeriod.Count == 0)
			{
				Period l_Period = new Period();
				this.pFrmEditPeriod.DoInit(ArPeriod,-1,LessonDb.BaseSize);
				this.pFrmEditPeriod.EditPeriod(l_Period,BaseStatus.New);
				this.pFrmEditPeriod.ShowDialog();
			}
		}
	
		private void axphGantX1_OnHintInfo(object sender, AxcyvoTia.IphGantXEvents_OnHintInfoEvent e)
		{
		}
	}
}
