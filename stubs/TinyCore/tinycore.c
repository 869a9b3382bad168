/* Stand-in for TinyCore.dll, the product's native core, which is not in the repository.
 * It exports the two entry points the managed code calls (HyperServer.InitTinyCore, TSHost.SetExceptionFilter)
 * and does nothing else: there is no native core behind it. */
int InitTinyCore(int bInit) { return bInit; }
int SetExceptionFilter(void) { return 0; }
