/* Stand-in for the game that the setup's Launch button starts (a host program not to be had
   here). Built natively under the file name LaunchClick starts, so that the process list shows it
   under the name Program.Main checks. Prints that it started, then runs until it reads a line or
   its standard input ends. */
#include <stdio.h>

int main(void)
{
    char line[256];
    printf("Game started\n");
    fflush(stdout);
    fgets(line, sizeof line, stdin);
    return 0;
}
