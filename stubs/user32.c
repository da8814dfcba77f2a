/* Stand-in for user32.dll (Windows), built as libuser32.so, which Mono loads for DllImport("user32.dll").
   The add-in's three calls answer as Windows does when neither Talneno.exe nor its helper is running:
   FindWindow finds no window, and a message posted to a window that isn't there goes nowhere. */
#include <stddef.h>
#include <stdint.h>

void *FindWindow(const void *lpClassName, const void *lpWindowName) { return NULL; }

int SetForegroundWindow(void *hWnd) { return 0; }

int PostMessage(void *hWnd, unsigned int Msg, intptr_t wParam, intptr_t lParam) { return 0; }
