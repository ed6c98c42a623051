/*
 * Holds a postal address on the client side and turns it into the web service's wsws_address
 * record. Most properties are plain auto-properties that ToServiceAddress copies field by field.
 * The three P.O. box properties write to backing fields instead and raise a shared poBoxSpecified
 * flag, which decides whether the P.O. box group is copied at all. ToServiceAddresses applies the
 * same conversion to a whole sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;

namespace Quanotra.SelleVex.WebStamp
{
    public class Address
    {
        public string Organization
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public string FirstName
        {
            get;
            set;
        }

        public string LastName
        {
            get;
            set;
        }

        public string Addition
        {
            get;
            set;
        }

        public string Street
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this, POBoxLang or POBoxNumber marks the whole P.O. box group as specified, even
        /// when the value set is null or empty; nothing in this class clears the flag again.
        /// </summary>
        public string POBox
        {
            get
            {
                return this.poBox;
            }
            set
            {
                this.poBox = value;
                this.poBoxSpecified = true;
            }
        }

        public POBoxLanguage POBoxLang
        {
            get
            {
                return this.poBoxLang;
            }
            set
            {
                this.poBoxLang = value;
                this.poBoxSpecified = true;
            }
        }

        public string POBoxNumber
        {
            get
            {
                return this.poBoxNumber;
            }
            set
            {
                this.poBoxNumber = value;
                this.poBoxSpecified = true;
            }
        }

        public string ZIP
        {
            get;
            set;
        }

        public string City
        {
            get;
            set;
        }

        public string Country
        {
            get;
            set;
        }

        public string Reference
        {
            get;
            set;
        }

        public string ContactPerson
        {
            get;
            set;
        }

        public string ContactPhone
        {
            get;
            set;
        }

        public string ContactMobile
        {
            get;
            set;
        }

        public string ContactEmail
        {
            get;
            set;
        }

        public int PickupSize
        {
            get;
            set;
        }

        public string CompanyAddition
        {
            get;
            set;
        }

        public float CashOnDeliveryAmount
        {
            get;
            set;
        }

        public string CashOnDeliveryESR
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a new service record on each call. CashOnDeliveryAmount and PickupSize have no
        /// specified flag, so they go over as 0 when never set.
        /// </summary>
        public wsws_address ToServiceAddress()
        {
            var result = new wsws_address
            {
                addition = this.Addition,
                cash_on_delivery_amount = this.CashOnDeliveryAmount,
                cash_on_delivery_esr = this.CashOnDeliveryESR,
                city = this.City,
                company_addition = this.CompanyAddition,
                contact_email = this.ContactEmail,
                contact_mobile = this.ContactMobile,
                contact_person = this.ContactPerson,
                contact_phone = this.ContactPhone,
                country = this.Country,
                firstname = this.FirstName,
                lastname = this.LastName,
                organization = this.Organization,
                pickup_size = this.PickupSize,
                reference = this.Reference,
                street = this.Street,
                title = this.Title,
                zip = this.ZIP
            };

            // The P.O. box fields travel as a group: if only POBoxNumber was set, pobox is still
            // written as null and pobox_lang as the conversion of POBoxLanguage's default value.
            if (this.poBoxSpecified)
            {
                result.pobox = this.POBox;
                result.pobox_lang = this.POBoxLang.ToServiceLanguage();
                // The service record's paired flag is raised here to mark the language as present;
                // it stays false when no P.O. box property was ever assigned.
                result.pobox_langSpecified = true;
                result.pobox_nr = this.POBoxNumber;
            }

            return result;
        }

        /// <summary>
        /// Returns null for a null sequence and an empty array for an empty one; otherwise converts
        /// each address in order and materializes the result immediately.
        /// </summary>
        public static wsws_address[] ToServiceAddresses(IEnumerable<Address> addresses)
        {
            if (addresses == null)
            {
                return null;
            }
            return (from a in addresses select a.ToServiceAddress()).ToArray();
        }

        /// <summary>
        /// Shared by the three P.O. box setters and read only by ToServiceAddress.
        /// </summary>
        bool poBoxSpecified;
        string poBox;
        POBoxLanguage poBoxLang;
        string poBoxNumber;
    }
}
