// Stand-in for Xamarin.Essentials' contact picker: PickContactAsync answers the next contact queued in Contacts.Picked (none or null = cancelled).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Contacts
    {
        /// <summary>Contacts the user will pick, in order; a null entry or an empty queue means the user backed out.</summary>
        public static readonly Queue<Contact> Picked = new Queue<Contact>();

        public static Task<Contact> PickContactAsync()
        {
            lock (Picked)
                return Task.FromResult(Picked.Count > 0 ? Picked.Dequeue() : null);
        }
    }

    public class Contact
    {
        string displayName;

        public string Id { get; set; }
        public string NamePrefix { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string FamilyName { get; set; }
        public string NameSuffix { get; set; }
        public List<ContactPhone> Phones { get; set; } = new List<ContactPhone>();
        public List<ContactEmail> Emails { get; set; } = new List<ContactEmail>();

        /// <summary>The name as set, else the name parts joined with spaces.</summary>
        public string DisplayName
        {
            get
            {
                return displayName ?? string.Join(" ", new[] { NamePrefix, GivenName, MiddleName, FamilyName, NameSuffix }.Where(s => !string.IsNullOrWhiteSpace(s)));
            }
            set { displayName = value; }
        }
    }

    public class ContactPhone
    {
        public ContactPhone(string phoneNumber)
        {
            PhoneNumber = phoneNumber;
        }

        public string PhoneNumber { get; }
    }

    public class ContactEmail
    {
        public ContactEmail(string emailAddress)
        {
            EmailAddress = emailAddress;
        }

        public string EmailAddress { get; }
    }
}
