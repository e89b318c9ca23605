// Stand-in for Xamarin.Essentials' PhoneDialer, Launcher and Map: each request is recorded in a public list instead of opening an app.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class PhoneDialer
    {
        /// <summary>Numbers the dialer was opened with.</summary>
        public static readonly List<string> Opened = new List<string>();

        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                throw new ArgumentNullException(nameof(number));
            lock (Opened)
                Opened.Add(number);
        }
    }

    public static class Launcher
    {
        /// <summary>URIs handed to the system to open.</summary>
        public static readonly List<string> Opened = new List<string>();

        public static Task OpenAsync(string uri)
        {
            if (string.IsNullOrWhiteSpace(uri))
                throw new ArgumentNullException(nameof(uri));
            lock (Opened)
                Opened.Add(new Uri(uri).OriginalString);
            return Task.CompletedTask;
        }
    }

    public static class Map
    {
        /// <summary>Places the map app was opened at, with the options given.</summary>
        public static readonly List<(Location Location, MapLaunchOptions Options)> Opened = new List<(Location Location, MapLaunchOptions Options)>();

        public static Task OpenAsync(Location location, MapLaunchOptions options)
        {
            if (location == null)
                throw new ArgumentNullException(nameof(location));
            lock (Opened)
                Opened.Add((location, options));
            return Task.CompletedTask;
        }
    }

    public class MapLaunchOptions
    {
        public string Name { get; set; }
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message) : base(message)
        {
        }
    }

    /// <summary>Only imported by the app (using static); nothing in it is called.</summary>
    public static class Permissions
    {
    }
}
