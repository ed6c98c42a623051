/* Stand-in for the TwixTel directory engine DLL (TwixTel.dll) of Quanotra.TwixClip (015) under Mono: a small
   working search engine, mapped by Quanotra.TwixClip.dll.config. TwixInitializeEngine(folder) loads the
   directory <folder>/entries.txt: one entry a line, as tab-separated "Field=value" pairs (the fields below);
   the lines starting with '>' after an entry are its follow entries. A search is the AND of the criteria
   set (-4 when none is): parts, whatever the case of their letters, of the name (with the text after it, unless
   the search is only in the name), first name, maiden name, Internet address, profession, street and number, zip
   and city; the phone digits as a prefix of the area code and number when the criterion ends in '*'
   ("044 234*"), else all of them.
   It gives the count of hits, or -16 past 999 hits (the hits stay fetchable). Main fields are numbered from
   0 (Name), follow fields from 128 (NewEntry). The engine shows no messages, and searches in one language.
   Strings arrive as UTF-8, BOOL is an int. */
#define _GNU_SOURCE
#include <ctype.h>
#include <locale.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <wchar.h>
#include <wctype.h>

#define NO_TWIXTEL_CD -1
#define SEARCH_ENGINE_NOT_INITIALIZED -2
#define INVALID_SEARCH -4
#define HIT_NUMBER_OUT_OF_RANGE -6
#define MORE_THAN_999_HITS -16
#define FOLLOW_FIELDS 128

static const char *fields[] = { "NewEntry", "Name", "TextAfterName", "FirstName", "TextAfterFirstName",
	"MaidenName", "TextAfterMaidenName", "HusbandName", "Profession", "TextAfterProfession", "Street",
	"StreetNumber", "TextAfterStreet", "PostBox", "ExtensionCity", "TextAfterExtensionCity", "Zip", "City",
	"ValidFrom", "ValidTo", "TextBeforePhone", "Sign", "AreaCode", "Phone", "NewPhoneText", "NewPhoneAreaCode",
	"NewPhoneNumber", "TextAfterPhone", "EAddressRobinson", "TextBeforeEAddress", "EAddress" };
#define FIELD_COUNT (int) (sizeof(fields) / sizeof(fields[0]))

enum { NAME, FIRST_NAME, MAIDEN_NAME, INTERNET, PROFESSION, STREET_NO, ZIP_CITY, PHONE, CRITERIA };
/* The fields that each criterion searches, joined by a space. */
static const char *searched[CRITERIA][2] = { { "Name", "TextAfterName" }, { "FirstName" }, { "MaidenName" },
	{ "EAddress" }, { "Profession" }, { "Street", "StreetNumber" }, { "Zip", "City" }, { "AreaCode", "Phone" } };

static char **lines;      /* the directory, a line each */
static int lineCount;
static int initialized;
static char criteria[CRITERIA][256];
static int onlyInName;
static int *hits;         /* the line of each hit */
static int hitCount;
static int current = -1;  /* the line of the hit chosen */

/* Copies the value of a field of a line ("Name=Muster\tCity=Bern") into value; empty when it has none. */
static void get_value(const char *line, const char *field, char *value, int size)
{
	size_t length = strlen(field);
	value[0] = 0;
	for (const char *p = line; p != NULL; p = strchr(p, '\t'), p = p ? p + 1 : NULL)
	{
		if (strncmp(p, field, length) == 0 && p[length] == '=')
		{
			int n = (int) strcspn(p + length + 1, "\t");
			n = n < size - 1 ? n : size - 1;
			memcpy(value, p + length + 1, n);
			value[n] = 0;
			return;
		}
	}
}

static void digits(const char *text, char *result)
{
	for (; *text; text++)
	{
		if (isdigit((unsigned char) *text)) *result++ = *text;
	}
	*result = 0;
}

/* Whether the UTF-8 text holds the UTF-8 part, the case of all their letters folded. */
static int contains(const char *text, const char *part)
{
	static locale_t utf8;
	wchar_t wideText[1024], widePart[256];
	if (utf8 == 0) utf8 = newlocale(LC_CTYPE_MASK, "C.UTF-8", 0);
	locale_t previous = uselocale(utf8);
	size_t textLength = mbstowcs(wideText, text, 1024), partLength = mbstowcs(widePart, part, 256);
	uselocale(previous);
	if (textLength == (size_t) -1 || partLength == (size_t) -1) return 0;
	for (wchar_t *p = wideText; *p; p++) *p = towlower_l(*p, utf8);
	for (wchar_t *p = widePart; *p; p++) *p = towlower_l(*p, utf8);
	return wcsstr(wideText, widePart) != NULL;
}

static int matches(const char *line)
{
	char text[1024], second[512], number[1024], wanted[256];
	for (int c = 0; c < CRITERIA; c++)
	{
		if (criteria[c][0] == 0) continue;
		get_value(line, searched[c][0], text, 512);
		if (searched[c][1] != NULL && !(c == NAME && onlyInName))
		{
			get_value(line, searched[c][1], second, sizeof(second));
			strcat(strcat(text, " "), second);
		}
		if (c == PHONE)
		{
			digits(text, number);
			digits(criteria[c], wanted);
			if (strchr(criteria[c], '*') ? strncmp(number, wanted, strlen(wanted)) != 0 : strcmp(number, wanted) != 0)
				return 0;
		}
		else if (!contains(text, criteria[c])) return 0;
	}
	return 1;
}

int TwixInitializeEngine(const char *path)
{
	char name[4096], line[4096];
	snprintf(name, sizeof(name), "%s/entries.txt", path);
	while (lineCount > 0) free(lines[--lineCount]);
	hitCount = 0;
	current = -1;
	FILE *file = fopen(name, "r");
	if (file == NULL) return NO_TWIXTEL_CD;
	while (fgets(line, sizeof(line), file))
	{
		line[strcspn(line, "\r\n")] = 0;
		lines = realloc(lines, (lineCount + 1) * sizeof(char *));
		lines[lineCount++] = strdup(line);
	}
	fclose(file);
	hits = realloc(hits, (lineCount + 1) * sizeof(int));
	initialized = 1;
	return 0;
}

void TwixSetShowMessages(int showMessages) { }
void TwixSetSearchLanguage(int language) { }

void TwixClearSearchEntries(void)
{
	memset(criteria, 0, sizeof(criteria));
	onlyInName = 0;
}

void TwixSetSearchOnlyInName(int value) { onlyInName = value; }

static void set_criterion(int c, const char *value) { snprintf(criteria[c], sizeof(criteria[c]), "%s", value); }
void TwixSetSearchName(const char *value) { set_criterion(NAME, value); }
void TwixSetSearchFirstName(const char *value) { set_criterion(FIRST_NAME, value); }
void TwixSetSearchMaidenName(const char *value) { set_criterion(MAIDEN_NAME, value); }
void TwixSetSearchInternet(const char *value) { set_criterion(INTERNET, value); }
void TwixSetSearchProfession(const char *value) { set_criterion(PROFESSION, value); }
void TwixSetSearchStreetNo(const char *value) { set_criterion(STREET_NO, value); }
void TwixSetSearchZipCity(const char *value) { set_criterion(ZIP_CITY, value); }
void TwixSetSearchPhone(const char *value) { set_criterion(PHONE, value); }

int TwixSearch(void)
{
	if (!initialized) return SEARCH_ENGINE_NOT_INITIALIZED;
	int set = 0;
	for (int c = 0; c < CRITERIA; c++) set |= criteria[c][0] != 0;
	if (!set) return INVALID_SEARCH;
	hitCount = 0;
	for (int i = 0; i < lineCount; i++)
	{
		if (lines[i][0] != '>' && matches(lines[i])) hits[hitCount++] = i;
	}
	return hitCount > 999 ? MORE_THAN_999_HITS : hitCount;
}

/* Chooses the hit (1 to the count) whose entries the getters copy. */
int TwixGetSearchResult(int hit)
{
	if (hit < 1 || hit > hitCount) return HIT_NUMBER_OUT_OF_RANGE;
	current = hits[hit - 1];
	return 0;
}

int TwixGetMainEntry(int field, char *buffer, int length)
{
	buffer[0] = 0;
	if (current < 0 || field < 0 || field + 1 >= FIELD_COUNT) return HIT_NUMBER_OUT_OF_RANGE;
	get_value(lines[current], fields[field + 1], buffer, length);
	return 0;
}

int TwixGetFollowCount(void)
{
	int count = 0;
	while (current >= 0 && current + 1 + count < lineCount && lines[current + 1 + count][0] == '>') count++;
	return count;
}

int TwixGetFollowEntry(int follow, int field, char *buffer, int length)
{
	buffer[0] = 0;
	field -= FOLLOW_FIELDS;
	if (follow < 0 || follow >= TwixGetFollowCount() || field < 0 || field >= FIELD_COUNT) return HIT_NUMBER_OUT_OF_RANGE;
	get_value(lines[current + 1 + follow] + 1, fields[field], buffer, length);
	return 0;
}
