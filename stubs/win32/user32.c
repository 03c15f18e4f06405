/*
 * 替代品（stand-in）：Windows 的 user32.dll 中程序调用的几个函数。
 * 窗体用 ReleaseCapture + SendMessage(WM_SYSCOMMAND, SC_MOVE) 让 Windows 拖动无边框窗体，
 * 截图后用 SwitchToThisWindow 切回主窗体；Mono/X11 下没有这些机制。
 * 这里的函数只回答调用，不移动、不切换窗口，程序照常运行。
 */
int ReleaseCapture(void)
{
    return 1;
}

long SendMessage(void *hwnd, int msg, long wParam, long lParam)
{
    return 0;
}

void SwitchToThisWindow(void *hwnd, int altTab)
{
}
