namespace IxteTix
{
public partial class RightClickCrash : System.Windows.Forms.Form
{
  private System.ComponentModel.IContainer components = null;
  internal System.Windows.Forms.PictureBox PictureBox1;
  private System.Windows.Forms.Label Label1;
  private System.Windows.Forms.Button btnOK;

  public RightClickCrash()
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
    this.PictureBox1 = new System.Windows.Forms.PictureBox();
    this.Label1 = new System.Windows.Forms.Label();
    this.btnOK = new System.Windows.Forms.Button();
    ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
    this.SuspendLayout();
    // 
    // PictureBox1
    // 
    this.PictureBox1.Location = new System.Drawing.Point(12, 12);
    this.PictureBox1.Name = "PictureBox1";
    this.PictureBox1.Size = new System.Drawing.Size(32, 32);
    this.PictureBox1.TabIndex = 0;
    this.PictureBox1.TabStop = false;
    // 
    // Label1
    // 
    this.Label1.Location = new System.Drawing.Point(56, 12);
    this.Label1.Name = "Label1";
    this.Label1.Size = new System.Drawing.Size(316, 60);
    this.Label1.TabIndex = 1;
    this.Label1.Text = "Outlook may occasionally close unexpectedly if a context menu command is used while Outlook " +
      "is busy updating the calendar. If that happens, simply restart Outlook.";
    // 
    // btnOK
    // 
    this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.btnOK.Location = new System.Drawing.Point(297, 87);
    this.btnOK.Name = "btnOK";
    this.btnOK.Size = new System.Drawing.Size(75, 23);
    this.btnOK.TabIndex = 2;
    this.btnOK.Text = "OK";
    this.btnOK.UseVisualStyleBackColor = true;
    // 
    // RightClickCrash
    // 
    this.AcceptButton = this.btnOK;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(384, 122);
    this.Controls.Add(this.btnOK);
    this.Controls.Add(this.Label1);
    this.Controls.Add(this.PictureBox1);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "RightClickCrash";
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
    this.ResumeLayout(false);
  }
}
}
