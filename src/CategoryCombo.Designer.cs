namespace IxteTix
{
public partial class CategoryCombo : System.Windows.Forms.Form
{
  private System.ComponentModel.IContainer components = null;
  internal System.Windows.Forms.Label lblCatCombo;
  internal System.Windows.Forms.ComboBox cboCategories;
  private System.Windows.Forms.Button btnOK;
  private System.Windows.Forms.Button btnCancel;

  public CategoryCombo()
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
    this.lblCatCombo = new System.Windows.Forms.Label();
    this.cboCategories = new System.Windows.Forms.ComboBox();
    this.btnOK = new System.Windows.Forms.Button();
    this.btnCancel = new System.Windows.Forms.Button();
    this.SuspendLayout();
    // 
    // lblCatCombo
    // 
    this.lblCatCombo.Location = new System.Drawing.Point(12, 12);
    this.lblCatCombo.Name = "lblCatCombo";
    this.lblCatCombo.Size = new System.Drawing.Size(360, 32);
    this.lblCatCombo.TabIndex = 0;
    this.lblCatCombo.Text = "Task \"<name>\" has no category. Please choose a category for it:";
    // 
    // cboCategories
    // 
    this.cboCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.cboCategories.FormattingEnabled = true;
    this.cboCategories.Location = new System.Drawing.Point(12, 50);
    this.cboCategories.Name = "cboCategories";
    this.cboCategories.Size = new System.Drawing.Size(360, 21);
    this.cboCategories.TabIndex = 1;
    // 
    // btnOK
    // 
    this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.btnOK.Location = new System.Drawing.Point(216, 87);
    this.btnOK.Name = "btnOK";
    this.btnOK.Size = new System.Drawing.Size(75, 23);
    this.btnOK.TabIndex = 2;
    this.btnOK.Text = "OK";
    this.btnOK.UseVisualStyleBackColor = true;
    // 
    // btnCancel
    // 
    this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.btnCancel.Location = new System.Drawing.Point(297, 87);
    this.btnCancel.Name = "btnCancel";
    this.btnCancel.Size = new System.Drawing.Size(75, 23);
    this.btnCancel.TabIndex = 3;
    this.btnCancel.Text = "Cancel";
    this.btnCancel.UseVisualStyleBackColor = true;
    // 
    // CategoryCombo
    // 
    this.AcceptButton = this.btnOK;
    this.CancelButton = this.btnCancel;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(384, 122);
    this.Controls.Add(this.btnCancel);
    this.Controls.Add(this.btnOK);
    this.Controls.Add(this.cboCategories);
    this.Controls.Add(this.lblCatCombo);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "CategoryCombo";
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = "IxteTix";
    this.ResumeLayout(false);
  }
}
}
