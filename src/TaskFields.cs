namespace IxteTix
{
	public static class TaskFields
	{
		public const string TASK_FLD_COMPLETE = "Complete";
		public const string TASK_FLD_SUBJECT = "Subject";
		public const string TASK_FLD_START = "StartDate";
		public const string TASK_FLD_DUE = "DueDate";
		public const string TASK_FLD_REMINDER = "Reminder";
		public const string TASK_FLD_REMINDER_TIME = "ReminderTime";
		public const string TASK_FLD_TOTAL_WORK = "TotalWork";
		public const string TASK_FLD_ACTUAL_WORK = "ActualWork";
		public const string TASK_FLD_PC_COMPLETE = "PercentComplete";
		public const string TASK_FLD_STATUS = "Status";
		public const string TASK_FLD_IMPORTANCE = "Importance";
		public const string TASK_FLD_CATS = "Categories";
		public const string TASK_FLD_MILEAGE = "Mileage";
		public const string TASK_FLD_IS_REC = "IsRecurring";
	}
	public enum UI_EVENT
	{
		CTE_CHANGE_SELECTION = 0,
		CTE_OPEN,
		CTE_PASTE,
		CTE_CONTEXT_MENU,
		CTE_RIBBON_CMD,
		TASK_CUST_PROP_CHANGE,
		TASK_NEW_TASK,
		OPEN_TASK,
		OPEN_TASK_WRITE
	}
}
