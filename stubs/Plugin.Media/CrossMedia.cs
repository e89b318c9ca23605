// Stand-in for Plugin.Media's camera: TakePhotoAsync returns the photo file a test put in CrossMedia.NextPhotoPath, or null (cancelled).
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        /// <summary>Path of the photo the next TakePhotoAsync returns; taken once, then cleared. Null means the user cancels the camera.</summary>
        public static string NextPhotoPath { get; set; }

        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    public class MediaImplementation
    {
        public bool IsCameraAvailable { get; private set; }

        public bool IsTakePhotoSupported { get; private set; }

        public Task<bool> Initialize()
        {
            IsCameraAvailable = true;
            IsTakePhotoSupported = true;
            return Task.FromResult(true);
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            var path = CrossMedia.NextPhotoPath;
            CrossMedia.NextPhotoPath = null;
            return Task.FromResult(path == null ? null : new MediaFile(path));
        }
    }
}

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Medium,
        Custom
    }

    public enum CameraDevice
    {
        Rear,
        Front
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
        public PhotoSize PhotoSize { get; set; }
        public int CompressionQuality { get; set; } = 100;
        public int CustomPhotoSize { get; set; } = 100;
        public bool AllowCropping { get; set; }
        public CameraDevice DefaultCamera { get; set; }
    }

    public class MediaFile : IDisposable
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        /// <summary>A new read stream over the photo file on each call.</summary>
        public Stream GetStream()
        {
            return File.OpenRead(Path);
        }

        public void Dispose()
        {
        }
    }
}
