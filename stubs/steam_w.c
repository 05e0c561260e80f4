/* Stand-in for the Steam client's steam_w.dll (Windows-only). SteamUserDataPath returns the
   folder named by STEAM_USERDATA in newly allocated memory (the caller frees it), or NULL when
   that is unset, as when the Steam client is not running. */
#include <stdlib.h>
#include <string.h>

char *SteamUserDataPath(void)
{
    const char *path = getenv("STEAM_USERDATA");
    return path ? strdup(path) : NULL;
}
