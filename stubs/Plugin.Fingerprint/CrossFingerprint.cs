// Stand-in for Plugin.Fingerprint: no fingerprint sensor, so AuthenticateAsync answers not authenticated.
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        public static FingerprintImplementation Current { get; } = new FingerprintImplementation();
    }

    public class FingerprintImplementation
    {
        public Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration configuration)
        {
            return Task.FromResult(new FingerprintAuthenticationResult { Authenticated = false });
        }
    }
}

namespace Plugin.Fingerprint.Abstractions
{
    /// <summary>What the sensor's prompt would show; nothing is shown here.</summary>
    public class AuthenticationRequestConfiguration
    {
        /// <summary>
        /// The title and reason are dropped here, while the plugin's class keeps them as its Title
        /// and Reason properties for the prompt it shows.
        /// </summary>
        public AuthenticationRequestConfiguration(string title, string reason)
        {
        }

        public bool AllowAlternativeAuthentication { get; set; }
        public string CancelTitle { get; set; }
        public bool ConfirmationRequired { get; set; }
        public string FallbackTitle { get; set; }
        public AuthenticationHelpTexts HelpTexts { get; } = new AuthenticationHelpTexts();
    }

    public class AuthenticationHelpTexts
    {
        public string Dirty { get; set; }
        public string Insufficient { get; set; }
        public string MovedTooFast { get; set; }
        public string MovedTooSlow { get; set; }
        public string Partial { get; set; }
    }

    public class FingerprintAuthenticationResult
    {
        public bool Authenticated { get; set; }
    }
}
