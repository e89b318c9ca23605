// Stand-in for Plugin.Fingerprint: no fingerprint sensor, so AuthenticateAsync answers not authenticated unless a test sets CrossFingerprint.NextAuthenticated.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        /// <summary>Answer of the next AuthenticateAsync (true = the finger is accepted); taken once, then back to false.</summary>
        public static bool NextAuthenticated { get; set; }

        /// <summary>Every request the app made, in order.</summary>
        public static readonly List<AuthenticationRequestConfiguration> Requests = new List<AuthenticationRequestConfiguration>();

        public static FingerprintImplementation Current { get; } = new FingerprintImplementation();
    }

    public class FingerprintImplementation
    {
        public Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration configuration)
        {
            bool authenticated;
            lock (CrossFingerprint.Requests)
            {
                CrossFingerprint.Requests.Add(configuration);
                authenticated = CrossFingerprint.NextAuthenticated;
                CrossFingerprint.NextAuthenticated = false;
            }
            return Task.FromResult(new FingerprintAuthenticationResult { Authenticated = authenticated });
        }
    }
}

namespace Plugin.Fingerprint.Abstractions
{
    public class AuthenticationRequestConfiguration
    {
        public AuthenticationRequestConfiguration(string title, string reason)
        {
            Title = title;
            Reason = reason;
        }

        public string Title { get; }
        public string Reason { get; }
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
