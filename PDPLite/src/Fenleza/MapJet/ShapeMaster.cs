/*
 * Builds closed outlines around a centre point. A star gets 2N vertices alternating between the
 * outer and inner radius, and a regular polygon gets N vertices on its circumradius. The first
 * vertex lies along the positive x direction, and the bounding box is refreshed after filling, so
 * callers receive a finished Ring.
 */
using System;
using Fenleza.Map;

namespace Fenleza.MapJet{

public static class ShapeMaster {
	public static Ring MakeStar (int ARayCount, Pt ACenter, double AnInnerRadius, double AnOuterRadius){
		// Half the angle between rays: with 5 rays Tau is 36 degrees, so outer vertices fall at 0,
		// 72, 144 degrees and so on, and inner vertices fall at 36, 108 degrees and so on.
		double Tau = Math.PI / ARayCount;
		if ( ARayCount < 3 ) {
			throw new Exception("ShapeMaster: Invalid number of star rays (" + ARayCount +  ")");
		}
		Ring r = new Ring(2 * ARayCount);
		Pt OuterVector = new Pt(AnOuterRadius, 0);
		Pt InnerVector = new Pt(AnInnerRadius, 0);
		Rotation TheRotation = new Rotation();
		for ( Int32 i = 0; i < ARayCount; i++ ) {
			TheRotation.Rad = 2 * i * Tau;
			r[2 * i] = ACenter + TheRotation.Direct(OuterVector); // внешняя вершина
			TheRotation.Rad = Tau * ( 2 * i + 1 );
			r[2 * i + 1] = ACenter + TheRotation.Direct(InnerVector); // внутренняя вершина
		}
		r.UpdateMBR();
		return r;
	}
	public static Ring MakeRegularPolygon (int ASideCount, Pt ACenter, double ACircumRadius){
		if ( ASideCount < 3 ) {
			throw new Exception("ShapeMaster: Invalid number of polygon sides (" + ASideCount.ToString() +  ")");
		}
		// With 4 sides the step is 90 degrees, giving vertices at 0, 90, 180 and 270 degrees.
		double Tau = 2 * Math.PI / ASideCount; // шаг вращения
		Ring r = new Ring(ASideCount);
		Pt OuterVector = new Pt(ACircumRadius, 0);
		Rotation TheRotation = new Rotation();
		for ( Int32 i = 0; i < ASideCount; i++ ) {
			TheRotation.Rad = i * Tau;
			r[i] = ACenter + TheRotation.Direct(OuterVector); // внешняя вершина
		}
		r.UpdateMBR();
		return r;
	}
}

}
