using System;
using System.Collections.Generic;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace IxteTix
{
    public class OpenFormRegion
    {
        string m_taskEntryID;
        private Outlook.TaskItem m_task;

        public OpenFormRegion(Outlook.TaskItem task, string entryID)
        {
            m_task = task;
            m_taskEntryID = entryID;
        }

        public void Destruct()
        {
            m_task = null;
        }
        public string TaskEntryID
        {
            get { return m_taskEntryID; }
        }

        public Outlook.TaskItem Task
        {
            get { return m_task; }
        }
    }

    public class OpenFormRegionList
    {
        List<OpenFormRegion> m_formRegionList;

        public enum FindByIDType
        {
            USE_ENTRY_ID = 1,  // Task.EntryID
            USE_SEQ_ID         // HC_SEQ_ID
        }

        public OpenFormRegionList()
        {
            m_formRegionList = new List<OpenFormRegion>();
        }

        public void Add(Outlook.TaskItem task)
        {
            m_formRegionList.Add(new OpenFormRegion(task, task.EntryID));
        }

        public void Remove(Outlook.TaskItem task)
        {
            bool removed = false;

            foreach (OpenFormRegion region in m_formRegionList)
            {
                if (region.Task == task)
                {
                    region.Destruct(); // otherwise in debug version can cause a crash
                    removed = m_formRegionList.Remove(region);
                    break;
                }
            }
            Assert.AssertTrue(removed, Assert.AssertIDs.ASSERT_705);
        }

        public bool TaskInList(FindByIDType findType, ref string ID)
        {
            return FindTask(findType, ref ID) >= 0;
        }

        public int FindTask(FindByIDType findType, ref string ID)
        {
            Boolean found = false;
            int index = -1;

            if (findType == FindByIDType.USE_ENTRY_ID)
            {
                foreach (OpenFormRegion region in m_formRegionList)
                {
                    index++;
                    string entryID = region.TaskEntryID;
                    if (OutlookLib.IsSameItem(ref entryID, ref ID))
                    {
                        found = true;
                        break;
                    }
                }
            }
            else
            {
                foreach (OpenFormRegion region in m_formRegionList)
                {
                    index++;

                    if (String.IsNullOrEmpty(region.TaskEntryID))
                    {
                        TalnenoTask tlTask = new TalnenoTask(region.Task, TalnenoTask.CreateID.CID_9);
    
                        if ((tlTask.SeqID ?? "") == (ID ?? ""))
                        {
                            tlTask.Destruct(TalnenoTask.DestructID.DID_9);
                            found = true;
                            break;
                        }
                        tlTask.Destruct(TalnenoTask.DestructID.DID_9);
                    }
                    
                }
            }
            if (!found)
            {
                index = -1;
            }

            return index;
        }
    }
}
