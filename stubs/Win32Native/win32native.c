/* A stand-in, written for this project, for the kernel32, user32 and advapi32 calls of PatchExec,
   reached through the <dllmap> of PatchExec.exe.config. There is no launching setup to signal and
   no Windows to restart: ExitWindowsEx only records that it was asked, appending a line to the
   file named by WIN32NATIVE_LOG (standard error when unset). */
#include <stdio.h>
#include <stdlib.h>

typedef void *HANDLE;

/* kernel32: no named event "ShadowLaunchEvent" exists here. */
HANDLE OpenEvent(unsigned int desiredAccess, int inheritHandle, const char *name)
{
    return NULL;
}

int SetEvent(HANDLE event)
{
    return event != NULL;
}

int CloseHandle(HANDLE object)
{
    return object != NULL;
}

/* user32 */
int ExitWindowsEx(unsigned int flags, unsigned int reason)
{
    const char *name = getenv("WIN32NATIVE_LOG");
    FILE *log = name != NULL ? fopen(name, "a") : stderr;
    if (log == NULL)
        return 0;
    fprintf(log, "ExitWindowsEx flags=0x%x reason=0x%x\n", flags, reason);
    if (log != stderr)
        fclose(log);
    return 1;
}

/* advapi32: reached only on Windows NT, before ExitWindowsEx. */
int OpenProcessToken(HANDLE process, unsigned int desiredAccess, HANDLE *token)
{
    *token = NULL;
    return 1;
}

int LookupPrivilegeValue(const char *systemName, const char *name, long long *luid)
{
    *luid = 0;
    return 1;
}

int AdjustTokenPrivileges(HANDLE token, int disableAll, void *newState, unsigned int bufferLength,
    void *previousState, unsigned int returnLength)
{
    return 1;
}
