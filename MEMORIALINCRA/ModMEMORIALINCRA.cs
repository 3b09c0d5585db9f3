using Gssoft.Gscad.Runtime;

namespace MEMORIALINCRA
{
    public static class ModMEMORIALINCRA
    {
        /// <summary>Opens the INCRA memorial window on the active drawing.</summary>
        [CommandMethod("MEMORIALINCRA")]
        public static void MEMORIALINCRA()
        {
            Gssoft.Gscad.ApplicationServices.Application.ShowModalDialog(new FormMEMORIALINCRA());
        }
    }
}
