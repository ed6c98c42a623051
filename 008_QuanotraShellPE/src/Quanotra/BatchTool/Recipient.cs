/*
 * Builds MAPI recipient descriptors for native mail calls. Recipient holds an address, an optional
 * display name and a recipient type (To by default), and converts itself into one descriptor.
 * RecipientCollection stores recipients and, through InteropRecipientCollection, lays their
 * descriptors back to back in one unmanaged block. Native code receives the block's Handle, and
 * Dispose must be called afterwards to release the marshalled strings and the block.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Quanotra.BatchTool
{
	/// <summary>
	/// Summary description for Recipient.
	/// </summary>
	public class Recipient
	{
		public Recipient(string address)
		{
			this.Address = address;
		}
		public Recipient(string address, string displayName)
		{
			this.Address = address; 
			this.DisplayName = displayName;
		}
		public Recipient(string address, MapiMailMessage.RecipientType recipientType)
		{
			this.Address = address;
			this.RecipientType = recipientType;
		}
		public Recipient(string address, string displayName, MapiMailMessage.RecipientType recipientType)
		{
			this.Address = address;
			this.DisplayName = displayName;
			this.RecipientType = recipientType;
		}

		public string Address = null;

		public string DisplayName = null;

		public MapiMailMessage.RecipientType RecipientType = MapiMailMessage.RecipientType.To;

		internal MapiMailMessage.MAPIHelperInterop.MapiRecipDesc GetInteropRepresentation() 
		{
			MapiMailMessage.MAPIHelperInterop.MapiRecipDesc interop = new MapiMailMessage.MAPIHelperInterop.MapiRecipDesc();

			// With no display name the address is sent as the name and Address stays null; with a
			// display name both are set.
			if (this.DisplayName == null) 
			{
				interop.Name = this.Address;
			} 
			else 
			{
				interop.Name = this.DisplayName;
				interop.Address = this.Address;
			}

			// The enum's numeric value is passed as the MAPI recipient class.
			interop.RecipientClass = (int)this.RecipientType;

			return interop;
		}
	}

	public class RecipientCollection : CollectionBase
	{
		public void Add(Recipient value) 
		{
			this.List.Add(value);
		}
		public void Add(string address) 
		{
			this.Add(new Recipient(address));
		}
		public void Add(string address, string displayName) 
		{
			this.Add(new Recipient(address, displayName));
		}
		public void Add(string address, MapiMailMessage.RecipientType recipientType) 
		{
			this.Add(new Recipient(address, recipientType));
		}
		public void Add(string address, string displayName, MapiMailMessage.RecipientType recipientType) 
		{
			this.Add(new Recipient(address, displayName, recipientType));
		}

		public Recipient this[int index]
		{
			get 
			{
				return (Recipient)this.List[index]; 
			} 
		}

		internal InteropRecipientCollection GetInteropRepresentation()
		{
			return new InteropRecipientCollection(this);
		}

		/// <summary>
		/// Being a struct, every copy holds the same handle, but Dispose zeroes only the copy it is
		/// called on.
		/// </summary>
		internal struct InteropRecipientCollection : IDisposable
		{
			public InteropRecipientCollection(RecipientCollection outer)
			{
				_count = outer.Count;
				
				// An empty collection allocates nothing; Handle is IntPtr.Zero and Dispose does
				// nothing.
				if (_count == 0) 
				{
					_handle = IntPtr.Zero;
				}
				else 
				{
					// The block holds one descriptor per recipient: for 3 recipients it is 3 *
					// size bytes, with the second at offset size.
					int size = Marshal.SizeOf(typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc));

					// allocate enough room to hold all recipients
					_handle = Marshal.AllocHGlobal(_count * size);

					// Pointer arithmetic is done on a long and moves the pointer forward by size
					// bytes for each recipient.
					long ptr = (long)_handle;

					// place all interop recipients into the allocated buffer
					foreach (Recipient native in outer)
					{
						MapiMailMessage.MAPIHelperInterop.MapiRecipDesc interop = native.GetInteropRepresentation();
						// false because the memory is freshly allocated and holds no earlier
						// structure to free.
						Marshal.StructureToPtr(interop, (IntPtr)ptr, false);

						ptr += size;
					}
				}
			}

			public IntPtr Handle
			{
				get { return _handle; }
			}

			public void Dispose()
			{
				if (_handle != IntPtr.Zero) 
				{
					Type type = typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc);

					int size = Marshal.SizeOf(type);

					long ptr = (long)_handle;

					for (int x = 0; x < _count; x++)
					{
						// Frees the strings that StructureToPtr marshalled into each descriptor
						// before the block itself is released.
						Marshal.DestroyStructure((IntPtr)ptr, type);
						
						ptr += size;
					}

					Marshal.FreeHGlobal(_handle);

					// Resetting makes a second Dispose on this copy a no-op.
					_handle = IntPtr.Zero;
					_count  = 0;
				}
			}

			private IntPtr _handle;
			private int _count;
		}
	}	
}
