/* Stand-in for the two keyboard-layout calls of Windows' user32.dll, which Mono on Linux does
 * not have. It keeps the active layout id in memory; the desktop's real keyboard is not changed.
 * DORSANEX.CommonLibrary.dll.config maps "user32.dll" to this library. */
#include <string.h>

static char active_layout[9] = "00000409";

long LoadKeyboardLayout(const char *id, unsigned flags)
{
    strncpy(active_layout, id, 8);
    active_layout[8] = '\0';
    return 1;
}

long GetKeyboardLayoutName(char *buffer)
{
    memcpy(buffer, active_layout, 9);
    return 1;
}
