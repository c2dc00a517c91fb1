// Stand-in of the Windows toast system (BelveLia.Notifications): there are no toasts here, so each
// toast's title and body are written to the program's log instead.
using BelveLia.Common;
using System.Threading.Tasks;

namespace BelveLia.Notifications
{
    public enum ToastAudio
    {
        Default
    }

    public enum ToastResult
    {
        Shown
    }

    public class ToastRequest
    {
        public string ToastTitle { get; set; }
        public string[] ToastBodyList { get; set; }
        public ToastAudio ToastAudio { get; set; }
        public string ShortcutFileName { get; set; }
        public string ShortcutTargetFilePath { get; set; }
        public string ToastLogoFilePath { get; set; }
        public string AppId { get; set; }
    }

    public static class ToastManager
    {
        public static Task<ToastResult> ShowAsync(ToastRequest request)
        {
            Logger.Instance.Info($"Toast [{request.AppId}] {request.ToastTitle}: {string.Join(" ", request.ToastBodyList ?? new string[0])}");
            return Task.FromResult(ToastResult.Shown);
        }
    }

    public interface INotificationActivationCallback
    {
    }

    public abstract class NotificationActivatorBase : INotificationActivationCallback
    {
    }
}
