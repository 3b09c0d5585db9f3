namespace MEMORIALINCRA
{
    public partial class FormMEMORIALINCRA
    {
        private System.ComponentModel.IContainer components;

        // Load, Resize, Shown and FormClosing are wired in the constructor, not here.
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "FormMEMORIALINCRA";
            this.Text = "Memorial Descritivo INCRA";
            this.ResumeLayout(false);
        }
    }
}
