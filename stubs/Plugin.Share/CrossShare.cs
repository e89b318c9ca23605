// Stand-in for Plugin.Share: Share records each message in CrossShare.Shared (as if the share sheet took it) and answers true.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Share.Abstractions;

namespace Plugin.Share
{
    public static class CrossShare
    {
        /// <summary>Every message shared, in order.</summary>
        public static readonly List<ShareMessage> Shared = new List<ShareMessage>();

        public static ShareImplementation Current { get; } = new ShareImplementation();
    }

    public class ShareImplementation
    {
        public Task<bool> Share(ShareMessage message, ShareOptions options = null)
        {
            lock (CrossShare.Shared)
                CrossShare.Shared.Add(message);
            return Task.FromResult(true);
        }
    }
}

namespace Plugin.Share.Abstractions
{
    public class ShareMessage
    {
        public string Title { get; set; }
        public string Text { get; set; }
    }

    /// <summary>No option is set by the app.</summary>
    public class ShareOptions
    {
    }
}
