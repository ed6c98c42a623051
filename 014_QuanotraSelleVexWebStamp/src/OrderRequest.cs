/*
 * Collects the settings of a stamp order and turns them into the generated order_request. The
 * image comes either from a file, which is re-encoded in the requested format, or from raw bytes,
 * and it is kept privately until conversion. ToServiceOrderRequest converts enums through the
 * extension mappers and addresses through Address. Optional nested objects become null when they
 * are not set.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
	public class OrderRequest
	{
		public int ProductId
		{
			get; set;
		}

		public bool Single
		{
			get; set;
		}

		public FileType FileType
		{
			get;
			set;
		}

		public PrintZone PrintZone
		{
			get; set;
		}

		public int Media
		{
			get; set;
		}

		public int Quantity
		{
			get; set;
		}

		public IEnumerable<Address> Addresses
		{
			get; set;
		}

		public Address Sender
		{
			get; set;
		}

		public int MediaStartPos
		{
			get; set;
		}

		public bool PostProduct
		{
			get; set;
		}

		public string Reference
		{
			get; set;
		}

		public string OrderComment
		{
			get; set;
		}

		public int PickupPlace
		{
			get; set;
		}

		public DateTime PickupDate
		{
			get; set;
		}

		public Address PickupAddress
		{
			get; set;
		}

		public string LicenceNumber
		{
			get; set;
		}

		public CashOnDelivery CashOnDelivery
		{
			get; set;
		}

		public string StatusAlertDestination
		{
			get; set;
		}

		/// <summary>
		/// If the file cannot be read or encoded, the exception reaches the caller and any image
		/// set before is kept. The loaded image is disposed once it has been encoded.
		/// </summary>
		public void SetImage(string path, System.Drawing.Imaging.ImageFormat format)
		{
			// Loading and then saving to memory re-encodes the file. For example, a JPEG file
			// saved with ImageFormat.Png yields PNG bytes.
			using (var image = System.Drawing.Image.FromFile(path))
			using (MemoryStream ms = new MemoryStream())
			{
				image.Save(ms, format);
				this.image = ms.ToArray();
			}
		}

		public void SetImage(byte[] bytes)
		{
			// The array is stored by reference, so later changes the caller makes to it appear in
			// the next built request.
			this.image = bytes;
		}

		/// <summary>
		/// Media, start position, pickup place and date, the post-product flag, print zone and
		/// quantity are always flagged as specified, so their values are sent even if never set.
		/// For example, an unset Quantity goes out as 0 and an unset PickupDate as
		/// DateTime.MinValue. Sender, PickupAddress and CashOnDelivery are converted only when
		/// non-null.
		/// </summary>
		public SelleVexWebStamp.order_request ToServiceOrderRequest()
		{
			return new SelleVexWebStamp.order_request()
			{
				a_addresses = Address.ToServiceAddresses(this.Addresses),
				cash_on_delivery_info = this.CashOnDelivery == null ? null : this.CashOnDelivery.ToServiceCashOnDelivery(),
				file_type = this.FileType.ToServiceFileType(),
				image = this.image,
				license_number = this.LicenceNumber,
				media = this.Media,
				mediaSpecified = true,
				media_startpos = this.MediaStartPos,
				media_startposSpecified = true,
				order_comment = this.OrderComment,
				pickup_address = this.PickupAddress == null ? null : this.PickupAddress.ToServiceAddress(),
				pickup_date = this.PickupDate,
				pickup_dateSpecified = true,
				pickup_place = this.PickupPlace,
				pickup_placeSpecified = true,
				post_product = this.PostProduct,
				post_productSpecified = true,
				print_zone = this.PrintZone.ToServicePrintZone(),
				print_zoneSpecified = true,
				product = this.ProductId,
				quantity = this.Quantity,
				quantitySpecified = true,
				reference = this.Reference,
				sender = this.Sender == null ? null : this.Sender.ToServiceAddress(),
				single = this.Single,
				status_alert_destination = this.StatusAlertDestination
			};
		}

		/// <summary>
		/// Encoded image bytes from either SetImage overload. The field stays null until one of
		/// them is called, and a null value is passed into the request as is.
		/// </summary>
		byte[] image;
	}
}
