/* Stand-in for the Windows calls that SmartoolX.BaseAddin's WinAPI makes (user32.dll and
   kernel32.dll), built into libuser32.so and libkernel32.so. This process has no foreground
   window, window ids belong to this process, and enabling a window does nothing. */
#include <stdint.h>
#include <unistd.h>

void *GetForegroundWindow(void)
{
	return 0;
}

uint32_t GetWindowThreadProcessId(void *hWnd, uint32_t *lpdwProcessId)
{
	if (lpdwProcessId)
		*lpdwProcessId = (uint32_t)getpid();
	return 0;
}

int EnableWindow(void *hWnd, int bEnable)
{
	return 0;
}

uint32_t GetCurrentProcessId(void)
{
	return (uint32_t)getpid();
}
