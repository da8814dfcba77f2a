namespace IxteTix
{
public partial class AppWillMove : System.Windows.Forms.Form
{
  private System.ComponentModel.IContainer components = null;
  internal System.Windows.Forms.PictureBox pictIcon;
  private System.Windows.Forms.Label lblInfo;
  internal System.Windows.Forms.CheckBox chkDontTell;
  private System.Windows.Forms.Button btnOK;
  private System.Windows.Forms.Button btnCancel;

  public AppWillMove()
  {
    InitializeComponent();
  }

  public void Init(string folderName)
  {
    lblInfo.Text = ("Unpinned calendar task entries are Talneno's to schedule: the next time you reschedule, " +
      "Talneno will move them within the calendar \"<folder>\".").Replace("<folder>", folderName);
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
    this.btnCancel = new System.Windows.Forms.Button();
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
    this.btnOK.Location = new System.Drawing.Point(216, 87);
    this.btnOK.Name = "btnOK";
    this.btnOK.Size = new System.Drawing.Size(75, 23);
    this.btnOK.TabIndex = 3;
    this.btnOK.Text = "OK";
    this.btnOK.UseVisualStyleBackColor = true;
    // 
    // btnCancel
    // 
    this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.btnCancel.Location = new System.Drawing.Point(297, 87);
    this.btnCancel.Name = "btnCancel";
    this.btnCancel.Size = new System.Drawing.Size(75, 23);
    this.btnCancel.TabIndex = 4;
    this.btnCancel.Text = "Cancel";
    this.btnCancel.UseVisualStyleBackColor = true;
    // 
    // AppWillMove
    // 
    this.AcceptButton = this.btnOK;
    this.CancelButton = this.btnCancel;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(384, 122);
    this.Controls.Add(this.btnCancel);
    this.Controls.Add(this.btnOK);
    this.Controls.Add(this.chkDontTell);
    this.Controls.Add(this.lblInfo);
    this.Controls.Add(this.pictIcon);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "AppWillMove";
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    ((System.ComponentModel.ISupportInitialize)(this.pictIcon)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
}
