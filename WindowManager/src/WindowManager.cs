/*
 * Steps through an ordered list of WPF windows and tracks which one is current. Windows are
 * registered with AddWindow. WindowHandle and ShowWindow pick the first window when none is
 * current, and NextWindow advances to the following one and sets its data context. Both
 * WindowHandle and ShowWindow run their work on the window's Dispatcher thread.
 */
using System.Windows.Interop;

namespace WindowManager;

public class WindowManager : IWindowManager
{
    private System.Windows.Window? _currentWindow;
    private readonly List<System.Windows.Window> _windows;

    public WindowManager()
    {
        _windows = [];
    }

    public IntPtr WindowHandle()
    {
        var handle = IntPtr.Zero;
        if (_currentWindow == null && _windows.Count > 0)
        {
            _currentWindow = _windows[0];
        }

        // EnsureHandle creates the native handle even if the window was never shown; the handle
        // stays IntPtr.Zero when no window exists.
        _currentWindow?.Dispatcher.Invoke(() => { handle = new WindowInteropHelper(_currentWindow).EnsureHandle(); });
        return handle;
    }

    public void AddWindow(System.Windows.Window window)
    {
        _windows.Add(window);
    }

    public void CloseCurrentWindow()
    {
        _currentWindow.Close();
    }

    public System.Windows.Window? NextWindow(object dataContext)
    {
        // With no current window, IndexOf gives -1, so the window at index 0 becomes current.
        var index = _windows.IndexOf(_currentWindow);
        if (_windows.Count > index + 1)
        {
            _currentWindow = _windows[index + 1];
            _currentWindow.DataContext = dataContext;
            return _currentWindow;
        }

        return null;
    }

    public void ShowWindow(object dataContext)
    {
        if (_currentWindow == null)
        {
            _currentWindow = _windows.First();
        }

        _currentWindow?.Dispatcher.Invoke(() =>
        {
            _currentWindow.DataContext = dataContext;
            _currentWindow.Show();
        });
    }

    public void HideCurrentWindow()
    {
        _currentWindow.Hide();
    }

    public System.Windows.Window? GetCurrentWindow()
    {
        return _currentWindow;
    }

    public bool IsTheLastWindow()
    {
        return _windows.IndexOf(_currentWindow) >= _windows.Count - 1;
    }
}
