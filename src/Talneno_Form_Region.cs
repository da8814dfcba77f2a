using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace IxteTix
{
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Talneno_Form_Region : Microsoft.Office.Tools.Outlook.FormRegionBase
	{
		public Talneno_Form_Region(Microsoft.Office.Interop.Outlook.FormRegion formRegion)
			: base(Globals.Factory, formRegion)
		{
			this.FormRegionShowing += new System.EventHandler(this.Talneno_Form_Region_FormRegionShowing);
			this.FormRegionClosed += new System.EventHandler(this.Talneno_Form_Region_FormRegionClosed);
			m_initialised = false;
			InitializeComponent();
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Talneno_Form_Region));
            this.OlkFrameDatesAndDur = new System.Windows.Forms.Label();
            this.lblSchedStart = new System.Windows.Forms.Label();
            this.lblSchedEnd = new System.Windows.Forms.Label();
            this.lblTotalWork = new System.Windows.Forms.Label();
            this.fmLabelTW = new System.Windows.Forms.Label();
            this.OlkFrameProgress = new System.Windows.Forms.Label();
            this.lblActualStart = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblActualWork = new System.Windows.Forms.Label();
            this.fmLabelAW = new System.Windows.Forms.Label();
            this.lblPC = new System.Windows.Forms.Label();
            this.lblWorkRem = new System.Windows.Forms.Label();
            this.fmLabelWR = new System.Windows.Forms.Label();
            this.OlkFrameReminder = new System.Windows.Forms.Label();
            this.OlkFrameHeader4 = new System.Windows.Forms.Label();
            this.lblShowAs = new System.Windows.Forms.Label();
            this.lblProj = new System.Windows.Forms.Label();
            this.lblMinSplit = new System.Windows.Forms.Label();
            this.fmLabel_WkHrs = new System.Windows.Forms.Label();
            this.labelMxHrs = new System.Windows.Forms.Label();
            this.OlkFrameConstraint = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.fmHelpBtn = new System.Windows.Forms.PictureBox();
            this.fmTxtSchedStart = new System.Windows.Forms.TextBox();
            this.fmTxtSchedEnd = new System.Windows.Forms.TextBox();
            this.fmTxtTotalWork = new System.Windows.Forms.TextBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.fmActualStartDateDTP = new System.Windows.Forms.DateTimePicker();
            this.fmCboStatus = new System.Windows.Forms.ComboBox();
            this.fmTxtActualWork = new System.Windows.Forms.TextBox();
            this.fmCboPcComplete = new System.Windows.Forms.ComboBox();
            this.fmTxtWorkRem = new System.Windows.Forms.TextBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.fmChkReminder = new System.Windows.Forms.CheckBox();
            this.fmCboRemindMinutes = new System.Windows.Forms.ComboBox();
            this.lblWkTimeComment = new System.Windows.Forms.Label();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.fmChkSchedTask = new System.Windows.Forms.CheckBox();
            this.fmCboShowAs = new System.Windows.Forms.ComboBox();
            this.fmChkSplit = new System.Windows.Forms.CheckBox();
            this.fmCboProject = new System.Windows.Forms.ComboBox();
            this.fmTxtMinSplit = new System.Windows.Forms.TextBox();
            this.fmCboWkingHours = new System.Windows.Forms.ComboBox();
            this.lblA1 = new System.Windows.Forms.Label();
            this.fmTxtA1 = new System.Windows.Forms.TextBox();
            this.fmTxtMaxHrs = new System.Windows.Forms.TextBox();
            this.labelMxWeek = new System.Windows.Forms.Label();
            this.fmTxtMaxWeek = new System.Windows.Forms.TextBox();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.fmCboConstraint = new System.Windows.Forms.ComboBox();
            this.fmConstraintDateDTP = new System.Windows.Forms.DateTimePicker();
            this.fmLabelAnd = new System.Windows.Forms.Label();
            this.fmWorkToDTP = new System.Windows.Forms.DateTimePicker();
            this.fmChkSelectTasks = new System.Windows.Forms.CheckBox();
            this.fmChkShowProject = new System.Windows.Forms.CheckBox();
            this.fmTxtComment = new System.Windows.Forms.TextBox();
            this.cboActualStartTP = new System.Windows.Forms.ComboBox();
            this.cboConTime = new System.Windows.Forms.ComboBox();
            this.cboWorkToTime = new System.Windows.Forms.ComboBox();
            this.fmLstTasks = new System.Windows.Forms.ListBox();
            this.lblMaxMsg1 = new System.Windows.Forms.Label();
            this.lblMaxMsg2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fmHelpBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // OlkFrameDatesAndDur
            // 
            this.OlkFrameDatesAndDur.AutoSize = true;
            this.OlkFrameDatesAndDur.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OlkFrameDatesAndDur.Location = new System.Drawing.Point(8, 8);
            this.OlkFrameDatesAndDur.Name = "OlkFrameDatesAndDur";
            this.OlkFrameDatesAndDur.Size = new System.Drawing.Size(107, 13);
            this.OlkFrameDatesAndDur.TabIndex = 0;
            this.OlkFrameDatesAndDur.Text = "Dates and duration";
            // 
            // lblSchedStart
            // 
            this.lblSchedStart.AutoSize = true;
            this.lblSchedStart.Location = new System.Drawing.Point(16, 30);
            this.lblSchedStart.Name = "lblSchedStart";
            this.lblSchedStart.Size = new System.Drawing.Size(90, 13);
            this.lblSchedStart.TabIndex = 3;
            this.lblSchedStart.Text = "Sche&duled start:";
            // 
            // lblSchedEnd
            // 
            this.lblSchedEnd.AutoSize = true;
            this.lblSchedEnd.Location = new System.Drawing.Point(311, 30);
            this.lblSchedEnd.Name = "lblSchedEnd";
            this.lblSchedEnd.Size = new System.Drawing.Size(87, 13);
            this.lblSchedEnd.TabIndex = 5;
            this.lblSchedEnd.Text = "Sch&eduled end:";
            // 
            // lblTotalWork
            // 
            this.lblTotalWork.AutoSize = true;
            this.lblTotalWork.Location = new System.Drawing.Point(16, 57);
            this.lblTotalWork.Name = "lblTotalWork";
            this.lblTotalWork.Size = new System.Drawing.Size(64, 13);
            this.lblTotalWork.TabIndex = 10;
            this.lblTotalWork.Text = "Total &work:";
            // 
            // fmLabelTW
            // 
            this.fmLabelTW.AutoSize = true;
            this.fmLabelTW.Location = new System.Drawing.Point(261, 56);
            this.fmLabelTW.Name = "fmLabelTW";
            this.fmLabelTW.Size = new System.Drawing.Size(52, 13);
            this.fmLabelTW.TabIndex = 12;
            this.fmLabelTW.Text = "(0 hours)";
            this.fmLabelTW.Visible = false;
            // 
            // OlkFrameProgress
            // 
            this.OlkFrameProgress.AutoSize = true;
            this.OlkFrameProgress.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OlkFrameProgress.Location = new System.Drawing.Point(8, 81);
            this.OlkFrameProgress.Name = "OlkFrameProgress";
            this.OlkFrameProgress.Size = new System.Drawing.Size(52, 13);
            this.OlkFrameProgress.TabIndex = 20;
            this.OlkFrameProgress.Text = "Progress";
            // 
            // lblActualStart
            // 
            this.lblActualStart.AutoSize = true;
            this.lblActualStart.Location = new System.Drawing.Point(16, 103);
            this.lblActualStart.Name = "lblActualStart";
            this.lblActualStart.Size = new System.Drawing.Size(68, 13);
            this.lblActualStart.TabIndex = 22;
            this.lblActualStart.Text = "&Actual start:";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(358, 102);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(42, 13);
            this.lblStatus.TabIndex = 25;
            this.lblStatus.Text = "S&tatus:";
            // 
            // lblActualWork
            // 
            this.lblActualWork.AutoSize = true;
            this.lblActualWork.Location = new System.Drawing.Point(16, 128);
            this.lblActualWork.Name = "lblActualWork";
            this.lblActualWork.Size = new System.Drawing.Size(71, 13);
            this.lblActualWork.TabIndex = 30;
            this.lblActualWork.Text = "A&ctual work:";
            // 
            // fmLabelAW
            // 
            this.fmLabelAW.AutoSize = true;
            this.fmLabelAW.Location = new System.Drawing.Point(261, 128);
            this.fmLabelAW.Name = "fmLabelAW";
            this.fmLabelAW.Size = new System.Drawing.Size(52, 13);
            this.fmLabelAW.TabIndex = 32;
            this.fmLabelAW.Text = "(0 hours)";
            this.fmLabelAW.Visible = false;
            // 
            // lblPC
            // 
            this.lblPC.AutoSize = true;
            this.lblPC.Location = new System.Drawing.Point(434, 128);
            this.lblPC.Name = "lblPC";
            this.lblPC.Size = new System.Drawing.Size(71, 13);
            this.lblPC.TabIndex = 33;
            this.lblPC.Text = "% C&omplete:";
            // 
            // lblWorkRem
            // 
            this.lblWorkRem.AutoSize = true;
            this.lblWorkRem.Location = new System.Drawing.Point(16, 154);
            this.lblWorkRem.Name = "lblWorkRem";
            this.lblWorkRem.Size = new System.Drawing.Size(93, 13);
            this.lblWorkRem.TabIndex = 35;
            this.lblWorkRem.Text = "Wo&rk remaining:";
            // 
            // fmLabelWR
            // 
            this.fmLabelWR.AutoSize = true;
            this.fmLabelWR.Location = new System.Drawing.Point(261, 155);
            this.fmLabelWR.Name = "fmLabelWR";
            this.fmLabelWR.Size = new System.Drawing.Size(52, 13);
            this.fmLabelWR.TabIndex = 37;
            this.fmLabelWR.Text = "(0 hours)";
            this.fmLabelWR.Visible = false;
            // 
            // OlkFrameReminder
            // 
            this.OlkFrameReminder.AutoSize = true;
            this.OlkFrameReminder.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OlkFrameReminder.Location = new System.Drawing.Point(8, 177);
            this.OlkFrameReminder.Name = "OlkFrameReminder";
            this.OlkFrameReminder.Size = new System.Drawing.Size(57, 13);
            this.OlkFrameReminder.TabIndex = 40;
            this.OlkFrameReminder.Text = "Reminder";
            // 
            // OlkFrameHeader4
            // 
            this.OlkFrameHeader4.AutoSize = true;
            this.OlkFrameHeader4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OlkFrameHeader4.Location = new System.Drawing.Point(8, 225);
            this.OlkFrameHeader4.Name = "OlkFrameHeader4";
            this.OlkFrameHeader4.Size = new System.Drawing.Size(105, 13);
            this.OlkFrameHeader4.TabIndex = 50;
            this.OlkFrameHeader4.Text = "Scheduling control";
            // 
            // lblShowAs
            // 
            this.lblShowAs.AutoSize = true;
            this.lblShowAs.Location = new System.Drawing.Point(140, 246);
            this.lblShowAs.Name = "lblShowAs";
            this.lblShowAs.Size = new System.Drawing.Size(53, 13);
            this.lblShowAs.TabIndex = 53;
            this.lblShowAs.Text = "&Show as:";
            // 
            // lblProj
            // 
            this.lblProj.AutoSize = true;
            this.lblProj.Location = new System.Drawing.Point(16, 297);
            this.lblProj.Name = "lblProj";
            this.lblProj.Size = new System.Drawing.Size(45, 13);
            this.lblProj.TabIndex = 64;
            this.lblProj.Text = "Pro&ject:";
            // 
            // lblMinSplit
            // 
            this.lblMinSplit.AutoSize = true;
            this.lblMinSplit.Location = new System.Drawing.Point(408, 271);
            this.lblMinSplit.Name = "lblMinSplit";
            this.lblMinSplit.Size = new System.Drawing.Size(83, 13);
            this.lblMinSplit.TabIndex = 61;
            this.lblMinSplit.Text = "Mi&nimum split:";
            // 
            // fmLabel_WkHrs
            // 
            this.fmLabel_WkHrs.AutoSize = true;
            this.fmLabel_WkHrs.Location = new System.Drawing.Point(16, 272);
            this.fmLabel_WkHrs.Name = "fmLabel_WkHrs";
            this.fmLabel_WkHrs.Size = new System.Drawing.Size(88, 13);
            this.fmLabel_WkHrs.TabIndex = 58;
            this.fmLabel_WkHrs.Text = "Wor&king hours:";
            // 
            // labelMxHrs
            // 
            this.labelMxHrs.AutoSize = true;
            this.labelMxHrs.Location = new System.Drawing.Point(16, 323);
            this.labelMxHrs.Name = "labelMxHrs";
            this.labelMxHrs.Size = new System.Drawing.Size(97, 13);
            this.labelMxHrs.TabIndex = 80;
            this.labelMxHrs.Text = "Max time per da&y:";
            // 
            // OlkFrameConstraint
            // 
            this.OlkFrameConstraint.AutoSize = true;
            this.OlkFrameConstraint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OlkFrameConstraint.Location = new System.Drawing.Point(8, 350);
            this.OlkFrameConstraint.Name = "OlkFrameConstraint";
            this.OlkFrameConstraint.Size = new System.Drawing.Size(104, 13);
            this.OlkFrameConstraint.TabIndex = 90;
            this.OlkFrameConstraint.Text = "External constraint";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Location = new System.Drawing.Point(118, 15);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(427, 3);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            // 
            // fmHelpBtn
            // 
            this.fmHelpBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fmHelpBtn.Image = ((System.Drawing.Image)(resources.GetObject("fmHelpBtn.Image")));
            this.fmHelpBtn.Location = new System.Drawing.Point(548, 15);
            this.fmHelpBtn.Margin = new System.Windows.Forms.Padding(0);
            this.fmHelpBtn.Name = "fmHelpBtn";
            this.fmHelpBtn.Size = new System.Drawing.Size(14, 16);
            this.fmHelpBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.fmHelpBtn.TabIndex = 2;
            this.fmHelpBtn.TabStop = false;
            // 
            // fmTxtSchedStart
            // 
            this.fmTxtSchedStart.Enabled = false;
            this.fmTxtSchedStart.Location = new System.Drawing.Point(108, 26);
            this.fmTxtSchedStart.Name = "fmTxtSchedStart";
            this.fmTxtSchedStart.ReadOnly = true;
            this.fmTxtSchedStart.Size = new System.Drawing.Size(144, 22);
            this.fmTxtSchedStart.TabIndex = 4;
            // 
            // fmTxtSchedEnd
            // 
            this.fmTxtSchedEnd.Enabled = false;
            this.fmTxtSchedEnd.Location = new System.Drawing.Point(400, 26);
            this.fmTxtSchedEnd.Name = "fmTxtSchedEnd";
            this.fmTxtSchedEnd.ReadOnly = true;
            this.fmTxtSchedEnd.Size = new System.Drawing.Size(144, 22);
            this.fmTxtSchedEnd.TabIndex = 6;
            // 
            // fmTxtTotalWork
            // 
            this.fmTxtTotalWork.Location = new System.Drawing.Point(108, 52);
            this.fmTxtTotalWork.Name = "fmTxtTotalWork";
            this.fmTxtTotalWork.Size = new System.Drawing.Size(144, 22);
            this.fmTxtTotalWork.TabIndex = 11;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Location = new System.Drawing.Point(62, 88);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(500, 3);
            this.GroupBox2.TabIndex = 21;
            this.GroupBox2.TabStop = false;
            // 
            // fmActualStartDateDTP
            // 
            this.fmActualStartDateDTP.Checked = false;
            this.fmActualStartDateDTP.CustomFormat = "";
            this.fmActualStartDateDTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fmActualStartDateDTP.Location = new System.Drawing.Point(108, 99);
            this.fmActualStartDateDTP.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.fmActualStartDateDTP.MinDate = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fmActualStartDateDTP.Name = "fmActualStartDateDTP";
            this.fmActualStartDateDTP.ShowCheckBox = true;
            this.fmActualStartDateDTP.Size = new System.Drawing.Size(165, 22);
            this.fmActualStartDateDTP.TabIndex = 23;
            this.fmActualStartDateDTP.Value = new System.DateTime(2020, 1, 30, 0, 0, 0, 0);
            // 
            // fmCboStatus
            // 
            this.fmCboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fmCboStatus.FormattingEnabled = true;
            this.fmCboStatus.Items.AddRange(new object[] {
            "Not Started",
            "In Progress",
            "Completed",
            "Waiting on someone else",
            "Deferred"});
            this.fmCboStatus.Location = new System.Drawing.Point(400, 99);
            this.fmCboStatus.Name = "fmCboStatus";
            this.fmCboStatus.Size = new System.Drawing.Size(161, 21);
            this.fmCboStatus.TabIndex = 26;
            // 
            // fmTxtActualWork
            // 
            this.fmTxtActualWork.Location = new System.Drawing.Point(108, 125);
            this.fmTxtActualWork.Name = "fmTxtActualWork";
            this.fmTxtActualWork.Size = new System.Drawing.Size(144, 22);
            this.fmTxtActualWork.TabIndex = 31;
            // 
            // fmCboPcComplete
            // 
            this.fmCboPcComplete.FormattingEnabled = true;
            this.fmCboPcComplete.Items.AddRange(new object[] {
            "0%",
            "20%",
            "25%",
            "33%",
            "40%",
            "50%",
            "60%",
            "67%",
            "75%",
            "80%",
            "100%"});
            this.fmCboPcComplete.Location = new System.Drawing.Point(505, 125);
            this.fmCboPcComplete.Name = "fmCboPcComplete";
            this.fmCboPcComplete.Size = new System.Drawing.Size(56, 21);
            this.fmCboPcComplete.TabIndex = 34;
            // 
            // fmTxtWorkRem
            // 
            this.fmTxtWorkRem.Enabled = false;
            this.fmTxtWorkRem.Location = new System.Drawing.Point(108, 151);
            this.fmTxtWorkRem.Name = "fmTxtWorkRem";
            this.fmTxtWorkRem.ReadOnly = true;
            this.fmTxtWorkRem.Size = new System.Drawing.Size(144, 22);
            this.fmTxtWorkRem.TabIndex = 36;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Location = new System.Drawing.Point(67, 184);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(495, 3);
            this.GroupBox3.TabIndex = 41;
            this.GroupBox3.TabStop = false;
            // 
            // fmChkReminder
            // 
            this.fmChkReminder.AutoSize = true;
            this.fmChkReminder.Location = new System.Drawing.Point(17, 198);
            this.fmChkReminder.Name = "fmChkReminder";
            this.fmChkReminder.Size = new System.Drawing.Size(75, 17);
            this.fmChkReminder.TabIndex = 42;
            this.fmChkReminder.Text = "Re&minder";
            this.fmChkReminder.UseVisualStyleBackColor = true;
            // 
            // fmCboRemindMinutes
            // 
            this.fmCboRemindMinutes.FormattingEnabled = true;
            this.fmCboRemindMinutes.Items.AddRange(new object[] {
            "0 minutes",
            "5 minutes",
            "10 minutes",
            "15 minutes",
            "30 minutes",
            "1 hour",
            "2 hours",
            "3 hours",
            "4 hours",
            "5 hours",
            "6 hours",
            "8 hours",
            "10 hours",
            "0.5 days",
            "1 day",
            "2 days",
            "3 days",
            "1 week",
            "2 weeks"});
            this.fmCboRemindMinutes.Location = new System.Drawing.Point(108, 196);
            this.fmCboRemindMinutes.Name = "fmCboRemindMinutes";
            this.fmCboRemindMinutes.Size = new System.Drawing.Size(144, 21);
            this.fmCboRemindMinutes.TabIndex = 43;
            // 
            // lblWkTimeComment
            // 
            this.lblWkTimeComment.AutoSize = true;
            this.lblWkTimeComment.Location = new System.Drawing.Point(261, 199);
            this.lblWkTimeComment.Name = "lblWkTimeComment";
            this.lblWkTimeComment.Size = new System.Drawing.Size(194, 13);
            this.lblWkTimeComment.TabIndex = 44;
            this.lblWkTimeComment.Text = "working time before scheduled start";
            // 
            // GroupBox4
            // 
            this.GroupBox4.Location = new System.Drawing.Point(115, 231);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(447, 3);
            this.GroupBox4.TabIndex = 51;
            this.GroupBox4.TabStop = false;
            // 
            // fmChkSchedTask
            // 
            this.fmChkSchedTask.AutoSize = true;
            this.fmChkSchedTask.Location = new System.Drawing.Point(17, 245);
            this.fmChkSchedTask.Name = "fmChkSchedTask";
            this.fmChkSchedTask.Size = new System.Drawing.Size(119, 17);
            this.fmChkSchedTask.TabIndex = 52;
            this.fmChkSchedTask.Text = "Schedule th&is task";
            this.fmChkSchedTask.UseVisualStyleBackColor = true;
            // 
            // fmCboShowAs
            // 
            this.fmCboShowAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fmCboShowAs.FormattingEnabled = true;
            this.fmCboShowAs.Location = new System.Drawing.Point(194, 241);
            this.fmCboShowAs.Name = "fmCboShowAs";
            this.fmCboShowAs.Size = new System.Drawing.Size(142, 21);
            this.fmCboShowAs.TabIndex = 54;
            // 
            // fmChkSplit
            // 
            this.fmChkSplit.AutoSize = true;
            this.fmChkSplit.Location = new System.Drawing.Point(411, 245);
            this.fmChkSplit.Name = "fmChkSplit";
            this.fmChkSplit.Size = new System.Drawing.Size(110, 17);
            this.fmChkSplit.TabIndex = 55;
            this.fmChkSplit.Text = "Task can &be split";
            this.fmChkSplit.UseVisualStyleBackColor = true;
            // 
            // fmCboProject
            // 
            this.fmCboProject.FormattingEnabled = true;
            this.fmCboProject.Location = new System.Drawing.Point(116, 293);
            this.fmCboProject.Name = "fmCboProject";
            this.fmCboProject.Size = new System.Drawing.Size(279, 21);
            this.fmCboProject.TabIndex = 65;
            // 
            // fmTxtMinSplit
            // 
            this.fmTxtMinSplit.Location = new System.Drawing.Point(492, 267);
            this.fmTxtMinSplit.Name = "fmTxtMinSplit";
            this.fmTxtMinSplit.Size = new System.Drawing.Size(69, 22);
            this.fmTxtMinSplit.TabIndex = 62;
            // 
            // fmCboWkingHours
            // 
            this.fmCboWkingHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fmCboWkingHours.FormattingEnabled = true;
            this.fmCboWkingHours.Location = new System.Drawing.Point(116, 267);
            this.fmCboWkingHours.Name = "fmCboWkingHours";
            this.fmCboWkingHours.Size = new System.Drawing.Size(220, 21);
            this.fmCboWkingHours.TabIndex = 59;
            // 
            // lblA1
            // 
            this.lblA1.AutoSize = true;
            this.lblA1.Location = new System.Drawing.Point(408, 297);
            this.lblA1.Name = "lblA1";
            this.lblA1.Size = new System.Drawing.Size(68, 13);
            this.lblA1.TabIndex = 66;
            this.lblA1.Text = "&Priority (A1):";
            // 
            // fmTxtA1
            // 
            this.fmTxtA1.Location = new System.Drawing.Point(492, 293);
            this.fmTxtA1.Name = "fmTxtA1";
            this.fmTxtA1.Size = new System.Drawing.Size(69, 22);
            this.fmTxtA1.TabIndex = 67;
            // 
            // fmTxtMaxHrs
            // 
            this.fmTxtMaxHrs.Location = new System.Drawing.Point(116, 319);
            this.fmTxtMaxHrs.Name = "fmTxtMaxHrs";
            this.fmTxtMaxHrs.Size = new System.Drawing.Size(69, 22);
            this.fmTxtMaxHrs.TabIndex = 81;
            // 
            // labelMxWeek
            // 
            this.labelMxWeek.AutoSize = true;
            this.labelMxWeek.Location = new System.Drawing.Point(218, 323);
            this.labelMxWeek.Name = "labelMxWeek";
            this.labelMxWeek.Size = new System.Drawing.Size(106, 13);
            this.labelMxWeek.TabIndex = 82;
            this.labelMxWeek.Text = "Ma&x time per week:";
            // 
            // fmTxtMaxWeek
            // 
            this.fmTxtMaxWeek.Location = new System.Drawing.Point(326, 319);
            this.fmTxtMaxWeek.Name = "fmTxtMaxWeek";
            this.fmTxtMaxWeek.Size = new System.Drawing.Size(69, 22);
            this.fmTxtMaxWeek.TabIndex = 83;
            // 
            // GroupBox5
            // 
            this.GroupBox5.Location = new System.Drawing.Point(113, 356);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(449, 3);
            this.GroupBox5.TabIndex = 91;
            this.GroupBox5.TabStop = false;
            // 
            // fmCboConstraint
            // 
            this.fmCboConstraint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fmCboConstraint.FormattingEnabled = true;
            this.fmCboConstraint.Location = new System.Drawing.Point(16, 370);
            this.fmCboConstraint.Name = "fmCboConstraint";
            this.fmCboConstraint.Size = new System.Drawing.Size(152, 21);
            this.fmCboConstraint.TabIndex = 93;
            // 
            // fmConstraintDateDTP
            // 
            this.fmConstraintDateDTP.CustomFormat = "ddd dd MMM yyyy";
            this.fmConstraintDateDTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fmConstraintDateDTP.Location = new System.Drawing.Point(174, 370);
            this.fmConstraintDateDTP.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.fmConstraintDateDTP.MinDate = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fmConstraintDateDTP.Name = "fmConstraintDateDTP";
            this.fmConstraintDateDTP.Size = new System.Drawing.Size(144, 22);
            this.fmConstraintDateDTP.TabIndex = 94;
            this.fmConstraintDateDTP.Value = new System.DateTime(2020, 1, 30, 0, 0, 0, 0);
            // 
            // fmLabelAnd
            // 
            this.fmLabelAnd.AutoSize = true;
            this.fmLabelAnd.Location = new System.Drawing.Point(398, 374);
            this.fmLabelAnd.Name = "fmLabelAnd";
            this.fmLabelAnd.Size = new System.Drawing.Size(27, 13);
            this.fmLabelAnd.TabIndex = 98;
            this.fmLabelAnd.Text = "and";
            this.fmLabelAnd.Visible = false;
            // 
            // fmWorkToDTP
            // 
            this.fmWorkToDTP.CustomFormat = "ddd dd MMM yyyy";
            this.fmWorkToDTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fmWorkToDTP.Location = new System.Drawing.Point(426, 370);
            this.fmWorkToDTP.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.fmWorkToDTP.MinDate = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fmWorkToDTP.Name = "fmWorkToDTP";
            this.fmWorkToDTP.Size = new System.Drawing.Size(144, 22);
            this.fmWorkToDTP.TabIndex = 101;
            this.fmWorkToDTP.Value = new System.DateTime(2020, 1, 30, 0, 0, 0, 0);
            // 
            // fmChkSelectTasks
            // 
            this.fmChkSelectTasks.AutoSize = true;
            this.fmChkSelectTasks.Location = new System.Drawing.Point(16, 400);
            this.fmChkSelectTasks.Name = "fmChkSelectTasks";
            this.fmChkSelectTasks.Size = new System.Drawing.Size(270, 17);
            this.fmChkSelectTasks.TabIndex = 103;
            this.fmChkSelectTasks.Text = "Se&lect any tasks that should start after this one:";
            this.fmChkSelectTasks.UseVisualStyleBackColor = true;
            // 
            // fmChkShowProject
            // 
            this.fmChkShowProject.AutoSize = true;
            this.fmChkShowProject.Location = new System.Drawing.Point(354, 400);
            this.fmChkShowProject.Name = "fmChkShowProject";
            this.fmChkShowProject.Size = new System.Drawing.Size(99, 17);
            this.fmChkShowProject.TabIndex = 104;
            this.fmChkShowProject.Text = "S&how projects";
            this.fmChkShowProject.UseVisualStyleBackColor = true;
            // 
            // fmTxtComment
            // 
            this.fmTxtComment.BackColor = System.Drawing.SystemColors.Window;
            this.fmTxtComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fmTxtComment.Location = new System.Drawing.Point(475, 421);
            this.fmTxtComment.Multiline = true;
            this.fmTxtComment.Name = "fmTxtComment";
            this.fmTxtComment.Size = new System.Drawing.Size(100, 162);
            this.fmTxtComment.TabIndex = 107;
            this.fmTxtComment.Visible = false;
            // 
            // cboActualStartTP
            // 
            this.cboActualStartTP.Enabled = false;
            this.cboActualStartTP.FormattingEnabled = true;
            this.cboActualStartTP.Location = new System.Drawing.Point(278, 99);
            this.cboActualStartTP.Name = "cboActualStartTP";
            this.cboActualStartTP.Size = new System.Drawing.Size(72, 21);
            this.cboActualStartTP.TabIndex = 24;
            // 
            // cboConTime
            // 
            this.cboConTime.Enabled = false;
            this.cboConTime.FormattingEnabled = true;
            this.cboConTime.Location = new System.Drawing.Point(323, 370);
            this.cboConTime.Name = "cboConTime";
            this.cboConTime.Size = new System.Drawing.Size(72, 21);
            this.cboConTime.TabIndex = 99;
            // 
            // cboWorkToTime
            // 
            this.cboWorkToTime.FormattingEnabled = true;
            this.cboWorkToTime.Location = new System.Drawing.Point(575, 370);
            this.cboWorkToTime.Name = "cboWorkToTime";
            this.cboWorkToTime.Size = new System.Drawing.Size(72, 21);
            this.cboWorkToTime.TabIndex = 102;
            // 
            // fmLstTasks
            // 
            this.fmLstTasks.FormattingEnabled = true;
            this.fmLstTasks.Location = new System.Drawing.Point(16, 421);
            this.fmLstTasks.Name = "fmLstTasks";
            this.fmLstTasks.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.fmLstTasks.Size = new System.Drawing.Size(453, 160);
            this.fmLstTasks.TabIndex = 106;
            // 
            // lblMaxMsg1
            // 
            this.lblMaxMsg1.AutoSize = true;
            this.lblMaxMsg1.Location = new System.Drawing.Point(408, 322);
            this.lblMaxMsg1.Name = "lblMaxMsg1";
            this.lblMaxMsg1.Size = new System.Drawing.Size(222, 13);
            this.lblMaxMsg1.TabIndex = 108;
            this.lblMaxMsg1.Text = "Max time per day/week are not supported";
            // 
            // lblMaxMsg2
            // 
            this.lblMaxMsg2.AutoSize = true;
            this.lblMaxMsg2.Location = new System.Drawing.Point(408, 337);
            this.lblMaxMsg2.Name = "lblMaxMsg2";
            this.lblMaxMsg2.Size = new System.Drawing.Size(197, 13);
            this.lblMaxMsg2.TabIndex = 109;
            this.lblMaxMsg2.Text = "in this evaluation version of Talneno ";
            // 
            // Talneno_Form_Region
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblMaxMsg2);
            this.Controls.Add(this.lblMaxMsg1);
            this.Controls.Add(this.fmLstTasks);
            this.Controls.Add(this.cboWorkToTime);
            this.Controls.Add(this.cboConTime);
            this.Controls.Add(this.cboActualStartTP);
            this.Controls.Add(this.fmTxtComment);
            this.Controls.Add(this.fmChkShowProject);
            this.Controls.Add(this.fmChkSelectTasks);
            this.Controls.Add(this.fmLabelAnd);
            this.Controls.Add(this.fmCboConstraint);
            this.Controls.Add(this.fmTxtMaxWeek);
            this.Controls.Add(this.labelMxWeek);
            this.Controls.Add(this.fmTxtMaxHrs);
            this.Controls.Add(this.labelMxHrs);
            this.Controls.Add(this.fmTxtA1);
            this.Controls.Add(this.lblA1);
            this.Controls.Add(this.fmCboWkingHours);
            this.Controls.Add(this.fmLabel_WkHrs);
            this.Controls.Add(this.fmTxtMinSplit);
            this.Controls.Add(this.lblMinSplit);
            this.Controls.Add(this.fmCboProject);
            this.Controls.Add(this.lblProj);
            this.Controls.Add(this.fmChkSplit);
            this.Controls.Add(this.fmCboShowAs);
            this.Controls.Add(this.lblShowAs);
            this.Controls.Add(this.fmChkSchedTask);
            this.Controls.Add(this.lblWkTimeComment);
            this.Controls.Add(this.fmCboRemindMinutes);
            this.Controls.Add(this.fmChkReminder);
            this.Controls.Add(this.fmTxtWorkRem);
            this.Controls.Add(this.lblWorkRem);
            this.Controls.Add(this.fmCboPcComplete);
            this.Controls.Add(this.lblPC);
            this.Controls.Add(this.fmLabelWR);
            this.Controls.Add(this.fmLabelAW);
            this.Controls.Add(this.fmTxtActualWork);
            this.Controls.Add(this.lblActualWork);
            this.Controls.Add(this.fmCboStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.fmWorkToDTP);
            this.Controls.Add(this.fmConstraintDateDTP);
            this.Controls.Add(this.fmActualStartDateDTP);
            this.Controls.Add(this.lblActualStart);
            this.Controls.Add(this.fmLabelTW);
            this.Controls.Add(this.fmTxtTotalWork);
            this.Controls.Add(this.lblTotalWork);
            this.Controls.Add(this.fmTxtSchedEnd);
            this.Controls.Add(this.lblSchedEnd);
            this.Controls.Add(this.fmTxtSchedStart);
            this.Controls.Add(this.lblSchedStart);
            this.Controls.Add(this.fmHelpBtn);
            this.Controls.Add(this.GroupBox5);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.OlkFrameConstraint);
            this.Controls.Add(this.OlkFrameHeader4);
            this.Controls.Add(this.OlkFrameReminder);
            this.Controls.Add(this.OlkFrameProgress);
            this.Controls.Add(this.OlkFrameDatesAndDur);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Talneno_Form_Region";
            this.Size = new System.Drawing.Size(654, 597);
            ((System.ComponentModel.ISupportInitialize)(this.fmHelpBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		private static void InitializeManifest(Microsoft.Office.Tools.Outlook.FormRegionManifest manifest, Microsoft.Office.Tools.Outlook.Factory factory)
		{
			manifest.FormRegionName = "Talneno";
			manifest.Icons.Page = My.Resources.Talneno_AddIn.Talneno32;
			manifest.RibbonAccelerator = "XZ";
			manifest.ShowReadingPane = false;
		}

		#endregion

		#region Controls

		internal virtual System.Windows.Forms.PictureBox fmHelpBtn
		{
			get
			{
				return _fmHelpBtn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var clickHandler = new System.EventHandler(fmHelpBtn_Click);
				if (_fmHelpBtn != null)
					_fmHelpBtn.Click -= clickHandler;
				_fmHelpBtn = value;
				if (_fmHelpBtn != null)
					_fmHelpBtn.Click += clickHandler;
			}
		}

		internal virtual System.Windows.Forms.TextBox fmTxtSchedStart
		{
			get
			{
				return _fmTxtSchedStart;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_fmTxtSchedStart = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox fmTxtSchedEnd
		{
			get
			{
				return _fmTxtSchedEnd;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_fmTxtSchedEnd = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox fmTxtTotalWork
		{
			get
			{
				return _fmTxtTotalWork;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var lostFocusHandler = new System.EventHandler(fmTxtTotalWork_LostFocus);
				var textChangedHandler = new System.EventHandler(fmTxtTotalWork_TextChanged);
				if (_fmTxtTotalWork != null)
				{
					_fmTxtTotalWork.LostFocus -= lostFocusHandler;
					_fmTxtTotalWork.TextChanged -= textChangedHandler;
				}
				_fmTxtTotalWork = value;
				if (_fmTxtTotalWork != null)
				{
					_fmTxtTotalWork.LostFocus += lostFocusHandler;
					_fmTxtTotalWork.TextChanged += textChangedHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.DateTimePicker fmActualStartDateDTP
		{
			get
			{
				return _fmActualStartDateDTP;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var valueChangedHandler = new System.EventHandler(fmActualStartDateDTP_ValueChanged);
				var mouseUpHandler = new System.Windows.Forms.MouseEventHandler(fmActualStartDateDTP_MouseUp);
				var keyUpHandler = new System.Windows.Forms.KeyEventHandler(fmActualStartDateDTP_KeyUp);
				if (_fmActualStartDateDTP != null)
				{
					_fmActualStartDateDTP.ValueChanged -= valueChangedHandler;
					_fmActualStartDateDTP.MouseUp -= mouseUpHandler;
					_fmActualStartDateDTP.KeyUp -= keyUpHandler;
				}
				_fmActualStartDateDTP = value;
				if (_fmActualStartDateDTP != null)
				{
					_fmActualStartDateDTP.ValueChanged += valueChangedHandler;
					_fmActualStartDateDTP.MouseUp += mouseUpHandler;
					_fmActualStartDateDTP.KeyUp += keyUpHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.ComboBox fmCboStatus
		{
			get
			{
				return _fmCboStatus;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var selectedHandler = new System.EventHandler(fmCboStatus_SelectedIndexChanged);
				if (_fmCboStatus != null)
					_fmCboStatus.SelectedIndexChanged -= selectedHandler;
				_fmCboStatus = value;
				if (_fmCboStatus != null)
					_fmCboStatus.SelectedIndexChanged += selectedHandler;
			}
		}

		internal virtual System.Windows.Forms.TextBox fmTxtActualWork
		{
			get
			{
				return _fmTxtActualWork;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var lostFocusHandler = new System.EventHandler(fmTxtActualWork_LostFocus);
				var textChangedHandler = new System.EventHandler(fmTxtActualWork_TextChanged);
				if (_fmTxtActualWork != null)
				{
					_fmTxtActualWork.LostFocus -= lostFocusHandler;
					_fmTxtActualWork.TextChanged -= textChangedHandler;
				}
				_fmTxtActualWork = value;
				if (_fmTxtActualWork != null)
				{
					_fmTxtActualWork.LostFocus += lostFocusHandler;
					_fmTxtActualWork.TextChanged += textChangedHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.ComboBox fmCboPcComplete
		{
			get
			{
				return _fmCboPcComplete;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var selectedHandler = new System.EventHandler(fmCboPcComplete_SelectedIndexChanged);
				var textChangedHandler = new System.EventHandler(fmCboPcComplete_TextChanged);
				if (_fmCboPcComplete != null)
				{
					_fmCboPcComplete.SelectedIndexChanged -= selectedHandler;
					_fmCboPcComplete.TextChanged -= textChangedHandler;
				}
				_fmCboPcComplete = value;
				if (_fmCboPcComplete != null)
				{
					_fmCboPcComplete.SelectedIndexChanged += selectedHandler;
					_fmCboPcComplete.TextChanged += textChangedHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.CheckBox fmChkReminder
		{
			get
			{
				return _fmChkReminder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var checkedHandler = new System.EventHandler(fmChkReminder_CheckedChanged);
				if (_fmChkReminder != null)
					_fmChkReminder.CheckedChanged -= checkedHandler;
				_fmChkReminder = value;
				if (_fmChkReminder != null)
					_fmChkReminder.CheckedChanged += checkedHandler;
			}
		}

		internal virtual System.Windows.Forms.ComboBox fmCboRemindMinutes
		{
			get
			{
				return _fmCboRemindMinutes;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var selectedHandler = new System.EventHandler(fmCboRemindMinutes_SelectedIndexChanged);
				var textChangedHandler = new System.EventHandler(fmCboRemindMinutes_TextChanged);
				var lostFocusHandler = new System.EventHandler(fmCboRemindMinutes_LostFocus);
				if (_fmCboRemindMinutes != null)
				{
					_fmCboRemindMinutes.SelectedIndexChanged -= selectedHandler;
					_fmCboRemindMinutes.TextChanged -= textChangedHandler;
					_fmCboRemindMinutes.LostFocus -= lostFocusHandler;
				}
				_fmCboRemindMinutes = value;
				if (_fmCboRemindMinutes != null)
				{
					_fmCboRemindMinutes.SelectedIndexChanged += selectedHandler;
					_fmCboRemindMinutes.TextChanged += textChangedHandler;
					_fmCboRemindMinutes.LostFocus += lostFocusHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.CheckBox fmChkSchedTask
		{
			get
			{
				return _fmChkSchedTask;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var checkedHandler = new System.EventHandler(fmChkSchedTask_CheckedChanged);
				if (_fmChkSchedTask != null)
					_fmChkSchedTask.CheckedChanged -= checkedHandler;
				_fmChkSchedTask = value;
				if (_fmChkSchedTask != null)
					_fmChkSchedTask.CheckedChanged += checkedHandler;
			}
		}

		internal virtual System.Windows.Forms.ComboBox fmCboShowAs
		{
			get
			{
				return _fmCboShowAs;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var selectedHandler = new System.EventHandler(fmCboShowAs_SelectedIndexChanged);
				if (_fmCboShowAs != null)
					_fmCboShowAs.SelectedIndexChanged -= selectedHandler;
				_fmCboShowAs = value;
				if (_fmCboShowAs != null)
					_fmCboShowAs.SelectedIndexChanged += selectedHandler;
			}
		}

		internal virtual System.Windows.Forms.CheckBox fmChkSplit
		{
			get
			{
				return _fmChkSplit;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var checkedHandler = new System.EventHandler(fmChkSplit_CheckedChanged);
				if (_fmChkSplit != null)
					_fmChkSplit.CheckedChanged -= checkedHandler;
				_fmChkSplit = value;
				if (_fmChkSplit != null)
					_fmChkSplit.CheckedChanged += checkedHandler;
			}
		}

		internal virtual System.Windows.Forms.ComboBox fmCboProject
		{
			get
			{
				return _fmCboProject;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var selectedHandler = new System.EventHandler(fmCboProject_SelectedIndexChanged);
				var textChangedHandler = new System.EventHandler(fmCboProject_TextChanged);
				if (_fmCboProject != null)
				{
					_fmCboProject.SelectedIndexChanged -= selectedHandler;
					_fmCboProject.TextChanged -= textChangedHandler;
				}
				_fmCboProject = value;
				if (_fmCboProject != null)
				{
					_fmCboProject.SelectedIndexChanged += selectedHandler;
					_fmCboProject.TextChanged += textChangedHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.TextBox fmTxtMinSplit
		{
			get
			{
				return _fmTxtMinSplit;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var textChangedHandler = new System.EventHandler(fmTxtMinSplit_TextChanged);
				var lostFocusHandler = new System.EventHandler(fmTxtMinSplit_LostFocus);
				if (_fmTxtMinSplit != null)
				{
					_fmTxtMinSplit.TextChanged -= textChangedHandler;
					_fmTxtMinSplit.LostFocus -= lostFocusHandler;
				}
				_fmTxtMinSplit = value;
				if (_fmTxtMinSplit != null)
				{
					_fmTxtMinSplit.TextChanged += textChangedHandler;
					_fmTxtMinSplit.LostFocus += lostFocusHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.ComboBox fmCboWkingHours
		{
			get
			{
				return _fmCboWkingHours;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var selectedHandler = new System.EventHandler(fmCboWkingHours_SelectedIndexChanged);
				if (_fmCboWkingHours != null)
					_fmCboWkingHours.SelectedIndexChanged -= selectedHandler;
				_fmCboWkingHours = value;
				if (_fmCboWkingHours != null)
					_fmCboWkingHours.SelectedIndexChanged += selectedHandler;
			}
		}

		internal virtual System.Windows.Forms.TextBox fmTxtA1
		{
			get
			{
				return _fmTxtA1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var textChangedHandler = new System.EventHandler(fmTxtA1_TextChanged);
				var lostFocusHandler = new System.EventHandler(fmTxtA1_LostFocus);
				if (_fmTxtA1 != null)
				{
					_fmTxtA1.TextChanged -= textChangedHandler;
					_fmTxtA1.LostFocus -= lostFocusHandler;
				}
				_fmTxtA1 = value;
				if (_fmTxtA1 != null)
				{
					_fmTxtA1.TextChanged += textChangedHandler;
					_fmTxtA1.LostFocus += lostFocusHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.TextBox fmTxtMaxHrs
		{
			get
			{
				return _fmTxtMaxHrs;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var textChangedHandler = new System.EventHandler(fmTxtMaxHrs_TextChanged);
				var lostFocusHandler = new System.EventHandler(fmTxtMaxHrs_LostFocus);
				if (_fmTxtMaxHrs != null)
				{
					_fmTxtMaxHrs.TextChanged -= textChangedHandler;
					_fmTxtMaxHrs.LostFocus -= lostFocusHandler;
				}
				_fmTxtMaxHrs = value;
				if (_fmTxtMaxHrs != null)
				{
					_fmTxtMaxHrs.TextChanged += textChangedHandler;
					_fmTxtMaxHrs.LostFocus += lostFocusHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.TextBox fmTxtMaxWeek
		{
			get
			{
				return _fmTxtMaxWeek;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var textChangedHandler = new System.EventHandler(fmTxtMaxWeek_TextChanged);
				var lostFocusHandler = new System.EventHandler(fmTxtMaxWeek_LostFocus);
				if (_fmTxtMaxWeek != null)
				{
					_fmTxtMaxWeek.TextChanged -= textChangedHandler;
					_fmTxtMaxWeek.LostFocus -= lostFocusHandler;
				}
				_fmTxtMaxWeek = value;
				if (_fmTxtMaxWeek != null)
				{
					_fmTxtMaxWeek.TextChanged += textChangedHandler;
					_fmTxtMaxWeek.LostFocus += lostFocusHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.ComboBox fmCboConstraint
		{
			get
			{
				return _fmCboConstraint;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var selectedHandler = new System.EventHandler(fmCboConstraint_SelectedIndexChanged);
				if (_fmCboConstraint != null)
					_fmCboConstraint.SelectedIndexChanged -= selectedHandler;
				_fmCboConstraint = value;
				if (_fmCboConstraint != null)
					_fmCboConstraint.SelectedIndexChanged += selectedHandler;
			}
		}

		internal virtual System.Windows.Forms.DateTimePicker fmConstraintDateDTP
		{
			get
			{
				return _fmConstraintDateDTP;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var valueChangedHandler = new System.EventHandler(fmConstraintDateDTP_ValueChanged);
				if (_fmConstraintDateDTP != null)
					_fmConstraintDateDTP.ValueChanged -= valueChangedHandler;
				_fmConstraintDateDTP = value;
				if (_fmConstraintDateDTP != null)
					_fmConstraintDateDTP.ValueChanged += valueChangedHandler;
			}
		}

		internal virtual System.Windows.Forms.DateTimePicker fmWorkToDTP
		{
			get
			{
				return _fmWorkToDTP;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var valueChangedHandler = new System.EventHandler(fmWorkToDTP_ValueChanged);
				if (_fmWorkToDTP != null)
					_fmWorkToDTP.ValueChanged -= valueChangedHandler;
				_fmWorkToDTP = value;
				if (_fmWorkToDTP != null)
					_fmWorkToDTP.ValueChanged += valueChangedHandler;
			}
		}

		internal virtual System.Windows.Forms.CheckBox fmChkSelectTasks
		{
			get
			{
				return _fmChkSelectTasks;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var checkedHandler = new System.EventHandler(fmChkSelectTasks_CheckedChanged);
				if (_fmChkSelectTasks != null)
					_fmChkSelectTasks.CheckedChanged -= checkedHandler;
				_fmChkSelectTasks = value;
				if (_fmChkSelectTasks != null)
					_fmChkSelectTasks.CheckedChanged += checkedHandler;
			}
		}

		internal virtual System.Windows.Forms.CheckBox fmChkShowProject
		{
			get
			{
				return _fmChkShowProject;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var checkedHandler = new System.EventHandler(fmChkShowProject_CheckedChanged);
				if (_fmChkShowProject != null)
					_fmChkShowProject.CheckedChanged -= checkedHandler;
				_fmChkShowProject = value;
				if (_fmChkShowProject != null)
					_fmChkShowProject.CheckedChanged += checkedHandler;
			}
		}

		internal virtual System.Windows.Forms.TextBox fmTxtComment
		{
			get
			{
				return _fmTxtComment;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_fmTxtComment = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboActualStartTP
		{
			get
			{
				return _cboActualStartTP;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var textChangedHandler = new System.EventHandler(cboActualStartTP_TextChanged);
				if (_cboActualStartTP != null)
					_cboActualStartTP.TextChanged -= textChangedHandler;
				_cboActualStartTP = value;
				if (_cboActualStartTP != null)
					_cboActualStartTP.TextChanged += textChangedHandler;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboConTime
		{
			get
			{
				return _cboConTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var textChangedHandler = new System.EventHandler(cboConTime_TextChanged);
				if (_cboConTime != null)
				{
					_cboConTime.TextChanged -= textChangedHandler;
				}
				_cboConTime = value;
				if (_cboConTime != null)
				{
					_cboConTime.TextChanged += textChangedHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboWorkToTime
		{
			get
			{
				return _cboWorkToTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var textChangedHandler = new System.EventHandler(cboWorkToTime_TextChanged);
				if (_cboWorkToTime != null)
				{
					_cboWorkToTime.TextChanged -= textChangedHandler;
				}
				_cboWorkToTime = value;
				if (_cboWorkToTime != null)
				{
					_cboWorkToTime.TextChanged += textChangedHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.ListBox fmLstTasks
		{
			get
			{
				return _fmLstTasks;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var selectedHandler = new System.EventHandler(fmLstTasks_SelectedIndexChanged);
				if (_fmLstTasks != null)
					_fmLstTasks.SelectedIndexChanged -= selectedHandler;
				_fmLstTasks = value;
				if (_fmLstTasks != null)
					_fmLstTasks.SelectedIndexChanged += selectedHandler;
			}
		}

		internal virtual System.Windows.Forms.Label lblMaxMsg1
		{
			get
			{
				return _lblMaxMsg1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblMaxMsg1 = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblMaxMsg2
		{
			get
			{
				return _lblMaxMsg2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblMaxMsg2 = value;
			}
		}

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Label OlkFrameDatesAndDur;
		internal System.Windows.Forms.Label lblSchedStart;
		internal System.Windows.Forms.Label lblSchedEnd;
		internal System.Windows.Forms.Label lblTotalWork;
		internal System.Windows.Forms.Label fmLabelTW;
		internal System.Windows.Forms.Label OlkFrameProgress;
		internal System.Windows.Forms.Label lblActualStart;
		internal System.Windows.Forms.Label lblStatus;
		internal System.Windows.Forms.Label lblActualWork;
		internal System.Windows.Forms.Label fmLabelAW;
		internal System.Windows.Forms.Label lblPC;
		internal System.Windows.Forms.Label lblWorkRem;
		internal System.Windows.Forms.Label fmLabelWR;
		internal System.Windows.Forms.Label OlkFrameReminder;
		internal System.Windows.Forms.Label OlkFrameHeader4;
		internal System.Windows.Forms.Label lblShowAs;
		internal System.Windows.Forms.Label lblProj;
		internal System.Windows.Forms.Label lblMinSplit;
		internal System.Windows.Forms.Label fmLabel_WkHrs;
		internal System.Windows.Forms.Label labelMxHrs;
		internal System.Windows.Forms.Label OlkFrameConstraint;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.TextBox fmTxtWorkRem;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.Label lblWkTimeComment;
		internal System.Windows.Forms.GroupBox GroupBox4;
		internal System.Windows.Forms.Label lblA1;
		internal System.Windows.Forms.Label labelMxWeek;
		internal System.Windows.Forms.GroupBox GroupBox5;
		internal System.Windows.Forms.Label fmLabelAnd;
		private System.Windows.Forms.PictureBox _fmHelpBtn;
		private System.Windows.Forms.TextBox _fmTxtSchedStart;
		private System.Windows.Forms.TextBox _fmTxtSchedEnd;
		private System.Windows.Forms.TextBox _fmTxtTotalWork;
		private System.Windows.Forms.DateTimePicker _fmActualStartDateDTP;
		private System.Windows.Forms.ComboBox _fmCboStatus;
		private System.Windows.Forms.TextBox _fmTxtActualWork;
		private System.Windows.Forms.ComboBox _fmCboPcComplete;
		private System.Windows.Forms.CheckBox _fmChkReminder;
		private System.Windows.Forms.ComboBox _fmCboRemindMinutes;
		private System.Windows.Forms.CheckBox _fmChkSchedTask;
		private System.Windows.Forms.ComboBox _fmCboShowAs;
		private System.Windows.Forms.CheckBox _fmChkSplit;
		private System.Windows.Forms.ComboBox _fmCboProject;
		private System.Windows.Forms.TextBox _fmTxtMinSplit;
		private System.Windows.Forms.ComboBox _fmCboWkingHours;
		private System.Windows.Forms.TextBox _fmTxtA1;
		private System.Windows.Forms.TextBox _fmTxtMaxHrs;
		private System.Windows.Forms.TextBox _fmTxtMaxWeek;
		private System.Windows.Forms.ComboBox _fmCboConstraint;
		private System.Windows.Forms.DateTimePicker _fmConstraintDateDTP;
		private System.Windows.Forms.DateTimePicker _fmWorkToDTP;
		private System.Windows.Forms.CheckBox _fmChkSelectTasks;
		private System.Windows.Forms.CheckBox _fmChkShowProject;
		private System.Windows.Forms.TextBox _fmTxtComment;
		private System.Windows.Forms.ComboBox _cboActualStartTP;
		private System.Windows.Forms.ComboBox _cboConTime;
		private System.Windows.Forms.ComboBox _cboWorkToTime;
		private System.Windows.Forms.ListBox _fmLstTasks;
		private System.Windows.Forms.Label _lblMaxMsg1;
		private System.Windows.Forms.Label _lblMaxMsg2;

		#endregion

		#region Factory

		[global::Microsoft.Office.Tools.Outlook.FormRegionNameAttribute("TalnenoFormRegion")]
		[global::Microsoft.Office.Tools.Outlook.FormRegionMessageClassAttribute("IPM.Task")]
		public partial class Talneno_Form_RegionFactory : Microsoft.Office.Tools.Outlook.IFormRegionFactory
		{
			// Occurs before the form region is initialized.
			// To prevent the form region from appearing, set e.Cancel to true.
			// Use e.OutlookItem to get a reference to the current Outlook item.
			public event Microsoft.Office.Tools.Outlook.FormRegionInitializingEventHandler FormRegionInitializing;

			private Microsoft.Office.Tools.Outlook.FormRegionManifest _Manifest;

			[global::System.Diagnostics.DebuggerNonUserCode()]
			public Talneno_Form_RegionFactory()
			{
				this.FormRegionInitializing += new Microsoft.Office.Tools.Outlook.FormRegionInitializingEventHandler(this.Talneno_Form_RegionFactory_FormRegionInitializing);
				this._Manifest = Globals.Factory.CreateFormRegionManifest();
				Talneno_Form_Region.InitializeManifest(this._Manifest, Globals.Factory);
			}

			// The form region is shown only for tasks of interest.
			private void Talneno_Form_RegionFactory_FormRegionInitializing(object sender, Microsoft.Office.Tools.Outlook.FormRegionInitializingEventArgs e)
			{
				var task = OpenTaskList.TaskOfInterest(e.OutlookItem,
					OpenTaskList.TOI_CALLER_ID.TOI_7, OutlookLib.ActiveExplorerFolder(),
					OpenTaskList.FolderTasksTreatment.IncludeFolderTasks, false);
				if (task == null)
				{
					e.Cancel = true;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode()]
			public Microsoft.Office.Tools.Outlook.IFormRegion CreateFormRegion(global::Microsoft.Office.Interop.Outlook.FormRegion formRegion)
			{
				Talneno_Form_Region form = new Talneno_Form_Region(formRegion);
				form.Factory = this;
				return form;
			}

			[global::System.Diagnostics.DebuggerNonUserCode()]
			public byte[] GetFormRegionStorage(object outlookItem, global::Microsoft.Office.Interop.Outlook.OlFormRegionMode formRegionMode, global::Microsoft.Office.Interop.Outlook.OlFormRegionSize formRegionSize)
			{
				throw new System.NotSupportedException();
			}

			[global::System.Diagnostics.DebuggerNonUserCode()]
			public bool IsDisplayedForItem(object outlookItem, global::Microsoft.Office.Interop.Outlook.OlFormRegionMode formRegionMode, global::Microsoft.Office.Interop.Outlook.OlFormRegionSize formRegionSize)
			{
				Microsoft.Office.Tools.Outlook.FormRegionInitializingEventArgs cancelArgs = Globals.Factory.CreateFormRegionInitializingEventArgs(outlookItem, formRegionMode, formRegionSize, false);
				cancelArgs.Cancel = false;
				if (this.FormRegionInitializing != null)
					this.FormRegionInitializing(this, cancelArgs);
				return !cancelArgs.Cancel;
			}

			public global::Microsoft.Office.Tools.Outlook.FormRegionKindConstants Kind
			{
				get
				{
					return global::Microsoft.Office.Tools.Outlook.FormRegionKindConstants.WindowsForms;
				}
			}

			public global::Microsoft.Office.Tools.Outlook.FormRegionManifest Manifest
			{
				get
				{
					return this._Manifest;
				}
			}
		}

		#endregion

		private const string strNone = "None";	// text of an unset date/time field (cf. TranslatableStrings.strNoneLC)
		private const string strNoDate = "None";	// DTP CustomFormat of an unset date (no format letters: shown as is); SetTimeComboToNone also puts it in the time combos
		private const string strSortFudge = " ";	// prefixed to the subjects of selected tasks so that SortTaskInfo puts them first
		private const string taskListClmSep = "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t";	// 16 tabs: push the entry ID and selected flag columns of fmLstTasks rows out of sight

		private bool m_initialised;
		private string strDateFormat;
		private TalnenoTask m_TT;
		private Outlook.Application m_Outlook;
		private Outlook.NameSpace m_MAPI;
		private TimeSpanUtil m_TSU;
		private string m_origConstraint;
		private string m_thisSeqID;
		private bool m_blackTheme;
		private System.Drawing.Color m_textForeColor;
		private string m_projects;

		private Outlook.TaskItem _m_task;
		private Outlook.TaskItem m_task
		{
			get
			{
				return _m_task;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var propertyChangeHandler = new Outlook.ItemEvents_10_PropertyChangeEventHandler(m_task_PropertyChange);
				var customPropertyChangeHandler = new Outlook.ItemEvents_10_CustomPropertyChangeEventHandler(m_task_CustomPropertyChange);
				var writeHandler = new Outlook.ItemEvents_10_WriteEventHandler(m_task_Write);
				if (_m_task != null)
				{
					((Outlook.ItemEvents_10_Event)_m_task).PropertyChange -= propertyChangeHandler;
					((Outlook.ItemEvents_10_Event)_m_task).CustomPropertyChange -= customPropertyChangeHandler;
					((Outlook.ItemEvents_10_Event)_m_task).Write -= writeHandler;
				}
				_m_task = value;
				if (_m_task != null)
				{
					((Outlook.ItemEvents_10_Event)_m_task).PropertyChange += propertyChangeHandler;
					((Outlook.ItemEvents_10_Event)_m_task).CustomPropertyChange += customPropertyChangeHandler;
					((Outlook.ItemEvents_10_Event)_m_task).Write += writeHandler;
				}
			}
		}

		private void Talneno_Form_Region_FormRegionShowing(object sender, System.EventArgs e)
		{
			try
			{
				strDateFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

				m_task = (Outlook.TaskItem) OutlookItem;

				m_TT = new TalnenoTask(m_task, TalnenoTask.CreateID.CID_7);

				m_Outlook = OutlookFormRegion.Application;
				m_MAPI = m_Outlook.GetNamespace("MAPI");
				int nMinsPerDay = 0;
				int nMinsPerWeek = 0;
				OutlookSetting.GetMinsPerDayWeek(ref nMinsPerDay, ref nMinsPerWeek);
				m_TSU = new TimeSpanUtil(nMinsPerDay, nMinsPerWeek);

				// Get the task's current constraint value before it's modified through the form
				m_origConstraint = OutlookLib.GetRawConstraint(ref m_TT);
				m_thisSeqID = m_TT.SeqID;

				PopulateProjects();
				PopulateWorkingHours();

				PopulateCombo(fmCboConstraint,
								"Start on,Start on or after,Finish on,Finish on or before,Work between,"
								+ "Due today,Due tomorrow,Due last day of week,Due last day of month",
								"", COMBO_BLANK_AT_TOP.BLANK_LINE_AT_TOP, COMBO_SORT.DONT_SORT_COMBO, COMBO_QUOTES.ITEMS_UNQUOTED);
				PopulateCombo(fmCboShowAs, TranslatableStrings.strShowAsValues(), "",
								COMBO_BLANK_AT_TOP.BLANK_LINE_AT_TOP, COMBO_SORT.DONT_SORT_COMBO, COMBO_QUOTES.ITEMS_UNQUOTED);

				if (!TalnenoSetting.TalnenoPro)
				{
					fmTxtMaxHrs.Visible = false;
					fmTxtMaxWeek.Visible = false;
					labelMxHrs.Visible = false;
					labelMxWeek.Visible = false;
				}
				if (!TalnenoSetting.DemoVersion)
				{
					lblMaxMsg1.Visible = false;
					lblMaxMsg2.Visible = false;
				}

				// The date & time combos are populated dynamically
				// according to the task's working hours
				PopulateTimeCombos();
				PopulateFormFields();

				SetDurLabel(m_task.TotalWork, fmTxtTotalWork, fmLabelTW);
				SetDurLabel(m_task.ActualWork, fmTxtActualWork, fmLabelAW);
				SetDurLabel(m_TT.WorkRemaining, fmTxtWorkRem, fmLabelWR);

				SetFormState();
				SetConstraintState(false);
				PopulateTaskList(POPULATE_LIST.OnlyIfSelections);	// May be updated with selections & seq ID

				// Apply UI theme settings.
				m_blackTheme = false;
				if (OutlookSetting.OutlookVersionNo >= OutlookSetting.OUTLOOK_2013)	// Outlook 2013 onward
				{
					UI_THEME uiTheme = (UI_THEME) OutlookSetting.GetUItheme();
					if (uiTheme == UI_THEME.SYSTEM_THEME)
					{
						System.Drawing.Color labelBack = lblSchedStart.BackColor;
						if (labelBack.R <= 48 && labelBack.G <= 48 && labelBack.B <= 48)
							uiTheme = UI_THEME.BLACK_2016;
						else
							uiTheme = UI_THEME.COLORFUL_2016;
					}

					switch(uiTheme)
					{
						case UI_THEME.DARK_GREY_2013:
							ApplyTheme(102, 102, 102);
							break;

						case UI_THEME.DARK_GREY_2016:
							ApplyTheme(240, 240, 240);
							break;

						case UI_THEME.BLACK_2016:
							m_blackTheme = true;
							ApplyTheme(215, 215, 215);
							break;
					}

				}
				m_initialised = true;
				GlobalLists.g_openFormRegionList.Add(m_task);
			}
			catch (Exception ex)
			{
				string procName = "FormRegionShowing";
				string extraInfo = "";
				MsgBoxFuncs.MsgBoxEx(ref procName, ref extraInfo, ex);
			}
		}

		private void ApplyTheme(int foreR, int foreG, int foreB)
		{
			System.Drawing.Color backColour = fmTxtComment.Parent.BackColor;

			// A colour less bright than White, for contrast.
			m_textForeColor = System.Drawing.Color.FromArgb(foreR, foreG, foreB);
			System.Drawing.Color colour = m_textForeColor;

			OlkFrameDatesAndDur.ForeColor = colour;
			OlkFrameProgress.ForeColor = colour;
			OlkFrameReminder.ForeColor = colour;
			OlkFrameHeader4.ForeColor = colour;
			OlkFrameConstraint.ForeColor = colour;

			lblSchedStart.ForeColor = m_textForeColor;
			lblSchedEnd.ForeColor = m_textForeColor;
			lblTotalWork.ForeColor = m_textForeColor;
			fmLabelTW.ForeColor = m_textForeColor;
			lblActualStart.ForeColor = m_textForeColor;
			lblStatus.ForeColor = m_textForeColor;
			lblActualWork.ForeColor = m_textForeColor;
			fmLabelAW.ForeColor = m_textForeColor;
			lblPC.ForeColor = m_textForeColor;
			lblWorkRem.ForeColor = m_textForeColor;
			lblWkTimeComment.ForeColor = m_textForeColor;
			lblProj.ForeColor = m_textForeColor;
			fmLabel_WkHrs.ForeColor = m_textForeColor;
			lblMinSplit.ForeColor = m_textForeColor;
			lblA1.ForeColor = m_textForeColor;
			fmTxtComment.ForeColor = m_textForeColor;
			fmLabelWR.ForeColor = m_textForeColor;
			labelMxHrs.ForeColor = m_textForeColor;
			fmLabelAnd.ForeColor = m_textForeColor;
			labelMxWeek.ForeColor = m_textForeColor;
			lblShowAs.ForeColor = m_textForeColor;
			lblMaxMsg1.ForeColor = m_textForeColor;
			lblMaxMsg2.ForeColor = m_textForeColor;

			lblSchedStart.BackColor = backColour;
			lblSchedEnd.BackColor = backColour;
			lblTotalWork.BackColor = backColour;
			fmLabelTW.BackColor = backColour;
			lblActualStart.BackColor = backColour;
			lblStatus.BackColor = backColour;
			lblActualWork.BackColor = backColour;
			fmLabelAW.BackColor = backColour;
			lblPC.BackColor = backColour;
			lblWorkRem.BackColor = backColour;
			lblWkTimeComment.BackColor = backColour;
			lblProj.BackColor = backColour;
			fmLabel_WkHrs.BackColor = backColour;
			lblMinSplit.BackColor = backColour;
			lblA1.BackColor = backColour;
			fmTxtComment.BackColor = backColour;
			fmLabelWR.BackColor = backColour;
			labelMxHrs.BackColor = backColour;
			fmLabelAnd.BackColor = backColour;
			labelMxWeek.BackColor = backColour;
			lblShowAs.BackColor = backColour;
			lblMaxMsg1.BackColor = backColour;
			lblMaxMsg2.BackColor = backColour;

			fmChkSplit.ForeColor = m_textForeColor;
			fmChkReminder.ForeColor = m_textForeColor;
			fmChkSchedTask.ForeColor = m_textForeColor;
			fmChkShowProject.ForeColor = m_textForeColor;
			fmChkSelectTasks.ForeColor = m_textForeColor;

			fmChkSplit.BackColor = backColour;
			fmChkReminder.BackColor = backColour;
			fmChkSchedTask.BackColor = backColour;
			fmChkShowProject.BackColor = backColour;
			fmChkSelectTasks.BackColor = backColour;
		}

		private void PopulateTimeCombos()
		{
			System.Windows.Forms.ComboBox timeCombo = cboActualStartTP;
			PopulateTimeCombo(ref timeCombo);
			cboActualStartTP = timeCombo;
			timeCombo = cboConTime;
			PopulateTimeCombo(ref timeCombo);
			cboConTime = timeCombo;
			timeCombo = cboWorkToTime;
			PopulateTimeCombo(ref timeCombo);
			cboWorkToTime = timeCombo;
		}

		private void Talneno_Form_Region_FormRegionClosed(object sender, System.EventArgs e)
		{
			if (OutlookItem is Microsoft.Office.Interop.Outlook.TaskItem)
			{
				GlobalLists.g_openFormRegionList.Remove((Microsoft.Office.Interop.Outlook.TaskItem) OutlookItem);
				UpdateProjects();
			}

			m_TT.Destruct(TalnenoTask.DestructID.DID_7);

			m_task = null;
			m_Outlook = null;
			GC.Collect();
		}

		private void SetDateFieldText(System.Windows.Forms.TextBox txtBox, DateTime dateValue)
		{
			if (OutlookLib.DateInTalnenoRange(dateValue))
				txtBox.Text = dateValue.ToString("ddd") + " " + dateValue.ToShortDateString() + " " + dateValue.ToShortTimeString();
			else
				txtBox.Text = strNone;
		}

		private void SetDatePicker(DateTimePicker DTP, DateTime dt)
		{
			if (OutlookLib.DateInTalnenoRange(dt))
			{
				DTP.CustomFormat = "ddd " + strDateFormat;
				DTP.Value = dt;
				DTP.Checked = true;
			}
			else
			{
				string noDateText = strNoDate;
				SetDTPtoNone(DTP, ref noDateText);
			}
		}

		private void SetDTPtoNone(DateTimePicker DTP, ref string noDateText)
		{
			DTP.Checked = false;
			DTP.CustomFormat = noDateText;
		}

		private void SetTimeCombo(System.Windows.Forms.ComboBox timeCombo, DateTime time)
		{
			if (OutlookLib.DateIsSet(time))
				timeCombo.Text = (time.ToShortTimeString());
			else
				SetTimeComboToNone(timeCombo);
		}

		private void SetTimeComboToNone(System.Windows.Forms.ComboBox timeCombo)
		{
			timeCombo.Text = strNoDate;
		}

		private DateTime GetTimeFromCombo(ref System.Windows.Forms.ComboBox timeCombo)
		{
			string strTime = timeCombo.Text;
			DateTime time = TimeFromString(ref strTime);
			timeCombo.Text = strTime;
			return time;
		}

		private DateTime TimeFromString(ref string strTime)
		{
			DateTime time = MiscConstants.InvalidDateValue;

			if (Strings.StrComp(strTime, strNone, CompareMethod.Text) != 0)
			{
				try
				{
					time = Convert.ToDateTime(strTime);
				}
				catch (Exception)
				{
				}
			}
			return time;
		}

		private void PopulatePC()
		{
			fmCboPcComplete.Text = m_task.PercentComplete.ToString() + "%";
		}

		private void PopulateStatus()
		{
			fmCboStatus.SelectedIndex = (int)m_task.Status;
		}

		private void PopulateActualWork()
		{
			fmTxtActualWork.Text = m_TSU.DurationToString(m_task.ActualWork, TimeSpanUtil.ZERO_DUR.ZERO_IS_ZERO);
		}

		private void PopulateFormFields()
		{
			SetDateFieldText(fmTxtSchedStart, m_TT.ScheduledStart);
			SetDateFieldText(fmTxtSchedEnd, m_TT.ScheduledEnd);
			fmTxtTotalWork.Text = m_TSU.DurationToString(m_task.TotalWork, TimeSpanUtil.ZERO_DUR.ZERO_IS_ZERO);

			fmTxtWorkRem.Text = m_TSU.DurationToString(m_TT.WorkRemaining, TimeSpanUtil.ZERO_DUR.ZERO_IS_ZERO);

			PopulateActualWork();

			fmConstraintDateDTP.Value = DateTime.Now.Date;
			fmWorkToDTP.Value = DateTime.Now.Date;
			
			DateTime actStart = m_TT.ActualStart;
			SetDatePicker(fmActualStartDateDTP, actStart);
			SetTimeCombo(cboActualStartTP, actStart);

			fmCboStatus.SelectedIndex = (int)m_task.Status;
			PopulateStatus();

			PopulatePC();

			fmChkReminder.Checked = m_TT.Reminder;
			fmCboRemindMinutes.Text = m_TSU.DurationToString(m_TT.RemindMinutes, TimeSpanUtil.ZERO_DUR.ZERO_IS_BLANK);

			fmChkSchedTask.Checked = ScheduleThisTask();
			int enumValue = (int)m_TT.ShowAsBS;
			if (enumValue >= 0)
				fmCboShowAs.SelectedIndex = enumValue + 1;

			if (TalnenoSetting.FavourClearContext)
				fmCboProject.SelectedText = m_TT.CCProject;
			else
				fmCboProject.SelectedText = m_TT.TLProject;

			fmChkSplit.Checked = m_TT.CanSplit;
			fmTxtMinSplit.Text = m_TSU.DurationToString(m_TT.MinSplit, TimeSpanUtil.ZERO_DUR.ZERO_IS_BLANK);

			string str = TalnenoSetting.GetHoursNames();
			StringLib.StringLookup(ref str, m_TT.WorkingHours, true);
			fmCboWkingHours.SelectedItem = m_TT.WorkingHours;

			string letter = "";
			int prio = 0;
			if (OpenTask.SplitA1(m_TT.A1, ref letter, ref prio))
				fmTxtA1.Text = OpenTask.FormA1(letter, prio);

			fmTxtMaxHrs.Text = m_TSU.DurationToString(m_TT.MaxTimePerDay, TimeSpanUtil.ZERO_DUR.ZERO_IS_BLANK);
			fmTxtMaxWeek.Text = m_TSU.DurationToString(m_TT.MaxTimePerWeek, TimeSpanUtil.ZERO_DUR.ZERO_IS_BLANK);
			
			enumValue = (int)CurrentConstraint(false);
			if (enumValue >= (int)OutlookLib.TASK_CONSTRAINT.START_ON)
				fmCboConstraint.SelectedIndex = enumValue + 1;

			PopulateConDates(enumValue);

			fmChkShowProject.Checked = TalnenoSetting.ShowProjects;
		}

		// This Sub isn't used to update the task
		private void PopulateConDates()
		{
			PopulateConDates((int)CurrentConstraint(false));
		}

		private void PopulateConDates(int taskCon)
		{
			string noDateText = strNoDate;
			SetDTPtoNone(fmConstraintDateDTP, ref noDateText);
			noDateText = strNoDate;
			SetDTPtoNone(fmWorkToDTP, ref noDateText);

			if (taskCon >= (int)OutlookLib.TASK_CONSTRAINT.START_ON && taskCon <= (int)OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN)
			{
				SetDatePicker(fmConstraintDateDTP, m_TT.ConstraintDate);
				SetTimeCombo(cboConTime, m_TT.ConstraintTime);

				if (taskCon == (int)OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN)
				{
					SetDatePicker(fmWorkToDTP, m_TT.WorkTo);
					SetTimeCombo(cboWorkToTime, m_TT.WorkToTime);
				}
			}
		}

		private void PopulateCombo(System.Windows.Forms.ComboBox combo, string values,
			string includeThisValue,
			COMBO_BLANK_AT_TOP insertBlankLineAtTop, COMBO_SORT sort, COMBO_QUOTES quotes)
		{
			string[] newArray = null;

			bool ok = false;

			combo.Items.Clear();

			if (quotes == COMBO_QUOTES.ITEMS_IN_QUOTES)
			{
				if (StringLib.IsNotBlank(includeThisValue))
				{
					string quotedInclude = StringLib.Quote(includeThisValue);
					if (!StringLib.StringMatch(ref values, ref quotedInclude,
						StringLib.STRING_MATCH.CONTAINS_STRING))
					{
						values = quotedInclude + "," + values;
					}
				}

				if (insertBlankLineAtTop == COMBO_BLANK_AT_TOP.BLANK_LINE_AT_TOP)
					values = "," + values;

				ok = StringLib.CSVparse(values, ref newArray, ',') > 0;
			}
			else
			{
				if (StringLib.IsNotBlank(includeThisValue))
				{
					string strSearch = "," + values + ",";
					string strFind = "," + includeThisValue + ",";
					if (!StringLib.StringMatch(ref strSearch, ref strFind,
						StringLib.STRING_MATCH.CONTAINS_STRING))
					{
						values = includeThisValue + "," + values;
					}
				}

				if (insertBlankLineAtTop == COMBO_BLANK_AT_TOP.BLANK_LINE_AT_TOP)
					values = "," + values;

				newArray = Strings.Split(values, ",");
				ok = newArray != null;
			}

			if (ok)
				PopComboFromArray(combo, newArray, sort);
		}

		private void PopComboFromArray(System.Windows.Forms.ComboBox combo, string[] values, COMBO_SORT sort)
		{
			if (values.Length > 0)
			{
				if (sort == COMBO_SORT.SORT_COMBO)
					BubbleSort(values);

				for (int i = 0; i <= Information.UBound(values, 1); i++)
				{
					combo.Items.Add(values[i]);
				}
			}
		}

		private void PopComboPair(System.Windows.Forms.ComboBox combo, string values,
			COMBO_SORT sort)
		{
			string[] csvArray = null;
			StringLib.CSVparse(values, ref csvArray, ',');
			if (csvArray != null)
			{
				int last = csvArray.Length - 1;
				if (last > 0)
				{
					string[] comboItems = new String[(last / 2) + 1];
					for (int i = 0; i <= last; i += 2)
					{
						comboItems[i / 2] = csvArray[i];
					}
					PopComboFromArray(combo, comboItems, sort);
				}
			}
		}

		private void PopulateTimeCombo(ref System.Windows.Forms.ComboBox timeCombo)
		{
			DateTime earliestStart = new DateTime(2000, 1, 1, 7, 0, 0);
			DateTime latestEnd = new DateTime(2000, 1, 1, 23, 0, 0);
			try
			{
				string hoursName = m_TT.WorkingHours;
				WorkingHoursInfo hours = TalnenoSetting.GetHoursInfo(ref hoursName);
				earliestStart = hours.m_earliestStart;
				latestEnd = hours.m_latestEnd;
			}
			catch(Exception)
			{
			}

			string strTimes = strNone;
			for (DateTime nextTime = earliestStart; DateTime.Compare(nextTime, latestEnd) <= 0; nextTime
				= nextTime.AddMinutes(30.0))
			{
				strTimes += "," + nextTime.ToShortTimeString();
			}

			PopulateCombo(timeCombo,
							strTimes,
							"", COMBO_BLANK_AT_TOP.NO_BLANK_LINE_AT_TOP,
							COMBO_SORT.DONT_SORT_COMBO, COMBO_QUOTES.ITEMS_UNQUOTED);
		}

		private void BubbleSort(string[] strArray)
		{
			int i;
			int last = Information.UBound(strArray, 1);
			bool sorted;

			do
			{
				sorted = false;
				for (i = last; i >= 1; i += -1)
				{
					if (Strings.StrComp(strArray[i - 1], strArray[i], CompareMethod.Text) > 0)
					{
						string tmp = strArray[i];
						strArray[i] = strArray[i - 1];
						strArray[i - 1] = tmp;
						sorted = true;
					}
				}
			} while (sorted);
		}

		private void SetComment(ref string comment, System.Drawing.Color colour)
		{
			fmTxtComment.Text = comment;
			fmTxtComment.ForeColor = colour;
			fmTxtComment.Visible = true;
		}

		private void ClearComment()
		{
			fmTxtComment.Visible = false;
		}

		private void ProcessComment()
		{
			string comment = "";
			int redness = m_blackTheme ? 255 : 128;
			System.Drawing.Color colour = System.Drawing.Color.FromArgb(redness,0,0);

			if (ScheduleThisTask())
			{
				if (m_task.IsRecurring)
				{
					comment = "External constraints are not supported on recurring tasks.";
				}
				else if (fmChkSelectTasks.Checked)
				{
					comment = "Note: To define task order, use \"Schedule tasks in the following order\" on the Tasks tab of Talneno's main dialog.";
					colour = m_textForeColor;
				}
			}

			if (comment.Length == 0)
			{
				ClearComment();
			}
			else
			{
				SetComment(ref comment, colour);
			}
		}

		private int DurationChanged(ref System.Windows.Forms.TextBox textBox, ref string fieldName,
			bool lostFocus, Label durLabel)
		{
			int selMinutes = -1;
			TimeSpan newDur = default(TimeSpan);
			if (m_TSU.TimeSpanFromString(textBox.Text, ref newDur))
			{
				if (lostFocus)
				{
					textBox.Text = m_TSU.TimeSpanToString(newDur);
					if (durLabel != null)
						SetDurLabel(System.Convert.ToInt32(newDur.TotalMinutes), textBox, durLabel);

				}
				selMinutes = (int)Math.Round(newDur.TotalMinutes);
			}
			else if (lostFocus)
			{
				UpdateDurationFieldErrMsg(ref fieldName);
			}

			return selMinutes;
		}

		private int DurationChanged(ref System.Windows.Forms.ComboBox comboBox, ref string fieldName,
			bool lostFocus)
		{
			int selMinutes = -1;
			TimeSpan newDur = default(TimeSpan);
			if (m_TSU.TimeSpanFromString(comboBox.Text, ref newDur))
			{
				if (lostFocus)
				{
					comboBox.Text = m_TSU.TimeSpanToString(newDur);
				}
				selMinutes = (int)Math.Round(newDur.TotalMinutes);
			}
			else if (lostFocus)
			{
				UpdateDurationFieldErrMsg(ref fieldName);
			}

			return selMinutes;
		}

		private void UpdateDurationFieldErrMsg(ref string fieldName)
		{
			MsgBoxFuncs.MsgBoxOK((Strings.Replace((Strings.Replace(
				"The value entered for <field> is not a valid duration. Enter a number followed by \"minutes\", \"hours\", \"days\" or \"weeks\", or use the abbreviations \"m\", \"h\", \"d\" or \"w\".\\nFor example, \"1<decpt>5 hours\"",
				"<field>", fieldName)), "<decpt>", RegionalSettings.g_decimalSeparator)),
				MessageBoxIcon.Exclamation);
		}

		private bool ScheduleThisTask()
		{
			return m_TT.ScheduleTask;
		}

		private bool DontScheduleThisTask()
		{
			return !(ScheduleThisTask());
		}

		private void PopulateWorkingHours()
		{
			if (TalnenoSetting.TalnenoPro)
			{
				PopulateCombo(fmCboWkingHours, TalnenoSetting.GetHoursNames(), m_TT.WorkingHours,
					COMBO_BLANK_AT_TOP.BLANK_LINE_AT_TOP, COMBO_SORT.DONT_SORT_COMBO, COMBO_QUOTES.ITEMS_IN_QUOTES);
			}
			else
			{
				fmCboWkingHours.Visible = false;
				fmLabel_WkHrs.Visible = false;
			}
		}

		public void SetRemindState()
		{
			bool enable = false;

			if (ScheduleThisTask())
			{
				fmChkReminder.Enabled = true;
				enable = m_TT.Reminder;
			}
			else
			{
				fmChkReminder.Enabled = false;
			}

			fmCboRemindMinutes.Enabled = enable;
		}

		public void SetSplitState()
		{
			bool enable;
			if (ScheduleThisTask())
			{
				fmChkSplit.Enabled = true;
				enable = m_TT.CanSplit;
			}
			else
			{
				fmChkSplit.Enabled = false;
				enable = false ;
			}

			fmTxtMinSplit.Enabled = enable;
			EnableTxtMax(enable);
		}

		public void EnableTxtMax(bool enable)
		{
			if (TalnenoSetting.DemoVersion)
				enable = false;

			fmTxtMaxHrs.Enabled = enable;
			fmTxtMaxWeek.Enabled = enable;
		}

		private void SetFormState()
		{
			bool scheduleThistask = ScheduleThisTask();
			fmChkReminder.Enabled = scheduleThistask;
			fmChkSplit.Enabled = scheduleThistask;
			fmTxtMinSplit.Enabled = scheduleThistask;
			EnableTxtMax(scheduleThistask);
			fmCboShowAs.Enabled = scheduleThistask;
			fmCboConstraint.Enabled = scheduleThistask;
			fmCboStatus.Enabled = true;

			SetSplitState();
			SetRemindState();
			ProcessComment();

			if (m_TT.IsFolderOrRootFolderTask())
			{
				GroupBox5.Visible = false;
				fmTxtTotalWork.Enabled = false;
				fmActualStartDateDTP.Enabled = false;
				cboActualStartTP.Enabled = false;
				fmTxtActualWork.Enabled = false;
				fmCboPcComplete.Enabled = false;
				OlkFrameConstraint.Visible = false;
				fmLstTasks.Visible = false;
				fmChkSelectTasks.Visible = false;
				fmChkShowProject.Visible = false;
				cboConTime.Visible = false;
				fmConstraintDateDTP.Visible = false;
				fmCboConstraint.Visible = false;
				fmCboStatus.Enabled = false;
			}
			else
			{
				cboActualStartTP.Enabled = fmActualStartDateDTP.Checked;
			}
		}

		// Set "(x Hours)" label next to durTextBox
		private void SetDurLabel(int minutes, System.Windows.Forms.TextBox durTextBox, System.Windows.Forms.Label durLabel)
		{
			bool visible = false;
			try
			{
				string strNum = StringLib.SafeTrim(durTextBox.Text);
				if (strNum.Length != 0 && !StringLib.IsUnsignedInt(ref strNum))
				{
					string right2 = Strings.Right(strNum, 2);
					string right3 = Strings.Right(strNum, 3);
					if (Strings.InStr(1, strNum, "minutes", CompareMethod.Text) > 0)
					{
						if (minutes > 60)
						{
							durLabel.Text = "(" + GlobalFuncs.StrHoursAndMins(minutes, false, false) + ")";
							visible = true;
						}
					}
					else if (right2 == " m" | right2 == " h" | right2 == " t" | right2 == " u" | Strings.InStr(1, strNum, " hour", CompareMethod.Text) > 0 | Strings.InStr(1, strNum, " stunde", CompareMethod.Text) > 0 | right3 == " m." | right3 == " h." | right3 == " t." | right3 == " u." | Strings.InStr(1, strNum, " min", CompareMethod.Text) > 0 | Strings.InStr(1, strNum, " mn", CompareMethod.Text) > 0 | Strings.InStr(1, strNum, " std", CompareMethod.Text) > 0 | Strings.InStr(1, strNum, " tim", CompareMethod.Text) > 0 | Strings.Right(strNum, 3) == " h.")
					{
						visible = false;
					}
					else
					{
						if (minutes == 60)
						{
							durLabel.Text = "(1 hour)";
						}
						else
						{
							string hours = Conversions.ToString(minutes / 60d);
							if (Strings.Len(hours) > 8)
							{
								hours = Strings.FormatNumber(minutes / 60d, 2,TriState.True, TriState.False, TriState.True);
							}
							durLabel.Text = "(" + hours + " hours)";
						}
						visible = true;
					}
				}
			}
			catch(Exception)
			{
			}

			durLabel.Visible = visible;
		}

		#region "Project list"
		private void InitProjectList()
		{
			m_projects = TalnenoSetting.Projects;
			UpdateProjects();
		}

		public bool ProjInList(string proj)
		{
			bool projInList = false;

			if (string.IsNullOrWhiteSpace(proj))
			{
				projInList = true;
			}
			else
			{
				string strSearch = "," + m_projects + ",";
				string strFind = Strings.Replace(proj, "\"", "\"\"", 1, -1, CompareMethod.Binary);
				if (Strings.InStr(1, strSearch, "," + "\"" + strFind + "\"" + ",", CompareMethod.Text) > 0)
					projInList = true;
			}

			return projInList;
		}

		public bool AddProjIfNotInList(string proj)
		{
			bool addedProj = false;
			if (!ProjInList(proj))
			{
				string target = Strings.Replace(proj, "\"", "\"\"", 1, -1, CompareMethod.Binary);

				addedProj = true;
				if (StringLib.IsNotBlank(m_projects))
					m_projects += ",";
				m_projects += "\"" + target + "\"" + ",3";
			}

			return addedProj;
		}

		public void UpdateProjects()
		{
			Assert.AssertTrue(m_TT != null, Assert.AssertIDs.ASSERT_752);
			string proj = m_TT.TaskProject;	// "" may be returned
			if (AddProjIfNotInList(proj))
				TalnenoSetting.Projects = m_projects;
		}

		private void PopulateProjects()
		{
			InitProjectList();
			PopComboPair(fmCboProject, m_projects, COMBO_SORT.SORT_COMBO);
		}

		private void fmCboProject_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (TalnenoSetting.FavourClearContext)
				m_TT.SetCCProject(fmCboProject.Text, SetUDFcaller.SetUDF_241);
			else
				m_TT.SetTLProject(fmCboProject.Text, SetUDFcaller.SetUDF_240);

		}

		private void fmCboProject_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (TalnenoSetting.FavourClearContext)
				m_TT.SetCCProject(fmCboProject.Text, SetUDFcaller.SetUDF_241);
			else
				m_TT.SetTLProject(fmCboProject.Text, SetUDFcaller.SetUDF_240);
		}
		#endregion

		public OutlookLib.TASK_CONSTRAINT CurrentConstraint(bool tidyConstraintString)
		{
			return OutlookLib.CurrentConstraint(ref m_TT, tidyConstraintString);
		}

		private void ProcessConstraintChange()
		{
			SetConstraintState(true);
			ProcessComment();
		}

		private void ProcessConstraintDateChange()
		{
			ProcessComment();
		}

		private void SetConstraintState(bool TidyConstraintString)
		{
			try
			{
				bool needsConDate = true;
                bool isWorkBetween = false;
                int conval = (int)CurrentConstraint(TidyConstraintString);
				bool isRecurring = m_task.IsRecurring;

				bool inactive = DontScheduleThisTask() | isRecurring | m_TT.IsFolderOrRootFolderTask();
				if (inactive)
					conval = (int)OutlookLib.TASK_CONSTRAINT.CON_NOT_SET;
				if ((conval < (int)OutlookLib.TASK_CONSTRAINT.START_ON) | (conval >= (int)OutlookLib.TASK_CONSTRAINT.DUE_TODAY))
					needsConDate = false;

				fmConstraintDateDTP.Enabled = needsConDate;
				cboConTime.Enabled = needsConDate | isRecurring;
				fmCboConstraint.Enabled = !inactive;

				string blankDate = " <En't'er Da't'e>";
				if (needsConDate && OutlookLib.DateIsUnset(m_TT.ConstraintDate))
				{
					SetDTPtoNone(fmConstraintDateDTP, ref blankDate);
					SetDTPtoNone(fmWorkToDTP, ref blankDate);
				}
				else
				{
					if (!needsConDate && Operators.CompareString(fmConstraintDateDTP.Text, blankDate, false) == 0)
					{
						string noDateText = strNoDate;
						SetDTPtoNone(fmConstraintDateDTP, ref noDateText);
					}
				}

				if (conval < (int)OutlookLib.TASK_CONSTRAINT.START_ON)	// No constraint
				{
					fmChkSelectTasks.Enabled = false;
					fmChkSelectTasks.Text = "Select any tasks that should finish before this one";
					fmLstTasks.Enabled = false;
				}
				else
				{
					fmChkSelectTasks.Enabled = true;
					fmLstTasks.Enabled = fmChkSelectTasks.Checked;

					if (conval == (int)OutlookLib.TASK_CONSTRAINT.START_ON | conval == (int)OutlookLib.TASK_CONSTRAINT.START_ON_OR_AFTER)
					{
						fmChkSelectTasks.Text = "Select any tasks that should start after this one";
					}
					else if (conval == (int)OutlookLib.TASK_CONSTRAINT.FINISH_ON
							| conval == (int)OutlookLib.TASK_CONSTRAINT.FINISH_ON_OR_BEFORE
							| (conval >= (int)OutlookLib.TASK_CONSTRAINT.DUE_TODAY) & (conval <= (int)OutlookLib.TASK_CONSTRAINT.DUE_LAST_DAY_OF_MONTH))
					{
						fmChkSelectTasks.Text = "Select any tasks that should finish before this one";
					}
					else
					{
						fmChkSelectTasks.Text = "Select any other tasks also affected by this constraint";
						isWorkBetween = true;
					}
				}

				fmLabelAnd.Visible = isWorkBetween;
				fmWorkToDTP.Visible = isWorkBetween ;
				cboWorkToTime.Visible = isWorkBetween;
				fmChkShowProject.Enabled = fmChkSelectTasks.Enabled;
			}
			catch (Exception ex)
			{
				string procName = "SetConstraintState";
				string extraInfo = "";
				MsgBoxFuncs.MsgBoxEx(ref procName, ref extraInfo, ex);
			}
		}

		private bool HasConstraint(string constraint)
		{
			bool hasConstraint = false;
			if (constraint != null)
			{
				string con = StringLib.SafeTrim(constraint).ToLowerInvariant();
				if (Operators.CompareString(con, "none", false) == 0)
					con = "";
				if (con.Length > 0)
					hasConstraint = true;
			}
			return hasConstraint;
		}

		private bool NoConstraint(string constraint)
		{
			return !HasConstraint(constraint);
		}

		public void SortTaskInfo(string[,] taskInfo, int nRows)
		{
			bool sorted;

			do
			{
				sorted = false;
				for (int i = nRows - 1; i >= 1; i--)
				{
					if (string.Compare(taskInfo[i - 1, 0], taskInfo[i, 0], StringComparison.CurrentCultureIgnoreCase) > 0)
					{
						string selSubj = taskInfo[i, 0];
						string taskEntryID = taskInfo[i, 1];
						string taskSelBool = taskInfo[i, 2];

						taskInfo[i, 0] = taskInfo[i - 1, 0];
						taskInfo[i, 1] = taskInfo[i - 1, 1];
						taskInfo[i, 2] = taskInfo[i - 1, 2];
						
						taskInfo[i - 1, 0] = selSubj;
						taskInfo[i - 1, 1] = taskEntryID;
						taskInfo[i - 1, 2] = taskSelBool;

						sorted = true;
					}
				}
			} while (sorted);
		}

		private string BoolToStr(bool b)
		{
			string s = "0";
			if (b)
				s = "1";
			return s;
		}

		private bool StrToBool(ref string s)
		{
			bool b = true;
			if (string.Compare(s, "0") == 0)
				b = false;
			return b;
		}

		private string TaskInfoAsString(string subj, ref string entryID, ref string sel)
		{
			if (subj.StartsWith(strSortFudge))
				subj = subj.Substring(strSortFudge.Length);
			return subj + taskListClmSep + entryID + taskListClmSep + sel;
		}

		// List the folder's tasks that can be made dependent on this one, those in its sequence selected
		private void PopulateTaskList(POPULATE_LIST populate)
		{
			bool onlyIfSelections = populate == POPULATE_LIST.OnlyIfSelections && !fmChkSelectTasks.Checked;
			if (onlyIfSelections && StringLib.IsBlank(m_thisSeqID))
				return;

			System.Windows.Forms.ListBox lstTasks = fmLstTasks;
			try
			{
				Outlook.Items folderItems = OutlookObjLib.GetParent(m_task).Items;
				string[,] taskInfo = new string[folderItems.Count, 3];
				int nRows = 0;
				int selCount = 0;
				foreach (object item in folderItems)
				{
					Outlook.TaskItem tsk = item as Outlook.TaskItem;
					if (tsk == null || tsk.EntryID == m_task.EntryID || tsk.Complete || tsk.IsRecurring
						|| tsk.Ownership == Outlook.OlTaskOwnership.olDelegatedTask
						|| tsk.Status == Outlook.OlTaskStatus.olTaskDeferred || tsk.Status == Outlook.OlTaskStatus.olTaskWaiting)
						continue;

					var TT = new TalnenoTask(tsk, TalnenoTask.CreateID.CID_3);
					if (TT.IsNormalTask() && TT.ScheduleTask && NoConstraint(TT.Constraint))
					{
						bool isSelected = StringLib.IsNotBlank(m_thisSeqID) && string.Compare(TT.SeqID, m_thisSeqID) == 0;
						string subj = tsk.Subject;
						if (fmChkShowProject.Checked && StringLib.IsNotBlank(TT.TaskProject))
							subj = "[" + TT.TaskProject + "] " + subj;
						taskInfo[nRows, 0] = (isSelected ? strSortFudge : "") + subj;
						taskInfo[nRows, 1] = tsk.EntryID;
						taskInfo[nRows, 2] = BoolToStr(isSelected);
						nRows++;
						if (isSelected)
							selCount++;
					}
					TT.Destruct(TalnenoTask.DestructID.DID_3);
				}

				if (onlyIfSelections && selCount == 0)
					return;
				if (selCount > 0)
					fmChkSelectTasks.Checked = true;	// a task with dependent tasks opens with them chosen and the list enabled

				SortTaskInfo(taskInfo, nRows);
				fmLstTasks = null;	// Detach fmLstTasks_SelectedIndexChanged: filling the list doesn't change the task
				lstTasks.Items.Clear();
				for (int i = 0; i < nRows; i++)
				{
					lstTasks.Items.Add(TaskInfoAsString(taskInfo[i, 0], ref taskInfo[i, 1], ref taskInfo[i, 2]));
					lstTasks.SetSelected(i, StrToBool(ref taskInfo[i, 2]));
				}
				if (nRows == 0)
				{
					string noEntryID = "";
					string notSelected = "0";
					foreach (string line in new string[] { TranslatableStrings.strTaskListEmpty1, TranslatableStrings.strTaskListEmpty2,
						TranslatableStrings.strTaskListEmpty3, TranslatableStrings.strTaskListEmpty4, TranslatableStrings.strTaskListEmpty5,
						TranslatableStrings.strTaskListEmpty6, TranslatableStrings.strTaskListEmpty7, TranslatableStrings.strTaskListEmpty8,
						TranslatableStrings.strTaskListEmpty9 })
						lstTasks.Items.Add(TaskInfoAsString(line, ref noEntryID, ref notSelected));
				}
			}
			catch (Exception ex)
			{
				string procName = "PopulateTaskList";
				string extraInfo = "";
				MsgBoxFuncs.MsgBoxEx(ref procName, ref extraInfo, ex);
			}
			fmLstTasks = lstTasks;
		}

		private void fmChkShowProject_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (fmChkSelectTasks.Checked)
				PopulateTaskList(POPULATE_LIST.EvenIfNoSelections);

			if (TalnenoSetting.ShowProjects != fmChkShowProject.Checked)
				TalnenoSetting.ShowProjects = fmChkShowProject.Checked;
		}

		public Microsoft.Office.Interop.Outlook.TaskItem TaskFromID(string tSubject, ref string tEntryID)
		{
			Microsoft.Office.Interop.Outlook.TaskItem task = null;
			try
			{
				task = (Microsoft.Office.Interop.Outlook.TaskItem) m_MAPI.GetItemFromID(tEntryID, Type.Missing);
			}
			catch (Exception ex)
			{
				MsgBoxFuncs.MsgBoxOK("TaskFromID: Unable to get task " + tSubject + "\r\n" + ex.ToString(),
					MessageBoxIcon.Information);
			}
			return task;
		}

		private void fmChkSelectTasks_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (fmChkSelectTasks.Checked)
				PopulateTaskList(POPULATE_LIST.EvenIfNoSelections);

			SetConstraintState(true);
			ProcessComment();
		}

		private bool UpdateTaskSequence(int taskCon)
		{
			string[] tskInfo;
			int i;
			int selCount;
			Outlook.TaskItem tsk;
			bool noTaskSelections;
			bool formOK = true;
			bool lostOneOrMore = false;

			int taskCount = fmLstTasks.Items.Count;

			// tasks not selected for this task's sequence
			if (taskCon < (int)OutlookLib.TASK_CONSTRAINT.START_ON | m_task.IsRecurring | m_task.Status == Outlook.OlTaskStatus.olTaskComplete)
			{
				noTaskSelections = true;
				selCount = 0;
			}
			else
			{
				noTaskSelections = false;
				selCount = TaskListSelectedCount();
			}

			// If this task now has selections, fetch a sequence ID for it if it doesn't already have one
			if (selCount >= 1 && !noTaskSelections && (string.IsNullOrWhiteSpace(m_thisSeqID) | string.IsNullOrWhiteSpace(m_origConstraint)))
			{
				m_thisSeqID = OutlookLib.NewSequenceID(m_task);
				m_TT.SetSeqID(m_thisSeqID, SetUDFcaller.SetUDF_20);
			}

			// Update tasks
			for (i = 0; i <= taskCount - 1; i++)
			{
				if (noTaskSelections)
					fmLstTasks.SetSelected(i, false);

				tskInfo = Strings.Split(fmLstTasks.Items[i].ToString(), taskListClmSep);

				bool tick = StrToBool(ref tskInfo[2]);
				if (fmLstTasks.GetSelected(i) != tick)
				{
					string  errMsg;	
					try
					{
						errMsg = "";	//  Blank string == no problem
						formOK = false;
						lostOneOrMore = false;
						string tSubject = tskInfo[0];
						string tEntryID = tskInfo[1];
						tsk = TaskFromID(tSubject, ref tEntryID);
						if (tsk == null)
						{
							errMsg = " (Task_FromID).";
						}
						else
						{
							bool isSelected = fmLstTasks.GetSelected(i);
							string seqIDtoSet = "";
							var TTnext = new TalnenoTask(tsk, TalnenoTask.CreateID.CID_8);
							formOK = true;
							if (isSelected)
								seqIDtoSet = m_thisSeqID;

							if (TTnext.SetSeqID(seqIDtoSet, SetUDFcaller.SetUDF_21))
								ChangeTrackerHelperLib.SaveTask(tsk, ChangeTrackerHelperLib.SaveTaskID.ST7);

							tsk = null;
							TTnext.Destruct(TalnenoTask.DestructID.DID_8);

							string selText = BoolToStr(isSelected);
							fmLstTasks.Items[i] = TaskInfoAsString(tSubject, ref tEntryID, ref selText);
							fmLstTasks.SetSelected(i, isSelected);
							lostOneOrMore = true;
						}
					}
					catch (Exception ex)
					{
						errMsg = " (UpdateTaskSequence: " + ex.ToString() + ").";
						errMsg += "\r\n" + ex.Source;
					}

					if (!lostOneOrMore)
					{
						MsgBoxFuncs.MsgBoxOK("There was an error trying to update the constraint information on task \"<subj>\"<Rtn>Has this task been moved or deleted, or is it currently being edited in a form or in Outlook's task table view?".Replace("<Rtn>", errMsg + "\r\n").Replace("<subj>", tskInfo[0]), MessageBoxIcon.Exclamation);
						formOK = false;
					}
				}
			}

			// If this task doesn't have any task selections, clear the ID
			if (!(taskCon < (int)OutlookLib.TASK_CONSTRAINT.START_ON & string.IsNullOrWhiteSpace(m_origConstraint)) && selCount == 0 & taskCon >= (int)OutlookLib.TASK_CONSTRAINT.START_ON | noTaskSelections)
				m_TT.SetSeqID("", SetUDFcaller.SetUDF_22);

			tsk = null;
			return formOK;
		}

		public int TaskListSelectedCount()
		{
			int numTasks = fmLstTasks.Items.Count;
			int selCount = 0;
			for (int i = 0; i <= numTasks - 1; i++)
			{
				if (fmLstTasks.GetSelected(i))
					selCount++;
			}
			return selCount;
		}

		private void fmLstTasks_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			m_task.Subject = m_task.Subject;
		}

		private void m_task_PropertyChange(string Name)
		{
			switch (Name)
			{
				case "TotalWork":
					SetDurLabel(m_task.TotalWork, fmTxtTotalWork, fmLabelTW);
					break;

				case "ActualWork":
					SetDurLabel(m_task.ActualWork, fmTxtActualWork, fmLabelAW);
					break;

				case "IsRecurring":
					SetConstraintState(false);
					ProcessComment();
					break;

				case "StartDate":
					ProcessComment();
					break;

				case "Status":
					fmCboStatus.SelectedIndex = (int)m_task.Status;
					break;

			}
		}

		public void m_task_CustomPropertyChange(string Name)
		{
			m_task_CustomPropertyChange(Name, true);
		}

		// callProcessing false: only refresh the page for the changed UDF (see OpenTask.UpdateFormRegionField)
		public void m_task_CustomPropertyChange(string Name, bool callProcessing)
		{
			switch (Name)
			{
				case "Work Remaining":
					fmTxtWorkRem.Text = m_TSU.DurationToString(m_TT.WorkRemaining, TimeSpanUtil.ZERO_DUR.ZERO_IS_ZERO);
					SetDurLabel(m_TT.WorkRemaining, fmTxtWorkRem, fmLabelWR);
					break;

				case "Remind":
					SetRemindState();
					fmChkReminder.Checked = m_TT.Reminder;
					break;

				case "Remind Minutes":
					fmCboRemindMinutes.Text = m_TSU.DurationToString(m_TT.RemindMinutes, TimeSpanUtil.ZERO_DUR.ZERO_IS_BLANK);
					break;

				case "Constraint":
					if (callProcessing)
						ProcessConstraintChange();
					break;

				case "Constraint Date":
					if (callProcessing)
						ProcessConstraintDateChange();
					PopulateConDates();
					break;

				case "Split":
					SetSplitState();
					break;

				case "Schedule Task":
					fmChkSchedTask.Checked = m_TT.ScheduleTask;
					SetFormState();
					SetConstraintState(true);
					break;


			}
		}

		private void m_task_Write(ref bool Cancel)
		{
			if (Cancel) return;   // refused already, and told, by OpenTask
			OpenTask openTask = GlobalLists.g_openTaskList.LookupTask(m_task.EntryID);
			if (openTask != null)
			{
				string caller = "FormRgn:m_task_Write";
				openTask.HandleTaskWrite(ref caller, ref Cancel);
			}

			if (!Cancel)
			{
				if (UpdateTaskSequence((int)CurrentConstraint(false)))
				{
					m_thisSeqID = m_TT.SeqID;
					m_task.Save();
				}
				m_origConstraint = OutlookLib.GetRawConstraint(ref m_TT);
			}
		}

		// When the user clicks the help picture, show a help topic.
		private void fmHelpBtn_Click(System.Object sender, System.EventArgs e)
		{
			GlobalFuncs.ShowHelp("Task Form.htm");
		}

		private bool UpdateTotalWork(bool lostFocus)
		{
			int thisMins = m_task.TotalWork;
			System.Windows.Forms.TextBox textBox = fmTxtTotalWork;
			string fieldName = "Total work";
			var selMins = DurationChanged(ref textBox, ref fieldName, lostFocus, fmLabelTW);
			fmTxtTotalWork = textBox;

			if (selMins >= 0 && selMins != thisMins)
				m_task.TotalWork = selMins;
			return selMins >= 0;
		}

		private bool UpdateActualWork(bool lostFocus)
		{
			int thisMins = m_task.ActualWork;
			System.Windows.Forms.TextBox textBox = fmTxtActualWork;
			string fieldName = "Actual work";
			var selMins = DurationChanged(ref textBox, ref fieldName, lostFocus, fmLabelAW);
			fmTxtActualWork = textBox;

			if (selMins >= 0 && thisMins != selMins)
			{
				m_task.ActualWork = selMins;
				PopulateStatus();
			}
			return selMins >= 0;
		}

		private void fmTxtTotalWork_LostFocus(System.Object sender, System.EventArgs e)
		{
			UpdateTotalWork(true);
		}

		private void fmTxtTotalWork_TextChanged(System.Object sender, System.EventArgs e)
		{
			UpdateTotalWork(false);
		}

		private void fmTxtActualWork_LostFocus(System.Object sender, System.EventArgs e)
		{
			UpdateActualWork(true);
		}

		private void fmTxtActualWork_TextChanged(System.Object sender, System.EventArgs e)
		{
			UpdateActualWork(false);
		}

		private void fmCboConstraint_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			var thisVal = m_TT.Constraint;
			var selVal = fmCboConstraint.Text;
			if (m_initialised && TalnenoSetting.DemoVersion
				&& Operators.CompareString(OutlookLib.ConstraintString(OutlookLib.TASK_CONSTRAINT.WORK_BETWEEN), selVal, false) == 0)
			{
				MsgBoxFuncs.MsgBoxOK("It is a limitation of this evaluation version of Talneno that Work Between task constraints are not supported.",
					MessageBoxIcon.Information);
				fmCboConstraint.SelectedItem = thisVal;
			}
			else
			{
				m_TT.SetConstraint(selVal, SetUDFcaller.SetUDF_225);
			}
		}

		private void fmActualStartDateDTP_ValueChanged(object sender, EventArgs e)
		{
			if (m_initialised)
				ActStart_DTPchanged();
		}

		private void ActStart_DTPchanged()
		{
			DateTime dt = default(DateTime);
			if (fmActualStartDateDTP.Checked)
				dt = fmActualStartDateDTP.Value;

			if (OutlookLib.DateInTalnenoRange(dt))
			{
				System.Windows.Forms.ComboBox timeCombo = cboActualStartTP;
				DateTime newTime = GetTimeFromCombo(ref timeCombo);
				cboActualStartTP = timeCombo;
				m_TT.SetActualStart(DateTimeUtil.SetOrClearTime(dt, newTime), SetUDFcaller.SetUDF_227);
			}
			else
			{
				m_TT.ClearActualStart(SetUDFcaller.SetUDF_226);
			}

			SetDatePicker(fmActualStartDateDTP, dt);
			SetFormState();
			if (!fmActualStartDateDTP.Checked)
				SetTimeComboToNone(cboActualStartTP);
		}

		private void fmActualStartDateDTP_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ActStart_DTPchanged();
		}

		private void fmActualStartDateDTP_KeyUp(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			ActStart_DTPchanged();
		}

		private void cboActualStartTP_TextChanged(System.Object sender, System.EventArgs e)
		{
			System.Windows.Forms.ComboBox timeCombo = cboActualStartTP;
			DateTime newTime = GetTimeFromCombo(ref timeCombo);
			cboActualStartTP = timeCombo;
			m_TT.SetActualStart(DateTimeUtil.SetOrClearTime(m_TT.ActualStart, newTime), SetUDFcaller.SetUDF_228);
		}

		private void ConDate_DTPchanged()
		{
			DateTime dt = fmConstraintDateDTP.Value;
			if (OutlookLib.DateInTalnenoRange(dt))
			{
				m_TT.SetConstraintDate(dt, SetUDFcaller.SetUDF_229);
			}
			else
			{
				m_TT.ClearConstraintDate(SetUDFcaller.SetUDF_230);
			}
			SetDatePicker(fmConstraintDateDTP, dt);
			SetFormState();
		}

		private void fmConstraintDateDTP_ValueChanged(object sender, EventArgs e)
		{
			if (m_initialised)
				ConDate_DTPchanged();
		}

		private void cboConTime_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (m_initialised)
			{
				System.Windows.Forms.ComboBox timeCombo = cboConTime;
				DateTime newTime = GetTimeFromCombo(ref timeCombo);
				cboConTime = timeCombo;
				m_TT.SetConstraintTime(newTime, SetUDFcaller.SetUDF_231);
			}
		}

		private void WorkToDate_DTPchanged()
		{
			DateTime dt = fmWorkToDTP.Value;
			if (OutlookLib.DateInTalnenoRange(dt))
			{
				m_TT.SetWorkTo(dt, SetUDFcaller.SetUDF_229);
			}
			else
			{
				m_TT.ClearWorkTo(SetUDFcaller.SetUDF_230);
			}

			SetDatePicker(fmWorkToDTP, dt);
			SetFormState();
		}

		private void fmWorkToDTP_ValueChanged(object sender, EventArgs e)
		{
			if (m_initialised)
				WorkToDate_DTPchanged();
		}

		private void cboWorkToTime_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (m_initialised)
			{
				System.Windows.Forms.ComboBox timeCombo = cboWorkToTime;
				DateTime newTime = GetTimeFromCombo(ref timeCombo);
				cboWorkToTime = timeCombo;
				m_TT.SetWorkToTime(newTime, SetUDFcaller.SetUDF_232);
			}
		}

		private void fmCboWkingHours_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// No need to test whether .Text valid
			m_TT.SetWorkingHours(fmCboWkingHours.Text, SetUDFcaller.SetUDF_233);
			PopulateTimeCombos();
		}

		private void fmChkReminder_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (m_initialised)
			{
				m_TT.SetReminder(fmChkReminder.Checked, SetUDFcaller.SetUDF_234);
				if (!fmChkReminder.Checked)
				{
					m_TT.SetRemindMinutes(0, SetUDFcaller.SetUDF_236);
					fmCboRemindMinutes.Text = m_TSU.DurationToString(m_TT.RemindMinutes, 
						TimeSpanUtil.ZERO_DUR.ZERO_IS_BLANK);
				}
			}
		}

		private void UpdateRemindMinutes(bool updateFormFieldText, bool lostFocus)
		{
			int thisMins = m_TT.RemindMinutes;
			System.Windows.Forms.ComboBox comboBox = fmCboRemindMinutes;
			string fieldName = "Remind Minutes";
			var selMins = DurationChanged(ref comboBox, ref fieldName, lostFocus);
			fmCboRemindMinutes = comboBox;

			if (selMins >= 0 && selMins != thisMins && updateFormFieldText)
			{
				m_TT.SetRemindMinutes(selMins, SetUDFcaller.SetUDF_235);
			}
		}

		private void fmCboRemindMinutes_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			UpdateRemindMinutes(true, false);
		}

		private void fmCboRemindMinutes_TextChanged(System.Object sender, System.EventArgs e)
		{
			UpdateRemindMinutes(false, false);
		}

		private void fmCboRemindMinutes_LostFocus(System.Object sender, System.EventArgs e)
		{
			UpdateRemindMinutes(true, true);
		}

		private void fmChkSchedTask_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			m_TT.SetScheduleTask(fmChkSchedTask.Checked, SetUDFcaller.SetUDF_238);
		}

		private void fmChkSplit_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			m_TT.SetCanSplit(fmChkSplit.Checked, SetUDFcaller.SetUDF_239);
		}

		private void UpdatePercentComplete()
		{
			double pcd = 0;
			string unit = null;
			try
			{
				if (m_TSU.SplitNumberSuffix(fmCboPcComplete.Text, ref pcd, ref unit)
					&& Operators.CompareString(unit, "%", false) == 0)
				{
					int pc = System.Convert.ToInt32(pcd);
					if (pc >= 0 & pc <= 100)
					{
						if (pc != m_task.PercentComplete)
						{
							m_task.PercentComplete = pc;
							PopulateStatus();
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void fmCboPcComplete_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			UpdatePercentComplete();
		}

		private void fmCboPcComplete_TextChanged(System.Object sender, System.EventArgs e)
		{
			UpdatePercentComplete();
		}

		private void fmCboStatus_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			var sel = (Outlook.OlTaskStatus)fmCboStatus.SelectedIndex;
			if (sel != m_task.Status)
			{
				m_task.Status = sel;
				PopulatePC();
				PopulateActualWork();
			}
		}

        private void fmCboShowAs_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			m_TT.SetShowAs(fmCboShowAs.Text, SetUDFcaller.SetUDF_242);
		}

		private bool UpdateMaxTimeDay(bool lostFocus)
		{
			int thisMins = m_TT.MaxTimePerDay;
			System.Windows.Forms.TextBox textBox = fmTxtMaxHrs;
			string fieldName = "Max Time Per Day";
			var selMins = DurationChanged(ref textBox, ref fieldName, lostFocus, null);
			fmTxtMaxHrs = textBox;

			if (selMins >= 0 && selMins != thisMins)
				m_TT.SetMaxTimePerDay(selMins, SetUDFcaller.SetUDF_243);
			return selMins >= 0;
		}

		private bool UpdateMaxTimeWeek(bool lostFocus)
		{
			int thisMins = m_TT.MaxTimePerWeek;
			System.Windows.Forms.TextBox textBox = fmTxtMaxWeek;
			string fieldName = "Max Time Per Week";
			var selMins = DurationChanged(ref textBox, ref fieldName, lostFocus, null);
			fmTxtMaxWeek = textBox;

			if (selMins >= 0 && selMins != thisMins)
				m_TT.SetMaxTimePerWeek(selMins, SetUDFcaller.SetUDF_244);
			return selMins >= 0;
		}

		private bool UpdateMinSplit(bool lostFocus)
		{
			int thisMins = m_TT.MinSplit;
			System.Windows.Forms.TextBox textBox = fmTxtMinSplit;
			string fieldName = "Min Split";
			var selMins = DurationChanged(ref textBox, ref fieldName, lostFocus, null);
			fmTxtMinSplit = textBox;

			if (selMins >= 0 && selMins != thisMins)
			{
				m_TT.SetMinSplit(selMins, SetUDFcaller.SetUDF_245);
			}
			return selMins >= 0;
		}

		private void fmTxtMaxHrs_TextChanged(Object sender, System.EventArgs e)
		{
			UpdateMaxTimeDay(false);
		}

		private void fmTxtMaxHrs_LostFocus(Object sender, System.EventArgs e)
		{
			UpdateMaxTimeDay(true);
		}

		private void fmTxtMaxWeek_TextChanged(Object sender, System.EventArgs e)
		{
			UpdateMaxTimeWeek(false);
		}

		private void fmTxtMaxWeek_LostFocus(Object sender, System.EventArgs e)
		{
			UpdateMaxTimeWeek(true);
		}

		private void fmTxtMinSplit_TextChanged(Object sender, System.EventArgs e)
		{
			UpdateMinSplit(false);
		}

		private void fmTxtMinSplit_LostFocus(Object sender, System.EventArgs e)
		{
			UpdateMinSplit(true);
		}

		private void fmTxtA1_TextChanged(System.Object sender, System.EventArgs e)
		{
			string letter = "";
			int prio = 0;
			if (OpenTask.SplitA1(fmTxtA1.Text, ref letter, ref prio))
			{
				string newA1 = OpenTask.FormA1(letter, prio);
				if (Operators.CompareString(newA1, m_TT.A1, false) != 0)
				{
					m_TT.SetA1(newA1, SetUDFcaller.SetUDF_246);
				}
			}
		}
		private void fmTxtA1_LostFocus(System.Object sender, System.EventArgs e)
		{
			fmTxtA1.Text = m_TT.A1;
		}
	}

	public enum COMBO_BLANK_AT_TOP
	{
		NO_BLANK_LINE_AT_TOP,
		BLANK_LINE_AT_TOP
	}

	public enum COMBO_SORT
	{
		DONT_SORT_COMBO,
		SORT_COMBO
	}

	public enum COMBO_QUOTES
	{
		ITEMS_UNQUOTED,
		ITEMS_IN_QUOTES
	}

	public enum POPULATE_LIST
	{
		OnlyIfSelections,
		EvenIfNoSelections
	}

	// Office "UI Theme" registry DWORD (Software\Microsoft\Office\<ver>\Common).
	// Office 2013: 0 White, 1 Light Gray, 2 Dark Gray.
	// Office 2016 on: 0 Colorful, 3 Dark Gray, 4 Black, 5 White, 6 Use system setting.
	public enum UI_THEME
	{
		COLORFUL_2016 = 0,
		DARK_GREY_2013 = 2,
		DARK_GREY_2016 = 3,
		BLACK_2016 = 4,
		SYSTEM_THEME = 6
	}
}
