namespace SelraRia.DataModel
{
    /// <summary>
    /// Another app user found by a QR code or a lookup, as the API describes them.
    /// </summary>
    public class MyFriend
    {
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string Country { get; set; }
        public string UserType { get; set; }
        public string ProfilePicture { get; set; }
        public string VerificationLevel { get; set; }
    }
}
