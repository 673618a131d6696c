/*
 * Chemical product categories, each stored as the integer code of its letter, so casting a member
 * to char gives back that letter.
 */
namespace Fenleza.Data
{
using Fenleza.Data;
	
public enum DBChemType
{
  cCTDefoliant = 'D',
  cCTRegulator = 'R',
  cCTHerbicide = 'H',
  cCTInsecticide = 'I',
  cCTFungicide = 'F',
  cCTWettingAgent = 'W',
  cCTAdjuvant = 'A',
  cCTSprayingOil = 'O',
  cCTSeedDressing = 'S',
  cCTNutrient = 'N',
  cCTAttractant = 'T',
  cCTOrganic = 'G',
  cCTFertiliser = 'Z',
  cCTRodenticide = 'E'  
}
}
