/*
 * Numbers the kinds of log file, from VRC at 0 to KYN at 8.
 */
namespace SM3.WelnoTor
{
	internal enum LogFileType {
		VRC = 0,
		AIR = 1,
		SPR = 2,
		SLU = 3,
		COT = 4,
		GRN = 5,
		WEI = 6,
		IRI = 7,
		KYN = 8
	}
}
