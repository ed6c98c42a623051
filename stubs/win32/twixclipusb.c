/* Stand-in for the kernel32.dll calls of Quanotra.TwixClip (015) under Mono: the TwixClip USB caller-ID
   adapter, a device that can't be had here. Mapped by Quanotra.TwixClip.dll.config onto this .so of its own
   (kernel32.c's CloseHandle takes every handle for a semaphore).
   The adapter's endpoint \\?\USB#Vid_04d8&Pid_ff7c#<instance>#{...}\MCHP_EP1 opens while $TWIXCLIP_SCRIPT
   names a script file. Each 40-byte command written is answered by the next read (64 bytes, byte 0 echoing
   the command): "m" gives the version "V211,V210" at bytes 2 to 10; "h" (a poll) gives "H", the line level at
   byte 38 and the caller's digits at bytes 6 to 21 ('-' when there is none), taken from the script, one poll a
   line ("level [caller]"), its last line repeating; "d", 0xE4, number, "Z" dials: the number is appended as a
   line to $TWIXCLIP_LOG (default twixclip.log). Strings arrive as UTF-8, BOOL is an int, and the last error
   is errno. */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ERROR_FILE_NOT_FOUND 2

static char command[40];  /* the last command written */
static int polls;         /* the polls answered since the adapter was opened */
static int handles;       /* the handles open on the adapter, all the same one */

void *CreateFile(const char *path, unsigned access, unsigned share, void *security, unsigned disposition,
	unsigned flags, void *templateFile)
{
	const char *endpoint = "\\\\?\\USB#Vid_04d8&Pid_ff7c#";
	if (strncasecmp(path, endpoint, strlen(endpoint)) != 0 || getenv("TWIXCLIP_SCRIPT") == NULL)
	{
		errno = ERROR_FILE_NOT_FOUND;
		return (void *) -1;
	}
	if (handles++ == 0) polls = 0;
	return &handles;
}

int CloseHandle(void *handle)
{
	handles--;
	return 1;
}

int WriteFile(void *handle, const unsigned char *data, int count, int *written, void *overlapped)
{
	*written = count < (int) sizeof(command) ? count : (int) sizeof(command);
	memset(command, 0, sizeof(command));
	memcpy(command, data, *written);
	const char *end = memchr(command, 'Z', sizeof(command));
	if (command[0] == 'd' && end != NULL)
	{
		const char *name = getenv("TWIXCLIP_LOG");
		FILE *log = fopen(name ? name : "twixclip.log", "a");
		if (log == NULL) return 0;
		fprintf(log, "%.*s\n", (int) (end - command - 2), command + 2);
		fclose(log);
	}
	return 1;
}

int ReadFile(void *handle, unsigned char *data, int count, int *read, void *overlapped)
{
	*read = count < 64 ? count : 64;
	memset(data, '-', *read);
	data[0] = command[0];
	if (command[0] == 'm')
	{
		memcpy(data + 2, "V211,V210", 9);
	}
	if (command[0] == 'h')
	{
		const char *name = getenv("TWIXCLIP_SCRIPT");
		FILE *script = name ? fopen(name, "r") : NULL;
		char line[256] = "", next[256], caller[17] = "";
		int level = 0;
		if (script == NULL) return 0;
		for (int i = 0; i <= polls && fgets(next, sizeof(next), script); i++) strcpy(line, next);
		fclose(script);
		if (sscanf(line, "%d %16[0-9]", &level, caller) < 1)
		{
			errno = ERROR_FILE_NOT_FOUND;
			return 0;
		}
		polls++;
		data[0] = 'H';
		data[38] = (unsigned char) level;
		memcpy(data + 6, caller, strlen(caller));
	}
	return 1;
}
