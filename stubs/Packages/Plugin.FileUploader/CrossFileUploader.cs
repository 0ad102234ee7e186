// Stand-in for Plugin.FileUploader (CrossGeeks): a multipart/form-data upload over HttpClient with its
// progress and error events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Plugin.FileUploader.Abstractions;

namespace Plugin.FileUploader.Abstractions
{
    public interface IFileUploader
    {
        event EventHandler<FileUploadProgress> FileUploadProgress;
        event EventHandler<FileUploadResponse> FileUploadError;
        Task<FileUploadResponse> UploadFileAsync(string url, FilePathItem[] files, string tag, IDictionary<string, string> headers = null, IDictionary<string, string> parameters = null, string boundary = null);
    }
}

namespace Plugin.FileUploader
{
    public class FileUploadResponse
    {
        public FileUploadResponse(string message, int statusCode)
        {
            Message = message;
            StatusCode = statusCode;
        }

        public string Message { get; }
        public int StatusCode { get; }
    }

    public class FilePathItem
    {
        public FilePathItem(string fieldName, string path)
        {
            FieldName = fieldName;
            Path = path;
        }

        public string FieldName { get; }
        public string Path { get; }
    }

    public class FileUploadProgress
    {
        public FileUploadProgress(long totalBytesSent, long totalLength)
        {
            TotalBytesSent = totalBytesSent;
            TotalLength = totalLength;
        }

        public long TotalBytesSent { get; }
        public long TotalLength { get; }
        public double Percentage => TotalLength > 0 ? 100.0 * TotalBytesSent / TotalLength : 0;
    }

    /// <summary>Upload timeouts (the Android implementation's settings).</summary>
    public static class FileUploadManager
    {
        public static Java.Util.Concurrent.TimeUnit UploadTimeoutUnit { get; set; } = Java.Util.Concurrent.TimeUnit.Seconds;
        public static long SocketUploadTimeout { get; set; } = 240;
        public static long ConnectUploadTimeout { get; set; } = 240;
    }

    public class FileUploaderImplementation : IFileUploader
    {
        public event EventHandler<FileUploadProgress> FileUploadProgress = delegate { };
        public event EventHandler<FileUploadResponse> FileUploadError = delegate { };

        /// <summary>Posts the files (each under its field name) and the parameters as one multipart form.</summary>
        public async Task<FileUploadResponse> UploadFileAsync(string url, FilePathItem[] files, string tag, IDictionary<string, string> headers = null, IDictionary<string, string> parameters = null, string boundary = null)
        {
            try
            {
                var form = boundary == null ? new MultipartFormDataContent() : new MultipartFormDataContent(boundary);
                foreach (var p in parameters ?? new Dictionary<string, string>())
                    form.Add(new StringContent(p.Value ?? ""), p.Key);
                foreach (var f in files)
                    form.Add(new ByteArrayContent(File.ReadAllBytes(f.Path)), f.FieldName, Path.GetFileName(f.Path));
                var body = new MemoryStream();
                await form.CopyToAsync(body);
                var content = new ProgressContent(body.ToArray(), form.Headers.ContentType, (sent, total) => FileUploadProgress(this, new FileUploadProgress(sent, total)));
                // The socket and connect timeouts are added into one limit on the whole request,
                // so the default 240 + 240 seconds gives 480 seconds. The Android plugin instead
                // gives the two timeouts to its HTTP client separately.
                using var client = new HttpClient { Timeout = TimeSpan.FromMilliseconds(FileUploadManager.UploadTimeoutUnit.ToMillis(FileUploadManager.SocketUploadTimeout + FileUploadManager.ConnectUploadTimeout)) };
                foreach (var h in headers ?? new Dictionary<string, string>())
                    client.DefaultRequestHeaders.TryAddWithoutValidation(h.Key, h.Value);
                var response = await client.PostAsync(url, content);
                var result = new FileUploadResponse(await response.Content.ReadAsStringAsync(), (int)response.StatusCode);
                if (!response.IsSuccessStatusCode)
                    FileUploadError(this, result);
                return result;
            }
            catch (Exception ex)
            {
                var result = new FileUploadResponse(ex.Message, -1);
                FileUploadError(this, result);
                return result;
            }
        }

        class ProgressContent : HttpContent
        {
            readonly byte[] data;
            readonly Action<long, long> progress;

            public ProgressContent(byte[] data, System.Net.Http.Headers.MediaTypeHeaderValue type, Action<long, long> progress)
            {
                this.data = data;
                this.progress = progress;
                Headers.ContentType = type;
            }

            protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
            {
                for (int sent = 0; sent < data.Length;)
                {
                    int n = Math.Min(16384, data.Length - sent);
                    await stream.WriteAsync(data, sent, n);
                    sent += n;
                    progress(sent, data.Length);
                }
            }

            protected override bool TryComputeLength(out long length)
            {
                length = data.Length;
                return true;
            }
        }
    }

    public static class CrossFileUploader
    {
        public static IFileUploader Current { get; } = new FileUploaderImplementation();
    }
}
