/*
 * Tests product detection on Linux by writing a license file under the fixed folder
 * /opt/cresusmch, so the process needs write access there and the folder must not exist when a
 * test starts. InstalledMch writes the license text and returns the single Mch product found, or
 * null; each test removes the folder in finally.
 */
using System.IO;
using System.Linq;
using Quanotra.Cid;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	public class CidTests
	{
		// On Linux a product counts as installed when its license file exists.
		private const string Folder = "/opt/cresusmch";
		private const string License = Folder + "/etc/license.gala";

		private static CresusProduct InstalledMch(string license)
		{
			Directory.CreateDirectory (Path.GetDirectoryName (License));
			File.WriteAllText (License, license);
			// SingleOrDefault throws if more than one Mch product is found.
			return CresusProduct.GetInstalledProducts ().SingleOrDefault (x => x.Kind == CresusProductKind.Mch);
		}

		[Fact]
		public void InstalledProductsListReadsTheLicenseFile()
		{
			Assert.False (Directory.Exists (Folder));
			Assert.DoesNotContain (CresusProduct.GetInstalledProducts (), x => x.Kind == CresusProductKind.Mch);
			try
			{
				var product = InstalledMch ("name: Quanotra\nlicensenumber: 23123-456789-0000-000000\n");
				Assert.Equal ("23123-456789-0000-000000", product.LicenseId);
				// The kind is worked out from the license id alone.
				Assert.Equal (CresusProductKind.Mch, CresusProduct.GetProductKind (product.LicenseId));
				Assert.Null (product.Version);
			}
			finally
			{
				Directory.Delete (Folder, true);
			}
		}

		[Fact]
		public void LicenseIdFallsBackWhenTheLicenseIsEmptyOrUnreadable()
		{
			try
			{
				// An empty license number gives the placeholder 23000-000000-0000-000000, which
				// still counts as Mch; a file without the key, or with no colon after it, gives
				// null.
				var placeholder = InstalledMch ("licensenumber:\n").LicenseId;
				Assert.Equal ("23000-000000-0000-000000", placeholder);
				Assert.Equal (CresusProductKind.Mch, CresusProduct.GetProductKind (placeholder));
				Assert.Null (InstalledMch ("name: Quanotra\n").LicenseId);
				Assert.Null (InstalledMch ("licensenumber 23123\n").LicenseId);
			}
			finally
			{
				Directory.Delete (Folder, true);
			}
			// Ids starting 25000 give PE; "2900" and "29000-000000" give None.
			Assert.Equal (CresusProductKind.PE, CresusProduct.GetProductKind ("25000-000000-0000-000000"));
			Assert.Equal (CresusProductKind.None, CresusProduct.GetProductKind ("2900"));
			Assert.Equal (CresusProductKind.None, CresusProduct.GetProductKind ("29000-000000"));
		}
	}
}
