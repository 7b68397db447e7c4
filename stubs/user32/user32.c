/* Stand-in for Windows' user32.dll: the three calls that mainForm makes.
   There is no taskbar and no window animation here; each call does nothing and reports success. */
int SetWindowPos(int hWnd, int hWndInsertAfter, short x, short y, short cx, short cy, unsigned int flags) { return 1; }
int FindWindow(const char *className, const char *windowName) { return 0; }
int AnimateWindow(void *hwnd, int time, int flags) { return 1; }
