namespace IxteTix
{
public partial class CreateTaskInfo : System.Windows.Forms.Form
{
  private System.ComponentModel.IContainer components = null;
  internal System.Windows.Forms.PictureBox pictIcon;
  private System.Windows.Forms.Label lblInfo;
  internal System.Windows.Forms.CheckBox chkDontTell;
  private System.Windows.Forms.Button btnOK;

  public CreateTaskInfo()
  {
    InitializeComponent();
  }

  public void Init()
  {
    lblInfo.Text = "This appointment is in Talneno's output calendar, so it has become a calendar task entry " +
      "of the new task: it is now scheduled work for that task.";
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.pictIcon = new System.Windows.Forms.PictureBox();
    this.lblInfo = new System.Windows.Forms.Label();
    this.chkDontTell = new System.Windows.Forms.CheckBox();
    this.btnOK = new System.Windows.Forms.Button();
    ((System.ComponentModel.ISupportInitialize)(this.pictIcon)).BeginInit();
    this.SuspendLayout();
    // 
    // pictIcon
    // 
    this.pictIcon.Location = new System.Drawing.Point(12, 12);
    this.pictIcon.Name = "pictIcon";
    this.pictIcon.Size = new System.Drawing.Size(32, 32);
    this.pictIcon.TabIndex = 0;
    this.pictIcon.TabStop = false;
    // 
    // lblInfo
    // 
    this.lblInfo.Location = new System.Drawing.Point(56, 12);
    this.lblInfo.Name = "lblInfo";
    this.lblInfo.Size = new System.Drawing.Size(316, 60);
    this.lblInfo.TabIndex = 1;
    // 
    // chkDontTell
    // 
    this.chkDontTell.AutoSize = true;
    this.chkDontTell.Location = new System.Drawing.Point(56, 91);
    this.chkDontTell.Name = "chkDontTell";
    this.chkDontTell.TabIndex = 2;
    this.chkDontTell.Text = "Don't tell me again";
    this.chkDontTell.UseVisualStyleBackColor = true;
    // 
    // btnOK
    // 
    this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.btnOK.Location = new System.Drawing.Point(297, 87);
    this.btnOK.Name = "btnOK";
    this.btnOK.Size = new System.Drawing.Size(75, 23);
    this.btnOK.TabIndex = 3;
    this.btnOK.Text = "OK";
    this.btnOK.UseVisualStyleBackColor = true;
    // 
    // CreateTaskInfo
    // 
    this.AcceptButton = this.btnOK;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(384, 122);
    this.Controls.Add(this.btnOK);
    this.Controls.Add(this.chkDontTell);
    this.Controls.Add(this.lblInfo);
    this.Controls.Add(this.pictIcon);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "CreateTaskInfo";
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    ((System.ComponentModel.ISupportInitialize)(this.pictIcon)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
}
