/* Stand-in for the sound device: writes go to played.raw. */
#include <stdio.h>

struct header
{
    char *data;
    unsigned length;
};

int waveOutOpen()
{
    return 0;
}

int waveOutPrepareHeader()
{
    return 0;
}

int waveOutWrite(void *device, struct header *header)
{
    FILE *file = fopen("played.raw", "ab");
    fwrite(header->data, 1, header->length, file);
    fclose(file);
    return 0;
}
