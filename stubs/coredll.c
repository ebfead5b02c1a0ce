/*
 * Stand-in for coredll, the Windows CE system library, which no machine here has.
 * It holds only PlaySound, which Jammed.Sound calls. There is no sound device here:
 * it checks that the file is a RIFF WAVE file and writes one line to stderr naming
 * the file, the flags and whether it was played, in place of playing it.
 */
#include <stdio.h>
#include <string.h>

int PlaySound(const char *sound, void *module, int flags)
{
	unsigned char head[12];
	int played = 0;
	FILE *f = sound ? fopen(sound, "rb") : NULL;

	(void)module;
	if (f) {
		played = fread(head, 1, sizeof head, f) == sizeof head
			&& memcmp(head, "RIFF", 4) == 0 && memcmp(head + 8, "WAVE", 4) == 0;
		fclose(f);
	}
	fprintf(stderr, "coredll stand-in: PlaySound(\"%s\", flags 0x%x): %s\n",
		sound ? sound : "(null)", flags, played ? "played" : "not a wave file");
	return played;
}
