namespace SATProcessWinForm.Forms.Historics
{
    partial class xSPP100010
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.XmlMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.SuspendLayout();
            // 
            // XmlMemoEdit
            // 
            this.XmlMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.XmlMemoEdit.Name = "XmlMemoEdit";
            this.XmlMemoEdit.Properties.ReadOnly = true;
            this.XmlMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.XmlMemoEdit.Properties.WordWrap = false;
            this.XmlMemoEdit.TabIndex = 0;
            // 
            // xSPP100010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.XmlMemoEdit);
            this.Name = "xSPP100010";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Visor de XML";
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.MemoEdit XmlMemoEdit;
    }
}
