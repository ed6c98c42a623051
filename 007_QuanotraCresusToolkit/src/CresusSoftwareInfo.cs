using System;

namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// Plain data holder describing one installed module; every property is a settable field with
	/// no validation, so any value may be null.
	/// </summary>
	public class CresusSoftwareInfo
	{
		public CresusSoftwareInfo()
		{
		}

		#region Properties
		/// <summary>
		/// Indique le software spécifié
		/// </summary>
		public CresusSoftware Software
		{
			get
			{
				return this.software;
			}
			set
			{
				this.software = value;
			}
		}

		/// <summary>
		/// Indique le répertoire de base
		/// </summary>
		public string InstallDirectoryPath
		{
			get
			{
				return this.baseDirectoryPath;
			}
			set
			{
				this.baseDirectoryPath = value;
			}
		}

		/// <summary>
		/// Indique le répertoire des documents
		/// </summary>
		public string DocumentDirectoryPath
		{
			get
			{
				return this.documentDirectoryPath;
			}
			set
			{
				this.documentDirectoryPath = value;
			}
		}

		/// <summary>
		/// Indique le chemin complet de l'EXE
		/// </summary>
		public string ExePath
		{
			get
			{
				return this.exePath;
			}
			set
			{
				this.exePath = value;
			}
		}

		/// <summary>
		/// Version du module
		/// </summary>
		public string Version
		{
			get
			{
				return this.version;
			}
			set
			{
				this.version = value;
			}
		}

		/// <summary>
		///  ID du module
		/// </summary>
		public string InstallID
		{
			get
			{
				return this.installID;
			}
			set
			{
				this.installID = value;
			}
		}

		/// <summary>
		/// Code d'activation pour les secteurs EDU
		/// </summary>
		public string EduCode
		{
			get
			{
				return this.eduCode;
			}
			set
			{
				this.eduCode = value;
			}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Vérifie si le chemin de l'EXE existe
		/// </summary>
		public bool CheckForValidExePath()
		{
			// A null or empty path is reported as invalid without touching the file system.
			if (string.IsNullOrEmpty(this.ExePath))
			{
				return false;
			}

			// Only checks existence at call time; the file may vanish before it is launched.
			if (System.IO.File.Exists(this.ExePath))
			{
				return true;
			}
			return false;
		}
		#endregion


		#region Private Fields
		private CresusSoftware software;
		private string baseDirectoryPath;
		private string documentDirectoryPath;
		private string exePath;
		private string version;
		private string installID;
		private string eduCode;
		#endregion
	}
}
