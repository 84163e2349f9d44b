/*
 * Stand-in for the Windows API library user32.dll on Linux (Mono loads it for that DLL name
 * through the dllmap in Win32.dll.config). It has only GetKeyState, which MIDERIX's
 * TclPlatformPc calls for the test key (Ctrl) and the test switch (Scroll Lock). The state
 * comes from the X server in DISPLAY (libX11 is loaded at run time); with no X server no key
 * is down and no lock is on.
 */
#include <dlfcn.h>
#include <stdint.h>

typedef struct {
    int key_click_percent;
    int bell_percent;
    unsigned int bell_pitch, bell_duration;
    unsigned long led_mask;
    int global_auto_repeat;
    char auto_repeats[32];
} XKeyboardState;

static void *x_display;
static int (*x_query_keymap)(void *, char[32]);
static unsigned char (*x_keysym_to_keycode)(void *, unsigned long);
static int (*x_get_keyboard_control)(void *, XKeyboardState *);

static int x_open(void)
{
    static int tried;
    if (!tried) {
        void *(*open_display)(const char *);
        void *lib = dlopen("libX11.so.6", RTLD_NOW);
        tried = 1;
        if (!lib) return 0;
        open_display = (void *(*)(const char *))dlsym(lib, "XOpenDisplay");
        x_query_keymap = (int (*)(void *, char[32]))dlsym(lib, "XQueryKeymap");
        x_keysym_to_keycode = (unsigned char (*)(void *, unsigned long))dlsym(lib, "XKeysymToKeycode");
        x_get_keyboard_control = (int (*)(void *, XKeyboardState *))dlsym(lib, "XGetKeyboardControl");
        if (open_display && x_query_keymap && x_keysym_to_keycode && x_get_keyboard_control)
            x_display = open_display(0);
    }
    return x_display != 0;
}

static int key_down(char keys[32], unsigned long keysym)
{
    unsigned char code = x_keysym_to_keycode(x_display, keysym);
    return code && (keys[code >> 3] & (1 << (code & 7)));
}

/* Bit 15 (0x8000, returned sign-extended as on Windows) = key down, bit 0 = lock on. */
int16_t GetKeyState(int32_t nVirtKey)
{
    char keys[32];
    XKeyboardState ks;
    int down = 0, toggled = 0;
    if (!x_open()) return 0;
    x_query_keymap(x_display, keys);
    if (nVirtKey == 0x11) /* VK_CONTROL: left or right Ctrl */
        down = key_down(keys, 0xffe3) || key_down(keys, 0xffe4);
    if (nVirtKey == 0x91) { /* VK_SCROLL: the key, and the lock as its LED (LED 3) shows it */
        down = key_down(keys, 0xff14);
        if (x_get_keyboard_control(x_display, &ks)) toggled = (ks.led_mask & 4) != 0;
    }
    return (int16_t)((down ? 0xFF80 : 0) | toggled);
}
