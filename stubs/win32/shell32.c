/* Stand-in for shell32.dll IsUserAnAdmin (printer installer, 017): the effective user is root. */
#include <unistd.h>

int IsUserAnAdmin(void)
{
	return geteuid() == 0;
}
