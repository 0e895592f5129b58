/* Stand-in for coredll.dll, the handheld's operating system: the device is not
   rebuilt here. SetSystemPowerState only prints the request it received
   (0x800000 is a warm reset) and returns 0; nothing is rebooted. */
#include <stdio.h>

int SetSystemPowerState(const char *psState, int StateFlags, int Options)
{
    printf("coredll: SetSystemPowerState(%s, 0x%X, %d)\n", psState ? psState : "null", StateFlags, Options);
    fflush(stdout);
    return 0;
}
