// Stand-in for the postal web-stamp service (the contract wsws_soap_api_v3Port of Quanotra.SelleVex.WebStamp, 014),
// an outside server that is not to be had here. It keeps what the provider keeps in <data folder>/webstamp/: the users
// (users.txt, "application;user;password" lines), the catalogues (<list>.xml, or <list>.<language>.xml when there is
// one for the caller's language, each an XmlSerializer file of the part's own array type) and the orders placed
// (orders/<order id>.xml). Every call checks the identification; print data and receipts are PNGs of the order's text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;

namespace Quanotra.SelleVex.PostServices
{
	[ServiceBehavior (InstanceContextMode = InstanceContextMode.Single)]
	internal sealed class WebStampService : wsws_soap_api_v3Port
	{
		public WebStampService(string folder)
		{
			this.folder = Path.Combine (folder, "webstamp");
		}

		public get_categoriesResponse get_categories(get_categoriesRequest request) =>
			new get_categoriesResponse { get_categoriesResult = this.Read<wsws_category> (request.args.identification, "categories") };

		public get_productsResponse get_products(get_productsRequest request)
		{
			var args = request.args;
			var lists = this.Read<wsws_product_list> (args.identification, "product_lists").Where (x => x.customer_type.ToString () == args.customer_type.ToString ()).Select (x => x.number).ToList ();
			return new get_productsResponse
			{
				get_productsResult = this.Read<wsws_product> (args.identification, "products").Where (x => lists.Contains (x.product_list_number)
					&& (args.categories == null || args.categories.Contains (x.category_number))
					&& (args.product_lists == null || args.product_lists.Contains (x.product_list_number))
					&& (!args.post_product_numberSpecified || x.post_product_number == args.post_product_number)).ToArray (),
			};
		}

		public get_media_typesResponse get_media_types(get_media_typesRequest request) =>
			new get_media_typesResponse { get_media_typesResult = this.Read<wsws_media_type> (request.args.identification, "media_types").Where (x => request.args.categories == null || request.args.categories.Any (c => c.number == x.categories)).ToArray () };

		public get_mediasResponse get_medias(get_mediasRequest request) =>
			new get_mediasResponse { get_mediasResult = this.Read<wsws_media> (request.args.identification, "medias") };

		public get_zonesResponse get_zones(get_zonesRequest request) =>
			new get_zonesResponse { get_zonesResult = this.Zones (request.args) };

		// The countries of the zones that the categories' products go to.
		public get_countriesResponse get_countries(get_countriesRequest request)
		{
			var zones = this.Zones (request.args).Select (x => x.number).ToList ();
			return new get_countriesResponse { get_countriesResult = this.Read<wsws_country> (request.args.identification, "countries").Where (x => zones.Contains (x.zone)).ToArray () };
		}

		public get_pickup_placesResponse get_pickup_places(get_pickup_placesRequest request) =>
			new get_pickup_placesResponse { get_pickup_placesResult = this.Read<wsws_pickup_place> (request.args.identification, "pickup_places") };

		public get_pickup_sizesResponse get_pickup_sizes(get_pickup_sizesRequest request) =>
			new get_pickup_sizesResponse { get_pickup_sizesResult = this.Read<wsws_pickup_size> (request.args.identification, "pickup_sizes") };

		public get_pickup_datesResponse get_pickup_dates(get_pickup_datesRequest request) =>
			new get_pickup_datesResponse { get_pickup_datesResult = this.Read<wsws_pickup_date> (request.args.identification, "pickup_dates") };

		public get_product_listsResponse get_product_lists(get_product_listsRequest request) =>
			new get_product_listsResponse { get_product_listsResult = this.Read<wsws_product_list> (request.args.identification, "product_lists").Where (x => !request.args.customer_typeSpecified || x.customer_type.ToString () == request.args.customer_type.ToString ()).ToArray () };

		// The licences of a post product are in licenses.<post product number>.xml.
		public get_licensesResponse get_licenses(get_licensesRequest request) =>
			new get_licensesResponse { get_licensesResult = this.Read<wsws_license> (request.args.identification, request.args.post_product_number == 0 ? "licenses" : $"licenses.{request.args.post_product_number}") };

		public new_order_previewResponse new_order_preview(new_order_previewRequest request) =>
			new new_order_previewResponse { new_order_previewResult = this.Place (request.args, false) };

		public new_orderResponse new_order(new_orderRequest request) =>
			new new_orderResponse { new_orderResult = this.Place (request.args, true) };

		public copy_order_by_id_previewResponse copy_order_by_id_preview(copy_order_by_id_previewRequest request) =>
			new copy_order_by_id_previewResponse { copy_order_by_id_previewResult = this.Place (this.Copy (request.args), false) };

		public copy_order_by_idResponse copy_order_by_id(copy_order_by_idRequest request) =>
			new copy_order_by_idResponse { copy_order_by_idResult = this.Place (this.Copy (request.args), true) };

		// The order again, with only the stamp asked for when a stamp id is given.
		public previous_orderResponse previous_order(previous_orderRequest request)
		{
			var order = this.Load (request.args.identification, request.args.order_id).order;
			if (request.args.stamp_id != 0)
			{
				order.stamps = order.stamps.Where (x => x.stamp_id == request.args.stamp_id).ToArray ();
				if (order.stamps.Length == 0)
				{
					throw Fault ("UnknownStamp", $"Order {request.args.order_id} has no stamp {request.args.stamp_id}.");
				}
			}
			return new previous_orderResponse { previous_orderResult = order };
		}

		// Orders are printed at once here: an order's queue is the order itself, under its order id.
		public get_queueResponse get_queue(get_queueRequest request) =>
			new get_queueResponse { get_queueResult = this.Load (request.args.identification, request.args.queue_id).order };

		// Orders are placed through this web service only: the journals of the other sources are empty.
		public get_info_journalResponse get_info_journal(get_info_journalRequest request)
		{
			var args = request.args;
			var orders = args.sourceSpecified && args.source != get_info_journal_request_source.all && args.source != get_info_journal_request_source.webservice
				? Enumerable.Empty<WebStampOrder> ()
				: this.Orders (args.identification).Where (x => (!args.fromSpecified || x.date.Date >= args.from.Date) && (!args.toSpecified || x.date.Date <= args.to.Date));
			var journals = orders.Select (x => new wsws_journal { date = x.date, order_id = x.order.order_id, quantity = x.order.stamps.Length, price = x.order.item_price, total_price = x.order.price, valid_until = x.order.valid_until });
			return new get_info_journalResponse { get_info_journalResult = new wsws_information { journals = journals.ToArray (), messages = new wsws_message[0] } };
		}

		public get_info_receiptResponse get_info_receipt(get_info_receiptRequest request)
		{
			var args = request.args;
			var orders = this.Orders (args.identification).Where (x => (!args.fromSpecified || x.date.Date >= args.from.Date) && (!args.toSpecified || x.date.Date <= args.to.Date)
				&& (!args.order_idSpecified || x.order.order_id == args.order_id) && (!args.stamp_idSpecified || x.order.stamps.Any (s => s.stamp_id == args.stamp_id))).ToList ();
			if (orders.Count == 0)
			{
				throw Fault ("UnknownOrder", "No order matches.");
			}
			var lines = new[] { "Receipt" }.Concat (orders.SelectMany (x => x.text)).ToArray ();
			var receipt = Png (600, 20 * lines.Length + 10, lines);
			return new get_info_receiptResponse { get_info_receiptResult = new wsws_information { order_id = orders.Count == 1 ? orders[0].order.order_id : args.order_id, receipt = receipt, journals = new wsws_journal[0], messages = new wsws_message[0] } };
		}

		public get_info_delivery_receiptResponse get_info_delivery_receipt(get_info_delivery_receiptRequest request)
		{
			var stored = this.Load (request.args.identification, request.args.order_id);
			var lines = new[] { "Delivery receipt" }.Concat (stored.text).ToArray ();
			var receipt = Png (600, 20 * lines.Length + 10, lines);
			return new get_info_delivery_receiptResponse { get_info_delivery_receiptResult = new wsws_information { order_id = stored.order.order_id, delivery_receipt = receipt, journals = new wsws_journal[0], messages = new wsws_message[0] } };
		}

		// Not called by the library: registration and billing are not kept here.
		public register_userResponse register_user(register_userRequest request) => throw Fault ("NotOffered", "Users are registered in the data folder.");

		public get_info_billingResponse get_info_billing(get_info_billingRequest request) => throw Fault ("NotOffered", "No billing is kept.");

		// An order: quantity stamps of the product, priced with the additions that are not optional and add their
		// price, plus the order additions whose item range holds the quantity. A preview has order and stamp ids 0
		// and is not stored.
		private wsws_order Place(order_request request, bool store)
		{
			var identification = request.identification;
			var product = this.Read<wsws_product> (identification, "products").FirstOrDefault (x => x.number == request.product) ?? throw Fault ("UnknownProduct", $"No product {request.product}.");
			var category = this.Read<wsws_category> (identification, "categories").First (x => x.number == product.category_number);
			if (request.quantity < 1)
			{
				throw Fault ("Quantity", "The quantity must be at least 1.");
			}

			int orderId = 0, stampId = 0;
			if (store)
			{
				var all = this.Orders (null).ToList ();
				orderId = all.Select (x => x.order.order_id).DefaultIfEmpty ().Max () + 1;
				stampId = all.SelectMany (x => x.order.stamps).Select (x => x.stamp_id).DefaultIfEmpty ().Max () + 1;
			}
			var itemPrice = product.price + product.additions.Where (x => !x.optional && x.add_price).Sum (x => x.price);
			var orderAdditionPrice = product.order_additions.Where (x => request.quantity >= x.min_items && request.quantity <= x.max_items).Sum (x => x.price);
			var date = DateTime.Now;
			var order = new wsws_order
			{
				order_id = orderId,
				product_number = product.number,
				post_product_number = product.post_product_number,
				reference = request.reference,
				item_price = itemPrice,
				order_addition_price = orderAdditionPrice,
				price = itemPrice * request.quantity + orderAdditionPrice,
				valid_days = category.valid_days,
				valid_until = date.Date.AddDays (category.valid_days),
				messages = new wsws_message[0],
			};
			order.stamps = Enumerable.Range (0, request.quantity).Select (i =>
			{
				var id = store ? stampId + i : 0;
				var address = request.a_addresses?.ElementAtOrDefault (i);
				var recipient = address == null ? "" : $"{address.firstname} {address.lastname}, {address.zip} {address.city}";
				var price = FormattableString.Invariant ($"CHF {itemPrice:0.00}");
				return new wsws_stamp
				{
					stamp_id = id,
					reference = address?.reference ?? request.reference,
					image_width_mm = 50,
					image_height_mm = 25,
					image_width_px = 400,
					image_height_px = 200,
					print_data = Png (400, 200, product.name, price, $"No. {id}", recipient),
				};
			}).ToArray ();

			var text = new[]
			{
				(store ? $"Order {orderId}" : "Order preview") + $" of {date:yyyy-MM-dd}: {request.quantity} x {product.name}",
				FormattableString.Invariant ($"Price: CHF {order.price:0.00}, valid until {order.valid_until:yyyy-MM-dd}"),
				"Stamps: " + string.Join (", ", order.stamps.Select (x => x.stamp_id)),
			};
			order.print_data = Png (600, 20 * text.Length + 10, text);
			if (store)
			{
				request.identification = new wsws_identification { application = identification.application, userid = identification.userid };
				Directory.CreateDirectory (Path.Combine (this.folder, "orders"));
				using (var stream = File.Create (Path.Combine (this.folder, "orders", orderId + ".xml")))
				{
					new XmlSerializer (typeof (WebStampOrder)).Serialize (stream, new WebStampOrder { date = date, request = request, order = order, text = text });
				}
			}
			return order;
		}

		// The stored order's request again, by the caller, with the new pickup date when one is given.
		private order_request Copy(copy_order_request args)
		{
			var request = this.Load (args.identification, args.order_id).request;
			request.identification = args.identification;
			if (args.pickup_dateSpecified)
			{
				request.pickup_date = args.pickup_date;
				request.pickup_dateSpecified = true;
			}
			return request;
		}

		private wsws_zone[] Zones(categories_request args)
		{
			var zones = this.Read<wsws_zone> (args.identification, "zones");
			if (args.categories == null)
			{
				return zones;
			}
			var used = this.Read<wsws_product> (args.identification, "products").Where (x => args.categories.Any (c => c.number == x.category_number)).Select (x => x.zone).ToList ();
			return zones.Where (x => used.Contains (x.number)).ToArray ();
		}

		private WebStampOrder Load(wsws_identification identification, int orderId) =>
			this.Orders (identification).FirstOrDefault (x => x.order.order_id == orderId) ?? throw Fault ("UnknownOrder", $"No order {orderId}.");

		// The caller's orders (all of them for null).
		private IEnumerable<WebStampOrder> Orders(wsws_identification identification)
		{
			if (identification != null)
			{
				this.Check (identification);
			}
			var orders = Path.Combine (this.folder, "orders");
			var files = Directory.Exists (orders) ? Directory.GetFiles (orders, "*.xml") : new string[0];
			return files.Select (PostServicesServer.Deserialize<WebStampOrder>).Where (x => identification == null
				|| (x.request.identification.application == identification.application && x.request.identification.userid == identification.userid)).OrderBy (x => x.order.order_id);
		}

		private T[] Read<T>(wsws_identification identification, string list)
		{
			this.Check (identification);
			var file = Path.Combine (this.folder, $"{list}.{identification.language}.xml");
			file = File.Exists (file) ? file : Path.Combine (this.folder, list + ".xml");
			return File.Exists (file) ? PostServicesServer.Deserialize<T[]> (file) : throw Fault ("UnknownList", $"No list {list}.");
		}

		// A known application and user, with the SHA-1 of the user's password.
		private void Check(wsws_identification identification)
		{
			var password = identification.encryption_type == wsws_identification_encryption_type.sha1 ? identification.password?.ToLowerInvariant () : null;
			var users = File.ReadAllLines (Path.Combine (this.folder, "users.txt")).Select (x => x.Split (';'));
			if (!users.Any (x => x.Length == 3 && x[0] == identification.application && x[1] == identification.userid && Sha1 (x[2]) == password))
			{
				throw Fault ("Identification", "Unknown application, user or password.");
			}
		}

		private static string Sha1(string text)
		{
			using (var sha1 = SHA1.Create ())
			{
				return string.Concat (sha1.ComputeHash (Encoding.UTF8.GetBytes (text)).Select (x => x.ToString ("x2")));
			}
		}

		private static byte[] Png(int width, int height, params string[] lines)
		{
			using (var bitmap = new Bitmap (width, height))
			using (var font = new Font (FontFamily.GenericSansSerif, 10))
			using (var stream = new MemoryStream ())
			{
				using (var graphics = Graphics.FromImage (bitmap))
				{
					graphics.Clear (Color.White);
					for (int i = 0; i < lines.Length; i++)
					{
						graphics.DrawString (lines[i], font, Brushes.Black, 5, 5 + 20 * i);
					}
				}
				bitmap.Save (stream, ImageFormat.Png);
				return stream.ToArray ();
			}
		}

		// The service's numeric fault codes can't pass Mono's fault writer: codes are names here.
		private static FaultException Fault(string code, string text) => new FaultException (new FaultReason (text), new FaultCode (code));

		private readonly string folder;
	}

	// An order as kept in orders/: the request (identification without password), the answer, and its text.
	[XmlRoot ("order")]
	public sealed class WebStampOrder
	{
		public DateTime date;
		public order_request request;
		public wsws_order order;
		public string[] text;
	}
}
