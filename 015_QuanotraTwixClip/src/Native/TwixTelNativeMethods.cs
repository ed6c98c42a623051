using System.Runtime.InteropServices;
using System.Text;

namespace Quanotra.TwixClip.Native
{
	/// <summary>
	/// The calls of the TwixTel directory engine. The engine keeps one search: the criteria set since the
	/// last TwixClearSearchEntries, its hits (TwixSearch gives their count or a negative ErrorCode), and the
	/// hit chosen by TwixGetSearchResult, whose main fields (numbered from 0) and follow entries (fields
	/// numbered from 128) are copied into the buffers.
	/// </summary>
	internal static class TwixTelNativeMethods
	{
		public enum ErrorCode
		{
			NoTwixTelCD					= -1,
			SearchEngineNotInitialized	= -2,
			IndexNotInitialized			= -3,
			InvalidSearch				= -4,
			NoHits						= -5,
			HitNumberOutOfRange			= -6,
			UndefinedRetrievalError		= -7,
			MoreThan999Hits				= -16,
		}

		private const string TwixTelDll = "TwixTel.dll";

		[DllImport(TwixTelDll)]
		public static extern int TwixInitializeEngine(string path);

		[DllImport(TwixTelDll)]
		public static extern void TwixSetShowMessages(bool showMessages);

		[DllImport(TwixTelDll)]
		public static extern void TwixSetSearchLanguage(int language);

		[DllImport(TwixTelDll)]
		public static extern void TwixClearSearchEntries();

		[DllImport(TwixTelDll)]
		public static extern void TwixSetSearchOnlyInName(bool onlyInName);

		[DllImport(TwixTelDll)]
		public static extern void TwixSetSearchName(string name);

		[DllImport(TwixTelDll)]
		public static extern void TwixSetSearchFirstName(string firstName);

		[DllImport(TwixTelDll)]
		public static extern void TwixSetSearchMaidenName(string maidenName);

		[DllImport(TwixTelDll)]
		public static extern void TwixSetSearchInternet(string internet);

		[DllImport(TwixTelDll)]
		public static extern void TwixSetSearchPhone(string phone);

		[DllImport(TwixTelDll)]
		public static extern void TwixSetSearchProfession(string profession);

		[DllImport(TwixTelDll)]
		public static extern void TwixSetSearchStreetNo(string streetNumber);

		[DllImport(TwixTelDll)]
		public static extern void TwixSetSearchZipCity(string zipCity);

		[DllImport(TwixTelDll)]
		public static extern int TwixSearch();

		[DllImport(TwixTelDll)]
		public static extern int TwixGetSearchResult(int hit);

		[DllImport(TwixTelDll)]
		public static extern int TwixGetMainEntry(int field, StringBuilder buffer, int length);

		[DllImport(TwixTelDll)]
		public static extern int TwixGetFollowCount();

		[DllImport(TwixTelDll)]
		public static extern int TwixGetFollowEntry(int follow, int field, StringBuilder buffer, int length);
	}
}
