/*
 * Stand-in for the Windows user32 functions that RoboPaint calls to bring its running copy to the
 * front when it is started a second time (Program.Main). This machine's window system keeps no
 * Win32 windows, so no handle names a window here: each function answers as Windows does for a
 * handle that names no window (not minimised, nothing shown, not brought forward).
 */
int IsIconic(void *hWnd)
{
	return 0;
}

int ShowWindowAsync(void *hWnd, int nCmdShow)
{
	return 0;
}

int SetForegroundWindow(void *hWnd)
{
	return 0;
}
