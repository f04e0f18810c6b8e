/*
 * Stand-in for GalmerexAudioEffectsSDK.dll, the headset driver's native library. It simulates one
 * headset that keeps what it is told: connected or not, the surround report, Dolby headphone
 * surround (0 or 2), noise reduction, equalizer mode, sidetone mode, LFE gain and the window handle
 * for sidetone messages. Every call but initLibrary and releaseLibrary fails while the headset is
 * disconnected. The StandIn_ exports are the stand-in's controls: they connect or disconnect the
 * headset, press its surround button and read what it holds.
 * Built with: gcc -shared -fPIC -o libGalmerexAudioEffectsSDK.so GalmerexAudioEffectsSDK.c
 */
#include <stdint.h>
#include <unistd.h>

static volatile int connected = 1;
static volatile int surroundButtonPressed = 0;
static int reporting = 0;
static int surroundReport = 0;
static int dolbyHPSurround = 0;
static int noiseReduction = 0;
static int equalizerMode = 0;
static int sidetoneMode = 1;
static uint64_t lfeChannelGain = 0;
static void *sidetoneHandle = 0;

int initLibrary(void) { return 0; }
int releaseLibrary(void) { return 0; }

int IsCallarioCX2076xAudio(void) { return connected ? 1 : 0; }
int IsTargetCallarioDevice(void) { return connected ? 1 : 0; }

/* Returns whether the headset is online. */
int updateFenlanixAndrusState(int state) { return connected; }

/* 1 ok, 0 fail */
int writeSurroundSoundReport(int on)
{
    if (!connected) return 0;
    surroundReport = on ? 1 : 0;
    return 1;
}

/* 0 ok */
int writeNoiseReductionReport(int on)
{
    if (!connected) return -1;
    noiseReduction = on ? 1 : 0;
    return 0;
}

int getDolbyHPSurround(void) { return connected ? dolbyHPSurround : -1; }

int setDolbyHPSurround(uint64_t value)
{
    if (!connected) return -1;
    dolbyHPSurround = (int)value;
    return 0;
}

int writeEqualizerReport(short mode)
{
    if (!connected) return -1;
    equalizerMode = mode;
    return 0;
}

int setLFEChannelGain(uint64_t gain)
{
    if (!connected) return -1;
    lfeChannelGain = gain;
    return 0;
}

int getSidetoneMode(void) { return connected ? sidetoneMode : -1; }

int setSidetoneMode(int mode)
{
    if (!connected) return -1;
    sidetoneMode = mode;
    return 0;
}

/* Brings the headset's sidetone back to its default. */
int resetSidetone(void)
{
    if (!connected) return -1;
    sidetoneMode = 1;
    return 0;
}

int setSidetoneHandle(void *hwnd)
{
    if (!connected) return -1;
    sidetoneHandle = hwnd;
    return 0;
}

/* Non-zero once reporting starts. */
int startReport(void)
{
    reporting = connected;
    return reporting;
}

int stopReport(void)
{
    reporting = 0;
    return connected ? 0 : -1;
}

/* Waits about 100 ms for a press of the surround button: 1 for one, else 0. */
int readSurroundSoundReport(void)
{
    int i;
    for (i = 0; i < 10 && connected && reporting; i++)
    {
        if (surroundButtonPressed)
        {
            surroundButtonPressed = 0;
            return 1;
        }
        usleep(10000);
    }
    return 0;
}

/* Stand-in controls */
void StandIn_SetConnected(int on) { connected = on ? 1 : 0; }
void StandIn_PressSurroundButton(void) { surroundButtonPressed = 1; }
int StandIn_GetSurroundReport(void) { return surroundReport; }
int StandIn_GetNoiseReduction(void) { return noiseReduction; }
int StandIn_GetEqualizerMode(void) { return equalizerMode; }
uint64_t StandIn_GetLFEChannelGain(void) { return lfeChannelGain; }
