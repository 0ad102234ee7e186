// Stand-in for Xamarin.Essentials FilePicker, FileResult, PickOptions, FilePickerFileType, DevicePlatform (the served 1.8.1
// throws on net10.0): the system picker is a dialog listing the files of the device's Download folder that match the MIME
// types asked for; picking one returns it, cancelling returns null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform
    {
        readonly string name;
        DevicePlatform(string name) { this.name = name; }
        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
    }

    public partial class FilePickerFileType
    {
        readonly IDictionary<DevicePlatform, IEnumerable<string>> types;
        public FilePickerFileType(IDictionary<DevicePlatform, IEnumerable<string>> fileTypes) { types = fileTypes; }
        public IEnumerable<string> Value => types.TryGetValue(DevicePlatform.Android, out var t) ? t : Enumerable.Empty<string>();
    }

    public partial class PickOptions
    {
        public FilePickerFileType FileTypes { get; set; }
        public string PickerTitle { get; set; }
    }

    public partial class FileResult
    {
        public FileResult(string fullPath) { FullPath = fullPath; FileName = Path.GetFileName(fullPath); }
        public string FullPath { get; }
        public string FileName { get; }
        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public static partial class FilePicker
    {
        static readonly Dictionary<string, string> mime = new Dictionary<string, string>
        {
            [".jpg"] = "image/jpeg", [".jpeg"] = "image/jpeg", [".png"] = "image/png", [".txt"] = "text/plain", [".pdf"] = "application/pdf",
            [".doc"] = "application/msword", [".docx"] = "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
            [".mp3"] = "audio/mpeg", [".aac"] = "audio/aac", [".wav"] = "audio/wav", [".ogg"] = "audio/ogg", [".mp4"] = "video/mp4",
        };

        internal static string MimeOf(string path) => mime.TryGetValue(Path.GetExtension(path).ToLowerInvariant(), out var m) ? m : "application/octet-stream";

        /// <summary>The shared folder the picker browses (Download in the device's data folder).</summary>
        public static string Folder => Device.Dir("Download");

        public static Task<FileResult> PickAsync(PickOptions options = null)
        {
            var allowed = options?.FileTypes?.Value.ToList();
            var files = Directory.GetFiles(Folder).Where(f => allowed == null || allowed.Count == 0 || allowed.Contains(MimeOf(f))).OrderBy(f => f).ToArray();
            var done = new TaskCompletionSource<FileResult>(TaskCreationOptions.RunContinuationsAsynchronously);
            Device.Post(() =>
            {
                var dialog = new AlertDialog.Builder(Device.TopActivity)
                    .SetTitle(options?.PickerTitle ?? "Select File")
                    .SetItems(files.Select(Path.GetFileName).ToArray(), (s, e) => done.TrySetResult(new FileResult(files[e.Which])))
                    .SetNegativeButton("Cancel", (s, e) => done.TrySetResult(null))
                    .Show();
                dialog.CancelEvent += (s, e) => done.TrySetResult(null);
            });
            return done.Task;
        }
    }
}
