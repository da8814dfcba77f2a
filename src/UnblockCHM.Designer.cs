namespace IxteTix
{
public partial class UnblockCHM : System.Windows.Forms.Form
{
  private System.ComponentModel.IContainer components = null;
  internal System.Windows.Forms.PictureBox PictIcon;
  private System.Windows.Forms.Label lblInfo;
  internal System.Windows.Forms.CheckBox chkDontTell;
  private System.Windows.Forms.Button btnOK;

  public UnblockCHM()
  {
    InitializeComponent();
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.PictIcon = new System.Windows.Forms.PictureBox();
    this.lblInfo = new System.Windows.Forms.Label();
    this.chkDontTell = new System.Windows.Forms.CheckBox();
    this.btnOK = new System.Windows.Forms.Button();
    ((System.ComponentModel.ISupportInitialize)(this.PictIcon)).BeginInit();
    this.SuspendLayout();
    // 
    // PictIcon
    // 
    this.PictIcon.Location = new System.Drawing.Point(12, 12);
    this.PictIcon.Name = "PictIcon";
    this.PictIcon.Size = new System.Drawing.Size(32, 32);
    this.PictIcon.TabIndex = 0;
    this.PictIcon.TabStop = false;
    // 
    // lblInfo
    // 
    this.lblInfo.Location = new System.Drawing.Point(56, 12);
    this.lblInfo.Name = "lblInfo";
    this.lblInfo.Size = new System.Drawing.Size(316, 60);
    this.lblInfo.TabIndex = 1;
    this.lblInfo.Text = "Windows may block the Talneno help file (.chm) if it was downloaded from the internet. " +
      "If the help pages are blank, right-click the .chm file, choose Properties and click Unblock.";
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
    // UnblockCHM
    // 
    this.AcceptButton = this.btnOK;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(384, 122);
    this.Controls.Add(this.btnOK);
    this.Controls.Add(this.chkDontTell);
    this.Controls.Add(this.lblInfo);
    this.Controls.Add(this.PictIcon);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "UnblockCHM";
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = "IxteTix";
    ((System.ComponentModel.ISupportInitialize)(this.PictIcon)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
}
