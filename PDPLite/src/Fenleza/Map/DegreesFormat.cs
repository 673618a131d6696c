/*
 * Declares DegreesFormat, choosing between the DecimalDegrees and DDMMSS forms.
 */
using System;
using Fenleza.Map;

namespace Fenleza.Map{

using TS = System.String;

public enum DegreesFormat {
	DecimalDegrees,
	DDMMSS
}

}
