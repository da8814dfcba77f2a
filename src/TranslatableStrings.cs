using System;
using Microsoft.VisualBasic;

namespace IxteTix
{
    static class TranslatableStrings
    {
        public const string strMAPIerr = "Unable to open MAPI namespace. Talneno Add-In initialisation failure.";

        public const string IDS_UDF_CLASH1 = "Talneno cannot process task \"<subj>\". This is because there is a clash with the user defined field \"<udf>\". ";
        public const string IDS_UDF_CLASH2 = "This field name is used by Talneno, but it is already in use on this task, with a type of <existingType>. Talneno requires this field to be of type <TLtype>.";
        public const string IDS_UDF_CLASH3 = "Talneno requires this field to be of type <TLtype>, but a field of the same name and a different type already exists in this folder.";
        public const string IDS_UDF_CLASH4 = "To avoid a mass of alerts, this message will not be redisplayed if other tasks cannot be converted for the same reason.";

        public const string str1Hour = "(1 hour)";
        public const string strHoursB = " hours)";

        public const string strLoadControl1 = "There was an error loading control '";
        public const string strLoadControl2 = "Please reinstall Talneno to fix this problem.";

        public const string strNoneLC = "none";
        public const string strUntitled = "Untitled";
        public const string strUntitledB = "[Untitled]";

        public const string strTaskListEmpty1 = "No suitable Talneno tasks!";
        public const string strTaskListEmpty2 = "The following types of tasks cannot be made dependant upon";
        public const string strTaskListEmpty3 = "other tasks and hence will not be displayed in this list:";
        public const string strTaskListEmpty4 = "   * Completed tasks";
        public const string strTaskListEmpty5 = "   * Recurring tasks";
        public const string strTaskListEmpty6 = "   * Delegated tasks";
        public const string strTaskListEmpty7 = "   * Tasks with their Status set to Deferred or Waiting";
        public const string strTaskListEmpty8 = "   * Tasks with the Ignore check box checked";
        public const string strTaskListEmpty9 = "   * Tasks with constraints";

        public const string strRecurrCmt = "External constraints are not supported on recurring tasks.";

        public const string strOrderMsg = "Note: To define task order, use \"Schedule tasks in the following order\" on the Tasks tab of Talneno's main dialog.";

        public const string strTaskSeqErr = "There was an error trying to update the constraint information on task \"<subj>\"<Rtn>Has this task been moved or deleted, or is it currently being edited in a form or in Outlook's task table view?";

        public const string strMissingReg = "Talneno's settings in the Windows registry are missing.  Talneno may need to be reinstalled.";

        public const string strConTypes = "Start on,Start on or after,Finish on,Finish on or before,Work between,Due today,Due tomorrow,Due last day of week,Due last day of month";
        public const string strConAbbrevs = "so,sooa,fo,foob,wb,today,tom,lweek,lmon";

        private const string strShowAsTypes = "Free,Tentative,Busy,Out of Office";
        private const string strShowAsElsewhere = ",Working Elsewhere";

        public static string strShowAsValues()
        {
            string temp;
            if (OutlookSetting.OutlookVersionNo >= OutlookSetting.OUTLOOK_2013)
            {
                temp = strShowAsTypes + strShowAsElsewhere;
            }
            else
            {
                temp = strShowAsTypes;
            }
            return temp;
        }


        public const string strEnd = "end ";
        public const string strFinish = "finish ";

        public const string strDateReqd = " <En't'er Da't'e>";
        public const string strTask = "Task \"";

        public const string strFinishBefore = "Select any tasks that should finish before this one";
        public const string strStartAfter = "Select any tasks that should start after this one";

        public const string strWorkBetween = "Select any other tasks also affected by this constraint";

        public const string strBadWBFromDate = "Please enter a valid 'From' date for the Work Between constraint.";
        public const string strBadWBToDate = "Please enter a valid 'To' date for the Work Between constraint.";

        public const string strBadDateRange = "Only dates in the range 1/1/1901 to 31/12/2099 are supported.";

        public const string strBadConDate = "Please enter a valid Constraint Date for the \"<ConType>\" constraint.";
        public const string strConDateRange = "Please correct the \"<ConType>\" date. ";
        public const string strWBFromRange = "Please correct the Work Between 'From' date. ";
        public const string strWBToRange = "Please correct the Work Between 'To' date. ";

        public const string strNoRecFolderTasks = "Recurring Folder Tasks are not supported. Please remove the recurrence.";

        public const string strBadConstraint = "The scheduling constraint \"<ConType>\" is not recognized.\\nPlease enter one of the following supported constraints:\\n - Start on\\n - Start on or after\\n - Finish on\\n - Finish on or before\\n - Work between";

        public const string strCantFind = "Talneno is unable to locate the task. If it has been moved to a different folder, would you like to select that folder now, so that the Talneno can find it? [<FTID>]";
        public const string strPickTasksFolder = "Please choose a folder that contains tasks.";
        public const string strPickCalFolder = "Please choose a calendar folder.";

        public const string strLookAgain = "The task is not in that folder. Would you like to look in another folder?";

        public const string strTaskWrong = "Unable to update the task. Progress on the task may now be incorrect.";
        public const string strIsTaskComplete = "Is task \"<subj>\" now complete?";

        public const string strTokenError = "Error!";
        public const string strBadA1 = "Please check the value you have entered for 'Priority (A1)'. This must start with a letter, A-Z, optionally followed by a number in the range 0 to 99. For example, A05, B52, P45 etc\\n\\nTask: \"<task>\"\\nPriority (A1): \"<A1>\"";

        public const string strBadMTPD = "Task \"<subj>\": Max time per day must be greater than or equal to Minimum split.";
        public const string strBadMTPW = "Task \"<subj>\": Max time per week must be greater than or equal to Minimum split.";

        public const string strGetCatsErr = "Unable to read task Category information.";
        public const string strGetProjectsErr = "Unable to read task <field> information.";

        public const string strCantFindCTEs = "Talneno is unable to locate this task's calendar task entries, so it can't update their progress. If they have been moved to a different folder, would you like to select that folder now, so that the Talneno can update the calendar task entries?";
        public const string strCantFindCTEsStopped = "Talneno is unable to locate this task's calendar task entries, so it can't update their progress. This is probably because Talneno stopped part way through the reschedule process the last time it was run. However, if it is because the calendar task entries have been moved to a different folder, would you like to select that folder now, so that the Talneno can update them?";
        public const string strLookAgainCTEs = "The calendar task entries are not in that folder. Would you like to look in another folder?";

        public const string strWorkWarnExtra = "Task '<name>' has <AW> of Actual Work but its task entries in the calendar add up to more than this (<cte-sum>). This may be because you forgot to update task Actual Work, in which case you can simply update it now. But if the task took less time than expected, and you want to keep an accurate progress record in the calendar, you may want to manually edit one or more of the task entries in the calendar to account for this.";

        public const string strWorkWarn = "Task '<name>' has <AW> of Actual Work but its task entries in the calendar only add up to <cte-sum>. ";
        public const string strTookLonger = "If the task took longer than expected, and you want to keep an accurate progress record in the calendar, you may want to manually edit one or more of the task entries in the calendar to account for this extra work.";
        public const string strArchived = "This may be because:\\n\\n1. Some previous completed calendar task entries have been archived into a different folder.\\n2. Some calendar task entries have been deleted.\\n3. Talneno was stopped before it had a chance to finish writing all the calendar task entries.\\n4. You only recently enabled the \"Keep a record of completed work\" Talneno option.\\n5. Or, the task simply took longer than expected. In this case, you may want to manually edit one or more of the task entries in the calendar to account for the extra work.";

        public const string strNoCTEs = "You have instructed Talneno to keep a record of completed work in the calendar. However, no calendar task entries have been created for task \"<subj>\". This means that there are no appointments to mark as Complete and consequently no work record will be created for this task. If you want to keep a work record in the calendar for this task, abandon your task changes now. Then run Talneno to create calendar task entries. Finally, add progress to your task.";

        public const string strCantStartTalneno = "Unable to start <exe>.\\n<msg>";
        public const string strRegExeMissing = "The registry entry for the Talneno EXE is missing.\\nTalneno may need re-installing.\\nYou can also start Talneno using the Windows Start menu or Desktop icon.";
        public const string strRegExeWrong = "The registry indicates that Talneno should be located at:\\n\\n<exe>\\n\\nBut either the registry is set incorrectly, or the Talneno EXE is missing.\\nTalneno may need re-installing.";

        public const string strReminderMsg = "The Talneno reminder works by automatically setting up the standard Outlook reminder during the scheduling process. Thus be aware that any changes you make now to the standard Outlook reminder will be overwritten when you run Talneno.";
        public const string strRemindJustOne = "It's best to set just one of the reminders, either the Talneno reminder, which is on the Talneno tab, or the standard Outlook reminder, which is on the Task tab.";
        public const string strReminderOffConflict = "Task \"<tname>\" has a Talneno reminder set. <msg>";
        public const string strReminderOnConflict = "Task \"<tname>\" also has a Talneno reminder set. <msg> <just1>";
        public const string strRemindOnConflict = "Task \"<tname>\" has both a standard Outlook reminder and a Talneno reminder set. The Talneno reminder works by automatically setting up the standard Outlook reminder during the scheduling process. Thus be aware that the current standard Outlook reminder settings will be overwritten when you run Talneno. <just1>";
        public const string strRemInProg = "Reminders are not supported on tasks that are In Progress or Completed.";

        public const string strSetToNone = "Set time for '<field>' on task \"<tname>\" to 'None'?\\nOr click 'No' to leave the time as 0:00";

        public const string strTaskReadError = "Outlook reported an error reading this task. ";
        public const string strTaskUDFError = "Outlook reported an error reading User Defined Fields on this task. ";

        public const string strConTime = "Constraint time";
        public const string strWorkToTime = "Work between time";

        public const string strManCopyAtts = "You will need to manually copy over attachments from the appointment to the task, otherwise they will be lost when you next reschedule your tasks.";
        public const string strManCopyAttsPin = "You will need to manually copy over attachments from the pinned calendar task entry to the task, otherwise they will be lost when you next reschedule your tasks.";
        public const string strManCopyBody = "This pinned calendar task entry has different body text to the task. You will need to manually copy this text from the calendar task entry to the task if you don't want to lose it the next time you reschedule your tasks.";

        public const string strCalNoDelete = "Unable to delete the previous task entries from Outlook's calendar folder. Check that:\\n\\n1. You have Delete permission for this folder.\\n2. Only one instance of Outlook is running.\\n3. No task entries are open, either on this or a different computer.\\n4. There are no synchronization conflicts in your calendar. If there are, these need to be resolved before running Talneno.\\n\\nIf the problem persists, it may be a one-off issue. Try deleting the calendar task entries manually, then restarting Outlook, and then running Talneno again.";

        public const string strBadDurationMsg = "The value entered for <field> is not a valid duration. Enter a number followed by \"minutes\", \"hours\", \"days\" or \"weeks\", or use the abbreviations \"m\", \"h\", \"d\" or \"w\".\\nFor example, \"1<decpt>5 hours\"";

        public const string strDefWorkingHrsName = "Standard work week";

        public const string strNoWorkBetween = "It is a limitation of this evaluation version of Talneno that Work Between task constraints are not supported.";

        public const string strCatPrefix = "[Cat] ";
        public const string strHoursPrefix = "[Hours] ";
        public const string strProjPrefix = "[Proj] ";
        public const string strProjectPrefix = "[Project] ";
        public const string strPriPrefix = "[Priority] ";
        public const string strFolderPrefix = "[Folder] ";

        public const string strLabelAtts = "<Not Started>;<Completed>;<Low Priority>;<Normal Priority>;<High Priority>;<Milestones>;<Overdue>;<Pinned>;<Waiting>;<Recurring>";

        public const string strCreateTask = "Create Tas&k";
        public const string strCreateTaskPin = "Create Task and &Pin";
        public const string strComplete = "&Complete";
        public const string strTaskComplete = "Whole Task is Co&mplete";
        public const string strOpenTask = "Open Tas&k";
        public const string strPinned = "Pinned";
        public const string strPin = "Pin     ";

        public const string strSuperTipPin = "Pin this calendar task entry to its current position";
        public const string strSuperTipPinned = "Unpin this calendar task entry and allow Talneno to schedule this work";
    }
}
