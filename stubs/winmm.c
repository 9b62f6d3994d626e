/*
 * Stand-in for the Windows sound API (WinMM.dll) that SoundPlayer imports.
 * No sound device is available here: PlaySound only reports each call on
 * standard error, with the file name ("(null)" means stop) and the flags.
 * The build compiles it into the output folder as libWinMM.so.
 */
#include <stdio.h>

int PlaySound(const char *name, int module, int flags)
{
    fprintf(stderr, "PlaySound %s flags=0x%x\n", name ? name : "(null)", flags);
    fflush(stderr);
    return 1;
}
