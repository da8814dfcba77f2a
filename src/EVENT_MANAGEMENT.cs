namespace IxteTix
{
    // This class manages which events should be processed by event handlers and which should be ignored.
    internal class DO_OR_IGNORE_EVENT
    {
        // Ignore events before reschedule started and process after reschedule finished.  
        // Ignore events canceling switch when reschedule is still in progress.
        private bool m_IgnoreEvents;    // fallback switch in case m_rescheduling not reset after a failed reschedule.
        private bool m_rescheduleInProgress;

        public DO_OR_IGNORE_EVENT()
        {
            this.m_IgnoreEvents = false;
            this.m_rescheduleInProgress = false;
        }


        public void RescheduleStarted()
        {
            this.m_rescheduleInProgress = true;
            this.m_IgnoreEvents = true;
        }

        public void RescheduleFinished()
        {
            this.m_rescheduleInProgress = false;
        }

        public void CancelIgnoreEvents(UI_EVENT reason)
        {
            if (this.m_rescheduleInProgress == false)
            {
                 this.m_IgnoreEvents = false;
            }
        }

        public bool EventProcessingIsOn()
        {
            return !m_IgnoreEvents;
        }



    } // end Class DO_OR_IGNORE_EVENT

}// end Namespace
