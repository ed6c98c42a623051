/*
 * Translates this library's public enums into the generated service enums, and one service enum
 * back. Each mapper switches on its input and falls back to a fixed value for anything not
 * matched, so an unlisted or cast-in value never throws. The fallback differs from method to
 * method and is not always the first member. Callers such as OrderRequest.ToServiceOrderRequest
 * use these mappers while building service requests.
 */
namespace Quanotra.SelleVex.WebStamp
{
	internal static class Extensions
	{
		/// <summary>
		/// The four named sources map by name, and any other value falls back to all, so an unknown
		/// source widens the query instead of failing.
		/// </summary>
		internal static SelleVexWebStamp.get_info_journal_request_source ToServiceSource(this InfoJournalSource source)
		{
			switch(source)
			{
				case InfoJournalSource.Webservice:
					return (SelleVexWebStamp.get_info_journal_request_source.webservice);
				case InfoJournalSource.GUI:
					return (SelleVexWebStamp.get_info_journal_request_source.gui);
				case InfoJournalSource.Business:
					return (SelleVexWebStamp.get_info_journal_request_source.business);
				case InfoJournalSource.All:
					return (SelleVexWebStamp.get_info_journal_request_source.all);
			}
			return (SelleVexWebStamp.get_info_journal_request_source.all);
		}

		/// <summary>
		/// Only DE and IT are matched here, so every other value yields fr.
		/// </summary>
		internal static SelleVexWebStamp.wsws_address_pobox_lang ToServiceLanguage(this POBoxLanguage lang)
		{
			switch(lang)
			{
				case POBoxLanguage.DE:
					return (SelleVexWebStamp.wsws_address_pobox_lang.de);
				case POBoxLanguage.IT:
					return (SelleVexWebStamp.wsws_address_pobox_lang.it);
			}
			return (SelleVexWebStamp.wsws_address_pobox_lang.fr);
		}

		/// <summary>
		/// FrankingZone maps to Item1 and AddressZone to Item2. Any other value also yields Item2,
		/// so the address zone is the effective default.
		/// </summary>
		internal static SelleVexWebStamp.order_request_print_zone ToServicePrintZone(this PrintZone zone)
		{
			switch(zone)
			{
				case PrintZone.FrankingZone:
					return (SelleVexWebStamp.order_request_print_zone.Item1);
				case PrintZone.AddressZone:
					return (SelleVexWebStamp.order_request_print_zone.Item2);
			}
			return (SelleVexWebStamp.order_request_print_zone.Item2);
		}

		/// <summary>
		/// Values other than url and xml fall back to xml.
		/// </summary>
		internal static SelleVexWebStamp.get_info_journal_request_output ToServiceOutput(this InfoJournalOutput output)
		{
			switch (output)
			{
				case InfoJournalOutput.url:
					return (SelleVexWebStamp.get_info_journal_request_output.url);
				case InfoJournalOutput.xml:
					return (SelleVexWebStamp.get_info_journal_request_output.xml);
			}
			return (SelleVexWebStamp.get_info_journal_request_output.xml);
		}

		/// <summary>
		/// Uses a default branch rather than a trailing return, but behaves the same way: DE and IT
		/// map by name and everything else becomes fr.
		/// </summary>
		internal static SelleVexWebStamp.wsws_identification_language ToServiceLanguage(this ServiceLanguage lang)
		{
			switch (lang)
			{
				case ServiceLanguage.DE:
					return (SelleVexWebStamp.wsws_identification_language.de);
				case ServiceLanguage.IT:
					return (SelleVexWebStamp.wsws_identification_language.it);
				default:
					return (SelleVexWebStamp.wsws_identification_language.fr);
			}
		}

		/// <summary>
		/// Only png, gif and bmp are matched. Every other value, whatever its name, yields pdf.
		/// </summary>
		internal static SelleVexWebStamp.order_request_file_type ToServiceFileType(this FileType type)
		{
			switch(type)
			{
				case FileType.png:
					return (SelleVexWebStamp.order_request_file_type.png);
				case FileType.gif:
					return (SelleVexWebStamp.order_request_file_type.gif);
				case FileType.bmp:
					return (SelleVexWebStamp.order_request_file_type.bmp);
			}
			return (SelleVexWebStamp.order_request_file_type.pdf);
		}

		/// <summary>
		/// Only PostBank is matched, so any other transaction type is sent as esr.
		/// </summary>
		internal static SelleVexWebStamp.wsws_cash_on_delivery_transaction_type ToServiceTransactionType(this TransactionType type)
		{
			switch (type)
			{
				case TransactionType.PostBank:
					return (SelleVexWebStamp.wsws_cash_on_delivery_transaction_type.post_bank);
			}
			return (SelleVexWebStamp.wsws_cash_on_delivery_transaction_type.esr);
		}

		/// <summary>
		/// Business maps to gk and everything else to pk. A separate method is needed because the
		/// product-lists request uses its own generated enum type, distinct from the products
		/// request one.
		/// </summary>
		internal static SelleVexWebStamp.get_product_lists_request_customer_type ToServiceListCustomerType(this CustomerType type)
		{
			switch (type)
			{
				case CustomerType.Business:
					return (SelleVexWebStamp.get_product_lists_request_customer_type.gk);
			}
			return (SelleVexWebStamp.get_product_lists_request_customer_type.pk);
		}

		internal static SelleVexWebStamp.get_products_request_customer_type ToServiceCustomerType(this CustomerType type)
		{
			switch (type)
			{
				case CustomerType.Business:
					return (SelleVexWebStamp.get_products_request_customer_type.gk);
			}
			return (SelleVexWebStamp.get_products_request_customer_type.pk);
		}
		
		/// <summary>
		/// Reverse of the two mappers above: gk becomes Business, and any other service value
		/// becomes Private.
		/// </summary>
		internal static CustomerType FromServiceCustomerType(this SelleVexWebStamp.wsws_product_list_customer_type type)
		{
			switch (type)
			{
				case SelleVexWebStamp.wsws_product_list_customer_type.gk:
					return (CustomerType.Business);
			}
			return (CustomerType.Private);
		}
	}
}
