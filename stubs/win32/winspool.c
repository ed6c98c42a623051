/* Stand-in for the winspool.drv calls of the printer installer (017) under Mono: this machine's print
   spooler, kept as files under the spool folder $WINSPOOL_DIR (default /var/spool/winspool).
   - drivers/x64 and drivers/W32X86: the driver folders of "Windows x64" and "Windows NT x86", which hold
     the driver files and, for each installed driver, its record "<name>.driver";
   - printers/<name>: the record of each printer (queue).
   A record holds the fields that were given, one "Field=value" a line. Strings arrive as UTF-8, BOOL is
   an int, and the last error is errno (read by Marshal.GetLastWin32Error). */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_LEVEL 124
#define ERROR_UNKNOWN_PRINTER_DRIVER 1797
#define ERROR_INVALID_PRINTER_NAME 1801
#define ERROR_PRINTER_ALREADY_EXISTS 1802
#define ERROR_INVALID_ENVIRONMENT 1805
#define PRINTER_ACCESS_ADMINISTER 0x4

typedef struct
{
	int cVersion;
	char *pName, *pEnvironment, *pDriverPath, *pDataFile, *pConfigFile, *pHelpFile, *pDependentFiles,
		*pMonitorName, *pDefaultDataType;
} DRIVER_INFO_3;

typedef struct
{
	char *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
	void *pDevMode;
	char *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
	void *pSecurityDescriptor;
	unsigned int Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2;

/* Mono embeds the caller's empty DEVMODE class in the structure as one byte. */
typedef struct
{
	char *pDataType;
	unsigned char pDevMode;
	int DesiredAccess;
} PRINTER_DEFAULTS;

typedef struct
{
	char path[8192];
} printer_handle;

static int fail(int error)
{
	errno = error;
	return 0;
}

static void *no_printer(int error)
{
	errno = error;
	return NULL;
}

static const char *text(const char *value)
{
	return value ? value : "";
}

/* Creates the folder and its missing parents. */
static void make_dirs(const char *path)
{
	char buffer[4096];
	snprintf(buffer, sizeof(buffer), "%s", path);
	for (char *c = buffer + 1; *c; c++)
	{
		if (*c == '/')
		{
			*c = 0;
			mkdir(buffer, 0755);
			*c = '/';
		}
	}
	mkdir(buffer, 0755);
}

static void spool_path(char *out, size_t size, const char *folder, const char *name)
{
	const char *root = getenv("WINSPOOL_DIR");
	snprintf(out, size, "%s/%s%s%s", root && *root ? root : "/var/spool/winspool", folder, name ? "/" : "", text(name));
}

/* The driver folder of an environment; NULL stands for this machine's. */
static int driver_dir(const char *environment, char *out, size_t size)
{
	const char *name;
	if (environment == NULL) name = sizeof(void *) == 8 ? "x64" : "W32X86";
	else if (strcasecmp(environment, "Windows x64") == 0) name = "x64";
	else if (strcasecmp(environment, "Windows NT x86") == 0) name = "W32X86";
	else return fail(ERROR_INVALID_ENVIRONMENT);
	spool_path(out, size, "drivers", name);
	make_dirs(out);
	return 1;
}

static int exists_in(const char *folder, const char *file)
{
	char path[8192];
	snprintf(path, sizeof(path), "%s/%s", folder, file);
	return access(path, F_OK) == 0;
}

static printer_handle *open_handle(const char *path)
{
	printer_handle *handle = calloc(1, sizeof(printer_handle));
	snprintf(handle->path, sizeof(handle->path), "%s", path);
	errno = 0;
	return handle;
}

int GetPrinterDriverDirectory(const char *server, const char *environment, int level, char *buffer, int size, int *needed)
{
	char path[4096];
	if (level != 1) return fail(ERROR_INVALID_LEVEL);
	if (!driver_dir(environment, path, sizeof(path))) return 0;
	*needed = (int) strlen(path) + 1;
	if (*needed > size) return fail(ERROR_INSUFFICIENT_BUFFER);
	memcpy(buffer, path, *needed);
	return 1;
}

/* The driver's files must already be in its environment's driver folder; an installed driver is
   replaced. */
int AddPrinterDriver(const char *server, int level, DRIVER_INFO_3 *info)
{
	char folder[4096], path[8192];
	const char *files[] = { info->pDriverPath, info->pDataFile, info->pConfigFile, info->pHelpFile };
	FILE *record;
	if (level != 3) return fail(ERROR_INVALID_LEVEL);
	if (!driver_dir(info->pEnvironment, folder, sizeof(folder))) return 0;
	for (int i = 0; i < 4; i++)
	{
		if (files[i] && !exists_in(folder, files[i])) return fail(ERROR_FILE_NOT_FOUND);
	}
	for (const char *file = info->pDependentFiles; file && *file; file += strlen(file) + 1)
	{
		if (!exists_in(folder, file)) return fail(ERROR_FILE_NOT_FOUND);
	}
	snprintf(path, sizeof(path), "%s/%s.driver", folder, text(info->pName));
	record = fopen(path, "w");
	if (record == NULL) return fail(ERROR_ACCESS_DENIED);
	fprintf(record, "Version=%d\nName=%s\nEnvironment=%s\nDriverPath=%s\nDataFile=%s\nConfigFile=%s\nHelpFile=%s\n",
		info->cVersion, text(info->pName), text(info->pEnvironment), text(info->pDriverPath), text(info->pDataFile),
		text(info->pConfigFile), text(info->pHelpFile));
	fprintf(record, "DependentFiles=");
	for (const char *file = info->pDependentFiles; file && *file; file += strlen(file) + 1)
	{
		fprintf(record, "%s%s", file == info->pDependentFiles ? "" : ",", file);
	}
	fprintf(record, "\nMonitorName=%s\nDefaultDataType=%s\n", text(info->pMonitorName), text(info->pDefaultDataType));
	fclose(record);
	errno = 0;
	return 1;
}

int DeletePrinterDriver(const char *server, const char *environment, const char *driverName)
{
	char folder[4096], path[8192];
	if (!driver_dir(environment, folder, sizeof(folder))) return 0;
	snprintf(path, sizeof(path), "%s/%s.driver", folder, text(driverName));
	if (unlink(path) != 0) return fail(errno == EACCES ? ERROR_ACCESS_DENIED : ERROR_UNKNOWN_PRINTER_DRIVER);
	errno = 0;
	return 1;
}

/* Adds a printer on an installed driver of this machine's environment. */
void *AddPrinter(const char *server, unsigned int level, PRINTER_INFO_2 *info)
{
	char folder[4096], path[8192];
	FILE *record;
	if (level != 2) return no_printer(ERROR_INVALID_LEVEL);
	if (info->pPrinterName == NULL || *info->pPrinterName == 0) return no_printer(ERROR_INVALID_PRINTER_NAME);
	driver_dir(NULL, folder, sizeof(folder));
	snprintf(path, sizeof(path), "%s/%s.driver", folder, text(info->pDriverName));
	if (access(path, F_OK) != 0) return no_printer(ERROR_UNKNOWN_PRINTER_DRIVER);
	spool_path(folder, sizeof(folder), "printers", NULL);
	make_dirs(folder);
	snprintf(path, sizeof(path), "%s/%s", folder, info->pPrinterName);
	if (access(path, F_OK) == 0) return no_printer(ERROR_PRINTER_ALREADY_EXISTS);
	record = fopen(path, "w");
	if (record == NULL) return no_printer(ERROR_ACCESS_DENIED);
	fprintf(record, "Name=%s\nShareName=%s\nPort=%s\nDriver=%s\nComment=%s\nLocation=%s\nSepFile=%s\nPrintProcessor=%s\n",
		info->pPrinterName, text(info->pShareName), text(info->pPortName), text(info->pDriverName), text(info->pComment),
		text(info->pLocation), text(info->pSepFile), text(info->pPrintProcessor));
	fprintf(record, "Datatype=%s\nParameters=%s\nAttributes=%u\nPriority=%u\nDefaultPriority=%u\nStartTime=%u\nUntilTime=%u\n",
		text(info->pDatatype), text(info->pParameters), info->Attributes, info->Priority, info->DefaultPriority,
		info->StartTime, info->UntilTime);
	fclose(record);
	return open_handle(path);
}

/* Administering a printer takes the right to change its record. */
int OpenPrinter(const char *printerName, void **handle, PRINTER_DEFAULTS *defaults)
{
	char path[8192];
	*handle = NULL;
	spool_path(path, sizeof(path), "printers", printerName);
	if (printerName == NULL || *printerName == 0 || access(path, F_OK) != 0) return fail(ERROR_INVALID_PRINTER_NAME);
	if (defaults && (defaults->DesiredAccess & PRINTER_ACCESS_ADMINISTER) && access(path, W_OK) != 0) return fail(ERROR_ACCESS_DENIED);
	*handle = open_handle(path);
	return 1;
}

int ClosePrinter(void *handle)
{
	if (handle == NULL) return fail(ERROR_INVALID_HANDLE);
	free(handle);
	errno = 0;
	return 1;
}

int DeletePrinter(void *handle)
{
	printer_handle *printer = handle;
	if (printer == NULL) return fail(ERROR_INVALID_HANDLE);
	if (unlink(printer->path) != 0) return fail(errno == EACCES ? ERROR_ACCESS_DENIED : ERROR_INVALID_PRINTER_NAME);
	errno = 0;
	return 1;
}
