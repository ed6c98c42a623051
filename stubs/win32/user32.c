/* Stand-in for the user32.dll calls of the toolkit (007) and YellowTool (018) under Mono: there is
   no window manager to command here, so each call reports success. */
int ShowWindow(void *window, int mode)
{
	return 1;
}

int SetForegroundWindow(void *window)
{
	return 1;
}

int SendMessage(void *window, unsigned int message, int wparam, int lparam)
{
	return 0;
}
