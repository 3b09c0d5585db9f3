namespace MEMORIALINCRA
{
    /// <summary>The INCRA window's companion form; the window only builds it.</summary>
    public class FORMBD : System.Windows.Forms.Form
    {
    }
}
