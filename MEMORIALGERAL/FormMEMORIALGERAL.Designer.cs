namespace MEMORIALGERAL
{
    public partial class FormMEMORIALGERAL
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ListBox LBPONTOS;
        internal System.Windows.Forms.TextBox TXTPONTO;
        internal System.Windows.Forms.ComboBox ComboBox1;
        internal System.Windows.Forms.ComboBox ComboBox2;
        internal System.Windows.Forms.TextBox TXTSITUACAO;
        internal System.Windows.Forms.ComboBox ComboBox3;
        internal System.Windows.Forms.ComboBox ComboBox4;
        internal System.Windows.Forms.ComboBox ComboBox5;
        internal System.Windows.Forms.ComboBox ComboBox6;
        internal System.Windows.Forms.ComboBox ComboBox7;
        internal System.Windows.Forms.ComboBox ComboBox8;
        internal System.Windows.Forms.ComboBox ComboBox9;
        internal System.Windows.Forms.ComboBox ComboBox11;
        internal System.Windows.Forms.ComboBox ComboBox10;
        internal System.Windows.Forms.ComboBox ComboBox12;
        internal System.Windows.Forms.TextBox TXTPERIMETRO;

        // Load and Resize are wired in the constructor; the controls' events are wired here.
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.LBPONTOS = new System.Windows.Forms.ListBox();
            this.TXTPONTO = new System.Windows.Forms.TextBox();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.ComboBox2 = new System.Windows.Forms.ComboBox();
            this.TXTSITUACAO = new System.Windows.Forms.TextBox();
            this.ComboBox3 = new System.Windows.Forms.ComboBox();
            this.ComboBox4 = new System.Windows.Forms.ComboBox();
            this.ComboBox5 = new System.Windows.Forms.ComboBox();
            this.ComboBox6 = new System.Windows.Forms.ComboBox();
            this.ComboBox7 = new System.Windows.Forms.ComboBox();
            this.ComboBox8 = new System.Windows.Forms.ComboBox();
            this.ComboBox9 = new System.Windows.Forms.ComboBox();
            this.ComboBox11 = new System.Windows.Forms.ComboBox();
            this.ComboBox10 = new System.Windows.Forms.ComboBox();
            this.ComboBox12 = new System.Windows.Forms.ComboBox();
            this.TXTPERIMETRO = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.LBPONTOS.SetBounds(12, 12, 400, 368);
            this.TXTPONTO.SetBounds(424, 12, 100, 20);
            this.ComboBox1.SetBounds(530, 12, 98, 21);
            this.ComboBox2.SetBounds(424, 40, 204, 21);
            this.TXTSITUACAO.SetBounds(424, 68, 204, 20);
            this.ComboBox3.SetBounds(424, 100, 98, 21);
            this.ComboBox4.SetBounds(530, 100, 98, 21);
            this.ComboBox5.SetBounds(424, 128, 98, 21);
            this.ComboBox6.SetBounds(530, 128, 98, 21);
            this.ComboBox7.SetBounds(424, 156, 98, 21);
            this.ComboBox8.SetBounds(530, 156, 98, 21);
            this.ComboBox9.SetBounds(424, 184, 98, 21);
            this.ComboBox11.SetBounds(530, 184, 98, 21);
            this.ComboBox10.SetBounds(424, 212, 204, 21);
            this.ComboBox12.SetBounds(424, 240, 204, 21);
            this.TXTPERIMETRO.SetBounds(424, 360, 204, 20);
            this.LBPONTOS.Font = new System.Drawing.Font("Courier New", 8F);
            this.LBPONTOS.HorizontalScrollbar = true;
            this.LBPONTOS.SelectedIndexChanged += new System.EventHandler(this.LBPONTOS_SelectedIndexChanged);
            // The point type and the situation are picked, never typed: their handlers index
            // XLPONTO and XLSITUAX with SelectedIndex. In a pick-only list the text changes just
            // when the selection does, and Mono raises only SelectedIndexChanged for it.
            this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox1.SelectedIndexChanged += new System.EventHandler(this.ComboBox1_SelectedIndexChanged);
            this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox2.SelectedIndexChanged += new System.EventHandler(this.ComboBox2_SelectedIndexChanged);
            this.ComboBox3.Items.AddRange(new object[] { "N", "S" });
            this.ComboBox3.SelectedIndexChanged += new System.EventHandler(this.ComboBox3_SelectedIndexChanged);
            this.ComboBox7.SelectedIndexChanged += new System.EventHandler(this.ComboBox7_SelectedIndexChanged);
            this.ComboBox8.SelectedIndexChanged += new System.EventHandler(this.ComboBox8_SelectedIndexChanged);
            this.ComboBox9.SelectedIndexChanged += new System.EventHandler(this.ComboBox9_SelectedIndexChanged);
            this.ComboBox11.SelectedIndexChanged += new System.EventHandler(this.ComboBox11_SelectedIndexChanged);
            this.TXTPERIMETRO.ReadOnly = true;
            this.ClientSize = new System.Drawing.Size(640, 392);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.LBPONTOS, this.TXTPONTO,
                this.ComboBox1, this.ComboBox2, this.TXTSITUACAO, this.ComboBox3, this.ComboBox4,
                this.ComboBox5, this.ComboBox6, this.ComboBox7, this.ComboBox8, this.ComboBox9,
                this.ComboBox11, this.ComboBox10, this.ComboBox12, this.TXTPERIMETRO });
            this.Name = "FormMEMORIALGERAL";
            this.Text = "Memorial Descritivo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
