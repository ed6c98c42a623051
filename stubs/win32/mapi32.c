/* Stand-in for mapi32.dll (Simple MAPI) as GestionPE (008) calls it to mail a crash report
   (Quanotra.BatchTool.MapiMailMessage), for runs under Mono on Linux: there is no mail program to
   hand the message to here. MAPISendMail puts each message in a folder of its own in the outbox
   (the folder that MAPI_OUTBOX names, else $HOME/Outbox): message.txt with its recipients, subject,
   attachment names and text, and a copy of each attached file. Mapped by <dllmap> in
   GestionPE.exe.config. Strings arrive as UTF-8 char*; ULONG is 32 bits, as on Windows. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2
#define MAPI_E_ATTACHMENT_NOT_FOUND 11

typedef struct
{
	uint32_t ulReserved;
	uint32_t ulRecipClass;
	char *lpszName;
	char *lpszAddress;
	uint32_t ulEIDSize;
	void *lpEntryID;
} MapiRecipDesc;

typedef struct
{
	uint32_t ulReserved;
	uint32_t flFlags;
	uint32_t nPosition;
	char *lpszPathName;
	char *lpszFileName;
	void *lpFileType;
} MapiFileDesc;

typedef struct
{
	uint32_t ulReserved;
	char *lpszSubject;
	char *lpszNoteText;
	char *lpszMessageType;
	char *lpszDateReceived;
	char *lpszConversationID;
	uint32_t flFlags;
	MapiRecipDesc *lpOriginator;
	uint32_t nRecipCount;
	MapiRecipDesc *lpRecips;
	uint32_t nFileCount;
	MapiFileDesc *lpFiles;
} MapiMessage;

static int make_directories(char *path)
{
	for (char *c = path + 1; *c; c++)
	{
		if (*c == '/')
		{
			*c = 0;
			int failed = mkdir(path, 0777) != 0 && errno != EEXIST;
			*c = '/';
			if (failed) return -1;
		}
	}
	return mkdir(path, 0777) != 0 && errno != EEXIST ? -1 : 0;
}

static const char *file_name(const MapiFileDesc *file)
{
	const char *slash;
	if (file->lpszFileName && *file->lpszFileName) return file->lpszFileName;
	slash = strrchr(file->lpszPathName, '/');
	return slash ? slash + 1 : file->lpszPathName;
}

static int copy_file(const char *source, const char *target)
{
	char buffer[65536];
	size_t count;
	FILE *in = fopen(source, "rb");
	FILE *out = in ? fopen(target, "wb") : NULL;
	int result = in && out ? 0 : -1;
	while (result == 0 && (count = fread(buffer, 1, sizeof(buffer), in)) > 0)
	{
		if (fwrite(buffer, 1, count, out) != count) result = -1;
	}
	if (in) fclose(in);
	if (out && fclose(out) != 0) result = -1;
	return result;
}

uint32_t MAPISendMail(uintptr_t session, uintptr_t uiParam, MapiMessage *message, uint32_t flags, uint32_t reserved)
{
	static const char *classes[] = { "From", "To", "Cc", "Bcc" };
	char folder[4096], path[4200], stamp[32];
	const char *outbox = getenv("MAPI_OUTBOX");
	const char *home = getenv("HOME");
	time_t now = time(NULL);
	FILE *text;

	for (uint32_t i = 0; i < message->nFileCount; i++)
	{
		if (message->lpFiles[i].lpszPathName == NULL || access(message->lpFiles[i].lpszPathName, R_OK) != 0)
		{
			return MAPI_E_ATTACHMENT_NOT_FOUND;
		}
	}

	/* One new folder per message: the time, then a number that makes the name unique. */
	strftime(stamp, sizeof(stamp), "%Y-%m-%d %H-%M-%S", localtime(&now));
	if (outbox && *outbox) snprintf(folder, sizeof(folder), "%s", outbox);
	else snprintf(folder, sizeof(folder), "%s/Outbox", home ? home : ".");
	if (make_directories(folder) != 0) return MAPI_E_FAILURE;
	for (int n = 1; ; n++)
	{
		snprintf(path, sizeof(path), "%s/%s %d", folder, stamp, n);
		if (mkdir(path, 0777) == 0) break;
		if (errno != EEXIST) return MAPI_E_FAILURE;
	}
	snprintf(folder, sizeof(folder), "%s", path);

	for (uint32_t i = 0; i < message->nFileCount; i++)
	{
		snprintf(path, sizeof(path), "%s/%s", folder, file_name(&message->lpFiles[i]));
		if (copy_file(message->lpFiles[i].lpszPathName, path) != 0) return MAPI_E_FAILURE;
	}

	snprintf(path, sizeof(path), "%s/message.txt", folder);
	text = fopen(path, "w");
	if (text == NULL) return MAPI_E_FAILURE;
	for (uint32_t i = 0; i < message->nRecipCount; i++)
	{
		const MapiRecipDesc *recipient = &message->lpRecips[i];
		fprintf(text, "%s: %s", classes[recipient->ulRecipClass < 4 ? recipient->ulRecipClass : 1], recipient->lpszName ? recipient->lpszName : "");
		if (recipient->lpszAddress) fprintf(text, " <%s>", recipient->lpszAddress);
		fprintf(text, "\n");
	}
	fprintf(text, "Subject: %s\n", message->lpszSubject ? message->lpszSubject : "");
	for (uint32_t i = 0; i < message->nFileCount; i++)
	{
		fprintf(text, "Attachment: %s\n", file_name(&message->lpFiles[i]));
	}
	fprintf(text, "\n%s", message->lpszNoteText ? message->lpszNoteText : "");
	return fclose(text) == 0 ? SUCCESS_SUCCESS : MAPI_E_FAILURE;
}
