/* Stand-in for the kernel32.dll calls of the toolkit (007), YellowTool (018), the printer
   installer (017) and the code-page provider that Quanotra.Bacchus registers, for runs under Mono
   on Linux. Mapped by <dllmap> in each assembly's .config. */
#include <errno.h>
#include <fcntl.h>
#include <langinfo.h>
#include <locale.h>
#include <semaphore.h>
#include <stdint.h>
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

/* The code page of this machine's locale: what Windows calls the ANSI code page (CP_ACP, 0, or the
   thread's, 3) is here the locale's character set. Asked for by the code-page provider of
   System.Text.Encoding.CodePages (Quanotra.Bacchus) when an encoding of code page 0 is wanted. */
typedef struct
{
	unsigned int MaxCharSize;
	unsigned char DefaultChar[2];
	unsigned char LeadByte[12];
	uint16_t UnicodeDefaultChar;
	unsigned int CodePage;
	uint16_t CodePageName[260];
} cpinfoexw;

int GetCPInfoExW(unsigned int codePage, unsigned int flags, cpinfoexw *info)
{
	static const struct { const char *codeset; unsigned int codePage; } codePages[] =
	{
		{ "UTF-8", 65001 }, { "ISO-8859-1", 28591 }, { "ISO-8859-15", 28605 }, { "ANSI_X3.4-1968", 20127 },
	};
	if (codePage == 0 || codePage == 3)
	{
		const char *codeset;
		setlocale(LC_CTYPE, "");
		codeset = nl_langinfo(CODESET);
		codePage = 65001;
		for (size_t i = 0; i < sizeof(codePages) / sizeof(codePages[0]); i++)
		{
			if (strcmp(codeset, codePages[i].codeset) == 0) codePage = codePages[i].codePage;
		}
	}
	memset(info, 0, sizeof(*info));
	info->MaxCharSize = codePage == 65001 ? 4 : 1;
	info->DefaultChar[0] = '?';
	info->UnicodeDefaultChar = '?';
	info->CodePage = codePage;
	return 1;
}
