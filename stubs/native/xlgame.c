/* Stand-in for the Thunder launcher SDK (XLGameLauncher.dll): no platform user is signed in and pay pages are not opened. */
int XL_UserAuthentic(void *hwnd, const char *gameId, const char *userId) { return 0; }
int XL_OpenPayUrl(const char *url, const char *userId) { return 0; }
void XL_Heartbeat(const char *gameId, const char *userId) {}
void XL_PlayGame(const char *gameId, const char *serverId, const char *userId) {}
void XL_Report(const char *gameId, const char *userId, int actionType, const char *param) {}
