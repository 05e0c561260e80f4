/* Stand-in for Windows' user32 GetKeyNameText: names the scan code in bits 16-23 of lParam as
   Windows does for a US keyboard. Copies at most cchSize - 1 characters and returns how many it
   copied; 0 for a code with no name. */
#include <string.h>

static const char *names[] = {
    0, "Esc", "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "-", "=", "Backspace", "Tab",
    "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P", "[", "]", "Enter", "Ctrl", "A", "S",
    "D", "F", "G", "H", "J", "K", "L", ";", "'", "`", "Shift", "\\", "Z", "X", "C", "V",
    "B", "N", "M", ",", ".", "/", "Right Shift", "Num *", "Alt", "Space", "Caps Lock", "F1", "F2", "F3",
    "F4", "F5", "F6", "F7", "F8", "F9", "F10", "Pause", "Scroll Lock", "Num 7", "Num 8", "Num 9", "Num -", "Num 4", "Num 5", "Num 6",
    "Num +", "Num 1", "Num 2", "Num 3", "Num 0", "Num Del", "Sys Req", 0, 0, "F11", "F12"
};

int GetKeyNameText(int lParam, char *lpString, int cchSize)
{
    int code = (lParam >> 16) & 0xff;
    const char *name = code < (int)(sizeof names / sizeof names[0]) ? names[code] : 0;
    int n = name ? (int)strlen(name) : 0;
    if (cchSize <= 0)
        return 0;
    if (n > cchSize - 1)
        n = cchSize - 1;
    memcpy(lpString, name ? name : "", n);
    lpString[n] = '\0';
    return n;
}
