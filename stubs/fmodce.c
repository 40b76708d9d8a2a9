/*
 * Stand-in for FMOD's Windows CE library (fmodce.dll), which cannot be had here.
 * It has only the nine entry points that frmDisplay calls. A stream is a WAV file
 * whose header gives its length; playing runs the stream's clock, and no sound is
 * heard, since there is no sound device. As in FMOD, lengths and positions count bytes
 * of sound data; FSOUND_Stream_GetLengthMs gives the length in milliseconds. Mono finds
 * it as libfmodce.so beside the exe.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <time.h>

#define MAX_STREAMS 16

typedef struct
{
	int used;
	unsigned length;   /* bytes */
	unsigned byte_rate;
	unsigned start;    /* position the clock runs from */
	int playing;
	double played_at;  /* seconds, when the clock was started */
} stream_t;

static stream_t streams[MAX_STREAMS];

static double now(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec + ts.tv_nsec / 1e9;
}

static uint32_t le32(const unsigned char *p)
{
	return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24;
}

/* A handle is a stream's slot plus one, so 0 stays the failure value. */
static stream_t *find(intptr_t handle)
{
	if (handle < 1 || handle > MAX_STREAMS || !streams[handle - 1].used)
		return NULL;
	return &streams[handle - 1];
}

static unsigned position(stream_t *s)
{
	double bytes = s->start;
	if (s->playing)
		bytes += (now() - s->played_at) * s->byte_rate;
	return bytes < s->length ? (unsigned)bytes : s->length;
}

int FSOUND_Init(int mixrate, int maxsoftwarechannels, int flags)
{
	return 1;
}

/* Reads the RIFF/WAVE header: the fmt chunk's byte rate and the data chunk's size. */
intptr_t FSOUND_Stream_Open(const char *name, int mode, int offset, int length)
{
	char path[4096];
	unsigned char chunk[8], fmt[12];
	uint32_t byte_rate = 0, data_size = 0, size;
	int slot, found_data = 0;
	char *c;
	FILE *f;

	strncpy(path, name, sizeof path - 1);
	path[sizeof path - 1] = '\0';
	for (c = path; *c; c++)
		if (*c == '\\')
			*c = '/';
	f = fopen(path, "rb");
	if (f == NULL)
		return 0;
	if (fread(chunk, 1, 12, f) != 12 || memcmp(chunk, "RIFF", 4) || memcmp(chunk + 8, "WAVE", 4))
	{
		fclose(f);
		return 0;
	}
	while (fread(chunk, 1, 8, f) == 8)
	{
		size = le32(chunk + 4);
		if (!memcmp(chunk, "fmt ", 4) && size >= 12)
		{
			if (fread(fmt, 1, 12, f) != 12)
				break;
			byte_rate = le32(fmt + 8);
			size -= 12;
		}
		else if (!memcmp(chunk, "data", 4))
		{
			data_size = size;
			found_data = 1;
			break;
		}
		fseek(f, size + (size & 1), SEEK_CUR);
	}
	fclose(f);
	if (!found_data || byte_rate == 0)
		return 0;
	for (slot = 0; slot < MAX_STREAMS; slot++)
		if (!streams[slot].used)
		{
			memset(&streams[slot], 0, sizeof streams[slot]);
			streams[slot].used = 1;
			streams[slot].length = data_size;
			streams[slot].byte_rate = byte_rate;
			return slot + 1;
		}
	return 0;
}

int FSOUND_Stream_GetLength(intptr_t handle)
{
	stream_t *s = find(handle);
	return s ? (int)s->length : 0;
}

int FSOUND_Stream_GetLengthMs(intptr_t handle)
{
	stream_t *s = find(handle);
	return s ? (int)((uint64_t)s->length * 1000 / s->byte_rate) : 0;
}

unsigned FSOUND_Stream_GetPosition(intptr_t handle)
{
	stream_t *s = find(handle);
	return s ? position(s) : 0;
}

int FSOUND_Stream_Play(int channel, intptr_t handle)
{
	stream_t *s = find(handle);
	if (s == NULL)
		return 0;
	s->playing = 1;
	s->played_at = now();
	return channel;
}

int FSOUND_Stream_SetPosition(intptr_t handle, unsigned position)
{
	stream_t *s = find(handle);
	if (s == NULL)
		return 0;
	s->start = position < s->length ? position : s->length;
	s->played_at = now();
	return 1;
}

int FSOUND_Stream_Stop(intptr_t handle)
{
	stream_t *s = find(handle);
	if (s == NULL)
		return 0;
	s->start = position(s);
	s->playing = 0;
	return 1;
}

void FSOUND_Close(void)
{
	memset(streams, 0, sizeof streams);
}
