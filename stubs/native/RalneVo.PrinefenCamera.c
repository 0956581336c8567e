/*
 * Stand-in for the camera library RalneVo.PrinefenCamera.dll (the cell's camera, a device), built
 * into libRalneVo.PrinefenCamera.so and mapped by the <dllmap> of the program's .exe.config.
 * The camera "sees" the picture file named by the environment variable PRINEFEN_CAMERA_PICTURE,
 * read again at each shot (overwrite that file to put another piece under the camera).
 * Its files go where the camera page looks for them: the SYSTEM folder of RalneVo.ini (beside
 * this library), sub-folder CAMERADATA: SHOT.BMP for a shot, exception.txt (one line) for an
 * error; the lens calibration reads chessboard.JPG in the SYSTEM folder.
 * Functions answer 0 when done, -1 otherwise. The colour and light source settings are kept
 * only: there is no camera to apply them to.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static int saturation[6];
static int light_source;

/* The SYSTEM folder of RalneVo.ini beside this library, with '/' for '\', into dir. */
static void system_dir(char *dir, size_t size)
{
	Dl_info info;
	char path[4096], line[4096];
	int in_directory = 0;
	FILE *ini;

	dir[0] = '\0';
	if (!dladdr((void *)system_dir, &info))
		return;
	snprintf(path, sizeof(path), "%s", info.dli_fname);
	snprintf(line, sizeof(line), "%s/RalneVo.ini", dirname(path));
	if ((ini = fopen(line, "r")) == NULL)
		return;
	while (fgets(line, sizeof(line), ini))
	{
		line[strcspn(line, "\r\n")] = '\0';
		if (line[0] == '[')
			in_directory = strncasecmp(line, "[DIRECTORY]", 11) == 0;
		else if (in_directory && strncasecmp(line, "SYSTEM=", 7) == 0)
		{
			snprintf(dir, size, "%s", line + 7);
			for (char *c = dir; *c; c++)
				if (*c == '\\')
					*c = '/';
		}
	}
	fclose(ini);
}

/* Writes the reason of a failure as the first line of CAMERADATA/exception.txt; returns -1. */
static int fail(const char *reason)
{
	char dir[4096], path[4200];
	FILE *f;

	system_dir(dir, sizeof(dir));
	snprintf(path, sizeof(path), "%sCAMERADATA/exception.txt", dir);
	if ((f = fopen(path, "w")) != NULL)
	{
		fprintf(f, "%s\n", reason);
		fclose(f);
	}
	return -1;
}

static const char *picture(void)
{
	const char *name = getenv("PRINEFEN_CAMERA_PICTURE");
	FILE *f;

	if (name == NULL || (f = fopen(name, "rb")) == NULL)
		return NULL;
	fclose(f);
	return name;
}

int InitCamera(int param)
{
	return picture() != NULL ? 0 : fail("Camera not found: no picture in PRINEFEN_CAMERA_PICTURE");
}

int ShotImage(int cameraTimeout)
{
	char dir[4096], path[4200], buffer[65536];
	const char *name = picture();
	FILE *in, *out;
	size_t n;

	if (name == NULL || (in = fopen(name, "rb")) == NULL)
		return fail("Shot failed: no picture in PRINEFEN_CAMERA_PICTURE");
	system_dir(dir, sizeof(dir));
	snprintf(path, sizeof(path), "%sCAMERADATA/SHOT.BMP", dir);
	if ((out = fopen(path, "wb")) == NULL)
	{
		fclose(in);
		return fail("Shot failed: cannot write CAMERADATA/SHOT.BMP");
	}
	while ((n = fread(buffer, 1, sizeof(buffer), in)) > 0)
		fwrite(buffer, 1, n, out);
	fclose(in);
	fclose(out);
	return 0;
}

int CloseCamera(int param)
{
	return 0;
}

int SetColorParameters(int enable, int adjustmentSaturationRaw, int selector)
{
	if (selector < 0 || selector > 5)
		return -1;
	saturation[selector] = adjustmentSaturationRaw;
	return 0;
}

int SetAllColorParameters(int enable, int r, int y, int g, int c, int b, int m)
{
	int values[6] = { r, y, g, c, b, m };
	memcpy(saturation, values, sizeof(values));
	return 0;
}

int SetLightSourceSelector(int enumValue)
{
	light_source = enumValue;
	return 0;
}

/* Looks at no picture: answers only whether SYSTEM/chessboard.JPG is there to calibrate on. */
int CalibrateCameraByChessBoard(int dimX, int dimY)
{
	char dir[4096], path[4200];
	FILE *f;

	system_dir(dir, sizeof(dir));
	snprintf(path, sizeof(path), "%schessboard.JPG", dir);
	if ((f = fopen(path, "rb")) == NULL)
		return -1;
	fclose(f);
	return 0;
}
