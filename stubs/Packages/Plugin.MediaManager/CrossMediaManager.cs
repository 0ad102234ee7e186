// Stand-in for Plugin.MediaManager (not served): the stand-in device plays no media, so there is nothing for Pause to stop.
using System.Threading.Tasks;

namespace MediaManager
{
    public interface IMediaManager
    {
        Task Pause();
    }

    public static class CrossMediaManager
    {
        public static IMediaManager Current { get; } = new DeviceMediaManager();

        class DeviceMediaManager : IMediaManager
        {
            public Task Pause() => Task.CompletedTask;
        }
    }
}
