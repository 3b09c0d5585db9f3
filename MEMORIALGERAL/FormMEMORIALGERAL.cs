/*
 * A Windows Forms dialog for a table of named points with north and east coordinates. It lists
 * each point with the azimuth and distance to the next one, sums those distances into a perimeter,
 * and offers option lists for point type, location text, datum, scale, sheet format, decimal
 * places, model and font. The constructor allocates the tables, and Load then fills the option
 * lists with their defaults and replaces them with any values saved in the registry. Afterwards,
 * picking a point, a point type or a decimal count updates ILBP, XPONTO and NCDA/NCDD/NCDC, then
 * rebuilds the point list. Resize passes the layout recorded by RESIZEFORM to
 * ModMEMORIALGERAL.RESIZECONTROLS.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MEMORIALGERAL
{
    public partial class FormMEMORIALGERAL : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the window's tables before InitializeComponent runs, so the command can fill the
        /// points before the window opens.
        /// </summary>
        public FormMEMORIALGERAL()
        {
            // The handlers are attached here, but the option lists stay empty until Load runs,
            // after the window is created.
            Load += new System.EventHandler(FormMEMORIALGERAL_Load);
            this.Resize += new System.EventHandler(FormMEMORIALGERAL_Resize);

            // The per-point tables share one index, so row i of every table describes the same point.
            XPONTO = new string[100000];
            XCOORDX = new string[100000];
            XCOORDY = new string[100000];

            // Load fills every slot of these lists and adds each to a ComboBox, so each holds
            // exactly as many entries as Load fills.
            XLPONTO = new string[5];
            XLSITUA = new string[6];
            XLSITUAX = new string[6];
            XLCONFRO = new string[5];
            XLCONFROX = new string[5];
            XLDATUM = new string[4];
            XLMC = new string[8];
            XLESC = new string[20];
            XLFOR = new string[6];
            XLNCDA = new string[6];
            XLNCDD = new string[5];
            XLNCDC = new string[7];
            XLMODMEM = new string[48];

            // This is the default font name, shown in ComboBox12 during Load.
            VSXNFONTE = "Arial";

            InitializeComponent();
        }

        /// <summary>
        /// Load sets this to true.
        /// </summary>
        internal bool XFLAGVERIFICA;
        /// <summary>
        /// ILBP is the index of the point being edited, and XNPT is the number of filled rows in
        /// the point tables. NCDA, NCDD and NCDC are the decimal counts for azimuth seconds,
        /// distances and coordinates, taken from ComboBox11, ComboBox8 and ComboBox9. IDATUM
        /// indexes XLDATUM.
        /// </summary>
        internal int IDATUM, VIXTIPO, ILBP, XNPT, NCDA, NCDD, NCDC;
        internal string XDATUM, VSXNFONTE;
        internal string[] XPONTO, XCOORDX, XCOORDY;
        internal string[] XLPONTO, XLSITUA, XLSITUAX, XLCONFRO, XLCONFROX, XLDATUM, XLMC, XLESC, XLFOR,
            XLNCDA, XLNCDD, XLNCDC, XLMODMEM;
        /// <summary>
        /// This has one entry per direct child control of the form, plus a last entry holding the
        /// form's own bounds.
        /// </summary>
        internal ControlPlaces[] CtrlPos;

        /// <summary>
        /// This is the Win32 call that brings a window to the foreground.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        private void FormMEMORIALGERAL_Load(object sender, System.EventArgs e)
        {
            XFLAGVERIFICA = true;
            XLPONTO[0] = "M-Marco";
            XLPONTO[1] = "P-Ponto";
            XLPONTO[2] = "V-Vertice";
            XLPONTO[3] = "O-Paralelo";
            XLPONTO[4] = "R-Registro";
            foreach (string X in XLPONTO)
                ComboBox1.Items.AddRange(new object[] { X });
            XLSITUA[0] = "Estrada";
            XLSITUA[1] = "Corrego";
            XLSITUA[2] = "Fazenda";
            XLSITUA[3] = "Propriedade";
            XLSITUA[4] = "Propriedade e Propriedade";
            XLSITUA[5] = "Outros";
            foreach (string X in XLSITUA)
                ComboBox2.Items.AddRange(new object[] { X });
            XLSITUAX[0] = " no limite da faixa de domínio da Estrada XXXX, que liga XXXX e YYYYY ";
            XLSITUAX[1] = " na margem esquerda do Córrego XXXX ";
            XLSITUAX[2] = " na divisa da Fazenda XXXX, código do imovel ZZZ ";
            XLSITUAX[3] = " nos limites da propriedade de FULANOXXXX  ";
            XLSITUAX[4] = " nos limites da propriedade de FULANOXXXX e nos limites da propriedade de CICRANOYYYY ";
            XLSITUAX[5] = " na XXXXXXX ";
            XLCONFRO[0] = "Estrada";
            XLCONFRO[1] = "Corrego";
            XLCONFRO[2] = "Fazenda";
            XLCONFRO[3] = "Propriedade";
            XLCONFRO[4] = "Outros";
            XLCONFROX[0] = " pelo limite da faixa de domínio da Estrada XXXX ";
            XLCONFROX[1] = " pelo referido córrego a montante ";
            XLCONFROX[2] = " confrontando com a Fazenda XXXX ";
            XLCONFROX[3] = " confrontando com a propriedade de FULANOXXX ";
            XLCONFROX[4] = " confrontando com XXXXXXX ";
            XLDATUM[0] = "SAD-69";
            XLDATUM[1] = "Córrego Alegre";
            XLDATUM[2] = "WGS-84";
            XLDATUM[3] = "SIRGAS2000";
            // Index 3 makes "SIRGAS2000" the default datum, and the combo text and XDATUM are both
            // set from it.
            IDATUM = 3;
            foreach (string X in XLDATUM)
                ComboBox7.Items.AddRange(new object[] { X });
            ComboBox7.Text = XLDATUM[IDATUM];
            XDATUM = XLDATUM[IDATUM];
            // The entries run from 33 to 75 in steps of 6, and "51" is the default.
            XLMC[0] = "33";
            XLMC[1] = "39";
            XLMC[2] = "45";
            XLMC[3] = "51";
            XLMC[4] = "57";
            XLMC[5] = "63";
            XLMC[6] = "69";
            XLMC[7] = "75";
            foreach (string X in XLMC)
                ComboBox4.Items.AddRange(new object[] { X });
            ComboBox4.Text = "51";
            ComboBox3.Text = "S";
            XLESC[0] = "100";
            XLESC[1] = "125";
            XLESC[2] = "200";
            XLESC[3] = "250";
            XLESC[4] = "500";
            XLESC[5] = "750";
            XLESC[6] = "1000";
            XLESC[7] = "1250";
            XLESC[8] = "2000";
            XLESC[9] = "2500";
            XLESC[10] = "5000";
            XLESC[11] = "7500";
            XLESC[12] = "10000";
            XLESC[13] = "12500";
            XLESC[14] = "15000";
            XLESC[15] = "20000";
            XLESC[16] = "25000";
            XLESC[17] = "50000";
            XLESC[18] = "75000";
            XLESC[19] = "100000";
            foreach (string X in XLESC)
                ComboBox5.Items.AddRange(new object[] { X });
            ComboBox5.Text = "2000";
            XLFOR[0] = "A0";
            XLFOR[1] = "A1";
            XLFOR[2] = "A1-SC";
            XLFOR[3] = "A2";
            XLFOR[4] = "A3";
            XLFOR[5] = "A4";
            foreach (string X in XLFOR)
                ComboBox6.Items.AddRange(new object[] { X });
            ComboBox6.Text = "A0";

            // The list starts at "-1", so each entry's value is its index minus one;
            // ComboBox11_SelectedIndexChanged relies on this.
            XLNCDA[0] = "-1";
            XLNCDA[1] = "0";
            XLNCDA[2] = "1";
            XLNCDA[3] = "2";
            XLNCDA[4] = "3";
            XLNCDA[5] = "4";
            foreach (string X in XLNCDA)
                ComboBox11.Items.AddRange(new object[] { X });
            ComboBox11.Text = "0";
            // Here and in XLNCDC each entry's value equals its index, which the ComboBox8 and
            // ComboBox9 handlers rely on.
            XLNCDD[0] = "0";
            XLNCDD[1] = "1";
            XLNCDD[2] = "2";
            XLNCDD[3] = "3";
            XLNCDD[4] = "4";
            foreach (string X in XLNCDD)
                ComboBox8.Items.AddRange(new object[] { X });
            ComboBox8.Text = "3";
            XLNCDC[0] = "0";
            XLNCDC[1] = "1";
            XLNCDC[2] = "2";
            XLNCDC[3] = "3";
            XLNCDC[4] = "4";
            XLNCDC[5] = "5";
            XLNCDC[6] = "6";
            foreach (string X in XLNCDC)
                ComboBox9.Items.AddRange(new object[] { X });
            ComboBox9.Text = "3";

            XLMODMEM[0] = "USUARIO-MOD -<Modelo Definido e Selecionado pelo Usuario>";
            XLMODMEM[1] = "GERAL-1     -Confrontante/Azimute/Distancia/Ponto/UTM N,E";
            XLMODMEM[2] = "GERAL-2     -Confrontante/Azimute/Distancia/Marco";
            XLMODMEM[3] = "GERAL-3     -Confrontante/Azimute/Distancia/Ponto/UTM N,E";
            XLMODMEM[4] = "GERAL-4     -Azimute/Distancia/Quadrante/Confrontante/Vertice/UTM N,E";
            XLMODMEM[5] = "GERAL-5     -Confrontante/Distancia/Ponto/UTM N,E";
            XLMODMEM[6] = "GERAL-6     -Confrontante/Azimute/Distancia/Vertice/TPL Y,X";
            XLMODMEM[7] = "GERAL-TM-POA-Confrontante/Distancia/Azimute/Vertice/UTM N,E";

            XLMODMEM[8] = "CARTORIO-BA1-Limites,Confrontante/Quadrante/Azimute/Distancia/Vertice/UTM:N,E";
            XLMODMEM[9] = "CARTORIO-BA2-Confrontante/Azimute/Distancia/Vertice/UTM:E,N";
            XLMODMEM[10] = "CARTORIO-CE -Limites,Confrontante/Azimute/Distancia/Marco/UTM:E,N";
            XLMODMEM[11] = "CARTORIO-MG -Confrontante/Quadrante/Azimute/Distancia/Vertice/UTM:N,E";
            XLMODMEM[12] = "CARTORIO-PI -Limites,Confrontante/Azimute/Distancia/Vertice/UTM:N,E";
            XLMODMEM[13] = "CARTORIO-SP1-Confrontante/Azimute/Distancia/Vertice/Geografica:LON,LAT";
            XLMODMEM[14] = "CARTORIO-SP2-Confrontante/Distancia/Azimute/Vertice/UTM:N,E/GEO:LAT,LON";
            XLMODMEM[15] = "CARTORIO-SP3-Deflexão/Confrontante/Distancia/Azimute/Marco/UTM:N,E/GEO:LAT,LON";
            XLMODMEM[16] = "CARTORIO-RN -Limites,Confrontante/Azimute/Distancia/Vertice/UTM:N,E";
            XLMODMEM[17] = "CARTORIO-RO -Limites,Confrontante/Azimute/Distancia/Vertice/UTM:N,E";
            XLMODMEM[18] = "DER-PR      -Rumo/Distancia/Marco/Confrontante";
            XLMODMEM[19] = "DNIT        -Confrontante/Azimute/Distancia/Vertice/UTM;N,E";
            XLMODMEM[20] = "DNIT-BA     -Limites,Confrontante/Quadrante/Azimute/Distancia/Ponto/UTM:N,E";
            XLMODMEM[21] = "LT-COELBA   -Limites,Confrontante/Azimute/Distancia/Ponto/UTM:E,N";

            XLMODMEM[22] = "SIMPLES-1   -Azimute/Distancia/Vertice/...Confrontantes";
            XLMODMEM[23] = "SIMPLES-2   -Azimute/Distancia/Vertice/...Confrontantes/...Declaração Limites";
            XLMODMEM[24] = "SIMPLES-MG  -+Confrontante/Azimute/Distancia/Vertice/UTM:N,E";
            XLMODMEM[25] = "SIMPLES-PB  -Vertice/UTM N,E/Confrontante/Azimute/Distancia";
            XLMODMEM[26] = "SIMPLES-SC1 -Vertice/Azimute/Angulo Interno/Distancia/Confrontante";
            XLMODMEM[27] = "SIMPLES-SC2 -Angulo Interno/Azimute/Distancia/Confrontante/Ponto/UTM:E,N";
            XLMODMEM[28] = "SIMPLES-SC3 -Angulo Interno/Azimute/Distancia/Confrontante/Ponto/UTM:E,N/...Anuências";
            XLMODMEM[29] = "SIMPLES-SC4 -Angulo Interno/Confrontante/Distancia/Ponto/UTM:E,N";
            XLMODMEM[30] = "SIMPLES-SE  -Deflexão/Ponto/Azimute/Distancia/Confrontante";
            XLMODMEM[31] = "SIMPLES-SP1 -Rumo/Distancia/Marco/Confrontante";
            XLMODMEM[32] = "SIMPLES-SP2 -Azimute/Distancia/Vertice/Confrontante";
            XLMODMEM[33] = "SIMPLES-SP3A-Deflexão/Azimute/Distancia/Ponto/UTM:N,E/Confrontante";
            XLMODMEM[34] = "SIMPLES-SP3B-Deflexão/Azimute/Distancia/Ponto/Confrontante";
            XLMODMEM[35] = "SIMPLES-SP4A-Deflexão/Angulo interno/Distancia/Ponto/UTM:N,E/Confrontante";
            XLMODMEM[36] = "SIMPLES-SP4B-Deflexão/Angulo interno/Distancia/Ponto/Confrontante";
            XLMODMEM[37] = "SIMPLES-SP5 -Deflexão/Confrontante/Azimute/Distancia/Vertice/UTM N,E";
            XLMODMEM[38] = "SIMPLES-RO  -Limites,Azimute/Distancia/Confrontante/Marco";
            XLMODMEM[39] = "SIMPLES-RS1 -Limites,Vertice/Confrontante/Extensão/Angulo interno";
            XLMODMEM[40] = "SIMPLES-RS2 -Deflexão/Angulo interno/Distancia/Confrontante/Ponto";
            XLMODMEM[41] = "SIMPLES-RS3 -Vertice/UTM:N,E/Azimute/Angulo Interno/Distancia/Confrontante/";
            XLMODMEM[42] = "SIMPLES-AM1 -Limites,Azimute/Distancia/Confrontante/Vertice/UTM:N,E";
            XLMODMEM[43] = "SIMPLES-AM2 -Limite/Confrontante/PontoP/RTM:N,E/Azimute/Distancia//PontoC";

            XLMODMEM[44] = "TABULAR-GEO -Vertice/Geografica:LON,LAT/Azimute/Distancia/Confrontante";
            XLMODMEM[45] = "TABULAR-UTM -Vertice/UTM:N,E/Azimute/Distancia/Confrontante";
            XLMODMEM[46] = "TABULAR-AM  -Vertices/Distancia/Azimute/MC/UTM:E,N/Confrontante";
            XLMODMEM[47] = "*OUTROS*";
            foreach (string X in XLMODMEM)
                ComboBox10.Items.AddRange(new object[] { X });
            ComboBox10.Text = "GERAL";
            if (Operators.CompareString(ComboBox5.Text, "", false) == 0)
                ComboBox5.Text = "2000";
            if (Operators.CompareString(ComboBox6.Text, "", false) == 0)
                ComboBox6.Text = "A0";
            if (Operators.CompareString(ComboBox10.Text, "", false) == 0)
                ComboBox10.Text = "GERAL";
            ComboBox12.Items.Clear();
            ComboBox12.Items.Add("Arial");
            ComboBox12.Items.Add("Arial Narrow");
            ComboBox12.Items.Add("Cambria");
            ComboBox12.Items.Add("Courier New");
            ComboBox12.Items.Add("Times New Roman");
            ComboBox12.Items.Add("Lucida Sans");
            ComboBox12.Items.Add("Romans");
            ComboBox12.Text = VSXNFONTE;
            VIXTIPO = 0;
            // Saved values are read only after every list has its default text, because that text
            // is what GetSetting returns when nothing is saved.
            SUB_MEMORIAL_LE_VAR();
            ModMEMORIALGERAL.FLAGOK = true;
            SetForegroundWindow(this.Handle);
            // The layout is recorded last, so RESIZEFORM sees the controls as they stand after
            // loading.
            RESIZEFORM();
        }
        public void RESIZEFORM()
        {
            // The array has one slot more than there are controls. For example, 12 controls give
            // 13 slots: slots 0 to 11 hold the controls, and slot 12, which UBound returns, holds
            // the form's position and size. Only direct children of the form are walked, so
            // controls inside containers are not recorded.
            CtrlPos = new ControlPlaces[this.Controls.Count + 1];
            int i = 0;
            foreach (System.Windows.Forms.Control c in base.Controls)
            {
                CtrlPos[i].Contrl = c;
                CtrlPos[i].Left = c.Left;
                CtrlPos[i].Top = c.Top;
                CtrlPos[i].Width = c.Width;
                CtrlPos[i].Height = c.Height;
                checked
                {
                    i += 1;
                }
            }
            CtrlPos[Information.UBound(CtrlPos)].Left = base.Left;
            CtrlPos[Information.UBound(CtrlPos)].Top = base.Top;
            CtrlPos[Information.UBound(CtrlPos)].Width = base.Width;
            CtrlPos[Information.UBound(CtrlPos)].Height = base.Height;
        }

        private void ComboBox1_SelectedIndexChanged(object eventSender, System.EventArgs eventArgs)
        {
            // Only the first letter of TXTPONTO is swapped for the code letter of the chosen type;
            // e.g. "P-12" with "M-Marco" picked becomes "M-12". The list is pick-only, so
            // SelectedIndex is an entry of XLPONTO.
            TXTPONTO.Text = Strings.Mid(XLPONTO[ComboBox1.SelectedIndex], 1, 1) + Strings.Mid(TXTPONTO.Text, 2);
            // The edited name is written back to the point table at the selected row.
            XPONTO[ILBP] = TXTPONTO.Text;
            checked
            {
                // Index 0 and index XNPT-1 are the two ends of the closing point, so a rename at
                // either end is copied to the other. For example, with XNPT 5, renaming row 4 also
                // sets row 0.
                if (ILBP == 0)
                    XPONTO[XNPT - 1] = XPONTO[ILBP];
                if (ILBP == XNPT - 1)
                    XPONTO[0] = XPONTO[ILBP];
            }
            // The rebuild shows the new name and reselects row ILBP.
            LBPONTOS_ATUALIZA();
        }
        private void ComboBox2_SelectedIndexChanged(object eventSender, System.EventArgs eventArgs)
        {
            // The index lines up with XLSITUAX, the template text for each location name in
            // XLSITUA. The list is pick-only, so the index is always one of them.
            TXTSITUACAO.Text = XLSITUAX[ComboBox2.SelectedIndex];
        }

        private void ComboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        private void ComboBox7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // IDATUM and XDATUM are updated together, so the name always matches the index.
            int i = ComboBox7.SelectedIndex;
            XDATUM = XLDATUM[i];
            IDATUM = i;
        }
        private void ComboBox11_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            checked
            {
                // The minus one undoes the "-1" offset of XLNCDA: index 0 gives NCDA -1 (degrees
                // and minutes only), and index 3 gives two decimals on the seconds.
                NCDA = ComboBox11.SelectedIndex - 1;
            }
            LBPONTOS_ATUALIZA();
            SUB_PERIMETRO();
        }
        private void ComboBox8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // NCDD sets the decimals of both the listed distances and the perimeter, so both are
            // refreshed.
            NCDD = ComboBox8.SelectedIndex;
            LBPONTOS_ATUALIZA();
            SUB_PERIMETRO();
        }
        private void ComboBox9_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the point list shows coordinates, so the perimeter is not recomputed here.
            NCDC = ComboBox9.SelectedIndex;
            LBPONTOS_ATUALIZA();
        }

        private void FormMEMORIALGERAL_Resize(object sender, System.EventArgs e)
        {
            // The layout recorded by RESIZEFORM at the end of Load is passed on together with the
            // form.
            ModMEMORIALGERAL.RESIZECONTROLS(this, CtrlPos);
        }

        /// <summary>
        /// Shows the point being edited: its name in TXTPONTO and its type, the XLPONTO entry with
        /// the name's first letter, in ComboBox1, so that picking a type renames this point.
        /// </summary>
        private void LBPONTOS_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int i = LBPONTOS.SelectedIndex;
            // A refresh clears the list first, which passes through -1.
            if (i < 0)
                return;
            // The selected row becomes the target of later renames from ComboBox1.
            ILBP = i;
            TXTPONTO.Text = XPONTO[i];
            // The match is on the first character, compared case-sensitively: a name starting with
            // "V" selects "V-Vertice". A name whose first letter matches no type, or an empty
            // name, gives -1.
            int j = Array.FindIndex(XLPONTO, X => Operators.CompareString(Strings.Left(X, 1), Strings.Left(XPONTO[i], 1), false) == 0);
            // When this changes the index, ComboBox1_SelectedIndexChanged rewrites the name with
            // the same letter and rebuilds the list. That rebuild reselects this row, and because
            // the type index is then unchanged, no further event fires and the chain stops.
            if (j >= 0)
                ComboBox1.SelectedIndex = j;
        }

        /// <summary>
        /// Lists each point: its name, N and E with NCDC decimals and, but for the closing point,
        /// the azimuth and distance to the next point.
        /// </summary>
        public void LBPONTOS_ATUALIZA()
        {
            // Drawing is suspended while the list is cleared and refilled, so it does not repaint
            // once per row.
            LBPONTOS.BeginUpdate();
            LBPONTOS.Items.Clear();
            checked
            {
                for (int i = 0; i < XNPT; i++)
                {
                    // N comes from XCOORDY and E from XCOORDX; the stored strings are parsed to
                    // numbers and printed with NCDC decimals.
                    string xs = XPONTO[i] + "  N " + FORMATA(Conversions.ToDouble(XCOORDY[i]), NCDC) + "  E " + FORMATA(Conversions.ToDouble(XCOORDX[i]), NCDC);
                    // DISTANCIA reads row i+1, so the last row has no segment and shows only its
                    // name and coordinates.
                    if (i < XNPT - 1)
                    {
                        double D = DISTANCIA(i, out double AZ);
                        xs = xs + "  Az " + FORMATA_AZIMUTE(AZ) + "  D " + FORMATA(D, NCDD);
                    }
                    LBPONTOS.Items.Add(xs);
                }
            }
            LBPONTOS.EndUpdate();
            // The refresh leaves the point being edited selected.
            if (ILBP < LBPONTOS.Items.Count)
                LBPONTOS.SelectedIndex = ILBP;
        }

        /// <summary>Sums the distances between consecutive points, with NCDD decimals.</summary>
        public void SUB_PERIMETRO()
        {
            // With XNPT 0 or 1 the loop does not run and the perimeter shows as zero, for example
            // "0.000" when NCDD is 3.
            double P = 0;
            checked
            {
                // The XNPT points form XNPT-1 consecutive segments, from row 0→1 up to row
                // XNPT-2→XNPT-1.
                for (int i = 0; i < XNPT - 1; i++)
                    P += DISTANCIA(i, out _);
            }
            TXTPERIMETRO.Text = FORMATA(P, NCDD);
        }

        /// <summary>
        /// Reads the saved choices; a list without a saved value keeps the default Load gave it.
        /// </summary>
        public void SUB_MEMORIAL_LE_VAR()
        {
            // Each list that Load gives a default, and the name its value is saved under.
            System.Windows.Forms.ComboBox[] CB = { ComboBox3, ComboBox4, ComboBox5, ComboBox6, ComboBox7, ComboBox8, ComboBox9, ComboBox10, ComboBox11, ComboBox12 };
            // The names must stay in the same order as CB, because entry i of each array belongs
            // to the same setting.
            string[] NOMES = { "HEMISFERIO", "MC", "ESCALA", "FORMATO", "DATUM", "NCDD", "NCDC", "MODELO", "NCDA", "FONTE" };
            checked
            {
                for (int i = 0; i < CB.Length; i++)
                    CB[i].Text = Interaction.GetSetting("MEMORIALGERAL", "PARAMETROS", NOMES[i], CB[i].Text);
            }
        }

        /// <summary>
        /// Distance from point i to the next, and the azimuth to it in degrees clockwise from north.
        /// </summary>
        private double DISTANCIA(int i, out double AZ)
        {
            double DE, DN;
            checked
            {
                // DE is the east difference and DN the north difference, both taken from row i to
                // row i+1, so i must be below XNPT-1.
                DE = Conversions.ToDouble(XCOORDX[i + 1]) - Conversions.ToDouble(XCOORDX[i]);
                DN = Conversions.ToDouble(XCOORDY[i + 1]) - Conversions.ToDouble(XCOORDY[i]);
            }
            // Passing east first and north second makes the angle clockwise from north. For
            // example, DE 1 and DN 0 give 90, and DE 0 and DN -1 give 180.
            AZ = Math.Atan2(DE, DN) * 180 / Math.PI;
            // Westward directions come out negative and are moved into the 0 to 360 range: DE -1
            // and DN 0 give -90, which becomes 270.
            if (AZ < 0)
                AZ += 360;
            // For example, DE 3 and DN 4 give a distance of 5 at an azimuth of about 36.87°.
            return Math.Sqrt(DE * DE + DN * DN);
        }

        private static string FORMATA(double V, int ND)
        {
            // This is fixed-point formatting with ND decimals: 12.3456 with ND 3 gives "12.346",
            // using the current culture's decimal separator.
            return V.ToString("F" + Conversions.ToString(ND));
        }

        /// <summary>
        /// Degrees, minutes and seconds with NCDA decimals on the seconds, or degrees and minutes
        /// for NCDA -1. The angle is rounded once in its smallest shown unit, so a carry reaches
        /// the minutes and degrees and 60 never shows.
        /// </summary>
        private string FORMATA_AZIMUTE(double AZ)
        {
            checked
            {
                // ESC is the number of rounding steps per second, for example 100 when NCDA is 2.
                int ND = Math.Max(NCDA, 0);
                long ESC = (long)Math.Round(Math.Pow(10, ND));
                // UMIN is the number of rounding steps per minute: 1 when only whole minutes are
                // shown, otherwise 60 seconds times ESC.
                long UMIN = NCDA < 0 ? 1 : 60 * ESC;
                // T is the whole angle counted in those steps. The modulo folds a full turn back
                // to zero, so an azimuth that rounds up to 360° prints as 0°. For example,
                // 359.99999 with NCDA 0 gives round(1295999.964), which is 1296000, and that
                // becomes 0.
                long T = (long)Math.Round(AZ * 60 * UMIN) % (360 * 60 * UMIN);
                // With NCDA 0, AZ 45.5 gives T 163800: 163800/3600 is 45 degrees, and 163800/60 %
                // 60 is 30 minutes.
                string xs = Conversions.ToString(T / (60 * UMIN)) + "°" + (T / UMIN % 60).ToString("00") + "'";
                if (NCDA < 0)
                    return xs;
                // The leftover steps divided by ESC give the seconds. In the example above, 163800
                // % 60 is 0, so the result is "45°30'00\""; with NCDA 2 the seconds print as
                // "00.00".
                return xs + ((double)(T % UMIN) / ESC).ToString(ND == 0 ? "00" : "00." + new string('0', ND)) + "\"";
            }
        }
    }
}
