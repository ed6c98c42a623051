using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Quanotra.BatchTool
{
	/// <summary>
	/// A mail message handed to the system's mail program through Simple MAPI, which shows it to
	/// the user before sending.
	/// </summary>
	public class MapiMailMessage
	{
		/// <summary>
		/// The values are MAPI's recipient classes (MAPI_TO, MAPI_CC, MAPI_BCC).
		/// </summary>
		public enum RecipientType : int
		{
			To = 1,
			CC = 2,
			BCC = 3
		}

		public MapiMailMessage()
		{
			this.Recipients = new RecipientCollection();
			this.Files = new List<string>();
		}

		public RecipientCollection Recipients
		{
			get; private set;
		}

		public string Subject
		{
			get; set;
		}

		public string Body
		{
			get; set;
		}

		/// <summary>
		/// Paths of the files to attach.
		/// </summary>
		public List<string> Files
		{
			get; private set;
		}

		/// <summary>
		/// Hands the message to the mail program on a new thread and returns that thread; join
		/// it to know when the user has sent or dropped the message.
		/// </summary>
		public Thread ShowDialog()
		{
			var thread = new Thread(this.Send);
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			return thread;
		}

		private void Send()
		{
			var message = new MAPIHelperInterop.MapiMessage();
			message.Subject = this.Subject;
			message.NoteText = this.Body;

			using (RecipientCollection.InteropRecipientCollection recipients = this.Recipients.GetInteropRepresentation())
			{
				message.RecipientCount = this.Recipients.Count;
				message.Recipients = recipients.Handle;

				IntPtr files = this.AllocateAttachments(out message.FileCount);
				message.Files = files;

				try
				{
					MAPIHelperInterop.MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPIHelperInterop.MAPI_LOGON_UI | MAPIHelperInterop.MAPI_DIALOG, 0);
				}
				finally
				{
					this.FreeAttachments(files, message.FileCount);
				}
			}
		}

		/// <summary>
		/// Puts one MapiFileDesc per attached file, back to back, in an unmanaged block.
		/// </summary>
		private IntPtr AllocateAttachments(out int count)
		{
			count = this.Files.Count;

			if (count == 0)
			{
				return IntPtr.Zero;
			}

			int size = Marshal.SizeOf(typeof(MAPIHelperInterop.MapiFileDesc));
			IntPtr handle = Marshal.AllocHGlobal(count * size);
			long ptr = (long) handle;

			foreach (string path in this.Files)
			{
				var file = new MAPIHelperInterop.MapiFileDesc();
				file.Position = -1;
				file.Path = path;
				file.Name = System.IO.Path.GetFileName(path);
				Marshal.StructureToPtr(file, (IntPtr) ptr, false);
				ptr += size;
			}

			return handle;
		}

		private void FreeAttachments(IntPtr handle, int count)
		{
			if (handle == IntPtr.Zero)
			{
				return;
			}

			int size = Marshal.SizeOf(typeof(MAPIHelperInterop.MapiFileDesc));
			long ptr = (long) handle;

			for (int i = 0; i < count; i++)
			{
				Marshal.DestroyStructure((IntPtr) ptr, typeof(MAPIHelperInterop.MapiFileDesc));
				ptr += size;
			}

			Marshal.FreeHGlobal(handle);
		}

		/// <summary>
		/// The Simple MAPI structures and call, as mapi32.dll declares them (ANSI strings).
		/// </summary>
		internal static class MAPIHelperInterop
		{
			public const int MAPI_LOGON_UI = 0x00000001;
			public const int MAPI_DIALOG = 0x00000008;

			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
			public class MapiMessage
			{
				public int Reserved;
				public string Subject;
				public string NoteText;
				public string MessageType;
				public string DateReceived;
				public string ConversationID;
				public int Flags;
				public IntPtr Originator;
				public int RecipientCount;
				public IntPtr Recipients;
				public int FileCount;
				public IntPtr Files;
			}

			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
			public struct MapiRecipDesc
			{
				public int Reserved;
				public int RecipientClass;
				public string Name;
				public string Address;
				public int EntryIdSize;
				public IntPtr EntryId;
			}

			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
			public struct MapiFileDesc
			{
				public int Reserved;
				public int Flags;
				public int Position;
				public string Path;
				public string Name;
				public IntPtr Type;
			}

			[DllImport("mapi32.dll", CharSet = CharSet.Ansi)]
			public static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);
		}
	}
}
