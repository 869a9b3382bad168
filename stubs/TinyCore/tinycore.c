/* Stand-in for TinyCore.dll, the product's native core, which is not in the repository.
 * It exports the entry points the managed code calls (HyperServer.InitTinyCore, TSHost.SetExceptionFilter, and
 * NSEC.Core's volume functions below)
 * and does nothing else: there is no native core behind it. */
int InitTinyCore(int bInit) { return bInit; }
int SetExceptionFilter(void) { return 0; }

/* Volume functions the console's USB storage-key page calls (NSEC.Core NativeMethod): no native core, so
 * initialisation reports failure and no volume is listed. */
int NSInit(void) { return 0; }
void *GetVolumeDevices(const char *filter) { return 0; }
int IsUSBDrive(const unsigned short *root) { return 0; }
