/*
 * Declares an empty class that has only a parameterless constructor.
 */
namespace MelviDex 
{
    using System.Windows.Forms;

    class FPPrescription1
    {
        public FPPrescription1()
        {
        }
    }
}
