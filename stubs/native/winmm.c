/*
 * Stand-in for the Windows multimedia library (winmm.dll) off Windows: the functions the code
 * calls, built into libwinmm.so and mapped by the <dllmap> of the calling assembly's .dll.config.
 * timeGetTime: milliseconds since the system started, wrapping at 2^32 like the Windows call.
 */
#include <stdint.h>
#include <time.h>

uint32_t timeGetTime(void)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	return (uint32_t)((uint64_t)now.tv_sec * 1000u + (uint64_t)now.tv_nsec / 1000000u);
}
