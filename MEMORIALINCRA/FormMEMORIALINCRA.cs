/*
 * Sets up a form that keeps a drawing document, its editor and many fixed-size string arrays for
 * other code to fill and read. The constructor attaches the form's event handlers, creates a
 * FORMBD instance, allocates the arrays and captures the active document before building the
 * controls. On load, RESIZEFORM saves every control's position and size, plus the form's own
 * bounds, into CtrlPos. Each later resize passes that snapshot to a shared MEMORIALGERAL routine.
 * Showing the form brings it to the foreground, and closing it sets FLAGFECHOU to true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MEMORIALINCRA
{
    public partial class FormMEMORIALINCRA : System.Windows.Forms.Form
    {
        [System.Diagnostics.DebuggerNonUserCode]
        public FormMEMORIALINCRA()
        {
            // The handlers are attached before InitializeComponent runs. Load fires later, so
            // RESIZEFORM sees the controls that InitializeComponent adds.
            Load += new System.EventHandler(FormMEMORIALINCRA_Load);
            this.Resize += new System.EventHandler(FormMEMORIALINCRA_Resize);
            Shown += new System.EventHandler(FormMEMORIALINCRA_Shown);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormMEMORIALINCRA_FormClosing);

            FRM = new FORMBD();
            FLAGFECHOU = false;
            PI = 3.14159265358979;

            // Each array in this group has 100000 slots, so any index above 99999 throws
            // IndexOutOfRangeException.
            XVERTICE = new string[100000];
            XPONTO = new string[100000];
            XDISTANCIA = new string[100000];
            XAZIMUTE = new string[100000];
            XCOORDX = new string[100000];
            XCOORDY = new string[100000];
            XCOORDZ = new string[100000];
            XSGX = new string[100000];
            XSGY = new string[100000];
            XSGZ = new string[100000];
            XSITUACAO = new string[100000];
            XCONFRONTA = new string[100000];
            XFESCALA = new string[100000];
            XLATITUDE = new string[100000];
            XLONGITUDE = new string[100000];
            XRAIO = new string[100000];
            XCOMP = new string[100000];
            XHANDLE = new string[100000];

            // This group holds 10000 slots per array, so its valid indices run from 0 to 9999.
            XCOORDTLX = new string[10000];
            XCOORDTLY = new string[10000];
            XCOORDTLZ = new string[10000];
            XLATDEC = new string[10000];
            XLONDEC = new string[10000];
            XDISTUTM = new string[10000];
            XDISTTL = new string[10000];
            XAZMUTM = new string[10000];
            XAZMTL = new string[10000];
            XMETPOS = new string[10000];
            XTIPLIM = new string[10000];
            XCNS = new string[10000];
            XMATR = new string[10000];
            XDADOSPDF = new string[10000];

            // These smaller arrays have different lengths, from 2 to 20 slots, so each one must be
            // indexed within its own bound.
            XLPONTO = new string[5];
            XLSITUA = new string[6];
            XLCONFRO = new string[5];
            XLSITUAX = new string[6];
            XLCONFROX = new string[5];
            XLMC = new string[8];
            XLHE = new string[2];
            XLCC = new string[6];
            XLESC = new string[20];
            XLFOR = new string[10];
            XLDATUM = new string[4];
            XLNCDA = new string[6];
            XLNCDD = new string[5];
            XLNCDC = new string[13];
            XLNCDG = new string[13];
            XLNCDS = new string[5];

            XFLAGNORMAU = 0;
            XFLAGNORMAS = 0;

            // doc and ed stay bound to the document that was active when the form was built, even
            // if another drawing becomes active later.
            doc = Gssoft.Gscad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            ed = doc.Editor;

            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool Disposing)
        {
            // Only the designer components are released when Disposing is true, but base.Dispose
            // runs in both cases.
            if (Disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(Disposing);
        }

        internal FORMBD FRM;
        internal bool FLAGFECHOU;
        internal double PI;
        internal string[] XVERTICE, XPONTO, XDISTANCIA, XAZIMUTE, XCOORDX, XCOORDY, XCOORDZ, XSGX, XSGY, XSGZ,
            XSITUACAO, XCONFRONTA, XFESCALA, XLATITUDE, XLONGITUDE, XRAIO, XCOMP, XHANDLE;
        internal string[] XCOORDTLX, XCOORDTLY, XCOORDTLZ, XLATDEC, XLONDEC, XDISTUTM, XDISTTL, XAZMUTM, XAZMTL,
            XMETPOS, XTIPLIM, XCNS, XMATR, XDADOSPDF;
        internal string[] XLPONTO, XLSITUA, XLCONFRO, XLSITUAX, XLCONFROX, XLMC, XLHE, XLCC, XLESC, XLFOR, XLDATUM,
            XLNCDA, XLNCDD, XLNCDC, XLNCDG, XLNCDS;
        internal int XFLAGNORMAU, XFLAGNORMAS;
        internal Gssoft.Gscad.ApplicationServices.Document doc;
        internal Gssoft.Gscad.EditorInput.Editor ed;
        internal MEMORIALGERAL.ControlPlaces[] CtrlPos;

        private void FormMEMORIALINCRA_Load(object sender, System.EventArgs e)
        {
            RESIZEFORM();
        }

        /// <summary>Records each control's place and, in the last slot, the form's bounds.</summary>
        public void RESIZEFORM()
        {
            // There is one slot per control plus one for the form. For example, 5 controls give 6
            // slots: indices 0 to 4 hold the controls and index 5 holds the form. base.Controls is
            // the same collection as this.Controls, so the count matches.
            CtrlPos = new MEMORIALGERAL.ControlPlaces[this.Controls.Count + 1];
            int i = 0;
            foreach (System.Windows.Forms.Control c in base.Controls)
            {
                CtrlPos[i] = new MEMORIALGERAL.ControlPlaces { Contrl = c, Left = c.Left, Top = c.Top, Width = c.Width, Height = c.Height };
                // checked makes the counter throw OverflowException instead of wrapping.
                checked
                {
                    i += 1;
                }
            }
            // The final entry leaves Contrl unset (null) and stores only the form's bounds.
            CtrlPos[i] = new MEMORIALGERAL.ControlPlaces { Left = base.Left, Top = base.Top, Width = base.Width, Height = base.Height };
        }

        private void FormMEMORIALINCRA_Resize(object sender, System.EventArgs e)
        {
            // Any Resize raised before Load passes CtrlPos while it is still null.
            MEMORIALGERAL.ModMEMORIALGERAL.RESIZECONTROLS(this, CtrlPos);
        }

        private void FormMEMORIALINCRA_Shown(object sender, System.EventArgs e)
        {
            MEMORIALGERAL.FormMEMORIALGERAL.SetForegroundWindow(this.Handle);
        }

        private void FormMEMORIALINCRA_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The flag is set on every closing attempt, even one that a later handler cancels.
            FLAGFECHOU = true;
        }
    }
}
