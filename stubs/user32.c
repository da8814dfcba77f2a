/* Stand-in for user32.dll (Windows), built as libuser32.so, which Mono loads for DllImport("user32.dll").
   It exports what user32 exports for the add-in's three calls, answering as Windows does when neither
   Talneno.exe nor its helper is running: no window is found, and a message posted to a window that isn't
   there goes nowhere (PostMessage fails). */
#include <stddef.h>
#include <stdint.h>

void *FindWindowW(const void *lpClassName, const void *lpWindowName) { return NULL; }
void *FindWindowA(const char *lpClassName, const char *lpWindowName) { return NULL; }

int SetForegroundWindow(void *hWnd) { return 0; }

int PostMessageW(void *hWnd, unsigned int Msg, intptr_t wParam, intptr_t lParam) { return 0; }
int PostMessageA(void *hWnd, unsigned int Msg, intptr_t wParam, intptr_t lParam) { return 0; }
