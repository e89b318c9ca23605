namespace SelraRia.DataModel
{
    /// <summary>
    /// What the sign-up form collects before the PIN is chosen and the account is created.
    /// </summary>
    public class SignupStartInput
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string DateofBirth { get; set; }
        public string CountryCode { get; set; }
        public string CountryPhoneCode { get; set; }
        public string PhoneNumber { get; set; }
        public string FriendReferralCode { get; set; }
        public string PIN { get; set; }
    }
}
