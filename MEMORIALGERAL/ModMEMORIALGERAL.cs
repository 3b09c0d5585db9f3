using System;
using Gssoft.Gscad.ApplicationServices;
using Gssoft.Gscad.DatabaseServices;
using Gssoft.Gscad.EditorInput;
using Gssoft.Gscad.Geometry;
using Gssoft.Gscad.Runtime;
using Microsoft.VisualBasic.CompilerServices;

namespace MEMORIALGERAL
{
    /// <summary>A control and the place it had when its form recorded its layout.</summary>
    public struct ControlPlaces
    {
        public System.Windows.Forms.Control Contrl;
        public int Left;
        public int Top;
        public int Width;
        public int Height;
    }

    public static class ModMEMORIALGERAL
    {
        public static bool FLAGOK;

        /// <summary>
        /// Asks for the property's closed polyline and opens the memorial window on its vertices.
        /// </summary>
        [CommandMethod("MEMORIALGERAL")]
        public static void MEMORIALGERAL()
        {
            Document doc = Gssoft.Gscad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            PromptEntityResult RES = doc.Editor.GetEntity("\nSelecione a polilinha fechada do imóvel: ");
            if (RES.Status != PromptStatus.OK)
                return;
            FormMEMORIALGERAL F = new FormMEMORIALGERAL();
            using (Transaction TR = doc.Database.TransactionManager.StartTransaction())
            {
                Polyline PL = (Polyline)TR.GetObject(RES.ObjectId, OpenMode.ForRead);
                int N = PL.NumberOfVertices;
                checked
                {
                    // The last point repeats the first, so the outline closes on the same point.
                    for (int i = 0; i <= N; i++)
                    {
                        Point2d P = PL.GetPoint2dAt(i % N);
                        F.XPONTO[i] = "P-" + Conversions.ToString(i % N + 1);
                        F.XCOORDX[i] = Conversions.ToString(P.X);
                        F.XCOORDY[i] = Conversions.ToString(P.Y);
                    }
                    F.XNPT = N + 1;
                }
                TR.Commit();
            }
            Gssoft.Gscad.ApplicationServices.Application.ShowModalDialog(F);
        }

        /// <summary>
        /// Gives each control recorded in CtrlPos the same share of the form's new size that it had
        /// of the recorded size. The last slot of CtrlPos holds the form's recorded bounds.
        /// </summary>
        public static void RESIZECONTROLS(System.Windows.Forms.Form F, ControlPlaces[] CtrlPos)
        {
            // Resize also fires while the form is built, before anything was recorded.
            if (CtrlPos == null)
                return;
            ControlPlaces FP = CtrlPos[CtrlPos.Length - 1];
            double SX = (double)F.Width / FP.Width;
            double SY = (double)F.Height / FP.Height;
            checked
            {
                for (int i = 0; i < CtrlPos.Length - 1; i++)
                {
                    ControlPlaces C = CtrlPos[i];
                    C.Contrl.SetBounds((int)Math.Round(C.Left * SX), (int)Math.Round(C.Top * SY),
                        (int)Math.Round(C.Width * SX), (int)Math.Round(C.Height * SY));
                }
            }
        }
    }
}
