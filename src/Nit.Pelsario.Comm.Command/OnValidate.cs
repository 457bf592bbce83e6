using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// Validates the arguments
    /// </summary>
    /// <param name="ft">FT value</param>
    /// <param name="fc">FC value</param>
    /// <param name="pd">PD value</param>
    [Guid("94BD231C-C75D-42f5-BD96-2441184D5C16")]    
    public delegate bool OnValidate(
        byte ft,
        byte[] fc,
        byte[] pd);
}
