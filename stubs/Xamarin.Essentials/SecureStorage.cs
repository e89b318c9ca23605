// Stand-in for Xamarin.Essentials.SecureStorage: the same key-value store as Plugin.SecureStorage's CrossSecureStorage.Current.
using System.Threading.Tasks;
using Plugin.SecureStorage;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Forwards calls to CrossSecureStorage.Current, returning already finished tasks.
    /// </summary>
    public static class SecureStorage
    {
        public static Task<string> GetAsync(string key)
        {
            return Task.FromResult(CrossSecureStorage.Current.GetValue(key));
        }

        public static Task SetAsync(string key, string value)
        {
            CrossSecureStorage.Current.SetValue(key, value);
            return Task.CompletedTask;
        }
    }
}
