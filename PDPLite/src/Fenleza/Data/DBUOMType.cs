/*
 * Units of measure with fixed integer codes, grouped as metric amounts, imperial amounts, then
 * rates and other units added later; a stored code must keep its number, so new units go at the
 * end.
 */
namespace Fenleza.Data

{
 using Fenleza.Data;

     public enum DBUOMType
     {
       unUndefined = 0,
       // metric quantities
       unGrams     =  1,
       unKilograms =  2,
       unTonnes    =  3,
       unMilligrams  = 4,
       unMilliLitres =  5,
       unLitres      =  6,
       unKiloLitres =  7,
       unMegaLitres =  8,
       unBales =  9,
       unSqMetres  = 10,
       unHectares  = 11,
       /// <summary>
       /// Code 12 is not assigned, so the metric codes jump from hectares at 11 to centimetres at
       /// 13.
       /// </summary>
       unCentimeters = 13,
       unMetres    = 14,
       unKilometres = 15,
       unEach      = 16,
       unHead = 17,
       unPlants = 18,
       // imperial quantities
       unPounds    = 19,
       unTons      = 20,
       unOunces    = 21,
       unPints     = 22,
       unQuarts    = 23,
       unGallons   = 24,
       unAcres     = 25,
       unInches    = 26,
       unFeet      = 27,
       unYards     = 28,
       unMiles     = 29,
       // rates
       unMM                = 30,
       unMMPerHa           = 31,
       /// <summary>
       /// Inches per acre is the imperial match for millimetres per hectare just above.
       /// </summary>
       unInPerAc           = 32,
       un1000Seeds         = 33,
       unCubicMetres       = 34,
       /// <summary>
       /// US and UK fluid ounces are different volumes, about 29.57 mL and 28.41 mL, so each has
       /// its own code.
       /// </summary>
       unFluidOunceUS      = 35,
	     unFluidOunceUK      = 36,
       /// <summary>
       /// Imperial bales have their own code, apart from unBales at 9.
       /// </summary>
       unBales_Imperial    = 37, 
       unSqFeet					= 38,
       unSqYard					= 39,
       unSqInch					= 40
     }
}
