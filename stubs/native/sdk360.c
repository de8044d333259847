/* Stand-in for the 360 launcher SDK (360GameEngine.dll): starts without a signed-in user, and every payment window answers unpaid. */
#include <string.h>

static int engine;
static const char *param = ""; /* launch parameters: no uid, no skey */

int GameEngine_Init_f(const char *gkey, int type, void *hwnd) { return gkey != 0; }
void *GameEngine_GetInterface_f(void) { return &engine; }
int IGetGameParam_f(void *ge, char *buf, int size)
{
    int len = (int)strlen(param);
    if (buf && size > 0) { strncpy(buf, param, size); buf[size - 1 < len ? size - 1 : len] = 0; }
    return len;
}
int IGetGameParamByKey_f(void *ge, const char *key, char *buf, int size) { if (buf && size > 0) buf[0] = 0; return 0; }
int BShowIapPayWnd_f(void *ge, const char *uid, const char *skey, const char *amount) { return 0; }
int BShowMiniPayWnd_f(void *ge, const char *uid, const char *skey, const char *amount, const char *rid, const char *pid, const char *ext, const char *key) { return 0; }
int BShowMiniPayWndSales_f(void *ge, const char *uid, const char *skey, const char *amount, const char *rid, const char *pid, const char *ext, const char *key) { return 0; }
int BSetPayWndSize_f(void *ge, int w, int h) { return ge == &engine; }
int GameEngine_Release_f(void *ge) { return ge == &engine; }
