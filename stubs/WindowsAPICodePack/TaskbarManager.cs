// Stands in for Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager (Windows API Code Pack):
// plain stand-in, no Windows taskbar here, so IsPlatformSupported is false and the calls keep only the last state.
namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState
    {
        NoProgress = 0,
        Indeterminate = 1,
        Normal = 2,
        Error = 4,
        Paused = 8
    }

    public class TaskbarManager
    {
        private static readonly TaskbarManager s_Instance = new TaskbarManager();

        private TaskbarManager() { }

        public static bool IsPlatformSupported
        {
            get { return false; }
        }

        public static TaskbarManager Instance
        {
            get { return s_Instance; }
        }

        public TaskbarProgressBarState ProgressState { get; private set; }

        public int ProgressValue { get; private set; }

        public int ProgressMaxValue { get; private set; }

        public void SetProgressState(TaskbarProgressBarState state)
        {
            this.ProgressState = state;
        }

        public void SetProgressValue(int currentValue, int maximumValue)
        {
            this.ProgressValue = currentValue;
            this.ProgressMaxValue = maximumValue;
        }
    }
}
