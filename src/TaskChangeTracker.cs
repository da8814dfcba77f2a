using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using IxteTix;

namespace IxteTix
{
	[StandardModule]
	public sealed class OutlookObjLib
	{
		public static Folder GetParent(object task)
		{

			Folder functionReturnValue = null;
			try
			{
				object vParent = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(task, null, "Parent", new object[] {}, null, null, null));
				if (!(vParent == null))
				{
					functionReturnValue = (Folder)vParent;
				}
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				System.Exception e = ex;
				ProjectData.ClearProjectError();
			}
			return functionReturnValue;
		}

		public static bool IsAppointment(object OutlookItem)
		{
			return Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(OutlookItem, null, "Class", new object[] {}, null, null, null), OlObjectClass.olAppointment, false));
		}

		public static OlObjectClass OutlookItemClass(object OlItem)
		{
			return (OlObjectClass)Conversions.ToInteger(NewLateBinding.LateGet(OlItem, null, "Class", new object[] {}, null, null, null));
		}

		public static string SafeSubject(object OutlookItem)
		{
			string functionReturnValue = "?";
			try
			{
				functionReturnValue = Conversions.ToString(NewLateBinding.LateGet(OutlookItem, null, "Subject", new object[] {}, null, null, null));
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				System.Exception e = ex;
				functionReturnValue = "?? " + e.Message;
				ProjectData.ClearProjectError();
			}
			return functionReturnValue;
		}

		public static string SafeEID(object OutlookItem)
		{
			string functionReturnValue = "?";
			try
			{
				functionReturnValue = NewLateBinding.LateGet(OutlookItem, null, "EntryID", new object[] {}, null, null, null).ToString();
				functionReturnValue = Strings.Right(functionReturnValue, 16);
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				System.Exception e = ex;
				functionReturnValue = "?ID? " + e.Message;
				ProjectData.ClearProjectError();
			}
			return functionReturnValue;
		}

		public static bool ItemInDeletedItemsFolder(object item, ref string deletedItemsFolderEntryID)
		{
			
			bool functionReturnValue = false;
			if (deletedItemsFolderEntryID.Length > 0)
			{
				Folder parent = GetParent(RuntimeHelpers.GetObjectValue(item));
				if (!(parent == null))
				{
					string entryid = parent.EntryID;

					if (OutlookLib.IsSameItem(ref entryid, ref deletedItemsFolderEntryID))
					{
						functionReturnValue = true;
					}
				}
			}
			return functionReturnValue;
		}

		public static bool ItemNotInDeletedItemsFolder(object item, ref string deletedItemsFolderEntryID)
		{
			return !ItemInDeletedItemsFolder(RuntimeHelpers.GetObjectValue(item), ref deletedItemsFolderEntryID);
		}
	}


	[StandardModule]
	public sealed class CTElistLib
	{
		private static string m_prevTaskEntryIDgettingArchived;

		public static Folder GetCTElist(string taskEntryID, List<AppointmentItem> CTElist, INCLUDE_ADE includeAllDayEvents, CTE_LIST_SORT sort, int workDone)
		{

			string movedCTEfolderEntryID = "";

			// attempt 1, look in the output folder
			Folder calendar = OutlookLib.FolderFromFolderIDs(TalnenoSetting.OutputCalFolder, OlDefaultFolders.olFolderCalendar);
			if (!(calendar == null))
			{
				ChangeTrackerHelperLib.GetCTElistFromFolder(CTElist, calendar, taskEntryID, includeAllDayEvents, sort);
			}
			
			// attempt 2, if necessary, look in the default outlook calendar
			if (CTElist.Count == 0)
			{
				calendar = OutlookLib.DefaultFolder(OlDefaultFolders.olFolderCalendar);
				if (!(calendar == null))
				{
					ChangeTrackerHelperLib.GetCTElistFromFolder(CTElist, calendar, taskEntryID, includeAllDayEvents, sort);
				}
			}
			
			if (CTElist.Count == 0)
			{
				string msg = TranslatableStrings.strCantFindCTEs;
				if (StringLib.IsNotNullOrEmpty(ref m_prevTaskEntryIDgettingArchived) && (string.Compare(m_prevTaskEntryIDgettingArchived, taskEntryID, true) == 0))
				{
					// If it looks like the user just completed a task, his completed
					// CTE's have probably been archived, and he does't need to be asked about it.
					
					msg = ""; // skip it
					
				}
				
				if (StringLib.IsNotNullOrEmpty(ref msg))
				{
					
					// only ask if the user wants us to keep a progress record, or if there is time remaining to work with
					if (workDone == 0 && !TalnenoSetting.KeepProgressRecord)
					{
						msg = "";
					}
					
					if (StringLib.IsNotNullOrEmpty(ref msg) && MsgBoxFuncs.MsgBox(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						
						do
						{
							calendar = OutlookLib.PickFolder(OlItemType.olAppointmentItem, "Please choose a calendar folder.");
							if (!(calendar == null))
							{
								ChangeTrackerHelperLib.GetCTElistFromFolder(CTElist, calendar, taskEntryID, INCLUDE_ADE.INCLUDE_ALL_DAY_EVENTS, sort);
							}
						}
						while (! (0 < CTElist.Count || MsgBoxFuncs.MsgBox("The calendar task entries are not in that folder. Would you like to look in another folder?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes));
						
						if (CTElist.Count > 0)
						{
							// Save the calendar folder list, to be moved to the output folder on exit if all was successful
							ChangeTrackerHelperLib.SaveMovedFolderList(calendar, ref movedCTEfolderEntryID, OlItemType.olAppointmentItem);
						}
					}
				}
			}
			
			if (workDone == 0)
			{
				m_prevTaskEntryIDgettingArchived = "";
			}
			else
			{
				m_prevTaskEntryIDgettingArchived = taskEntryID;
			}
			
			return calendar;
		}

		public static void OpenCTEs(TaskItem task)
		{
			List<AppointmentItem> CTElist = new List<AppointmentItem>();

			TalnenoTask TT = new TalnenoTask(task, TalnenoTask.CreateID.CID_26);

			int workDone = OutlookLib.CalculatedActualWork(task.TotalWork, task.ActualWork, task.PercentComplete, TT.WorkRemaining);

			
			CTElistLib.GetCTElist(TT.TaskEntryID, CTElist, INCLUDE_ADE.INCLUDE_ALL_DAY_EVENTS, CTE_LIST_SORT.CTE_SORT_ASCENDING, workDone);

            foreach (var CTE in CTElist)
            {
                CTE.Display(Missing.Value);
            }


			TT.Destruct(TalnenoTask.DestructID.DID_26);

			CTElist.Clear();
		}
	}

	public class TaskChangeTracker
	{
		private Items _m_taskItems;
		private Items m_taskItems
		{
            get
            {
                return _m_taskItems;
            }
            set
            {
                if (_m_taskItems != null)
                {
                    _m_taskItems.ItemAdd -= m_taskItems_ItemAdd;
                    _m_taskItems.ItemChange -= m_taskItems_ItemChange;
                }
                _m_taskItems = value;
                if (_m_taskItems != null)
                {
                    _m_taskItems.ItemAdd += m_taskItems_ItemAdd;
                    _m_taskItems.ItemChange += m_taskItems_ItemChange;
                }
            }
		}
		private Folder m_tasksFolder;
		private string m_thisFolderEntryID;
		[IndexerName("DeletedItemsFolderEntryID")]
		private string this[TaskItem task]
		{
			get
			{
				
				string result = null;
				if (string.IsNullOrEmpty(m_cachedDeletedItemsFolderEntryID))
				{
					Folder parent = OutlookObjLib.GetParent(task);
					if (!(parent == null))
					{
						m_cachedDeletedItemsFolderEntryID = OutlookLib.GetDeletedItemsFolderEntryID(parent);
					}
				}
				result = m_cachedDeletedItemsFolderEntryID;
				
				return result;
			}
		}
		private string m_cachedDeletedItemsFolderEntryID;

		public TaskChangeTracker(Folder tasksFolder)
		{
			m_tasksFolder = tasksFolder;
			m_taskItems = tasksFolder.Items;
			m_thisFolderEntryID = tasksFolder.EntryID;
		}

		public bool EntryIDEquals(ref string folderID)
		{
			return OutlookLib.IsSameItem(ref m_thisFolderEntryID, ref folderID);
		}

		private void m_taskItems_ItemAdd(object oItem)
		{
			
			TaskItem addedTask = oItem as TaskItem;
			if (addedTask != null)
			{
				if (addedTask.IsRecurring)
				{
					// create a new instance of a recurring task, so ignore this event set.
					GlobalLists.g_eventMgr.CancelIgnoreEvents(UI_EVENT.TASK_NEW_TASK);
				}
				addedTask = null;
			}
			
			if (GlobalLists.g_eventMgr.EventProcessingIsOn())
			{
				TaskItem task = OpenTaskList.TaskOfInterest(RuntimeHelpers.GetObjectValue(oItem), 
																					OpenTaskList.TOI_CALLER_ID.TOI_5_m_taskItems_ItemAdd,
																					m_tasksFolder, 
																					OpenTaskList.FolderTasksTreatment.ExcludeFolderTasks, 
																					explorerFolderOverridesParentFolder: true);
                // can return NULL if the new item is not a task.
                if (task != null)
				{                
					OpenTask openTask = new OpenTask(task, inspector: null, taskID: task.EntryID, newTask: true,
                                                          caller: "m_taskItems_ItemAdd"); 
                    if (openTask.isValid)
					{
                        bool needSave = false;
                        TalnenoTask TT = openTask.TT;

                        if (!TT.TaskInit.HasFlag(TalnenoTask.TASK_INIT.TI_SCHED_TASK_DONE))
						{
							//  handle Talneno task init stuff

							if (task.TotalWork > 0)
                                TT.SetScheduleTask(true, SetUDFcaller.SetUDF_91);

                            TT.SetTaskInit(TalnenoTask.TASK_INIT.TI_SCHED_TASK_DONE, caller: SetUDFcaller.SetUDF_90);

                            // early tasks had null total work and work remaining
                            openTask.SetWorkRemaining();

                            needSave = true;
						}

                        if (task.IsRecurring 
							& (task.Status == OlTaskStatus.olTaskComplete))
 						{

							string taskEntryID = task.EntryID;

							if (OutlookLib.IsSameItem(ref taskEntryID, ref GlobalLists.g_notStartedInstanceNotificationPending))
							{
								GlobalLists.g_notStartedInstanceNotificationPending = "";

                                task.Importance = task.Importance;  // just a dummy action so we can save it

                                needSave = true;
							}							
						}

						if (needSave)
                            openTask.Save();
					}

					openTask.Destruct();
				}
			}
		}

		private void m_taskItems_ItemChange(object oItem)
	    {
            if (GlobalLists.g_eventMgr.EventProcessingIsOn())
			{
				GC.Collect();


				TaskItem task = OpenTaskList.TaskOfInterestDontCheckForTalnenoTasksFolder(RuntimeHelpers.GetObjectValue(oItem), 
										OpenTaskList.TOI_CALLER_ID.TOI_6_m_taskItems_ItemChange);
				if (task != null)
				{
					TalnenoTask TT = new TalnenoTask(task, TalnenoTask.CreateID.CID_6);
					
					TimeSpan tsSinceIgnoreSet = System.DateTime.Now - GlobalLists.g_ignoreNextTaskItemChangeEventTime;

					string taskEntryID = TT.TaskEntryID;

					if (!(task.IsRecurring & (tsSinceIgnoreSet.TotalSeconds < 4) 
										  & OutlookLib.IsSameItem(ref GlobalLists.g_ignoreNextTaskItemChangeEventID, ref taskEntryID)))
					{
						//  presume it is not a filtered notification. Look at the changes and act on it
						ProcessTalnenoTaskChange(ref TT);
					}

					TT.Destruct(TalnenoTask.DestructID.DID_6);
					task = null;
				}
			}
		}

		private void ProcessTalnenoTaskChange(ref TalnenoTask TT)
		{
			
			
			
			// get other TT members, incase they changed

            TaskItem task = TT.Task;
            
			bool fSave = false;
			OlTaskStatus taskStatus = task.Status;

            bool schedTask = TT.ScheduleTask;

			if (taskStatus == OlTaskStatus.olTaskDeferred || taskStatus == OlTaskStatus.olTaskWaiting || !schedTask)
			{
				string ignorePfx = TT.Prefix;
				if (StringLib.IsNotBlank(ignorePfx))
				{
					TT.SetSubject(StringLib.RemovePrefix(TT.Subject, ignorePfx));
					TT.SetPrefix("", SetUDFcaller.SetUDF_95);
					TT.SetMissedCon(0, SetUDFcaller.SetUDF_96);
					fSave = true;
				}

				if (TalnenoSetting.ClearSchedDatesIfIgnored)
                {
                    //  remove schedule dates if iust ignored (was scheduled)

                    if (TalnenoSetting.UpdateStartAndDue && !task.IsRecurring)
                    {

                        if (OutlookLib.DateIsSet(task.StartDate))
                        {
                            if (DateTime.Compare(task.StartDate, OutlookLib.ZeroTime(TT.ScheduledStart)) == 0)
                            {
                                task.StartDate = MiscConstants.InvalidDateValue;
                                fSave = true;
                            }
                        }
 
						if (OutlookLib.DateIsSet(task.DueDate))
                        {
                            if (DateTime.Compare(task.DueDate, OutlookLib.ZeroTime(TT.ScheduledEnd)) == 0)
                            {
                                task.DueDate = MiscConstants.InvalidDateValue;
                                fSave = true;
                            }
						}
                    }

                    bool removedWC = TT.ClearWeekCommencing(SetUDFcaller.SetUDF_92);
                    bool clearedScheduledStart = TT.ClearScheduledStart(SetUDFcaller.SetUDF_93);
                    bool clearedScheduledEnd = TT.ClearScheduledEnd(SetUDFcaller.SetUDF_94);

                    if (removedWC || clearedScheduledStart || clearedScheduledEnd)
					{
						fSave = true;
					}
				}
			}

			if (schedTask)
			{
				
                // check for change to complete, ensure used now set to 100%!
                if (taskStatus == OlTaskStatus.olTaskComplete)
                {
                    task.PercentComplete = 100;
                }
                else if (taskStatus == OlTaskStatus.olTaskNotStarted)
                {
                    task.PercentComplete = 0;
                }

				int prevPC = TT.PrevPC;
				int prevActualWork = TT.PrevActualWork;

				int pc = task.PercentComplete;
                int aw = task.ActualWork;
				int tw = task.TotalWork;

				var isTaskRecurring = task.IsRecurring;

				// handle major change to PC number
				if (pc != prevPC)
				{
					OpenTask unprocessedInstance = GlobalLists.g_openTaskList.AddTask(ref task, OpenTaskList.AddTaskCallerID.AddTask4, null);
					
					if (unprocessedInstance != null)
					{
                        string caller = "ProcessTalnenoTaskChange";
                        unprocessedInstance.UnknownProgressRelatedChange(ref caller);
						// This action may now have adjusted the Actual work value.
						aw = task.ActualWork;
					}
				}

				if ((aw != prevActualWork) || (pc != prevPC))
				{
					string newTaskEntryID = "";
					System.DateTime currScheduled = default(System.DateTime);
					int wr = OutlookLib.CalculatedWorkRemaining(tw, aw, pc);
					int workDone = OutlookLib.CalculatedActualWork(tw, aw, pc, wr);

					TalnenoSetting.CTE_FORM outputFormat = TT.CTEs;
					string taskEntryID = TT.TaskEntryID;
					System.DateTime actualStart = TT.ActualStart;
					
					// if task was started since this event triggered, check for a completed recurring instance
					if (isTaskRecurring && (taskStatus == OlTaskStatus.olTaskNotStarted))
					{
						LookForCompletedRecuringTaskInstance(task);
					}
					
					if (OutlookLib.DateNotInTalnenoRange(actualStart) && prevPC == 0 & prevActualWork == 0)
					{
						if (outputFormat == TalnenoSetting.CTE_FORM.AS_INVALID)
						{
							currScheduled = TT.ScheduledStart;
							actualStart = currScheduled;
						}
						else
						{
							List<AppointmentItem> CTElist = new List<AppointmentItem>();
							CTElistLib.GetCTElist(taskEntryID, CTElist, INCLUDE_ADE.INCLUDE_ALL_DAY_EVENTS, CTE_LIST_SORT.CTE_SORT_ASCENDING, workDone);
							if (CTElist.Count > 0)
							{
								actualStart = CTElist.First().Start;
							}
							CTElist.Clear();
							
							if (OutlookLib.DateInTalnenoRange(actualStart))
							{
								TT.SetActualStart(actualStart, SetUDFcaller.SetUDF_44);
							}
						}
					}


					bool taskWasNotStarted = (prevActualWork <= 0) & (prevPC <= 0);
                    bool taskComplete = pc >= 100; 
					TT.SetPrevPC(pc, SetUDFcaller.SetUDF_45);
					TT.SetPrevActualWork(aw, SetUDFcaller.SetUDF_46);


                    if (taskComplete)
                    {
                        if (OutlookLib.DateInTalnenoRange(actualStart))
                        {
                            if (OutlookLib.DateIsUnset(currScheduled))
                                currScheduled = TT.ScheduledStart;

                            if (System.DateTime.Compare(actualStart, currScheduled) != 0)
                                TT.SetScheduledStart(actualStart, SetUDFcaller.SetUDF_47);
                        }

                        if (isTaskRecurring)
                        {
                            //  recurring will have a new taskentryID for each cycle
                            newTaskEntryID = task.EntryID;
                            TT.SetTaskEntryID(newTaskEntryID, SetUDFcaller.SetUDF_48);
                        }
                    }

					ChangeTrackerHelperLib.SaveTask(task, ChangeTrackerHelperLib.SaveTaskID.ST5);

					fSave = false;

					if (outputFormat != TalnenoSetting.CTE_FORM.AS_INVALID)
					{
						if (outputFormat == TalnenoSetting.CTE_FORM.AS_APPOINTMENTS)
						{
							wr = OutlookLib.CalculatedWorkRemaining(tw, prevActualWork, prevPC);
							OutlookLib.CalculatedActualWork(tw, prevActualWork, prevPC, wr);

							UpdateCTEsFromTask(TT, taskEntryID, newTaskEntryID, workDone, actualStart, taskComplete, taskWasNotStarted);
						}
						else if (taskComplete)
						{
							UpdateCTEsFromTask(TT, taskEntryID, newTaskEntryID, 1, actualStart, taskComplete, taskWasNotStarted);
						}
						else if (taskStatus == OlTaskStatus.olTaskNotStarted)
						{
							UpdateCTEsFromTask(TT, taskEntryID, newTaskEntryID, 0, actualStart, taskComplete, taskWasNotStarted);
						}
					}
				}
				else if (isTaskRecurring && (taskStatus == OlTaskStatus.olTaskNotStarted))
				{
					
					if (OutlookLib.DateInTalnenoRange(TT.ActualStart))
					{
						TT.ClearActualStart(SetUDFcaller.SetUDF_49);
						fSave = true;
					}

					// check and possibly fix up a recurring task, fixing bad UDF caused by WR counting down after reaching 0

					if (tw == 0)
					{
						// this will fix all  BAD non-recurring tasks that display WR < 0 after AW = TW
						int prevTw = TT.PrevTotalWork;
						if (prevTw > 0)
						{
							task.TotalWork = prevTw;
							tw = prevTw;

							int wr = OutlookLib.CalculatedWorkRemaining(tw, aw, pc);

							TT.SetWorkRemaining(wr, SetUDFcaller.SetUDF_50);
							fSave = true;
						}
					}

					LookForCompletedRecuringTaskInstance(task);
				}
			}

			if (fSave)
				ChangeTrackerHelperLib.SaveTask(task, ChangeTrackerHelperLib.SaveTaskID.ST6);
		}

		public bool LookForCompletedRecuringTaskInstance(TaskItem notStartedTask)
		{
			bool functionReturnValue = false;
			try
			{
				//  get the ref to the tasks folder
				Folder tasksFolder = (Folder)notStartedTask.Parent;

				if (!(tasksFolder == null))
				{
                    
                    OutlookLib.AddTextUDFtoFolder(tasksFolder, UDFname: "@TaskEntryID", caller: "LookForCompletedRecuringTaskInstance");


					//  do a restrict  everything in list that may be a newly completed instance of this recur task
					string rst = "[@TaskEntryID] = \"" + notStartedTask.EntryID + "\" And [Status] = 2";

					
					Items ItemList = tasksFolder.Items.Restrict(rst);
					int cnt = ItemList.Count;
					if (cnt > 0)
					{
						System.DateTime cycleTime = notStartedTask.LastModificationTime;
						
						int j = cnt - 1;
						for (int i = 0; i <= j; i++)
						{
							TaskItem completedTask = (TaskItem)ItemList[i + 1];
							if (System.Math.Abs((cycleTime - completedTask.CreationTime).TotalSeconds) <= 5)
							{
								functionReturnValue = true;
								//  we have found a rcurring task instance matching our criteria of interest.
								GlobalLists.g_notStartedInstanceNotificationPending = completedTask.EntryID;
								break;
							}
						}
					}

				}
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				System.Exception e = ex;
				string procedure = "LookForCompletedRecuringTaskInstance";
				string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
				ProjectData.ClearProjectError();
			}
			return functionReturnValue;
		}

		private void MoveCTEto(AppointmentItem CTE, System.DateTime newStart)
		{

			CTE.Start = newStart;
			System.DateTime newEnd = CTE.End;
			TalnenoApp CTEprops = new TalnenoApp(CTE: CTE, createIfNotPresent: false);

			CTEprops.SetPrevAppStart(newStart, SetUDFcaller.SetUDF_51);
            CTEprops.SetPrevAppEnd(newEnd, SetUDFcaller.SetUDF_52);

            CTEprops.Destruct();
		}


		private void UpdateCTEsFromTask(TalnenoTask TT, string taskEntryID, 
										string newTaskEntryID, int iWorkDone, 
										System.DateTime actualStart, bool taskComplete, bool taskWasNotStarted)
		{
			
			AppointmentItem CTE;
			
			TimeSpan workUnits, workSoFar = TimeSpan.Zero;
			TimeSpan appSpan = TimeSpan.Zero;
			TimeSpan workDone = TimeSpan.Zero;
			TimeSpan targetApps = new TimeSpan(0, iWorkDone, 0);
			
			try
			{
				List<AppointmentItem> CTElist = new List<AppointmentItem>();
				Folder calendar = CTElistLib.GetCTElist(taskEntryID, CTElist, INCLUDE_ADE.INCLUDE_ALL_DAY_EVENTS,
													   CTE_LIST_SORT.CTE_SORT_ASCENDING, iWorkDone);
				int numCTEs = CTElist.Count;
				
				
				
				// if there was no actulal work done on the task when a CTE is started, update the CTE to reflect any actual start
				if ((numCTEs > 0) & taskWasNotStarted & OutlookLib.DateInTalnenoRange(actualStart))
				{
					CTE = CTElist.First();
					if (System.DateTime.Compare(actualStart, CTE.Start) != 0)
						MoveCTEto(CTE, actualStart);
				}
				
				foreach (var CTE_ in CTElist)
				{
					CTE = CTE_;

                    bool changedCTE = false;
					appSpan = TimeSpan.Zero;

					TalnenoApp CTEprops = new TalnenoApp(CTE: CTE, createIfNotPresent: false);
			
					bool cteWasCompleted = CTEprops.Completed;
					
					if (StringLib.IsNotNullOrEmpty(ref newTaskEntryID))
					{
						//  must be a recurring task if we have a new EntryID
						CTEprops.SetTaskEntryID(newTaskEntryID, SetUDFcaller.SetUDF_55);
						changedCTE = true;
					}

					if (workDone >= targetApps)
					{
						workUnits = TimeSpan.Zero;
					}
					else
					{
						workUnits = targetApps - workDone;
					}
					
					
					if (!CTE.AllDayEvent)
					{
                        appSpan = CTE.End - CTE.Start;
                        workSoFar += appSpan;
					}
					
					
					if ((workUnits.Ticks == 0L) & !taskComplete)
					{
						if (cteWasCompleted)
						{
                            SetCTEasCompleteOrNotStartedAndSave(TT, CTEprops: CTEprops, nowComplete: false, newTask: false);
							changedCTE = false;
						}
					}
					else if (taskComplete | (appSpan <= workUnits))
					{
						if (!cteWasCompleted)
						{
                            SetCTEasCompleteOrNotStartedAndSave(TT, CTEprops: CTEprops, nowComplete: true, newTask: false);
							changedCTE = false;
						}

						workDone += appSpan;
					}
					else
					{
                        SplitCTE(TT, CTEprops, workUnits, appSpan - workUnits);
						workDone += workUnits;
						changedCTE = false;
					}
					
					if (changedCTE)
						CTE.Save();
					
					CTEprops.Destruct();
					CTE = null;
				}

				if (numCTEs > 1)
                    ChangeTrackerHelperLib.MergeTouchingEntries(calendar, TT);

                if (numCTEs > 0)
                {   // sanity check - user warning and appeal
                    string msg = "";
                    TimeSpan diff = workSoFar - targetApps;
                    if (diff.Ticks < 0)
                        diff = diff.Negate();

                    if (diff.TotalMinutes > 5)
                    {
                        if (taskComplete & (workSoFar > targetApps))
                        {
                            if (!TT.CTEeditedAW)
                            {
                                msg = "Task '<name>' has <AW> of Actual Work but its task entries in the calendar add up to more than this (<cte-sum>). " +
                                      "This may be because you forgot to update task Actual Work, in which case you can simply update it now. " +
                                      "But if the task took less time than expected, and you want to keep an accurate progress record in the calendar, " +
                                      "you may want to manually edit one or more of the task entries in the calendar to account for this.";
                            }
                        }
                        else if ((workDone < targetApps) & TalnenoSetting.KeepProgressRecord)
                        {
                            msg = "Task '<name>' has <AW> of Actual Work but its task entries in the calendar only add up to <cte-sum>. ";

                            
                            if (targetApps.TotalMinutes > TT.Task.TotalWork)
                            {
                                msg += "If the task took longer than expected, and you want to keep an accurate progress record in the calendar, " +
                                       "you may want to manually edit one or more of the task entries in the calendar to account for this extra work.";
                            }
                            else
                            {
                                msg += "This may be because:\\n\\n" +
                                       "1. Some previous completed calendar task entries have been archived into a different folder." +
                                       "\\n" + "2. Some calendar task entries have been deleted." +
                                       "\\n" + "3. Talneno was stopped before it had a chance to finish writing all the calendar task entries." +
                                       "\\n" + "4. You only recently enabled the \"Keep a record of completed work\" Talneno option." +
                                       "\\n" + "5. Or, the task simply took longer than expected. In this case, you may want to manually edit one or more of the" +
                                       " task entries in the calendar to account for the extra work.";
                            }
                        }
                    }

                    if (StringLib.IsNotNullOrEmpty(ref msg))
                    {
                        msg = msg.Replace("<name>", TT.Subject);
                        msg = msg.Replace("<AW>", GlobalFuncs.StrHoursAndMins(targetApps, false, false));
                        msg = msg.Replace("<cte-sum>", GlobalFuncs.StrHoursAndMins(workDone, false, false));

                        MsgBoxFuncs.MsgBoxOK(msg, MessageBoxIcon.Asterisk);    // inform user
                    }
                }
            }
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				System.Exception e = ex;
				string procedure = "UpdateCTEsFromTask";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
				ProjectData.ClearProjectError();
			}
		}
		
		
		private void SetCTEasCompleteOrNotStartedAndSave(TalnenoTask TT, TalnenoApp CTEprops, bool nowComplete, bool newTask)
		{
			try
			{
				
                bool setCreatedByTalneno = true;
                if (TT.Task.IsRecurring && CTEprops.Completed)
                {
                    setCreatedByTalneno = false;   // avoid erasing the 'HasBeenCompleted' flag
                }

                if (setCreatedByTalneno)
                {
                    AppointmentItem CTE = CTEprops.Appointment;
                    
                    CTEprops.SetCompleted(nowComplete, SetUDFcaller.SetUDF_63);
                    CTEprops.SetPrevCompleted(nowComplete, SetUDFcaller.SetUDF_64);

                    CTE_STATUS cs = CTE_STATUS.CTE_NOT_STARTED;
                    if (nowComplete & TalnenoSetting.KeepProgressRecord)
                        cs = CTE_STATUS.CTE_COMPLETED;

                    CTEprops.SetCreatedByTalneno(cs, SetUDFcaller.SetUDF_65);

                    if (ChangeTrackerHelperLib.UpdateCteSubjectColorBusyStatus(TT, CTEprops, ChangeTrackerHelperLib.TaskStatus.NEW_TASK) == AppLabel.SetLabelResult.SL_CHANGES)
                        CTE.Save();
                }

			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				System.Exception e = ex;
				string procedure = "SetCTEasCompleteOrNotStartedAndSave";
                string message = "";
                MsgBoxFuncs.MsgBoxEx(ref procedure, ref message, ex);
				ProjectData.ClearProjectError();
			}
		}

		private void SplitCTE(TalnenoTask TT, TalnenoApp CTEprops,
							  System.TimeSpan workDone, System.TimeSpan workRemaining)
		{
			
			Assert.AssertTrue((workDone.Ticks > 0L), Assert.AssertIDs.ASSERT_732);
			Assert.AssertTrue((workRemaining.Ticks > 0L), Assert.AssertIDs.ASSERT_733);
			
			AppointmentItem CTE = CTEprops.Appointment;
			
			System.DateTime orgStart = CTE.Start;
			System.DateTime orgEnd = CTE.End;
			
			System.DateTime midSplit = orgStart + workDone;
			
			Assert.AssertTrue(workDone + workRemaining == orgEnd - orgStart, Assert.AssertIDs.ASSERT_735);
			
			Assert.AssertTrue(System.DateTime.Compare(midSplit, orgEnd) < 0, Assert.AssertIDs.ASSERT_737);
			
			// make the orignal CTE the CTE with the work done
			CTE.End = midSplit;
			CTEprops.SetPrevAppStart(orgStart, SetUDFcaller.SetUDF_56);
			CTEprops.SetPrevAppEnd(midSplit, SetUDFcaller.SetUDF_57);
			SetCTEasCompleteOrNotStartedAndSave(TT, CTEprops: CTEprops, nowComplete: true, newTask: false);
			
			//  create a new CTE with the remaining work
			AppointmentItem newCTE = (AppointmentItem)CTE.Copy();
			CTEprops.SetAppointment(newCTE);
			
			newCTE.Start = midSplit;
			newCTE.End = orgEnd;
			CTEprops.SetPrevAppStart(midSplit, SetUDFcaller.SetUDF_61);
			CTEprops.SetPrevAppEnd(orgEnd, SetUDFcaller.SetUDF_62);
			SetCTEasCompleteOrNotStartedAndSave(TT, CTEprops: CTEprops, nowComplete: false, newTask: true);
			
		}
	}
    /// <summary>
    /// Provides strongly typed access to the contents of the form region collection.
    /// </summary>
    [DebuggerNonUserCode()]
    internal sealed class WindowFormRegionCollection : Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
    {
        #region Constructors

        [DebuggerNonUserCode()]
        public WindowFormRegionCollection(System.Collections.Generic.IList<Microsoft.Office.Tools.Outlook.IFormRegion> list)
                    : base(list)
        {
        }

        #endregion

        #region Methods and Properties

        internal Talneno_Form_Region Talneno_Form_Region
        {
            [DebuggerNonUserCode()]
            get
            {
                foreach (var item in this)
                {
                    if ((item is Talneno_Form_Region))
                    {
                        return ((Talneno_Form_Region)(item));
                    }
                }
                return null;
            }
        }

        #endregion
    }
}
