/* Stand-in for user32.dll's UpdatePerUserSystemParameters, which Mono lacks: Mono's registry
 * is read again on each use, so there is nothing to reload. GuardianManager.exe.config maps
 * user32.dll to this library (libuser32-guardian.so). */
void UpdatePerUserSystemParameters(void) {}
