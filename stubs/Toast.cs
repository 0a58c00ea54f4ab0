// Stand-in for the Android toast plug-in: a toast is printed as a line.
namespace ToastPlugin
{
    public static class ToastHelper
    {
        public static void ShowToast(string text, bool isLong)
        {
            UnityEngine.Engine.Print("Toast: " + text);
        }
    }
}
