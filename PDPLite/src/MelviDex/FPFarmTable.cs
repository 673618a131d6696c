/*
 * Finds a paddock's farm by passing the paddock's FarmErid to the inherited indexer.
 */
namespace MelviDex
{
    class FPFarmTable : FPHashtable<FPFarm>
    {
        public FPFarmTable(FPGeneric FPG) : base(FPG)
        {
        }

        public FPFarm this[FPPaddock p]
        {
            get
            {
                return this[p.FarmErid];
            }
        }
    }
}
