/*
 * Handles the main window's menu, toolbar, course-list and calendar events, and rebuilds the
 * schedule view when the term changes. Most menu handlers open edit, report or configuration forms
 * and pass them the form's shared lists, such as ArCourse, ArPeriod and ArClassRoom. Tree and
 * toolbar handlers switch display state and store it through ZENDAVO_UserConfig. Choosing a term
 * in comboBoxPeriod clears and reloads ArLesson and ArCourse, rebuilds the classroom rows of
 * axphGantX1 and the course list, and finishes with RefreshTimePlan, which draws the lessons of
 * the calendar's selected date; a date change calls RefreshTimePlan alone. The toolbar button
 * order set in the two text handlers must match the index switch in toolBarMain_ButtonClick.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using cyvoTia;
using DataTable = System.Data.DataTable;



namespace ClassManager
{
    public partial class FrmMain : FrmBaseMain
    {
        #region Eventhandlers for main menu
        #region View

        /// <summary>
        /// Snaps the selected lesson onto a slot of gDefaultTimeTable. It uses the first time-table
        /// element whose TimeTo is not earlier than the lesson's start, then hands a changed copy
        /// to ChangeAllLesson. If no element qualifies, the loop ends and nothing changes, with no
        /// message. Each failed lookup or check returns quietly, leaving any message to the helper.
        /// </summary>
        private void menuItemGanttAlign_Click(object sender, System.EventArgs e)
        {
            TimeTableElement             tType;
            String                       lessonTimeTo;
            Lesson                       vLesson, vLessonUpdate;
            Int32                        i, DateLessonArIndex;
            Int64                        vLessonID;

            if (!GetSelectLessonID(out vLessonID))
            {
                return;
            }

            if (!GetLessonFromUI(vLessonID, out vLesson, out DateLessonArIndex))
            {
                return;
            }

            #region Only change lesson in future

            // The check is an ordinal string comparison, so it works only while Cst.DateString
            // produces strings that sort in date order. A lesson dated today still passes, because
            // only a result below zero is rejected.
            if (String.Compare(vLesson.Date, Cst.DateString(DateTime.Now)) < 0)
            {
                MessageBox.Show(GetLocText("FrmMain_Mesg_CantChangeInPast"),
                    GetLocText("FrmMain_Mesg_Error"));
                return;
            }

            #endregion

            #region Check if lesson can be changed
            int statusCode = 0;
            // CheckLesson decides whether the lesson may take BaseStatus.Changed; statusCode is
            // filled by reference but is not read afterwards.
            if (!CheckLesson(vLesson.ID, ref statusCode, BaseStatus.Changed))
            {
                return;
            }

            #endregion

            // The lesson's start time becomes the search key, even though the variable is named
            // lessonTimeTo.
            lessonTimeTo = vLesson.TimeFrom;

            #region Find correct time

            for (i = 0; i < gDefaultTimeTable.TimeElemets.Count; i++)
            {
                tType = (TimeTableElement)gDefaultTimeTable.TimeElemets[i];

                // Times are compared as strings, so they must share one zero-padded form. Example:
                // with elements ending at 08:45 and 09:45, a lesson starting at 09:10 skips the
                // first (08:45 < 09:10) and takes the second, becoming 09:00 to 09:45.
                if (String.Compare(lessonTimeTo, tType.TimeTo) <= 0)
                {
                    // The edits go into a new Lesson object built from the original, so vLesson
                    // keeps its old times for the Cancel path below.
                    vLessonUpdate = new Lesson(vLesson);

                    vLessonUpdate.TimeFrom = tType.TimeFrom;
                    vLessonUpdate.TimeTo = tType.TimeTo;

                    // Only an unchanged lesson is promoted to Changed; a New or already Changed
                    // lesson keeps its status, so later saving still treats it correctly.
                    if (vLesson.BaseStatus == BaseStatus.NotChanged)
                    {
                        vLessonUpdate.BaseStatus = BaseStatus.Changed;
                    }

                    #region Question type

                    Boolean vIsSingel = true;

                    // For a recurring lesson, Yes changes every occurrence, No changes only this
                    // one, and Cancel aborts.
                    if (vLesson.Recurring > 0)
                    {
                        DialogResult vResult;
                        vResult = MessageBox.Show(
                            GetLocText("FrmMain_Mesg_ChangeAllLesson"),
                            GetLocText("FrmMain_Mesg_ChangeLesson"),
                            MessageBoxButtons.YesNoCancel);
                        if (vResult == DialogResult.Yes)
                        {
                            vIsSingel = false;
                        }
                        if (vResult == DialogResult.Cancel)
                        {
                            #region Put old lesson back
                            // On Cancel the lesson's current Gantt bar is removed and the lesson
                            // is marked not shown, so PutLesson draws it again at its stored,
                            // unchanged times.
                            axphGantX1.RemoveGantTime((cyvoTia.IphDataEntity_GantTime)vLesson.gte);
                            vLesson.IsShown = false;
                            PutLesson(vLesson);
                            #endregion
                            return;
                        }
                    }

                    #endregion

                    ChangeAllLesson(vLessonUpdate, DateLessonArIndex, vIsSingel);

                    return;
                }
            }

            #endregion
        }

        #endregion

        #region Tree

        /// <summary>
        /// The selected tree ID is tried first as a classroom and only then as a classroom group,
        /// so a classroom match wins if both lookups could succeed. A selected ID that matches
        /// neither does nothing.
        /// </summary>
        private void menuItem_TreeView_Edit_Click(object sender, System.EventArgs e)
        {
            ClassRoom vClassRoom;
            Grupping vGrupping;
            Int64 vGrouppingID;

            if (GetSelectedClassRoomID(out vGrouppingID))
            {
                if (GetClassRoom(vGrouppingID, out vClassRoom))
                {
                    // Each open reinitialises the shared edit form with the current lists before
                    // the modal ShowDialog, so it never works from stale data.
                    pFrmEditClassRoom.DoInit(ArClassRoom, ArClassRoomGroup, LessonDb.BaseSize);
                    pFrmEditClassRoom.EditClassRoom(vClassRoom, BaseStatus.Changed);
                    pFrmEditClassRoom.ShowDialog();
                    return;
                }
                if (GetClassRoomGroup(vGrouppingID, out vGrupping))
                {
                    pFrmEditClassRoomGrupping.DoInit(ArClassRoomGroup, GrouppingRecordType.ClassRoom, LessonDb.BaseSize);
                    pFrmEditClassRoomGrupping.EditGrupping(vGrupping, BaseStatus.Changed);
                    pFrmEditClassRoomGrupping.ShowDialog();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    GetLocText("FrmMain_Mesg_NoneSelected"),
                    GetLocText("FrmMain_Mesg_Error"));
            }
        }

        /// <summary>
        /// A blank ClassRoom with status New goes into the same shared edit form that the Edit
        /// handler uses.
        /// </summary>
        private void menuItem_TreeView_AddNew_Click(object sender, System.EventArgs e)
        {
            ClassRoom vClassRoom = new ClassRoom();

            pFrmEditClassRoom.DoInit(ArClassRoom, ArClassRoomGroup, LessonDb.BaseSize);
            pFrmEditClassRoom.EditClassRoom(vClassRoom, BaseStatus.New);
            pFrmEditClassRoom.ShowDialog();
        }

        /// <summary>
        /// Deletion marks the object Deleted and sends it through the same handler the edit form's
        /// save event uses. That handler therefore receives new, changed and deleted records alike.
        /// </summary>
        private void menuItem_TreeView_Delete_Click(object sender, System.EventArgs e)
        {
            axphGantX1.Refresh();

            ClassRoom vClassRoom;
            String vErrorText;
            Int64 vTreeID;

            if (GetSelectedClassRoomID(out vTreeID))
            {
                if (GetClassRoom(vTreeID, out vClassRoom))
                {
                    // Deletion goes ahead only if the dependency check passes; otherwise the
                    // returned vErrorText is shown and the record is left as it was.
                    if (LessonDb.CheckDepen_ClassRoom(vClassRoom.ID, out vErrorText))
                    {
                        vClassRoom.BaseStatus = BaseStatus.Deleted;
                        pFrmEditClassRoom_Event_NewClassRoom(vClassRoom);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(
                            vErrorText,
                            GetLocText("FrmMain_Mesg_CantDelClassRoom"));
                    }
                    return;
                }

                #region ClassRoom Grupping deletion
                Grupping vGrupping;
                // Groups get the same check-then-mark flow, with the record type ClassRoom passed
                // so the dependency check and event handler know which kind of grouping this is.
                if (GetClassRoomGroup(vTreeID, out vGrupping))
                {
                    if (LessonDb.CheckDepen_Grupping(vGrupping.ID, GrouppingRecordType.ClassRoom, out vErrorText))
                    {
                        vGrupping.BaseStatus = BaseStatus.Deleted;
                        pFrmEditGrupping_Event_NewGrupping(vGrupping, GrouppingRecordType.ClassRoom);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(
                            vErrorText,
                            GetLocText("Global_Error"));
                    }
                    return;
                }
                #endregion

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    GetLocText("FrmMain_Mesg_NoneSelected"),
                    GetLocText("FrmMain_Mesg_Error"));
            }
        }

        private void menuItem_TreeView_View_Click(object sender, System.EventArgs e)
        {
            this.menuItemClassRoomView.PerformClick();
        }

        private void menuItem_TreeView_Hide_Click(object sender, System.EventArgs e)
        {
            // Show and Hide are mirror items, so exactly one is visible at a time.
            this.menuItem_TreeView_Show.Visible = true;
            this.menuItem_TreeView_Hide.Visible = false;

            axphGantX1.ShowLinesTree = false;
            axphGantX1.ShowButtonsTree = false;
            // The stored value is read from Hide's visibility after the switch, so hiding stores 0
            // and showing stores 1. ClearAndInitGant then rebuilds the chart with the new tree
            // setting.
            ZENDAVO_UserConfig.SetUserConfigValue("FrmMainShowCRGroup", "", Convert.ToInt32(this.menuItem_TreeView_Hide.Visible));
            ClearAndInitGant();
        }

        private void menuItem_TreeView_Show_Click(object sender, System.EventArgs e)
        {
            this.menuItem_TreeView_Show.Visible = false;
            this.menuItem_TreeView_Hide.Visible = true;

            axphGantX1.ShowLinesTree = true;
            axphGantX1.ShowButtonsTree = true;
            ZENDAVO_UserConfig.SetUserConfigValue("FrmMainShowCRGroup", "", Convert.ToInt32(this.menuItem_TreeView_Hide.Visible));
            ClearAndInitGant();
        }

        #endregion

        #region Tools

        /// <summary>
        /// Restores toolbar captions and resizes every button to fit the widest caption. The
        /// buttons are then cleared and re-added in the fixed order that toolBarMain_ButtonClick
        /// depends on.
        /// </summary>
        private void menuItemTool_ShowText_Click(object sender, System.EventArgs e)
        {
            menuItemTool_HideText.Visible = true;
            menuItemTool_ShowText.Visible = false;

            toolBarButtonClassRoom.Text = GetLocText("FrmMain_toolBarClassRoom");
            toolBarButtonCourse.Text = GetLocText("FrmMain_toolBarCourse");
            toolBarButtonPeriod.Text = GetLocText("FrmMain_toolBarTerm");
            toolBarButtonStudent.Text = GetLocText("FrmMain_toolBarStudent");
            toolBarButtonStudentGR.Text = GetLocText("FrmMain_toolBarStudentGroup");
            toolBarButtonTeacher.Text = GetLocText("FrmMain_toolBarTeacher");
            toolBarButtonTimeTable.Text = GetLocText("FrmMain_toolBarTimeTable");

            // Width is measured with a font built from the toolbar's own family and size, so the
            // sizes follow the toolbar font.
            Font vFont = new Font(toolBarMain.Font.FontFamily,
                toolBarMain.Font.Size);

            float vheight = vFont.GetHeight();
            Graphics vGraphics = this.CreateGraphics();
            SizeF vSizef;
            vSizef = new SizeF();
            int vSizefmax = 0;

            vSizef = vGraphics.MeasureString(toolBarButtonClassRoom.Text, vFont);
            if (vSizef.Width > vSizefmax)
            {
                vSizefmax = Convert.ToInt32(vSizef.Width);
            }

            vSizef = vGraphics.MeasureString(toolBarButtonCourse.Text, vFont);
            if (vSizef.Width > vSizefmax)
            {
                vSizefmax = Convert.ToInt32(vSizef.Width);
            }

            vSizef = vGraphics.MeasureString(toolBarButtonPeriod.Text, vFont);
            if (vSizef.Width > vSizefmax)
            {
                vSizefmax = Convert.ToInt32(vSizef.Width);
            }

            vSizef = vGraphics.MeasureString(toolBarButtonStudent.Text, vFont);
            if (vSizef.Width > vSizefmax)
            {
                vSizefmax = Convert.ToInt32(vSizef.Width);
            }

            vSizef = vGraphics.MeasureString(toolBarButtonStudentGR.Text, vFont);
            if (vSizef.Width > vSizefmax)
            {
                vSizefmax = Convert.ToInt32(vSizef.Width);
            }

            vSizef = vGraphics.MeasureString(toolBarButtonTeacher.Text, vFont);
            if (vSizef.Width > vSizefmax)
            {
                vSizefmax = Convert.ToInt32(vSizef.Width);
            }

            vSizef = vGraphics.MeasureString(toolBarButtonTimeTable.Text, vFont);
            if (vSizef.Width > vSizefmax)
            {
                vSizefmax = Convert.ToInt32(vSizef.Width);
            }

            toolBarMain.SuspendLayout();
            toolBarMain.Buttons.Clear();
            // Width is the widest caption plus 10 and height is 33 plus the font's line height
            // plus 8. Example: a widest width of 62.4 rounds to 62, giving 72; a line height of 13
            // gives a height of 54.
            toolBarMain.ButtonSize = new Size(Convert.ToInt32(vSizefmax + 10), Convert.ToInt32(33 + vheight + 8));
            toolBarMain.Buttons.AddRange(new ToolBarButton[] { 
                toolBarButtonPeriod,
                toolBarButtonTeacher,
                toolBarButtonStudent,
                toolBarButtonStudentGR,
                toolBarButtonCourse,
                toolBarButtonClassRoom,
                toolBarButtonTimeTable});
            // The toolbar's height has just changed, so ResizeGant runs after layout resumes to
            // fit the chart into the remaining space.
            toolBarMain.ResumeLayout();
            ResizeGant();
        }

        /// <summary>
        /// Empties every caption and goes back to fixed 33 by 33 buttons. The buttons are re-added
        /// in the same order as in the show-text handler, so toolbar indexes keep the same meaning.
        /// </summary>
        private void menuItemTool_HideText_Click(object sender, System.EventArgs e)
        {
            menuItemTool_HideText.Visible = false;
            menuItemTool_ShowText.Visible = true;

            toolBarButtonClassRoom.Text = "";
            toolBarButtonCourse.Text = "";
            toolBarButtonPeriod.Text = "";
            toolBarButtonStudent.Text = "";
            toolBarButtonStudentGR.Text = "";
            toolBarButtonTeacher.Text = "";
            toolBarButtonTimeTable.Text = "";
            toolBarMain.Buttons.Clear();
            toolBarMain.ButtonSize = new Size(33, 33);
            toolBarMain.Buttons.AddRange(new ToolBarButton[] { 
                    toolBarButtonPeriod,
                    toolBarButtonTeacher,
                    toolBarButtonStudent,
                    toolBarButtonStudentGR,
                    toolBarButtonCourse,
                    toolBarButtonClassRoom,
                    toolBarButtonTimeTable});
            toolBarMain.Refresh();
            ResizeGant();
        }

        private void menuItemTool_HideToolbar_Click(object sender, System.EventArgs e)
        {
            // Unchecking menuItemShowToolbar matters because treeListCourse_MouseLeave shows the
            // toolbar again while that item is checked.
            toolBarMain.Visible = false;
            menuItemShowToolbar.Checked = false;
        }

        #endregion

        #region Help

        private void menuItemHelpContents_Click(object sender, System.EventArgs e)
        {
            // The help namespace and keyword used here are set in UpdateLocalizedText, so this
            // depends on localisation having run first.
            Help.ShowHelp(this, helpProviderMain.HelpNamespace, HelpNavigator.TableOfContents, helpProviderMain.GetHelpKeyword (this));
        }

        private void menuItemHelpUsing_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Missing");
        }

        private void menuItemHelpSupport_Click(object sender, System.EventArgs e)
        {
            // Tries to launch a specific browser executable with the support address. If that
            // throws, it falls back to shell-executing the address itself, which opens the
            // system's default handler. A message appears only if both attempts fail.
            bool WIsError = false;
            try
            {
                Process.Start("IExplore.exe", "http://support.example");
            }
            catch
            {
                WIsError = true;
            }
            if (!WIsError)
            {
                return;
            }
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = @"http://support.example";
                startInfo.CreateNoWindow = true;
                // UseShellExecute must be true here, because a bare address is not an executable
                // and can only be opened through the shell.
                startInfo.UseShellExecute = true;
                Process.Start(startInfo);
            }
            catch
            {
                MessageBox.Show(
                    GetLocText("FrmMain_Mesg_NoOnlineSupport"),
                    GetLocText("FrmMain_Mesg_Error"));
            }
        }

        private void menuItemHelpAbout_Click(object sender, System.EventArgs e)
        {
            FrmAbout vFrmAbout = new FrmAbout();
            vFrmAbout.ShowDialog();
        }

        #endregion

        #region Reports

        #region  Course report

        /// <summary>
        /// Each report click creates a new, non-modal form, so several reports can be open at once.
        /// Each one receives the current lists and the current period.
        /// </summary>
        private void menuItemReport_Click(object sender, System.EventArgs e)
        {
            FrmTabReportCourse vForm = new FrmTabReportCourse();
            vForm.DoInit(ArCourse, ArCourseGroup, ArPeriod, GetCurrentPeriod());
            vForm.Show();
        }

        #endregion

        #region Student Report

        private void menuItemReportStudent_Click(object sender, System.EventArgs e)
        {
            FrmTabReportStuTea form = new FrmTabReportStuTea();
            // The student and teacher reports share FrmTabReportStuTea and differ only in the
            // StuTeaRecordType passed.
            form.DoInit(ArCourse, ArCourseGroup, ArPeriod, GetCurrentPeriod(), StuTeaRecordType.Student);
            form.Show();
        }

        #endregion

        #region Teacher Report

        private void menuItemReportTeacher_Click(object sender, System.EventArgs e)
        {
            FrmTabReportStuTea form = new FrmTabReportStuTea();
            form.DoInit(ArCourse, ArCourseGroup, ArPeriod, GetCurrentPeriod(), StuTeaRecordType.Teacher);
            form.Show();
        }

        #endregion

        #endregion

        #region Conf

        #region Teacher

        private void menuItemTeacher_Click(object sender, System.EventArgs e)
        {
            // pFrmTeacher is a form kept for reuse, not recreated. It is reinitialised on every
            // click, and BringToFront raises it if it is already open behind the main window.
            pFrmTeacher.DoInit(ArTeacher, ArPeriod, GetCurrentPeriodID(), StuTeaRecordType.Teacher);
            
            pFrmTeacher.Show();
            pFrmTeacher.BringToFront();
        }

        private void menuItemTeacherGR_Click(object sender, System.EventArgs e)
        {
            // The group forms take only the record type, so one group form class serves both
            // teachers and students.
            pFrmTeacherGroup.DoInit(StuTeaRecordType.Teacher);
            pFrmTeacherGroup.Show();
            pFrmTeacherGroup.BringToFront();
        }

        #endregion

        #region Student

        private void menuItemStudent_Click(object sender, System.EventArgs e)
        {
            pFrmStudent.DoInit(ArStudent, ArPeriod, GetCurrentPeriodID(), StuTeaRecordType.Student);

            pFrmStudent.Show();
            pFrmStudent.BringToFront();
        }

        private void menuItemStudentGR_Click(object sender, System.EventArgs e)
        {
            pFrmStudentGroup.DoInit(StuTeaRecordType.Student);
            pFrmStudentGroup.Show();
            pFrmStudentGroup.BringToFront();
        }

        #endregion

        #region Import Wizard

        private void menuItemImportWizard_Click(object sender, System.EventArgs e)
        {
            FrmImportWizard vWizard = new FrmImportWizard();
            // The handler is attached before the modal ShowDialog so wizard events reach this form
            // while it runs. After the wizard closes, the error count is refreshed because imports
            // may have changed the data.
            vWizard.Event_DoEvent += new ImportWizard_DoEvent(pImportWizard_Event_DoEvent);
            vWizard.ShowDialog();
			
            LessonDb.RefreshTestErrorCount();
        }

        #endregion

        #region Cleanup

        private void menuItemCleanup_Click(object sender, System.EventArgs e)
        {
            FrmCleanUp vForm = new FrmCleanUp();
            vForm.DoInit(ArPeriod);
            // After the modal cleanup, clicking menuItemRefresh reloads the view. TestEmptyTerm
            // then runs, since cleanup may have removed data from terms.
            vForm.ShowDialog();
			menuItemRefresh.PerformClick();
            TestEmptyTerm();
        }

        #endregion

        #endregion

        #endregion

        #region Eventhandlers for Courselist

        /// <summary>
        /// Opens the course context menu on right-click unless the clicked node carries a tag of a
        /// type other than Course. A right-click on empty space, or on a node with no tag, still
        /// opens the menu.
        /// </summary>
        private void treeListCourse_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            #region Check righht click

            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            #endregion

            #region Check rigt click on Course
            DevExpress.XtraTreeList.TreeListHitInfo Hi;
            Point MPoint;

            // MousePosition is in screen coordinates and GetHitInfo needs client coordinates,
            // hence the conversion.
            MPoint = MousePosition;
            // Remove blank.
            MPoint = treeListCourse.PointToClient(MPoint);

            // Find Object in tree
            Hi = treeListCourse.GetHitInfo(MPoint);

            // Make no contextmenu when right click is on something that is not a course
            if (Hi != null)
            {
                if (Hi.Node != null)
                {
                    if (Hi.Node.Tag != null)
                    {
                        // The type must match Course exactly; a tag derived from Course would also
                        // block the menu.
                        if (Hi.Node.Tag.GetType() != typeof(Course))
                        {
                            return;
                        }
                    }
                }
            }
            #endregion

            #region Right click right
            if (e.Button == MouseButtons.Right)
            {
                contextMenuCourse.Show(treeListCourse, new Point(e.X, e.Y));
            }
            #endregion
        }

        private void treeListCourse_DoubleClick(object sender, System.EventArgs e)
        {
            // A double-click reuses the Edit menu item's handler, so both paths behave the same.
            this.menuItem_Course_Edit.PerformClick();
        }

        #endregion

        #region Eventhandlers for we use dragged and dropped

        private void treeListCourse_DragOver(object sender, DragEventArgs e)
        {
            // Setting no effect on every drag-over means the course list never accepts a drop.
            e.Effect = DragDropEffects.None;
        }

        private void treeListCourse_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Use system cursor
            e.UseDefaultCursors = true;

            // Now use custum cursor

            Cursor.Current = MyNormalCursor;

        }

        private void treeListCourse_DragLeave(object sender, EventArgs e)
        {
        }

        private void treeListCourse_MouseHover(object sender, EventArgs e)
        {
            // Shows the first column's text of the node under the mouse as the list's tooltip. The
            // hit-test is the same as in the mouse-up handler.
            this.toolTipMain.Active = true;

            DevExpress.XtraTreeList.TreeListHitInfo Hi;
            Point MPoint;

            MPoint = MousePosition;
            // Remove the blank.
            MPoint = treeListCourse.PointToClient(MPoint);

            // Find the object in the tree
            Hi = treeListCourse.GetHitInfo(MPoint);

            // No tooltip when nothing is found.
            if (Hi != null)
            {
                if (Hi.Node != null)
                {
                    toolTipMain.SetToolTip(treeListCourse, Hi.Node.GetDisplayText(0));
                }
            }
        }

        private void treeListCourse_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
        }

        private void treeListCourse_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Keeps the tooltip in step with the node under the pointer. The text is replaced only
            // when it differs, so moving within one node leaves the current tooltip alone; off any
            // node the tooltip is blanked.
            this.toolTipMain.Active = true;

            DevExpress.XtraTreeList.TreeListHitInfo Hi;
            Point MPoint;

            MPoint = MousePosition;
            // Remove blank.
            MPoint = treeListCourse.PointToClient(MPoint);

            // Find object in tree
            Hi = treeListCourse.GetHitInfo(MPoint);

            // No tooltip when nothing is found.
            if (Hi != null)
            {
                if (Hi.Node != null)
                {
                    if (String.Compare(toolTipMain.GetToolTip(treeListCourse), Hi.Node.GetDisplayText(0)) != 0)
                    {
                        toolTipMain.SetToolTip(treeListCourse, Hi.Node.GetDisplayText(0));
                    }
                }
                else
                {
                    toolTipMain.SetToolTip(treeListCourse, "");
                }
            }
            else
            {
                toolTipMain.SetToolTip(treeListCourse, "");
            }
        }

        private void treeListCourse_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving the list switches tooltips off and brings back the toolbar if the
            // show-toolbar menu item is checked.
            this.toolTipMain.Active = false;
            if (menuItemShowToolbar.Checked)
            {
                toolBarMain.Visible = true;
            }
        }

        #endregion

        #region Eventhandlers fo UI

        private void toolBarMain_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuToolBar.Show(toolBarMain, new Point(e.X, e.Y));
            }
        }

        private void toolBarMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The index is the button's position in toolBarMain.Buttons: 0 period, 1 teacher, 2
            // student, 3 student group, 4 course, 5 classroom, 6 time table. This is the AddRange
            // order used in both text handlers. A button not in the list gives -1 and is ignored.
            int VIndex = toolBarMain.Buttons.IndexOf(e.Button);
            switch (VIndex)
            {
                case 0:
                    menuItemPeriodView.PerformClick();
                    break;
                case 1:
                    menuItemTeacher.PerformClick();
                    break;
                case 2:
                    menuItemStudent.PerformClick();
                    break;
                case 3:
                    menuItemStudentGR.PerformClick();
                    break;
                case 4:
                    menuItemCourseCourse.PerformClick();
                    break;
                case 5:
                    menuItemClassRoomView.PerformClick();
                    break;
                case 6:
                    menuItemLessonTime.PerformClick();
                    break;
            }
        }

        #endregion

        //====================================================
        //  EVENTHANDLERS
        //====================================================
        #region Eventhandlers for calender, period and refresh of them

        private void RefreshTimePlan()
        {
            // Draws into axphGantX1 every lesson in ArLesson whose Date string equals the
            // calendar's selected date, doing nothing while the form is hidden. Errors are logged
            // through MyDebug and not rethrown, so a failed pass leaves the chart partly drawn.
            try
            {
                String vDate;
                vDate = Cst.DateString(monthCalendar1.SelectionStart);

                if (this.Visible)
                {
                    #region Show lessons of the selected date

                    ResizeGant();
                    // gTemp_IphDataEntity_Tree is reset to null before and after the pass, as the
                    // term-change handler also does around its fills.
                    gTemp_IphDataEntity_Tree = null;
                    // BeginUpdate and EndUpdate wrap the whole loop so the chart redraws once, not
                    // once per lesson.
                    axphGantX1.BeginUpdate();
                    Lesson vLesson;
                    for (int i = 0; i < ArLesson.Count; i++)
                    {
                        vLesson = (Lesson)ArLesson[i];
                        if (String.Compare(vDate, vLesson.Date) == 0)
                        {
                            PutLesson(vLesson);
                        }
                    }
                    axphGantX1.EndUpdate();
                    gTemp_IphDataEntity_Tree = null;

                    #endregion
                }
            }
            catch (Exception E)
            {
                MyDebug.DoError("Error in RefreshTimePlan:" + E.Message + " Stack:" + E.StackTrace);
            }
        }

        private void monthCalendar1_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            String vDate;
            vDate = Cst.DateString(monthCalendar1.SelectionStart);

            // A message appears when the calendar's selection start differs from the event's start
            // date. The plan is redrawn either way.
            if (String.Compare(vDate, Cst.DateString(e.Start)) != 0)
            {
                MessageBox.Show(
                    GetLocText("FrmMain_Mesg_DateNotInTerm"),
                    GetLocText("FrmMain_Mesg_Error"));
            }
            RefreshTimePlan();
        }

        private void comboBoxPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            #region Re init main interface, with another period

            try
            {
                #region Fill Gant window

                // Fetch current period and current date.
                Period vPeriod;
                String vCurrentDate;
                vCurrentDate = Cst.DateString(DateTime.Now);
                // The period is taken by the combo's index, so ArPeriod must be in the same order
                // as the combo's items.
                vPeriod = (Period)ArPeriod[comboBoxPeriod.SelectedIndex];

                // When is this period
                monthCalendar1.MaxDate = Cst.StringDate("29990101");
                // The limits are widened before the period's own limits are set. MonthCalendar
                // rejects a MaxDate below the current MinDate, or a MinDate above the current
                // MaxDate, which would otherwise fail when the new term lies wholly before or
                // after the old one.
                monthCalendar1.MinDate = Cst.StringDate("19000101");

                DateTime vDTTo;
                vDTTo = Cst.StringDate(vPeriod.DateTo);
                // DateTo parses to midnight, so adding 23 hours 58 minutes keeps the term's last
                // day selectable: a DateTo of day D becomes D at 23:58.
                vDTTo = vDTTo.AddHours(23);
                vDTTo = vDTTo.AddMinutes(58);
                monthCalendar1.MaxDate = vDTTo;
                monthCalendar1.MinDate = Cst.StringDate(vPeriod.DateFrom);

                // Always put calender to today, if that is in term,
                // otherwise to terms start and end
                if ((String.Compare(vCurrentDate, vPeriod.DateFrom) >= 0) &&
                    (String.Compare(vCurrentDate, vPeriod.DateTo) <= 0))
                {
                    monthCalendar1.SetDate(DateTime.Now);
                }
                else
                {
                    vDTTo = Cst.StringDate(vPeriod.DateFrom);
                    // When today is outside the term, the selection is set to MaxDate and then to
                    // MinDate, so it ends on the term's first day.
                    monthCalendar1.SetDate(monthCalendar1.MaxDate);
                    monthCalendar1.SetDate(monthCalendar1.MinDate);
                }

                // Display whether period is scheduled or not
                if (vPeriod.Scheduled)
                {
                    // Scheduled and non-scheduled terms get different chart colours and status-bar
                    // texts.
                    axphGantX1.GantBackColor = Color.Khaki;
                    axphGantX1.GantPyjamasColor = Color.FromArgb(192, 192, 0);
                    statusBarMain.Text = GetLocText("FrmMain_Mesg_Mesg_RunningScheduled");
                }
                else
                {
                    axphGantX1.GantBackColor = Color.FromArgb(200, 200, 200);
                    axphGantX1.GantPyjamasColor = Color.FromArgb(237, 237, 237);
                    statusBarMain.Text = GetLocText("FrmMain_Mesg_Mesg_RunningNonScheduled");
                }

                // Put classrooms into left of gant
                axphGantX1.ClearTree();

                // Now clears lists
                ArLesson.Clear();
                // Both lists are emptied and then passed with the period's ID to the DC read
                // calls; the course sort is reset after both have run.
                ArCourse.Clear();

                DC.ReadLesson(vPeriod.ID, ArLesson);
                DC.ReadCourse(vPeriod.ID, ArCourse);
                Reset_CourseSort();

                // Refill giant
                gTemp_IphDataEntity_Tree = null;
                // Classroom rows are rebuilt inside BeginUpdateTree and EndUpdateTree.
                // InitClassRoomGroup runs before the loop that adds each classroom.
                axphGantX1.BeginUpdateTree();

                InitClassRoomGroup();
                ClassRoom vClass;
                for (int i = 0; i < ArClassRoom.Count; i++)
                {
                    vClass = (ClassRoom)ArClassRoom[i];

                    // Add classrooms to main interface
                    AddClassRoomToGant (vClass);
                }
                axphGantX1.EndUpdateTree();

                #endregion

                #region Fill Course list
                InitCourseTreeList();
                #endregion

                #region Refresh sub componenst

                gTemp_IphDataEntity_Tree = null;
                monthCalendar1.Update();
                pFrmCourse.DoFillGrid();

                // RefreshTimePlan runs last, so lessons are placed only after the classroom rows
                // and the calendar date are in place.
                RefreshTimePlan();

                #endregion
            }
            catch (Exception E)
            {
                // Failures are logged, not rethrown, so the form may show a half-rebuilt term.
                MyDebug.DoError("Error in comboBoxPeriod_SelectedIndexChanged(): " + E.Message);
                MyDebug.DoError(Environment.StackTrace);
                MyDebug.DoError("------------------------------------------------------");
            }
            #endregion
        }
        #endregion

        #region Localize this form

        /// <summary>
        /// Sets every menu, label and toolbar tooltip text through GetLocText. It also sets the
        /// help namespace, navigator and keyword that the help-contents handler reads, then calls
        /// UpdateLocalizedText_Local for settings that run code.
        /// </summary>
        public override void UpdateLocalizedText()
        {
            #region Resources

            Text = GetLocText("FrmMain_Caption");
            labelClassRoom.Text = GetLocText("FrmMain_labelClassRoom");
            labelTerm.Text = GetLocText("FrmMain_labelTerm");

            // Popupmenu: Course
            menuItem_Course_AddNew.Text = GetLocText("FrmMain_MenuCourseAdd");
            menuItem_Course_Delete.Text = GetLocText("FrmMain_MenuCourseDelete");
            menuItem_Course_Edit.Text = GetLocText("FrmMain_MenuCourseEdit");
            menuItem_Course_View.Text = GetLocText("FrmMain_MenuCourseView");
            menuItem_Course_Lessons.Text = GetLocText("FrmMain_MenuCourseLessons");

            // Popupmenu: CLassRoom and ClassRoom 
            menuItem_TreeView_AddNew.Text = GetLocText("FrmMain_MenuTreeAdd");
            menuItem_TreeView_Delete.Text = GetLocText("FrmMain_MenuTreeDelete");
            menuItem_TreeView_Edit.Text = GetLocText("FrmMain_MenuTreeEdit");
            menuItem_TreeView_View.Text = GetLocText("FrmMain_MenuTreeView");
            menuItem_TreeView_Hide.Text = GetLocText("FrmMain_menuTreeView_Hide");
            menuItem_TreeView_Show.Text = GetLocText("FrmMain_menuTreeView_Show");

            // Popupmenu: Gant
            menuItemGanttEditLesson.Text = GetLocText("FrmMain_MenuGanttEdit");
            menuItemGanttDeleteLesson.Text = GetLocText("FrmMain_MenuGantDelete");
            menuItemGanttDismiss.Text = GetLocText("FrmMain_menuGanttDismiss");
            menuItemGanttAlign.Text = GetLocText("FrmMain_MenuGantAllign");

            // Toolbar
            menuItemTool_ShowText.Text = GetLocText("FrmMain_MenuToolShowText");
            menuItemTool_HideToolbar.Text = GetLocText("FrmMain_MenuToolHide");
            menuItemTool_HideText.Text = GetLocText("FrmMain_MenuToolHideText");

            //file
            menuItemPrint.Text = GetLocText("FrmMain_menuPrint");
            menuItemExit.Text = GetLocText("FrmMain_menuExit");

            // View
            menuItemClassRoomView.Text = GetLocText("FrmMain_menuClassRoom");
            menuItemClassRoomGroup.Text = GetLocText("FrmMain_menuClassRoomGroup");
            menuItemPeriodView.Text = GetLocText("FrmMain_menuPeriod");

            menuItemTeacher.Text = GetLocText("FrmMain_menuTeacher");
            menuItemTeacherGR.Text = GetLocText("FrmMain_menuTeacherGR");
            menuItemTeacherGRImportDatabase.Text = GetLocText("FrmMain_menuTeacherGRImportDB");
            menuItemTeacherGRImportFile.Text = GetLocText("FrmMain_menuTeacherGRImport");
            menuItemTeacherImportDatabase.Text = GetLocText("FrmMain_menuTeacherImportDB");
            menuItemTeacherImportFile.Text = GetLocText("FrmMain_menuTeacherImport");

            menuItemStudent.Text = GetLocText("FrmMain_menuStudent");
            menuItemStudentGR.Text = GetLocText("FrmMain_menuStudentGR");
            menuItemStudentGRImportDatabase.Text = GetLocText("FrmMain_menuStudentGRImportDB");
            menuItemStudentGRImportFile.Text = GetLocText("FrmMain_menuStudentGRImport");
            menuItemStudentImportDatabase.Text = GetLocText("FrmMain_menuStudentImportDB");
            menuItemStudentImportFile.Text = GetLocText("FrmMain_menuStudentImport");

            menuItemCourseCourse.Text = GetLocText("FrmMain_menuCourse");
            menuItemCourseGroup.Text = GetLocText("FrmMain_menuCourseGroup");

            menuItemLessonTime.Text = GetLocText("FrmMain_menuLessonTime");

            //Conf
            menuItemConfigDatabase.Text = GetLocText("FrmMain_menuConfigDB");
            menuItemRefresh.Text = GetLocText("FrmMain_menuRefresh");
            menuItemShowToolbar.Text = GetLocText("FrmMain_menuShowToolBar");

            menuItemCleanup.Text = GetLocText("FrmMain_menuItemCleanup");

            // Help
            menuItemHelp.Text = GetLocText("FrmMain_menuHelp");
            menuItemHelpAbout.Text = GetLocText("FrmMain_menuHelpAbout");
            menuItemHelpContents.Text = GetLocText("FrmMain_menuHelpContents");
            menuItemHelpSupport.Text = GetLocText("FrmMain_menuHelpSupport");
            menuItemHelpUsing.Text = GetLocText("FrmMain_menuHelpUsing");

            // Top menugroups
            menuItemFile.Text = GetLocText("FrmMain_menuFile");
            menuItemComponents.Text = GetLocText("FrmMain_menuComponents");
            menuItemConf.Text = GetLocText("FrmMain_menuConf");

            // Language menu items
            menuItemLanguage.Text = GetLocText("FrmMain_menuItemLanguage");

            // Import wizards
            menuItemImportWizard.Text = GetLocText("FrmMain_menuItemImportWizard"); 
            menuItemImportFromFile.Text = GetLocText("FrmMain_menuItemImportFromFile");
            menuItemImportClassRoom.Text = GetLocText("FrmMain_menuItemImportClassRoom");
            menuItemImportCourse.Text = GetLocText("FrmMain_menuItemImportCourse");
            menuItemImportClasses.Text = GetLocText("FrmMain_menuItemImportClasses");
            menuItemImportLesson.Text = GetLocText("FrmMain_menuItemImportLesson");

            // Course report.
            menuItemReports.Text = GetLocText("FrmMain_menuItemReports");
            menuItemReportCourse.Text = GetLocText("FrmMain_menuItemReportCourse");
            menuItemReportStudent.Text = GetLocText("FrmMain_menuItemReportStudent");
            menuItemReportTeacher.Text = GetLocText("FrmMain_menuItemReportTeacher");

            // Toolbar
            toolBarButtonClassRoom.ToolTipText = GetLocText("FrmMain_toolBarClassRoomTip");
            toolBarButtonCourse.ToolTipText = GetLocText("FrmMain_toolBarCourseTip");
            toolBarButtonPeriod.ToolTipText = GetLocText("FrmMain_toolBarTermTip");
            toolBarButtonStudent.ToolTipText = GetLocText("FrmMain_toolBarStudentTip");
            toolBarButtonTeacher.ToolTipText = GetLocText("FrmMain_toolBarTeacherTip");
            toolBarButtonStudentGR.ToolTipText = GetLocText("FrmMain_toolBarStudentGroupTip");
            toolBarButtonTimeTable.ToolTipText = GetLocText("FrmMain_toolBarTimeTableTip");

            // Help stuff
            helpProviderMain.HelpNamespace = GetHelpNameSpace();
            helpProviderMain.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProviderMain.SetHelpKeyword(this, "/CalteRix_Class_Manager_Window_NCM.htm");

            #endregion

            // Runs after the static texts because it may click the toolbar text items, which read
            // the button captions set above.
            UpdateLocalizedText_Local();
        }

        /// <summary>
        /// Applies the saved toolbar-text setting by clicking the matching menu item, so the same
        /// handler code runs as for a user click. It then captions the course list's first column.
        /// </summary>
        private void UpdateLocalizedText_Local()
        {
            #region Make Dynamic translation

            // Skipped in the designer, where user configuration and menu clicks should not run.
            if (this.DesignMode)
            {
                return;
            }

            if (ZENDAVO_UserConfig != null)
            {
                String vStr;
                long vLong;
                if (ZENDAVO_UserConfig.GetUserConfigValue("FrmMainToolShowText", out vStr, out vLong))
                {
                    // Convert.ToInt32(false) is 0, so a stored 0 hides the captions. Any other
                    // value shows them, and a missing value also shows them.
                    if (vLong == Convert.ToInt32(false))
                    {
                        menuItemTool_HideText.PerformClick();
                    }
                    else
                    {
                        menuItemTool_ShowText.PerformClick();
                    }
                }
                else
                {
                    menuItemTool_ShowText.PerformClick();
                }
            }

            // Course list
            if (treeListCourse.Columns.Count > 0)
            {
                // The caption is set only if the list already has a column, which avoids an index
                // error on an empty column set.
                DevExpress.XtraTreeList.Columns.TreeListColumn vTLC;
                vTLC = treeListCourse.Columns[0];
                vTLC.Caption = GetLocText("FrmMain_ListCourse");
            }
            #endregion
        }
        #endregion
    }
}
