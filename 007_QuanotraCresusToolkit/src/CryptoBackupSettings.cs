using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Quanotra.CresusToolkit.Internal;

namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// Slot list is read once from the registry at construction; later changes in the registry are
	/// not seen.
	/// </summary>
	public sealed class CryptoBackupSettings
	{
		private const string regPath = @"HKCU\SOFTWARE\Quanotra\EpBackup\CryptoBackup";
		private readonly string[] slots;

		public CryptoBackupSettings()
		{
			// A missing SlotNum value means zero slots, so IsConfigured is false; a non-numeric
			// value makes int.Parse throw.
			var slotNumString = Win32Registry.ReadStringValue (CryptoBackupSettings.regPath, "SlotNum") ?? "0";
			var slotNum = int.Parse (slotNumString, NumberStyles.Integer, CultureInfo.InvariantCulture);
			var slots = new string[slotNum];
			for (int i = 0; i < slotNum; i++)
			{
				// Registry value names are 1-based: slot index 0 is stored as FileSlot1.
				var name = string.Format (CultureInfo.InvariantCulture, "FileSlot{0}", i + 1);
				var value = Win32Registry.ReadStringValue (CryptoBackupSettings.regPath, name);
				// A missing FileSlotN value leaves null here, which FindSlotIndex treats as a free
				// slot.
				slots[i] = value;
			}
			this.slots = slots;
		}

		/// <summary>
		/// Obtient une valeur indiquant si l'utilitaire est correctement configuré, c'est-à-dire
		/// s'il dispose d'au moins un slot.
		/// </summary>
		public bool IsConfigured
		{
			get
			{
				return this.slots.Length > 0;
			}
		}

		/// <summary>
		/// Obtient la liste des chemins acceptés par l'utilitaire.
		/// </summary>
		public IEnumerable<string> Slots
		{
			get
			{
				return this.slots;
			}
		}

		/// <summary>
		/// Obtient le nombre de slots (sélectionnés ou non).
		/// </summary>
		public int SlotCount
		{
			get
			{
				return this.slots.Length;
			}
		}

		/// <summary>
		/// Obtient le chemin de l'exécutable. Le chemin est lu à partir du registre système (HKLM/Software/Quanotra/CryptoBackup).
		/// </summary>
		public string ExecutablePath
		{
			get
			{
				const string regPath = @"HKLM\SOFTWARE\Quanotra\CryptoBackup";
				// Falls back to the copy beside the executable; the result is null when neither
				// exists.
				return Win32Registry.ReadStringValue (regPath, "Path") ?? DefaultExecutablePath;
			}
		}

		private static string DefaultExecutablePath
		{
			get
			{
				var dir = CresusEnvironment.GetExecutableDirectory ();
				var path = Path.Combine (dir, "CryptoBackup.exe");
				if (File.Exists (path))
				{
					return path;
				}
				return null;
			}
		}

		/// <summary>
		/// Trouve l'indice du slot demandé, ou à défaut celui du premier slot libre.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>Indice trouvé, -1 si aucun slot trouvé.</returns>
		public int FindSlotIndex(string path)
		{
			// Stored slots are lower-cased by SelectSlot, so the lookup lower-cases too; a null
			// path throws here.
			path = path.ToLowerInvariant ();
			for (int i = 0; i < this.slots.Length; i++)
			{
				if (this.slots[i] == path)
				{
					return i;
				}
			}

			// Only reached when no exact match exists; an exact match always wins over the first
			// free slot.
			for (int i = 0; i < this.slots.Length; i++)
			{
				if (string.IsNullOrEmpty (this.slots[i]))
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Select a path for EpBackup.
		/// </summary>
		/// <param name="index">Slot index to set (already checked with FindSlotIndex).</param>
		/// <param name="path">Path to select.</param>
		public void SelectSlot(int index, string path)
		{
			path = path.ToLowerInvariant ();

			// Updates the cached copy even if the registry write below returns false.
			this.slots[index] = path;

			var name = string.Format (CultureInfo.InvariantCulture, "FileSlot{0}", index + 1);
			Win32Registry.WriteStringValue (CryptoBackupSettings.regPath, name, path);
		}
	}
}
