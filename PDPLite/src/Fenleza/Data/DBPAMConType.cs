/*
 * Consumable categories; ctAll is zero and most other codes are single powers of two.
 */
namespace Fenleza.Data

{
	using Fenleza.Data;

public enum DBPAMConType 
  {  
    ctAll = 0,
    ctFert = 1,
    ctChem = 2,
    ctSund = 4,
    ctIsNutrient = 9,
    ctVet = 16,  
    ctFeed = 32,
    ctCropSeed = 64
	};
}
