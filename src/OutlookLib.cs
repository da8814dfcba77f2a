using System;
using System.Linq;
using System.Reflection;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using outl = Microsoft.Office.Interop.Outlook;
using success = System.Boolean;
using System.Runtime.InteropServices;
// these ones or ambiguous
using Store = Microsoft.Office.Interop.Outlook.Store;
using MAPIFolder = Microsoft.Office.Interop.Outlook.MAPIFolder;

namespace IxteTix
{ 
    [StandardModule]
    public sealed class OutlookLib
    {

        // Both of these are not the same and should beadded to any function that serially checks constraints and would be thrown off by trailing spaces
        public const bool TIDY_CON_STRING = true;
        public const bool DONT_TIDY_CON_STRING = false;

        public enum HRESULTs : int
        {
            HR_OPERATION_ABORTED = unchecked((int)0x80004004)
        }

        public enum MAPI_ERRORS : int
        {
            MAPI_E_NOT_FOUND = unchecked((int)0x8004010F)
        }

        public enum TASK_CONSTRAINT : int
        {
            CON_NOT_SET = -2,
            INVALID_CONSTRAINT = -1,
            START_ON = 0,
            START_ON_OR_AFTER = 1,
            FINISH_ON = 2,
            FINISH_ON_OR_BEFORE = 3,
            WORK_BETWEEN = 4,
            DUE_TODAY = 5,
            DUE_TOMORROW = 6,
            DUE_LAST_DAY_OF_WEEK = 7,
            DUE_LAST_DAY_OF_MONTH = 8
        }

        public static readonly DateTime MinDateValue = new DateTime(1, 2, 1);

        public static bool ObjectNotFound(COMException ex)
        {
            return ((ex.ErrorCode & 0xfffff) == 0x4010F);
        }

        public static bool DateIsSet(System.DateTime theDate)
        {
            bool DateIsSet_ = false;

            // See if it's set to a valid date
            if (theDate > MinDateValue)
            {
                // 1-Jan-4501 is what Outlook uses for no date
                DateIsSet_ = (theDate != MiscConstants.InvalidDateValue);
            }

            return DateIsSet_;
        }

        public static bool DateIsUnset(System.DateTime theDate)
        {
            return !DateIsSet(theDate);
        }

        public static bool TimeIsUnset(System.DateTime theTime)
        {
            return (theTime.TimeOfDay == TimeSpan.Zero);
        }

        public static bool TimeIsSet(System.DateTime theTime)
        {
            return !TimeIsUnset(theTime);
        }

        public static bool DateInTalnenoRange(System.DateTime theDate)
        {
            bool DateInTalnenoRange_ = false;
            if (DateIsSet(theDate))
                DateInTalnenoRange_ = ((System.DateTime.Compare(theDate, new System.DateTime(1901, 1, 1, 0, 0, 0)) >= 0) & (System.DateTime.Compare(theDate, new System.DateTime(2099, 12, 31, 0, 0, 0)) <= 0));
            return DateInTalnenoRange_;
        }

        public static bool DateNotInTalnenoRange(System.DateTime theDate)
        {
            return !DateInTalnenoRange(theDate);
        }

        public static DateTime ZeroTime(DateTime dt)
        {
            return DateAndTime.DateSerial(DateAndTime.Year(dt), DateAndTime.Month(dt), DateAndTime.Day(dt));
        }

        // 16-Mar-2015b-WAB4t, rewritten

        public static string GetRawConstraint(ref TalnenoTask TT)
        {
            string conStr = TT.Constraint;
            if ((StringLib.SafeTrim(conStr).ToLowerInvariant() == "none"))
                conStr = "";
            return conStr;
        }

        // 03-March-2014b-zxo
        // - used by clsTalnenoTask.CurrentConstraint with TidyConstraintString = TIDY_CON_STRING as ref
        public static TASK_CONSTRAINT CurrentConstraint(ref TalnenoTask TT, bool TidyConstraintString)
        {
            int index = (int)TASK_CONSTRAINT.CON_NOT_SET;

            String conStr = TT.Constraint;
            String lowcaseClean = StringLib.SafeTrim(conStr).ToLowerInvariant();

            if (string.IsNullOrWhiteSpace(conStr) | (lowcaseClean == "none"))
            {
                // no constraint set - the default state
                index = (int)TASK_CONSTRAINT.CON_NOT_SET;
                if (TidyConstraintString & (lowcaseClean == "none"))
                {
                    TT.SetConstraint("", SetUDFcaller.SetUDF_23);
                }
            }
            else
            {
                String[] cons = (Strings.Split(("Start on,Start on or after,Finish on,Finish on or before,Work between" +
                                            ",Due today,Due tomorrow,Due last day of week,Due last day of month").ToLowerInvariant(), ","));

                // If tidying the constraint tidy the name
                if (TidyConstraintString)
                {
                    String caseClean = StringLib.ReplaceStart(lowcaseClean, "end ", "finish "); // As constraint names
                    String[] shortCons = Strings.Split(("so,sooa,fo,foob,wb,today,tom,lweek,lmon"), ",");

                    for (int i = 0; i <= shortCons.GetUpperBound(0); i += 1)
                    {
                        if ((lowcaseClean == shortCons[i]))
                        {
                            caseClean = cons[i]; // As constraint names
                            break;
                        }
                    }

                    caseClean = OutlookLib.ConstraintCase(caseClean);
                    if ((caseClean != conStr))
                    {
                        TT.SetConstraint(caseClean, SetUDFcaller.SetUDF_24);
                        lowcaseClean = caseClean.ToLowerInvariant();
                    }
                }

                index = (int)TASK_CONSTRAINT.INVALID_CONSTRAINT;
                for (int i = 0; i <= cons.GetUpperBound(0); i += 1)
                {
                    if ((lowcaseClean == cons[i]))
                    {
                        index = i;
                        break;
                    }
                }
            }
            return (TASK_CONSTRAINT)index;
        }


        // 03-March-2014b-zxo - called from above CurrentConstraint

        public static string ConstraintCase(string con)
        {
            return con.Substring(0, 1).ToUpperInvariant() + con.Substring(1);
        }


        // 03-March-2014b-zxo - used by SetConstraint
        public static string ConstraintString(TASK_CONSTRAINT conType)
        {
            string conStr = Strings.Split(("Start on,Start on or after,Finish on,Finish on or before,Work between" +
                                            ",Due today,Due tomorrow,Due last day of week,Due last day of month").ToLowerInvariant(), ",")[(int)conType];
            return ConstraintCase(conStr);
        }

        // return the oulook folder name, correcting for exceptions
        public static string SafeName(MAPIFolder folder)
        {
            string name = "?";
            try
            {
                name = folder.Name;
            }
            catch (Exception ex1)
            {
                name = "?? " + ex1.Message;
            }
            return name;
        }

        // return the error checked folder path
        // 26-Apr-2013b-10g - added error checking around folder.FolderPath
        public static string SafeFolderPath(MAPIFolder folder)
        {
            string path = "?";
            try
            {
                path = folder.FolderPath;
            }
            catch (Exception ex)
            {
                path = "?? " + ex.Message;
            }
            return path;
        }

        public static string ParentFolderPath(object oItem)
        {
            string pStr = "";
            outl.Folder folder = OutlookObjLib.GetParent(oItem);
            if ((folder != null))
                pStr = SafeFolderPath(folder);
            return pStr;
        }

        // 27-Feb-2013-10g - used by locate calendar and tasks folder
        public static outl.Folder PickFolder(outl.OlItemType itemType, string strWrongFolderMsg)
        {
            outl.Folder folder = (outl.Folder)(GlobalLists.g_nameSpace.PickFolder());
            while ((folder != null))
            {
                if (folder.DefaultItemType == itemType)
                    break;
                MsgBoxFuncs.MsgBoxOK(strWrongFolderMsg, MessageBoxIcon.Warning);
                folder = (outl.Folder)(GlobalLists.g_nameSpace.PickFolder());
            }
            return folder;
        }

        // 04-Dec-2013b-npj
        // entryIDs are supposed to be unqiue, but in my testing (email folder trashed by accident) they weren't always
        // 06-Dec-2013b-n05 - could be even more certain by using Marshal.CompareComObjects(app1, app2) when IDs match
        public static string FolderAsIDsString(outl.Folder folder)
        {
            return folder.EntryID + "/" + folder.StoreID;
        }

        public static string FolderAsIDsString(outl.MAPIFolder folder)
        {
            return folder.EntryID + "/" + folder.StoreID;
        }

        public static outl.Folder FolderFromFolderIDs(string folderIDs)
        {
            outl.Folder folder = null;
            string entryID = "";
            string storeID = "";
            if (FolderIDsFromString(folderIDs, ref entryID, ref storeID))
            {
                try
                {
                    folder = (outl.Folder)GlobalLists.g_nameSpace.GetFolderFromID(entryID, storeID);
                }
                catch (Exception ex)
                {
                }
            }
            return folder;
        }

        // 06-Dec-2013 - added to support efective use of setting folderParam
        public static outl.Folder FolderFromFolderIDs(string folderIDs, outl.OlDefaultFolders folderType)
        {
            outl.Folder folder = FolderFromFolderIDs(folderIDs);
            if (folder == null)
                folder = DefaultFolder(folderType);
            return folder;
        }

        // 04-Dec-2013b-npj
        public static success FolderIDsFromString(string folderIDs, ref string entryID, ref string storeID)
        {
            success success = false;
            if (StringLib.IsNotBlank(folderIDs))
            {
                string[] IDs = folderIDs.Split(new char[] { '/' });
                if ((IDs.Length == 2))
                {
                    entryID = IDs[0];
                    storeID = IDs[1];
                    // I've never seen one without the other, but must check for code integrity
                    if (StringLib.IsNotBlank(entryID) & StringLib.IsNotBlank(storeID))
                        success = true;
                }
            }
            return success;
        }

        // 16-Dec-2013 later
        public static string EntryIDFromFolderIDs(string folderIDs)
        {
            string eID = "";
            string[] IDs = folderIDs.Split(new char[] { '/' });
            if ((IDs.Length == 1))
            {
                // should have been asserted reached in calling function
                Assert.Unreachable(Assert.AssertIDs.ASSERT_962);
                eID = folderIDs;
            }
            else if ((IDs.Length == 2))
            {
                eID = IDs[0];
            }
            else
            {
                Assert.Unreachable(Assert.AssertIDs.ASSERT_963);
            }
            return eID;
        }

        ///////////////////////////////////////////
        // 06-Dec-2013 pulled in from dboga caller version
        // returns the Default Folder (usually the top folder in a default store)
        public static outl.Folder DefaultFolder(outl.OlDefaultFolders folderType)
        {
            return (outl.Folder)(GlobalLists.g_nameSpace.GetDefaultFolder(folderType));
        }

        public static MAPIFolder ActiveExplorerFolder()
        {
            MAPIFolder folder = null;
            outl.Explorer expl = GlobalLists.g_Outlook.ActiveExplorer();
            try
            {
                if (expl != null)
                    folder = expl.CurrentFolder;
            }
            catch (Exception ex1)
            {
            }
            return folder;
        }

        // 15-Jan-2014 - Inboxes in Trash are not default folders
        public static outl.Folder GetStoreDefaultFolder(Store store, outl.OlDefaultFolders folderType)
        {
            outl.Folder folder = null;
            try
            {
                folder = store.GetDefaultFolder(folderType) as outl.Folder;
            }
            catch (Exception exception1)
            {
            }
            return folder;
        }

        // 15-Jan-2014 - fix for the Inbox in Trash not being a default folder

        public static outl.Folder GetDeletedItemsFolder(Store folderStore)
        {
            outl.Folder dFolder = null;

            // first we try to use the store
            try
            {
                if (folderStore != null)
                    dFolder = GetStoreDefaultFolder(folderStore, outl.OlDefaultFolders.olFolderDeletedItems);
                if (dFolder == null) // failing, the stupid default folder
                    dFolder = GlobalLists.g_nameSpace.GetDefaultFolder(outl.OlDefaultFolders.olFolderDeletedItems) as outl.Folder;
            }
            catch (Exception ex1)
            {
                // failing both approaches, there's nothing to be done other than fail
                if (!m_msgDone)
                {
                    m_msgDone = true;
                }
            }
            return dFolder;
        }

        // 15-Jan-2014 - for cases where the store is unknown
        public static outl.Folder GetDeletedItemsFolder(outl.Folder folder)
        {
            Assert.AssertTrue(folder != null, Assert.AssertIDs.ASSERT_947);

            outl.Folder dFolder = null; // fail by default
            if (folder != null)
                dFolder = GetDeletedItemsFolder(folder.Store);

            return dFolder;
        }

        // 15-Jan-2014 - added to encapsulate this procedure
        public static string GetDeletedItemsFolderEntryID(outl.Folder folder)
        {
            string entryID = "";
            outl.Folder dFolder = GetDeletedItemsFolder(folder);
            if ((dFolder != null))
                entryID = dFolder.EntryID;

            return entryID;
        }

        // 15-Jan-2014 - added to encapsulate this procedure
        public static success IsDeletedItemsFolder(outl.Folder folder)
        {
            Assert.AssertTrue(folder != null, Assert.AssertIDs.ASSERT_946);

            success IsDeletedItemsFolder_ = false;

            if (folder != null)
            {
                // first we see if the folder is empty (no valid data to compare)
                outl.Store fStore = folder.Store;
                string fStoreID = folder.StoreID;
                // no test for entryID as we do not expect that to be empty
                if ((fStore == null) & String.IsNullOrEmpty(fStoreID))
                {
                    // no match attemps - let it fail by failing the Is function
                }
                else
                {
                    outl.Folder dFolder = GetDeletedItemsFolder(fStore);
                    if ((dFolder != null))
                    {
                        // can only determined if system knows the deleted folder
                        string feID = folder.EntryID;
                        string deID = dFolder.EntryID;
                        IsDeletedItemsFolder_ = IsSameItem(ref feID, ref deID);
                    }
                }
            }

            return IsDeletedItemsFolder_;
        }

        // 15-Jan-2014 - added to encapsulate this procedure, which is NOT simple

        public static success IsInDeletedItemsFolder(outl.Folder folder)
        {
            string deletedItemsFolderEntryID = GetDeletedItemsFolderEntryID(folder);

            return OutlookObjLib.ItemInDeletedItemsFolder(folder, ref deletedItemsFolderEntryID);
        }

        ////////////////////////////////////////////////////////////////////////////
        // Outlook Items check

        // 01-Dec-2013 - With IDs
        public static success IsSameItem(ref string ID1, ref string ID2)
        {
            success IsSameItem = false;
            // compare the passed objects - if compare fails assume equal
            if ((ID1 == null) & (ID2 == null))
                IsSameItem = true;
            else if ((ID1 != null) & (ID2 != null))
            {
                IsSameItem = StringLib.StrEqual(ID1, ID2);
                if ((IsSameItem == false) & (ID1.Length > 0) & (ID2.Length > 0))
                    IsSameItem = GlobalLists.g_nameSpace.CompareEntryIDs(ID1, ID2);
            }
            return IsSameItem;
        }

        public static success NotSameItem(ref string ID1, ref string ID2)
        {
            return !IsSameItem(ref ID1, ref ID2);
        }

        // 17-Dec-2013b-L04 - new functions to cope when we know the folderIDs but his sis not the current folders

        public static success DifferentFoldersIDs(string folderIDs1, string folderIDs2)
        {
            string eID1 = EntryIDFromFolderIDs(folderIDs1);
            string eID2 = EntryIDFromFolderIDs(folderIDs2);
            return NotSameItem(ref eID1, ref eID2);
        }

        public static success DifferentFoldersEntryIDs(string folderEID1, string folderEID2)
        {
            return NotSameItem(ref folderEID1, ref folderEID2);
        }

        public static success DifferentFolders(outl.Folder folder1, outl.Folder folder2)
        {
            string folderID1 = folder1.EntryID;
            string folderID2 = folder2.EntryID;
            return NotSameItem(ref folderID1, ref folderID2); // 16-Dec-2013
        }
        // 17-Dec-2013a-vT0 - new wrapper for DifferentFolders that accepts unknown folder type (i.e., Taskfolder or Folder)
        public static success DifferentFolders(outl.Folder folder1, object folder2)
        {
            return DifferentFolders(folder1, (outl.Folder)folder2);
        }

        // 17-Dec-2013b-L04 - new functions to cope when we know the folderIDs but his sis not the current folders
        public static success DifferentFolders(object oFolder1, string folderIDs2, ref success different)
        {
            bool decided = false;
            {
                // oFolder1 can be a Folder or TaskFolder
                if (oFolder1 != null & StringLib.IsNotBlank(folderIDs2))
                {
                    outl.Folder folder1 = oFolder1 as outl.Folder;
                    if (folder1 != null)
                    {
                        string eID2 = OutlookLib.EntryIDFromFolderIDs(folderIDs2);
                        different = OutlookLib.DifferentFoldersEntryIDs(folder1.EntryID, eID2);
                        decided = true;
                    }
                }
            }
            return decided;
        }

        // 01-Dec-2013 - With IDs
        public static success SameFolders(string folderIDs1, string folderIDs2)
        {
            return IsSameItem(ref folderIDs1, ref folderIDs2);
        }

        // 06-Dec-2013h-RCq - updated to support folder ID strings
        // 07-Dec-2013-p04
        private static outl.Folder GetCalFolder(ref string folderIDs)
        {
            outl.Folder folder = FolderFromFolderIDs(folderIDs, outl.OlDefaultFolders.olFolderCalendar);
            if (folder.DefaultItemType != outl.OlItemType.olAppointmentItem)
                folder = null;
            if ((folder == null))
                folder = DefaultFolder(outl.OlDefaultFolders.olFolderCalendar);
            return folder;
        }

        public static outl.Folder GetCalFolder1()
        {
            string folderIDs = TalnenoSetting.CalendarFolder1;
            return GetCalFolder(ref folderIDs);
        }

        public static outl.Folder GetCalFolder2()
        {
            string folderIDs = TalnenoSetting.CalendarFolder2;
            return GetCalFolder(ref folderIDs);
        }

        // 07-Nov-2013m-rA2 - 2013->2013 for UserProfile class
        public static outl.Folder GetOutputCalFolder()
        {
            string folderIDs = TalnenoSetting.OutputCalFolder;
            return GetCalFolder(ref folderIDs);
        }

        // 06-Dec-2013h-RCq - updated to support folder ID strings
        public static outl.Folder GetTasksFolder()
        {
            outl.Folder folder = FolderFromFolderIDs(TalnenoSetting.TasksFolder, outl.OlDefaultFolders.olFolderTasks);
            if (folder.DefaultItemType != outl.OlItemType.olTaskItem)
                folder = null;
            if ((folder == null))
                folder = DefaultFolder(outl.OlDefaultFolders.olFolderTasks);
            return folder;
        }

        /////////////////////
        // User Defiend Fields


        // 16-Dec-2013h-2k6
        public static void AddUDFtoFolder(ref outl.Folder OLfolder, ref string UDFname, outl.OlUserPropertyType UDFtype, ref string caller)
        {
            outl.UserDefinedProperties UDFs = OLfolder.UserDefinedProperties;
            AddUDFtoFolder(ref OLfolder, ref UDFs, ref UDFname, UDFtype, ref caller);
        }

        // 16-Dec-2013h-2k6
        public static void AddUDFtoFolder(ref outl.Folder OLfolder, ref outl.UserDefinedProperties UDFs, ref string UDFname, outl.OlUserPropertyType UDFtype, ref string caller)
        {
            try
            {
                if (UDFs != null)
                {
                    outl.UserDefinedProperty UDF = UDFs.Find(UDFname);
                    if ((UDF == null))
                    {
                        UDF = UDFs.Add(UDFname, UDFtype);
                        UDF = null;
                    }
                    else
                    {
                        // 28-Apr-2013a-wdp
                        outl.OlUserPropertyType foundType = UDF.Type;
                        if (UDFtype != foundType)
                        {
                            MsgBoxFuncs.MsgBoxOK("Unable to add User Defined Field <udf> to folder <fname>. The field already exists, but with the wrong type. Found <f> expected <e>."
                                    .Replace("<udf>", UDFname).Replace("<fname>", OutlookLib.SafeName(OLfolder)).Replace("<f>", foundType.ToString()).Replace("<e>", UDFtype.ToString()), MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (COMException ex)
            {
                string fnName = "AddUDFtoFolder";
                string message = caller + "\r\n" + OutlookLib.SafeName(OLfolder) + "\r\n" + UDFname;
                MsgBoxFuncs.MsgBoxEx(ref fnName, ref message, ex);
            }
        }

        // 16-Dec-2013h-2k6
        public static void AddTextUDFtoFolder(outl.Folder OLfolder, string UDFname, string caller)
        {
            AddUDFtoFolder(ref OLfolder, ref UDFname, outl.OlUserPropertyType.olText, ref caller);
        }


        //////////////////////////////////////////////////////
        // 20-Apr-2013b-12a
        // NOTE: In Outlook, cannot assume constrained by date is supported - check it

        public static void CreateFolderTask(outl.Folder subFolder)
        {
            string taskSubj = "??"; // just in case the log message wants it outside the try block
            try
            {
                outl.Folder folder = (outl.Folder)subFolder.Parent;
                taskSubj = FolderTaskSubjectFromFolderName(subFolder.Name);

                // only create a task in a task folder
                if (folder.DefaultItemType == outl.OlItemType.olTaskItem)
                {
                    outl.TaskItem tItem = ((outl.TaskItem)folder.Items.Add(Missing.Value));
                    var TT = new TalnenoTask(tItem, TalnenoTask.CreateID.CID_19);

                    string folderEntryID = subFolder.EntryID;
                    AddCommonFolderTaskUDFs(TT, ref taskSubj, ref folderEntryID);
                    TT.SetCanSplit(true, SetUDFcaller.SetUDF_60);  // default to split mode
                    TT.SetMaxTimePerDay(0, SetUDFcaller.SetUDF_216); // split duration per day
                    TT.SetMaxTimePerWeek(0, SetUDFcaller.SetUDF_217); // split duration per week
                    TT.Destruct(TalnenoTask.DestructID.DID_19);

                    tItem.Save();
                    tItem = null;
                }
            }
            catch (Exception ex)
            {
                string fnName = "CreateFolderTask";
                string cleanMess = taskSubj;
                MsgBoxFuncs.MsgBoxEx(ref fnName, ref cleanMess, ex);
            }
            GC.Collect();
        }

        // 20-Apr-2013b-12a

        public static void ConvertTaskToFolderTask(outl.Folder folder, outl.TaskItem folderTask)
        {
            string taskSubj = "??"; // just in case the log message wants it outside the try block
            try
            {
                taskSubj = FolderTaskSubjectFromFolderName(folder.Name);

                var TT = new TalnenoTask(folderTask, TalnenoTask.CreateID.CID_24);

                // 25-8-wz2
                string folderEntryID = folder.EntryID;
                AddCommonFolderTaskUDFs(TT, ref taskSubj, ref folderEntryID);
                TT.Destruct(TalnenoTask.DestructID.DID_24);

                folderTask.Save();
                folderTask = null;
            }
            catch (Exception ex)
            {
                string fnName = "ConvertTaskToFolderTask";
                string cleanMess = taskSubj;
                MsgBoxFuncs.MsgBoxEx(ref fnName, ref cleanMess, ex);
            }
            GC.Collect();
        }

        // 25-8-wz2
        private static void AddCommonFolderTaskUDFs(TalnenoTask TT, ref string taskSubj, ref string folderEntryID)
        {
            TT.SetSubject(taskSubj);

            TT.CheckOrAddUDFs(); // created needed UDFs

            // 11-Dec-2013b-rJ1 - code split removes the "now" bit
            TT.SetScheduleTask(true, SetUDFcaller.SetUDF_212);
            TT.SetTaskType(TalnenoTask.TALNENO_TASK_TYPE.TTT_FOLDER_TASK, SetUDFcaller.SetUDF_213);
            TT.SetFolderID(folderEntryID, SetUDFcaller.SetUDF_214); // 07-Dec-2013-p04 changed from FolderName to FolderID so move works properly
        }

        // 20-Apr-2013b-12a
        private static string FolderTaskSubjectFromFolderName(string folderName)
        {
            return ("   " + folderName.ToUpperInvariant());
        }

        /////////////////////////////////////////////////////////////////////

        // 16-Jun-2013i-11d added
        public static int CalculatedActualWork(int totalWork, int actualWork, int percentComplete, int workRemaining)
        {
            Assert.AssertTrue(workRemaining <= totalWork,Assert.AssertIDs.ASSERT_908);

            int calculatedWork;
            if (actualWork > totalWork)
            {
                calculatedWork = actualWork; // translation to minutes is way out
            }
            else if ((percentComplete >= 100) & (actualWork > 0))
            {
                calculatedWork = actualWork; // use the user's value if 100% complete
            }
            else
            {
                calculatedWork = totalWork - workRemaining;
            }
            return calculatedWork;
        }

        // 16-Jun-2013i-11d added
        public static int CalculatedWorkRemaining(int totalWork, int actualWork, int percentComplete)
        {
            int calculatedWorkRemaining = 0; // zero

            // 15-April-2014a-N56 - use full precision percentages
            double pc;
            switch (percentComplete)
            {
                case 33:
                    {
                        // 15-April-2014a-N56
                        pc = 100d / 3d;
                        break;
                    }
                case 67:
                    {
                        // 15-April-2014a-N56
                        pc = 200d / 3d;
                        break;
                    }
                default:
                    {
                        pc = percentComplete;
                        break;
                    }
            }

            // 15-April-2014a-N56 - use full precision percentages
            double workRemainingEst = (Convert.ToDouble(totalWork) * (100d - pc) / 100d);

            if (workRemainingEst > 0.0001)
            {
                // implied min uf actualWork but prevent below zero
                int implWorkRemaining = Math.Max((totalWork - actualWork), 0);
                // now a sense check to see which is closer
                // have experianced numbers like 0.00044 that erroniously came back as very small nums
                // but with sense check now suspect this hardly ever happens, as the implied is used cos closer
                // 15-April-2014a-N56 - although it still needed (as often this is because test is < 1 minute difference) use full precision percentages
                double oneHundredthTotalWork = totalWork / 100d;
                if ((Math.Abs(Convert.ToDouble(implWorkRemaining) - workRemainingEst) < oneHundredthTotalWork))
                {
                    // more accurate result, typically where OL works are 60, 120, etc - typical in OL meetings
                    calculatedWorkRemaining = implWorkRemaining;
                }
                else
                {
                    calculatedWorkRemaining = Math.Min(implWorkRemaining, Convert.ToInt32(workRemainingEst));
                }
            }

            // at this point calculatedWorkRemaining is => 0
            return calculatedWorkRemaining;
        }

        // 24-Jan-2013g-g51 added MRULst code
        public static int CalculatedWorkRemaining(ref TalnenoTask TT)
        {
            int workRemaining;
            if (TT.IsNormalTask())
            {
                workRemaining = CalculatedWorkRemaining(TT.Task.TotalWork, TT.Task.ActualWork, TT.Task.PercentComplete);
            }
            else
            {
                workRemaining = TT.WorkRemaining;
            }
            return workRemaining;
        }

        ///////////////////////////////////////
        // Misc Helpers and Get Me From Spare UDF Stuff

        // 14-Mar-2013a-48G - new utility function

        public static String GetTaskCategories()
        {
            String returnStr;
            String catList = ",";
            try
            {
                MAPIFolder tFolder = GetTasksFolder();
                if (tFolder != null)
                {
                    outl.Table table = tFolder.GetTable(Missing.Value, Missing.Value);
                    if ((table != null) && (table.GetRowCount() > 0))
                    {
                        outl.Columns cols = table.Columns;
                        cols.RemoveAll();
                        cols.Add("Categories");

                        while (!table.EndOfTable)
                        {
                            Object[] values = (Object[])table.GetNextRow().GetValues();
                            string row = Conversions.ToString(values[0]);
                            if (StringLib.IsNotNullOrEmpty(ref row))
                            {
                                String[] cats = Strings.Split(row, ", ");
                                for (int i = 0; i <= (cats.Length - 1); i++)
                                {
                                    String catName = (cats[i] + ",");
                                    if ((catList.IndexOf(("," + catName)) < 0))
                                    {
                                        catList += catName;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String fnName = "GetTaskCategories";
                String msg = "Unable to read task Category information.";
                MsgBoxFuncs.MsgBoxEx(ref fnName, ref msg, ex);
            }

            // if ((catList.Length > 1)) strings final "," and add it around to make a correct cslist
            if (catList.Length > 1)
            {
                returnStr = catList.Substring(1, catList.Length - 2);
            }
            else
            {
                returnStr = catList.Substring(1); // this is empty string
            }
            return returnStr;
        }

        // 24-4-wxw
        public static String GetTaskProjects()
        {
            return GetTaskField(TaskUDFs.ProjectUDF(), true);
        }

        public static String GetTaskPriorityLetters()
        {
            return GetTaskField("ABC", false);
        }


        // 24-4-wxw
        public static String GetTaskField(String fieldName, bool quoteValues)
        {
            String returnStr;
            String fieldList = ",";
            try
            {
                // Get a list of the current valid tasks
                MAPIFolder tFolder = GetTasksFolder();
                if (tFolder != null)
                {
                    outl.Table table = tFolder.GetTable(Missing.Value, Missing.Value);
                    if ((table != null) && (table.GetRowCount() > 0))
                    {
                        outl.Columns cols = table.Columns;
                        cols.RemoveAll();
                        cols.Add(fieldName);
                        while (!table.EndOfTable)
                        {
                            Object[] values = (Object[])table.GetNextRow().GetValues();
                            String fieldValue = Conversions.ToString(values[0]); // Table only seems to return one column anyway
                            if (StringLib.IsNotNullOrEmpty(ref fieldValue))
                            {
                                if (quoteValues)
                                    fieldValue = ("\"" + fieldValue.Replace("\"", "\"\"") + "\",");
                                else
                                    fieldValue += ",";
                                if ((fieldList.IndexOf(("," + fieldValue)) < 0))
                                {
                                    fieldList += fieldValue;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String fnName = "GetTaskField";
                String msg = ("Unable to read task <field> information.").Replace("<field>", fieldName);
                MsgBoxFuncs.MsgBoxEx(ref fnName, ref msg, ex);
            }

            // if ((catList.Length > 1)) strings final "," and add it around to make a cslist
            if (fieldList.Length > 1)
            {
                returnStr = fieldList.Substring(1, fieldList.Length - 2);
            }
            else
            {
                returnStr = fieldList.Substring(1); // this is empty string
            }
            return returnStr;
        }

        private static success m_msgDone = false;


        // check that it's our fake Talneno settings task
        public static success IsSettingsTask(outl.TaskItem task)
        {
            success success = false;
            if ((Operators.CompareString(task.Subject, "Talneno Settings", false) == 0))
                success = true;
            return success;
        }


        // Replaces GetAppointmentFromID and OlIDToApp
        // 16-Dec-2013 used by all GetAppointmentFromID functions to make code consistent

        public static outl.AppointmentItem SafeAppFromID(ref string entryID, ref string storeID)
        {
            outl.AppointmentItem app = null;
            try
            {
                object item = GlobalLists.g_nameSpace.GetItemFromID(entryID, storeID);
                // safely cast it
                if ((item != null))
                {
                    app = (outl.AppointmentItem)(item);
                }
            }
            catch (System.Exception ex)
            {
            }
            return app;
        }

        ////////////////////////////////////////
        // permanently delete an already deleted item
        // 15-Jan-2014 better, as tends to get the item into the trashcan "Deleted Items"
        // falls in he same exception trap when it's already permanently deleted
        // 11-Feb-2014a-jWR - added "= """ to storeID param
        public static success PermanentlyDelete(outl.AppointmentItem app, ref string entryID, string storeID = "")
        {
            success success = true;
            try
            {
                app.Delete();
                if (string.IsNullOrEmpty(storeID))
                {
                    app = (outl.AppointmentItem)(GlobalLists.g_nameSpace.GetItemFromID(entryID)); // missing as default
                }
                else
                {
                    app = (outl.AppointmentItem)(GlobalLists.g_nameSpace.GetItemFromID(entryID, storeID));
                }
                if (app != null)
                {
                    app.Delete();
                }
            }
            catch (Exception ex)
            {
                // should come here pretty much all the time as the item gets destructed
                success = false;
            }
            return success;
        }

        public static success PermanentlyDelete(outl.AppointmentItem app)
        {
            string entryID = app.EntryID;
            return PermanentlyDelete(app, ref entryID, "");
        }

        // 04-Sep-2013fa-jPg created
        public static String NewSequenceID(outl.TaskItem task)
        {
            return Guid.NewGuid().ToString();
        }

        // 29-Sep-2013ga-jTr created
        public static string GetTaskCategories(outl.TaskItem task)
        {
            string returnStr = "";
            Object cats = task.Categories;
            if ((cats != null))
                returnStr = Conversions.ToString(cats);
            return returnStr;
        }

        // 02-Mar-2013g-yV8 added for MRU support
        public static success IsMilestone(outl.TaskItem task)
        {
            return task.TotalWork == 0;
        }

        // 8-Dec-2013j added for setting ovedue marker (17-Dec-2013d-oKI updated to detect conflicts)
        public static bool IsOverdue(ref TalnenoTask TT)
        {
            return TT.MissedCon > 0 | (DateTime.Compare(TT.Task.DueDate, DateAndTime.Now.Date) < 0);

        }


        // 17-Dec-2013c-pTG added this new safe version
        public static String SafeTopic(outl.MailItem eMail)
        {
            String str = "?";
            try
            {
                str = eMail.ConversationTopic;
            }
            catch (Exception ex)
            {
                str = "?? " + ex.Message;
            }
            return str;
        }

        public static bool IsAppointment(outl.OlObjectClass OutlookItemClass)
        {
            return OutlookItemClass == outl.OlObjectClass.olAppointment;
        }

        public static bool IsEmail(outl.OlObjectClass OutlookItemClass)
        {
            return OutlookItemClass == outl.OlObjectClass.olMail;
        }

        public static bool IsNote(outl.OlObjectClass OutlookItemClass)
        {
            return OutlookItemClass == outl.OlObjectClass.olNote;
        }

        public static bool IsContact(outl.OlObjectClass OutlookItemClass)
        {
            return OutlookItemClass == outl.OlObjectClass.olContact;
        }


        // 28-Jan-2014d added helper function to copy the body of one app to another
        public static void CopyBody(outl.TaskItem toTask, outl.AppointmentItem fromApp)
        {
            toTask.Body = fromApp.Body;
        }
    }
}
