/*
 * Variable-rate target kinds; after ctVRTUndef at zero, the others take implicit values 1 to 5.
 */
namespace Fenleza.Data

{
public enum DBVRTConType {
    ctVRTUndef = 0,
    ctVRTChem, 
    ctVRTSeed, 
    ctVRTFert, 
    ctVRTDepth, 
    ctVRTVariety, 
	};
}
