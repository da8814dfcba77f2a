using Outlook = Microsoft.Office.Interop.Outlook;


namespace IxteTix
{
    public class SelectionInfo
    {

        public bool completedCTEs;
        public bool notStartedCTEs;
        public bool pinnedCTEs;
        public bool unpinnedCTEs;

        public bool completedTasks;
        public bool notStartedTasks;
        public bool partCompletedTasks;

        public bool oneCTE;
        public bool oneWaitingCTE;
        public bool severalCTEs;

        public bool oneNonRecurringAppointment;
        public bool oneRecurringAppointment;
        public bool severalAppointments;

        public bool oneEmail;
        public bool severalEmails;

        public bool oneNote;
        public bool severalNotes;

        public bool oneContact;
        public bool severalContacts;

        public bool CTEfolder;

        public int nCTEs;

        int m_bitVal;

        public SelectionInfo()
        {
            completedCTEs = false;
            notStartedCTEs = false;
            pinnedCTEs = false;
            unpinnedCTEs = false;
            completedTasks = false;
            notStartedTasks = false;
            partCompletedTasks = false;
            oneCTE = false;
            oneWaitingCTE = false;
            severalCTEs = false;
            oneNonRecurringAppointment = false;
            oneRecurringAppointment = false;
            severalAppointments = false;
            oneEmail = false;
            severalEmails = false;
            oneNote = false;
            severalNotes = false;
            oneContact = false;
            severalContacts = false;
            CTEfolder = false;
            nCTEs = 0;
        }

        public bool oneAppointment()
        {
            return oneNonRecurringAppointment || oneRecurringAppointment;
        }

        public bool OneNonRecurringAppNoCTEs()
        {
            bool noCTEs = (nCTEs == 0);
            return (oneNonRecurringAppointment && noCTEs);
        }

        public int Encode()
        {
            m_bitVal = 0;
            if (completedCTEs) m_bitVal = m_bitVal | 0x1;
            if (notStartedCTEs) m_bitVal = m_bitVal | 0x2;
            if (pinnedCTEs) m_bitVal = m_bitVal | 0x4;
            if (unpinnedCTEs) m_bitVal = m_bitVal | 0x8;
            if (completedTasks) m_bitVal = m_bitVal | 0x10;
            if (notStartedTasks) m_bitVal = m_bitVal | 0x20;
            if (partCompletedTasks) m_bitVal = m_bitVal | 0x40;
            if (oneCTE) m_bitVal = m_bitVal | 0x80;
            if (severalCTEs) m_bitVal = m_bitVal | 0x100;
            if (oneNonRecurringAppointment) m_bitVal = m_bitVal | 0x200;
            if (severalAppointments) m_bitVal = m_bitVal | 0x400;
            if (oneEmail) m_bitVal = m_bitVal | 0x800;
            if (severalEmails) m_bitVal = m_bitVal | 0x1000;
            if (oneNote) m_bitVal = m_bitVal | 0x2000;
            if (severalNotes) m_bitVal = m_bitVal | 0x4000;
            if (oneContact) m_bitVal = m_bitVal | 0x8000;
            if (severalContacts) m_bitVal = m_bitVal | 0x10000;
            if (oneRecurringAppointment) m_bitVal = m_bitVal | 0x20000;
            if (oneWaitingCTE) m_bitVal = m_bitVal | 0x40000;
            if (CTEfolder) m_bitVal = m_bitVal | 0x80000;

            return m_bitVal;
        }

        public void Decode(int bitVal)
        {
            m_bitVal = bitVal;
            completedCTEs = (m_bitVal & 0x1) > 0;
            notStartedCTEs = (m_bitVal & 0x2) > 0;
            pinnedCTEs = (m_bitVal & 0x4) > 0;
            unpinnedCTEs = (m_bitVal & 0x8) > 0;
            completedTasks = (m_bitVal & 0x10) > 0;
            notStartedTasks = (m_bitVal & 0x20) > 0;
            partCompletedTasks = (m_bitVal & 0x40) > 0;
            oneCTE = (m_bitVal & 0x80) > 0;
            severalCTEs = (m_bitVal & 0x100) > 0;
            oneNonRecurringAppointment = (m_bitVal & 0x200) > 0;
            severalAppointments = (m_bitVal & 0x400) > 0;
            oneEmail = (m_bitVal & 0x800) > 0;
            severalEmails = (m_bitVal & 0x1000) > 0;
            oneNote = (m_bitVal & 0x2000) > 0;
            severalNotes = (m_bitVal & 0x4000) > 0;
            oneContact = (m_bitVal & 0x8000) > 0;
            severalContacts = (m_bitVal & 0x10000) > 0;
            oneRecurringAppointment = (m_bitVal & 0x20000) > 0;
            oneWaitingCTE = (m_bitVal & 0x40000) > 0;
            CTEfolder = (m_bitVal & 0x80000) > 0;
        }

    }
}
