// Stand-in for the vendor's WinForms suite (DevExpress), which no registry serves: only the
// settings that Program.Main sets. They keep what they are given and change nothing on screen.
namespace DevExpress.XtraEditors
{
    public static class WindowsFormsSettings
    {
        public static void SetDPIAware() { }
        public static void SetPerMonitorDpiAware() { }
    }

    public enum ScrollUIMode { Touch }

    public static class ScrollBarBase
    {
        public static ScrollUIMode UIMode { get; set; }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    public static class SimplePopupBaseForm
    {
        public static bool ForceRemotingCompatibilityMode { get; set; }
    }
}
