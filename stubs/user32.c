/* Stand-in for the one Windows user32.dll call the plug-in makes. Mono has no such entry point,
   so the build compiles this into libuser32.dll.so beside the plug-in, which Mono loads for
   user32.dll. Under X11 the window manager decides the stacking; the call just reports success. */
int SetForegroundWindow(void *hWnd) { (void)hWnd; return 1; }
