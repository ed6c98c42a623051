/* Stand-in for the kernel32.dll calls of the toolkit (007), YellowTool (018), the printer
   installer (017) and the code-page encodings that Bacchus (003) registers, for runs under Mono on
   Linux. Mapped by <dllmap> in each assembly's .config. */
#include <errno.h>
#include <fcntl.h>
#include <semaphore.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_ALREADY_EXISTS 183

/* A Windows semaphore lives while a handle is open on it. The POSIX semaphore's value counts the
   open handles, so the last CloseHandle removes the name. */
typedef struct
{
	sem_t *sem;
	char name[256];
} semaphore_handle;

void *CreateSemaphore(void *attributes, int initialCount, int maximumCount, const char *name)
{
	semaphore_handle *handle = calloc(1, sizeof(semaphore_handle));
	int existed = 0;
	snprintf(handle->name, sizeof(handle->name), "/%s", name ? name : "");
	for (char *c = handle->name + 1; *c; c++)
	{
		if (*c == '/') *c = '_';
	}
	handle->sem = sem_open(handle->name, O_CREAT | O_EXCL, 0666, 0);
	if (handle->sem == SEM_FAILED && errno == EEXIST)
	{
		existed = 1;
		handle->sem = sem_open(handle->name, 0);
	}
	if (handle->sem == SEM_FAILED)
	{
		free(handle);
		return NULL;
	}
	sem_post(handle->sem);
	errno = existed ? ERROR_ALREADY_EXISTS : 0;
	return handle;
}

void CloseHandle(void *pointer)
{
	semaphore_handle *handle = pointer;
	int value = 0;
	if (handle == NULL) return;
	sem_trywait(handle->sem);
	if (sem_getvalue(handle->sem, &value) == 0 && value == 0)
	{
		sem_unlink(handle->name);
	}
	sem_close(handle->sem);
	free(handle);
}

/* No console window to show or hide here. */
void *GetConsoleWindow(void)
{
	return NULL;
}

/* This process runs natively, never under a 32-bit emulation layer. */
int IsWow64Process(void *process, int *wow64)
{
	*wow64 = 0;
	return 1;
}

/* The code page's information (CPINFOEXW), for Bacchus's code-page encodings (System.Text.Encoding.CodePages):
   the system's ANSI code page (CP_ACP, 0) is UTF-8 here, 65001. */
typedef struct
{
	unsigned int maxCharSize;
	unsigned char defaultChar[2];
	unsigned char leadByte[12];
	unsigned short unicodeDefaultChar;
	unsigned int codePage;
	unsigned short codePageName[260];
} cpinfoexw;

int GetCPInfoExW(unsigned int codePage, unsigned int flags, cpinfoexw *info)
{
	memset(info, 0, sizeof(cpinfoexw));
	info->codePage = codePage == 0 ? 65001 : codePage;
	info->maxCharSize = info->codePage == 65001 ? 4 : 1;
	info->defaultChar[0] = '?';
	info->unicodeDefaultChar = '?';
	return 1;
}
