/*
 * Stand-in for kernel32's SetDllDirectory, which RoboPaint calls with the folder of the camera
 * library (CameraCtrl). The folder is kept as the one that library loads search, as Windows does;
 * libraries are found here through the program's dllmap entries, so nothing else reads it.
 * NULL restores the default search (no folder). Returns nonzero, as Windows does on success.
 */
#include <string.h>

static char dll_directory[4096];

int SetDllDirectory(const char *lpPathName)
{
	if (lpPathName == NULL)
		dll_directory[0] = '\0';
	else
		strncpy(dll_directory, lpPathName, sizeof(dll_directory) - 1);
	return 1;
}
