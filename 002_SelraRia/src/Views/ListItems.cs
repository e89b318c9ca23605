using System;
using System.Collections.Generic;

namespace SelraRia.Views
{
    /// <summary>
    /// One row of any list the app shows. Title, Description and ImageURL are what a row displays;
    /// Extra1 to Extra9 carry whatever else the page needs back when the row is picked, and the
    /// named fields hold a beneficiary's details.
    /// </summary>
    public class ListItems
    {
        public string ID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string ImageURL { get; set; }
        public DateTime Date { get; set; }

        public string Extra1 { get; set; }
        public string Extra2 { get; set; }
        public string Extra3 { get; set; }
        public string Extra4 { get; set; }
        public string Extra5 { get; set; }
        public string Extra6 { get; set; }
        public string Extra7 { get; set; }
        public string Extra8 { get; set; }
        public string Extra9 { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string DateofBirth { get; set; }
        public string Nationality { get; set; }
        public string IdType { get; set; }
        public string IdNumber { get; set; }

        public string Address { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string PostalCode { get; set; }
        public string CountryID { get; set; }
        public string CountryIsoCode { get; set; }
        public string CountryName { get; set; }

        public string AccountNumber { get; set; }
        public string AccountType { get; set; }
        public string BranchNumber { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public string IFSC { get; set; }
        public string SortCode { get; set; }

        public string PayerId { get; set; }
        public string PayerName { get; set; }
        public string ServiceId { get; set; }
        public string ServiceName { get; set; }
    }

    /// <summary>
    /// A group of rows under one heading, for grouped lists.
    /// </summary>
    public class ListItemsList : List<ListItems>
    {
        public string Heading { get; set; }
    }
}
