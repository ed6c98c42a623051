/*
 * Exception type for TwixTel engine failures, with a factory that turns a numeric engine error
 * code into an exception carrying a readable message.
 */
using Quanotra.TwixClip.Native;

using System;
using System.Runtime.Serialization;

namespace Quanotra.TwixClip
{
	[Serializable]
	public sealed class TwixTelException : Exception
	{
		public TwixTelException()
		{
		}

		public TwixTelException(string message)
			: base(message)
		{
		}

		public TwixTelException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// The code is cast to the native ErrorCode enum, and any value without a case falls to the
		/// default, whose message carries the raw number, e.g. "Generic error -42".
		/// </summary>
		public static TwixTelException CreateTwixTelException(int errorCode)
		{
			switch ((TwixTelNativeMethods.ErrorCode)errorCode)
			{
				case TwixTelNativeMethods.ErrorCode.HitNumberOutOfRange:
					return new TwixTelException("Hit number out of range");
				case TwixTelNativeMethods.ErrorCode.IndexNotInitialized:
					return new TwixTelException("Index not initialized");
				case TwixTelNativeMethods.ErrorCode.InvalidSearch:
					return new TwixTelException("Invalid search");
				case TwixTelNativeMethods.ErrorCode.MoreThan999Hits:
					return new TwixTelException("More than 999 hits");
				case TwixTelNativeMethods.ErrorCode.NoHits:
					return new TwixTelException("No hits");
				case TwixTelNativeMethods.ErrorCode.NoTwixTelCD:
					return new TwixTelException("No TwixTel CD in CD-ROM drive");
				case TwixTelNativeMethods.ErrorCode.SearchEngineNotInitialized:
					return new TwixTelException("Search engine not initialized");
				case TwixTelNativeMethods.ErrorCode.UndefinedRetrievalError:
					return new TwixTelException("Undefined retrieval error");
				default:
					return new TwixTelException("Generic error " + errorCode.ToString());
			}
		}

		// Constructors required by .NET serialization mechanisms:
		private TwixTelException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Only the base data is saved, as the class declares no fields of its own; the private
		/// constructor restores it the same way.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}
	}
}
