/*
 * Numbers the outcomes a journal operation can report: zero is success, and each other value names
 * one failure.
 */
namespace Quanotra.CresusToolkit
{
	public enum CresusComptaJournalError : int
	{
		Ok = 0,
		EcfWriteError = 1,
		EccReadError = 2,
		EccEmpty = 3,
		EccInvalid = 4,
		EccWriteError = 5,
		EccIdAlreadyExist = 6,
		EcritureSimpleInvalide = 7,
		EcritureMultipleInvalide = 8,
		EcritureMultipleNonBalancée = 9,
		LibelléEcritureVide = 10,
		EcritureVide = 11,
	}
}
