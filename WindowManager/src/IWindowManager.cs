/*
 * Contract for stepping through registered windows in order and showing, hiding, closing or
 * getting the current one's handle.
 */
using System.Windows;

namespace WindowManager;

public interface IWindowManager
{
    IntPtr WindowHandle();
    Window? NextWindow(object dataContext);
    Window? GetCurrentWindow();
    void ShowWindow(object dataContext);
    void AddWindow(Window window);
    void CloseCurrentWindow();
    void HideCurrentWindow();
    bool IsTheLastWindow();
}
