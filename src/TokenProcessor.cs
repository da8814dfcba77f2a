using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using stdole;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Office.Tools.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;

namespace IxteTix
{
	public class TokenProcessor
	{
		private const string m_startToken = "<";

		private const string m_endToken = ">";

		private TalnenoTask m_TT;

		private TaskItem m_task;

		private TalnenoApp m_CTEprops;

		private AppointmentItem m_CTE;

		private int m_duration;

		private bool m_enableTimesTokens;

		private int m_minsPerDay;

		private int m_minsPerWeek;

		private DateTime m_realStart;

		private DateTime m_realEnd;

		public TokenProcessor()
		{
			m_TT = null;
			m_task = null;
			m_CTEprops = null;
			m_CTE = null;
			OutlookSetting.GetMinsPerDayWeek(ref m_minsPerDay, ref m_minsPerWeek);

			m_enableTimesTokens = TalnenoSetting.EnableTimesTokens;
		}

		public void Destruct()
		{
			m_TT = null;
			m_CTEprops = null;
			m_task = null;
			m_CTE = null;
		}

		public bool CalcCTEsubject(ref TalnenoTask TT, ref TalnenoApp CTEprops, ref string newSubject)
		{
			m_TT = TT;
			m_task = TT.Task;
			m_CTEprops = CTEprops;
			m_CTE = CTEprops.Appointment;
			string template;
			
			bool complete = m_CTEprops.Completed;

			m_realStart = m_CTE.Start;
			m_realEnd = m_CTE.End;

			if (m_CTE.AllDayEvent)
			{
				m_duration = m_CTEprops.AppWork;
			}
			else
			{
				TimeSpan durationSpan = m_realEnd - m_realStart;
				m_duration = Convert.ToInt32(durationSpan.TotalMinutes);
			}

			template = CTEtemplate(complete, m_task.TotalWork);

			if (CTEprops.Pinned)
			{
				template = "^" + template;
			}

			ProcessTokens(template, ref newSubject);
			return Strings.StrComp(newSubject, m_CTE.Subject, Microsoft.VisualBasic.CompareMethod.Binary) != 0;
		}

		private string CTEtemplate(bool complete, int totalWork)
		{
			string result;
			if (totalWork == 0)
			{
				if (complete)
				{
					result = TalnenoSetting.CompletedMsTemplate;
				}
				else
				{
					result = TalnenoSetting.SubjectMsTemplate;
				}
			}
			else if (complete)
			{
				result = TalnenoSetting.CompletedTemplate;
			}
			else
			{
				result = TalnenoSetting.SubjectTemplate;
			}
			return result;
		}

		private int ProcessTokens(string sourceTemplate, ref string newSubject)
		{
			int tokensProcessed = 0;

			string token = null;
			int tokenStart = 0;
			int tokenLength = 0;
			bool tokenFound;

			string replacement = null;

			newSubject = sourceTemplate;

			tokenFound = StringLib.StringBetween(newSubject, "<", ">", ref token, ref tokenStart, ref tokenLength, 0);
			while (tokenFound)
			{
				replacement = "";
				if (ReplaceToken(token, ref replacement))
				{
					newSubject = StringLib.ReplaceString(newSubject, tokenStart, tokenLength, replacement);
					tokensProcessed = checked(tokensProcessed + 1);
				}
				else
				{
					tokenStart = checked(tokenStart + 1);
				}
				tokenFound = StringLib.StringBetween(newSubject, "<", ">", ref token, ref tokenStart, ref tokenLength, checked(tokenStart + replacement.Length));
			}

			return tokensProcessed;
		}

		private bool ReplaceToken(string token, ref string result)
		{
			bool foundToken = true;

			token = token.ToLowerInvariant();
			result = "";

			switch (token ?? "")
			{
				case "tasksubject":
					result = StringLib.RemovePrefix(m_TT.Subject, m_TT.Prefix);
					break;
				case "work":
					result = DurationAsWorkingString(m_duration);
					break;
				case "startdate":
					result = m_realStart.ToString("d");
					break;
				case "starttime":
					result = m_realStart.ToString("t");
					break;
				case "enddate":
					result = m_realEnd.ToString("d");
					break;
				case "endtime":
					result = m_realEnd.ToString("t");
					break;
				case "task%complete":
					double percentComplete = CalculatedPercentComplete();
					if (GlobalFuncs.DblNotEqZero(percentComplete))
					{
						result = Convert.ToInt32(percentComplete).ToString() + RegionalSettings.g_percentSymbol;
					}
					break;
				case "tasktotalwork":
					result = DurationAsWorkingString(m_task.TotalWork);
					break;
				case "taskstartdate":
					result = m_TT.ScheduledStart.ToString("d");
					break;
				case "taskstarttime":
					result = m_TT.ScheduledStart.ToString("t");
					break;
				case "taskenddate":
					result = m_TT.ScheduledEnd.ToString("d");
					break;
				case "taskendtime":
					result = m_TT.ScheduledEnd.ToString("t");
					break;
				case "taskworkdone":
					result = DurationAsWorkingString(CalculatedActualWork());
					break;
				case "taskworkrem":
					result = DurationAsWorkingString(m_TT.WorkRemaining);
					break;
				case "taskactualstart":
					result = m_TT.ActualStart.ToString("g");
					break;
				case "task%rem":
					double percentRemaining = 100.0 - CalculatedPercentComplete();
					result = Convert.ToInt32(percentRemaining).ToString() + RegionalSettings.g_percentSymbol;
					break;
				case "startendtime":
				case "alignstartendtime":
					if (m_enableTimesTokens)
					{
						DateTime start = m_CTE.Start;
						DateTime end = m_CTE.End;
						if (OutlookLib.DateIsSet(start) && OutlookLib.DateIsSet(end) && DateTime.Compare(end, start) > 0)
						{
							result = start.ToString("t") + "-" + end.ToString("t") + " ";
						}
						else
						{
							result = "Error!";
						}
					}
					break;
				case "alignstarttime":
					break;
				case "taskrole":
					object role = m_task.Role;
					if (role != null)
					{
						result = Conversions.ToString(role);
					}
					break;
				case "taskproject":
					result = m_TT.TaskProject;
					break;
				case "taskcompanies":
					object companies = m_task.Companies;
					if (companies != null)
					{
						result = Conversions.ToString(companies);
					}
					break;
				case "taska1":
					result = m_TT.A1;
					break;
				case "taskcategories":
					result = OutlookLib.GetTaskCategories(m_task);
					break;
				case "taskhours":
					if (TalnenoSetting.TalnenoPro)
					{
						result = m_TT.WorkingHours;
					}
					break;
				case "taskcontacts":
					object contacts = m_task.ContactNames;
					if (contacts != null)
					{
						result = Conversions.ToString(contacts);
					}
					break;
				case "tasknotes":
					object body = m_task.Body;
					if (body != null && StringLib.SafeTrim(Conversions.ToString(body)).Length > 0)
					{
						result = "[N]";
					}
					break;
				case "taskattach":
					object attachments = m_task.Attachments;
					if (attachments != null && ((Attachments)attachments).Count > 0)
					{
						result = "[A]";
					}
					break;
				case "taskconstraint":
					if ((int)OutlookLib.CurrentConstraint(ref m_TT, false) >= 0)
					{
						result = m_TT.ConstraintDate.ToShortDateString();
						if (OutlookLib.DateIsSet(m_TT.ConstraintTime))
						{
							result = result + " " + m_TT.ConstraintTime.ToShortTimeString();
						}
					}
					break;
				case "taskfolder":
					result = m_TT.FolderName;
					break;
				default:
					foundToken = false;
					break;
			}

			// convert Nothings to zero-length string
			if (foundToken && Information.IsNothing(result))
			{
				result = "";
			}

			return foundToken;
		}

		private string DurationAsWorkingString(int duration)
		{
			return GlobalFuncs.DurationAsWorkingString(duration, false, m_minsPerDay, m_minsPerWeek);
		}

		private double CalculatedPercentComplete()
		{
			double percentComplete = 100.0;
			int percentCompleteField = m_task.PercentComplete;
			int taskDuration = m_task.TotalWork;
			if (taskDuration == 0)
			{
				// milestones (0 work) are 0% or 100% complete
				if (percentCompleteField < 100)
				{
					percentComplete = 0.0;
				}
			}
			else
			{
				OlTaskStatus status = m_task.Status;
				if (status == OlTaskStatus.olTaskComplete)
				{
					percentComplete = 100.0;
				}
				else if (status == OlTaskStatus.olTaskNotStarted)
				{
					percentComplete = 0.0;
				}
				else
				{
					percentComplete = Convert.ToDouble(CalculatedActualWork()) * 100.0 / Convert.ToDouble(taskDuration);
					if (percentComplete < 0.0)
					{
						percentComplete = 0.0;
					}
				}
			}
			return percentComplete;
		}

		private int CalculatedActualWork()
		{
			return OutlookLib.CalculatedActualWork(m_task.TotalWork, m_task.ActualWork, m_task.PercentComplete, m_TT.WorkRemaining);
		}

		private string TaskConstraintAsSymbol(OutlookLib.TASK_CONSTRAINT taskCon)
		{
			string symbol = "";
			switch (taskCon)
			{
				case OutlookLib.TASK_CONSTRAINT.START_ON:
				case OutlookLib.TASK_CONSTRAINT.START_ON_OR_AFTER:
				case OutlookLib.TASK_CONSTRAINT.FINISH_ON:
				case OutlookLib.TASK_CONSTRAINT.FINISH_ON_OR_BEFORE:
				case OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN:
					break;
				default:
					break;
			}
			return symbol;
		}
	}
}
