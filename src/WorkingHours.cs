using System;

namespace IxteTix
{
 public class WorkingHoursInfo
  {
    public DateTime m_earliestStart;
    public DateTime m_latestEnd;
    public int m_maxConWorkTime;

    public WorkingHoursInfo()
    {
       m_maxConWorkTime = 0;
    }
  }
}
