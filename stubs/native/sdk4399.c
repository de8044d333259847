/* Stand-in for the 4399 launcher SDK (PC4399SDK): login answers with no user, payment answers unpaid. */
#include <stdint.h>

typedef void (*LoginCallback)(const char *);
typedef void (*PayResultCallBack)(int);
typedef struct { const uint16_t *goodsName; int money; const uint16_t *server; const uint16_t *mark; } MGPayInfo;

#define PAY_UNPAID (-1)
static unsigned int game_pid;

int InitZzMGSDK(const char *appKey) { return appKey != 0; }
void SetGameProcessId(unsigned int pid) { game_pid = pid; }
void DoMGLogin(LoginCallback cb) { if (cb) cb(""); }
void DoMGPay(MGPayInfo *info, PayResultCallBack cb) { if (cb) cb(PAY_UNPAID); }
