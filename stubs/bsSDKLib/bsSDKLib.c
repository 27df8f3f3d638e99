/*
 * Stand-in for bsSDKLib.dll, the printer board's native library, which can't be had here.
 * It is not a simulator: it keeps what each setter is given and hands it back through its
 * getter, tracks the connection and the print state, and answers false for the calls that act
 * on the board while none is connected. SetEncryptionCDKey always refuses: the board's
 * encryption is a licence check and stays in force.
 * Signatures as Mono marshals SDKService's imports: bool is a 4-byte int, string a const char*,
 * StringBuilder a writable char* buffer, ref a pointer.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int BOOL;
typedef struct {} PRINT_INFO;
typedef struct {} SPrayPositionInfo;
typedef struct {} WaveInfoEdit;
typedef struct {} UVLAMPINFO;
typedef struct {} PRN_INFO;
typedef struct {} MOVE_INFO;
typedef struct {} HardWareVersionInfo;
typedef struct {} BOARD_ENCRYPTION;
typedef struct {} LogFileAllNames;
typedef void (*StatusInfoCallBack)(const char *stateInfo);
typedef void (*DoubleCallBack)(double value);
typedef void (*UpdataProjectDelegate)(int progress);

#define MAX_ENTRIES 256
#define MAX_CONFIGS 32
#define UV_LAMPS 2

/* A list of key=value texts. */
typedef struct { int n; char *key[MAX_ENTRIES]; char *val[MAX_ENTRIES]; } Store;
typedef struct { char *name; Store profile; } Config;

static BOOL connected;
static const char *printState = "Idle";
static Store profile, cleanPositions, cleanActions, cleanSpeeds, solutions;
static const char *boardLog[MAX_ENTRIES];
static int boardLogLines;
static Config configs[MAX_CONFIGS];
static int configCount;
static char lastConfig[256], voltage[256], temperature[256], waveform[4096], useSolution[256];
static int runMode, passIndex, lampOn[UV_LAMPS], measured, cyclicFill;
static StatusInfoCallBack stateCallBack;
static DoubleCallBack progressCallBack, yieldCallBack, meterCallBack;
static UpdataProjectDelegate upgradeCallBack;

static char *copy(const char *s) { return strcpy(malloc(strlen(s ? s : "") + 1), s ? s : ""); }

static int find(Store *s, const char *key)
{
    for (int i = 0; i < s->n; i++)
        if (strcmp(s->key[i], key ? key : "") == 0) return i;
    return -1;
}

static const char *get(Store *s, const char *key)
{
    int i = find(s, key);
    return i < 0 ? "" : s->val[i];
}

static BOOL set(Store *s, const char *key, const char *val)
{
    int i = find(s, key);
    if (i < 0) {
        if (s->n == MAX_ENTRIES) return 0;
        i = s->n++;
        s->key[i] = copy(key);
    } else {
        free(s->val[i]);
    }
    s->val[i] = copy(val);
    return 1;
}

static BOOL del(Store *s, const char *key)
{
    int i = find(s, key);
    if (i < 0) return 0;
    free(s->key[i]);
    free(s->val[i]);
    s->n--;
    s->key[i] = s->key[s->n];
    s->val[i] = s->val[s->n];
    return 1;
}

static void clear(Store *s) { while (s->n) del(s, s->key[0]); }

static void assign(Store *to, Store *from)
{
    clear(to);
    for (int i = 0; i < from->n; i++) set(to, from->key[i], from->val[i]);
}

/* Writes the keys of a store, or its values, joined by commas. */
static void join(Store *s, char *out, int values)
{
    out[0] = 0;
    for (int i = 0; i < s->n; i++) {
        if (i) strcat(out, ",");
        strcat(out, values ? s->val[i] : s->key[i]);
    }
}

static BOOL exists(const char *path)
{
    FILE *f = path ? fopen(path, "r") : NULL;
    if (f) fclose(f);
    return f != NULL;
}

static void setState(const char *state)
{
    printState = state;
    if (boardLogLines < MAX_ENTRIES) boardLog[boardLogLines++] = state;
    if (stateCallBack) stateCallBack(state);
}

/* Connection and state */
BOOL ConnectBoard(const char *ArmIP)
{
    connected = ArmIP && ArmIP[0];
    if (connected) setState("Idle");
    return connected;
}

void DisconnectBoard(void) { connected = 0; setState("Offline"); }

void GetStateInfo(char *sb)
{
    sprintf(sb, "State=%s;UV=%d,%d", connected ? printState : "Offline", lampOn[0], lampOn[1]);
}

BOOL ClearErrState(void) { return connected; }
int GetPrintError(void) { return 0; }

/* Profile and saved configs */
BOOL SetProfile(const char *Key, const char *Val) { return set(&profile, Key, Val); }
void GetProfile(const char *Key, char *Val) { strcpy(Val, get(&profile, Key)); }

static int findConfig(const char *name)
{
    for (int i = 0; i < configCount; i++)
        if (strcmp(configs[i].name, name ? name : "") == 0) return i;
    return -1;
}

BOOL SaveAllConfig(const char *fileName)
{
    int i = findConfig(fileName);
    if (!fileName || !fileName[0]) return 0;
    if (i < 0) {
        if (configCount == MAX_CONFIGS) return 0;
        i = configCount++;
        configs[i].name = copy(fileName);
    }
    assign(&configs[i].profile, &profile);
    snprintf(lastConfig, sizeof lastConfig, "%s", fileName);
    return 1;
}

BOOL SaveAllConfigDefault(void) { return SaveAllConfig("Default"); }

BOOL DeleteConfig(const char *Name)
{
    int i = findConfig(Name);
    if (i < 0) return 0;
    clear(&configs[i].profile);
    free(configs[i].name);
    configs[i] = configs[--configCount];
    memset(&configs[configCount], 0, sizeof(Config));
    if (strcmp(lastConfig, Name) == 0) lastConfig[0] = 0;
    return 1;
}

BOOL DeleteALLConfig(void)
{
    while (configCount) DeleteConfig(configs[0].name);
    return 1;
}

BOOL ResetAllConfig(const char *fileName)
{
    int i = findConfig(fileName);
    if (i < 0) return 0;
    assign(&profile, &configs[i].profile);
    return 1;
}

BOOL GetLastConfigName(char *fileName) { strcpy(fileName, lastConfig); return lastConfig[0] != 0; }

BOOL GetAllConfigName(char *fileName)
{
    fileName[0] = 0;
    for (int i = 0; i < configCount; i++) {
        if (i) strcat(fileName, ",");
        strcat(fileName, configs[i].name);
    }
    return 1;
}

/* Writes the profile as key=value lines. */
BOOL SaveConfigToFile(char *Path)
{
    FILE *f = fopen(Path, "w");
    if (!f) return 0;
    for (int i = 0; i < profile.n; i++) fprintf(f, "%s=%s\n", profile.key[i], profile.val[i]);
    return fclose(f) == 0;
}

BOOL LoadConfigFromFile(char *Path)
{
    char line[4096];
    FILE *f = fopen(Path, "r");
    if (!f) return 0;
    clear(&profile);
    while (fgets(line, sizeof line, f)) {
        char *eq = strchr(line, '=');
        if (!eq) continue;
        *eq = 0;
        eq[strcspn(eq + 1, "\r\n") + 1] = 0;
        set(&profile, line, eq + 1);
    }
    fclose(f);
    return 1;
}

/* Motion and measuring */
BOOL ConsoleMoveMotor(const char *Type, BOOL Dirction) { return connected && Type && Type[0]; }
BOOL ConsoleStopMotor(const char *Type) { return connected && Type && Type[0]; }
BOOL TestMotorRatio(const char *Type, BOOL Manually) { return connected && Type && Type[0]; }
BOOL CalculateMotorRatio(const char *Type, float Expect, float Actual) { return connected && Expect > 0 && Actual > 0; }
BOOL RefCalculateYMotorRatio(float dot) { return connected && dot > 0; }
BOOL PrinterReset(void) { return connected; }
BOOL PrinterResetToZero(const char *Type) { return connected && Type && Type[0]; }
BOOL SetAxisMoveToPos(const char *AxisName, int nAxisId, double dPos, int nPositionType) { return connected && AxisName && AxisName[0]; }
BOOL GetSprayPositionInfo(SPrayPositionInfo *positionInof) { return connected; }
BOOL GetMovePositionInfo(MOVE_INFO *pInfo) { return connected; }

static BOOL startMeasure(BOOL Execute)
{
    if (!connected) return 0;
    measured = Execute;
    return 1;
}

BOOL SetHorAutoMeasureWidth(BOOL Execute) { return startMeasure(Execute); }
BOOL SetVerAutoMeasureWidth(BOOL Execute) { return startMeasure(Execute); }
BOOL SetZAutoMeasureHeight(BOOL Execute, BOOL isXYMove) { return startMeasure(Execute); }

/* No sensor is here: a measurement reads zero, and only after one was started. */
BOOL GetHorMeasureWidth(double *startPos, double *endPos, double *width)
{
    if (!connected || !measured) return 0;
    *startPos = *endPos = *width = 0;
    return 1;
}

BOOL GetVerMeasureWidth(double *startPos, double *endPos, double *width) { return GetHorMeasureWidth(startPos, endPos, width); }

BOOL GetZMeasureHeight(double *height)
{
    if (!connected || !measured) return 0;
    *height = 0;
    return 1;
}

/* Printing and calibration */
static BOOL startPrint(void)
{
    if (!connected || strcmp(printState, "Idle") != 0) return 0;
    passIndex = 0;
    setState("Printing");
    if (progressCallBack) progressCallBack(0);
    return 1;
}

BOOL StartPrint(PRINT_INFO pInfo) { return startPrint(); }
BOOL StartPrintBlockFile(PRINT_INFO pInfo) { return startPrint(); }

BOOL PausePrint(void)
{
    if (!connected || strcmp(printState, "Printing") != 0) return 0;
    setState("Paused");
    return 1;
}

BOOL ResumePrint(void)
{
    if (!connected || strcmp(printState, "Paused") != 0) return 0;
    setState("Printing");
    return 1;
}

BOOL StopPrint(void)
{
    if (!connected || strcmp(printState, "Idle") == 0) return 0;
    setState("Idle");
    if (progressCallBack) progressCallBack(100);
    return 1;
}

static BOOL sendPass(void)
{
    if (!connected || strcmp(printState, "Printing") != 0) return 0;
    passIndex++;
    return 1;
}

BOOL SendBlockFile(char *pData, int nSize) { return nSize > 0 && sendPass(); }
BOOL SendBlockPack(void *frame) { return frame && sendPass(); }
int GetPassIndex(void) { return passIndex; }
BOOL GetUploadFinishedPassIndex(int *index) { *index = passIndex; return connected; }
BOOL PrintHeadCalibration(PRINT_INFO pInfo, int DPIFreq, int HeadFilter, int PrnFilter) { return connected && DPIFreq > 0; }
BOOL PrintBidirectionalCalibration(PRINT_INFO pInfo, int DPIFreq) { return connected && DPIFreq > 0; }
BOOL PrintFeedpassCalibration(PRINT_INFO pInfo, int DPIFreq) { return connected && DPIFreq > 0; }
BOOL RealtimeBidirectional(BOOL bAdd) { return connected; }
BOOL RealtimeFeedpass(BOOL bAdd) { return connected; }
BOOL PrintState(PRINT_INFO pInfo) { return connected; }
BOOL CheckPrnInfo(char *strPath, BOOL bDirectXDPI, PRN_INFO *pOut) { return exists(strPath); }

/* Printhead and waveform */
BOOL GetPrintheadModuleInfo(char *Info)
{
    sprintf(Info, "Voltage=%s;Temperature=%s", voltage, temperature);
    return connected;
}

BOOL SetPrintHeadVoltage(const char *strVoltage) { snprintf(voltage, sizeof voltage, "%s", strVoltage); return connected; }
BOOL SetPrintHeadTemperature(const char *strTemperature) { snprintf(temperature, sizeof temperature, "%s", strTemperature); return connected; }
BOOL GetPrintHeadVoltage(char *strVoltage) { strcpy(strVoltage, voltage); return connected; }
BOOL GetPrintHeadTemperature(char *strTemperature) { strcpy(strTemperature, temperature); return connected; }
BOOL SetPrintHeadWaveform(const char *strVal) { snprintf(waveform, sizeof waveform, "%s", strVal); return connected; }
BOOL GetWaveformInfo(char *sb) { strcpy(sb, waveform); return connected; }

void DownloadPrintHeadWave(int ICIndex, char *WaveJson, char *Out_Val)
{
    BOOL ok = connected && SetPrintHeadWaveform(WaveJson);
    strcpy(Out_Val, ok ? "OK" : "Failed");
}

void DownloadPrintHeadWavePack(int ICIndex, WaveInfoEdit *WaveJson, char *Out_Val) { strcpy(Out_Val, connected ? "OK" : "Failed"); }

/* Cleaning and ink: an action is "name,steps..."; its name is the text before the first comma. */
void GetAutoCleanEnableMotor(char *arrNamelist, char *arrChineseNameList, char *arrEngList)
{
    join(&cleanPositions, arrNamelist, 0);
    join(&cleanPositions, arrChineseNameList, 0);
    join(&cleanPositions, arrEngList, 0);
}

void GetAutoCleanPosition(const char *MotorName, char *arrPositionlist) { strcpy(arrPositionlist, get(&cleanPositions, MotorName)); }
BOOL SetAutoCleanPosition(const char *MotorName, const char *arrNamelist) { return MotorName && MotorName[0] && set(&cleanPositions, MotorName, arrNamelist); }
void GetAutoCleanActionName(char *arrActionlist) { join(&cleanActions, arrActionlist, 0); }
BOOL GetAutoCleanAction(char *ActionName, char *arrAction) { strcpy(arrAction, get(&cleanActions, ActionName)); return find(&cleanActions, ActionName) >= 0; }

BOOL GetAutoCleanActionNameAndText(char *arrActionlist, char *arrActionText, char *arrActionTxtEng)
{
    join(&cleanActions, arrActionlist, 0);
    join(&cleanActions, arrActionText, 1);
    join(&cleanActions, arrActionTxtEng, 1);
    return 1;
}

BOOL SetAutoCleanAction(const char *arrAction)
{
    char name[256];
    if (!arrAction || !arrAction[0]) return 0;
    snprintf(name, sizeof name, "%.*s", (int)strcspn(arrAction, ","), arrAction);
    return set(&cleanActions, name, arrAction);
}

BOOL DelAutoCleanAction(const char *ActionName) { return del(&cleanActions, ActionName); }
BOOL DoAutoCleanAction(const char *ActionName) { return connected && find(&cleanActions, ActionName) >= 0; }

void SetCleanAxisSpeed(const char *MotorName, float Speed)
{
    char text[64];
    snprintf(text, sizeof text, "%.9g", Speed);
    set(&cleanSpeeds, MotorName, text);
}

void GetCleanAxisSpeed(const char *MotorName, float *Speed)
{
    if (find(&cleanSpeeds, MotorName) >= 0) *Speed = strtof(get(&cleanSpeeds, MotorName), NULL);
}

BOOL FillInk(unsigned char PumpFilter, float Time) { return connected && PumpFilter && Time > 0; }

BOOL StartCyclicFillInk(unsigned char param, float Time, float waitTime)
{
    cyclicFill = connected && param && Time > 0;
    return cyclicFill;
}

void StopCyclicFillInk(void) { cyclicFill = 0; }

/* Upgrade */
static BOOL upgrade(const char *filePath)
{
    if (!connected || !exists(filePath)) return 0;
    if (upgradeCallBack) upgradeCallBack(0);
    if (upgradeCallBack) upgradeCallBack(100);
    return 1;
}

BOOL SetBoardUpgrade(const char *filePath, int boardType, int boardIndex) { return upgrade(filePath); }
BOOL UpdaterMainBoard(const char *filePath) { return upgrade(filePath); }
void SetCallBackUpDataProject(UpdataProjectDelegate UpdataCallBack) { upgradeCallBack = UpdataCallBack; }

/* UV lamps */
BOOL GetUVLampNumber(int *Number) { *Number = UV_LAMPS; return connected; }
BOOL GetUVLampInfo(int Index, UVLAMPINFO *pInfo) { return connected && Index >= 0 && Index < UV_LAMPS; }
BOOL SetUVLampInfo(int Index, UVLAMPINFO *pInfo) { return connected && Index >= 0 && Index < UV_LAMPS; }

BOOL SetUVLampSwitch(int Index, BOOL bSwitchOn)
{
    if (!connected || Index < 0 || Index >= UV_LAMPS) return 0;
    lampOn[Index] = bSwitchOn != 0;
    return 1;
}

/* Callbacks */
void SetCallbackStateChange(StatusInfoCallBack callback) { stateCallBack = callback; }
void SetPrintProgressCallBack(DoubleCallBack callBack) { progressCallBack = callBack; }
void SetPrintYiledCallBack(DoubleCallBack callBack) { yieldCallBack = callBack; }
void SetPrintRealMeterCallback(DoubleCallBack callBack) { meterCallBack = callBack; }

/* Information */
BOOL GetLinkSpeed(int *LinkSpeed)
{
    *LinkSpeed = connected ? 1000 : 0;
    return connected;
}

BOOL GetHardWareVersionInfo(HardWareVersionInfo *hardwareVersion) { return connected; }

BOOL IsVersionValid(char *ErrMessage)
{
    strcpy(ErrMessage, connected ? "" : "Board not connected");
    return connected;
}

BOOL GetEncryptionInfo(BOARD_ENCRYPTION *stVal) { return connected; }
BOOL SetEncryptionCDKey(const char *Path) { return 0; }
BOOL GetLogFileAllNamesFromArm(LogFileAllNames *logNames) { return connected; }

/* Writes the board's state changes, one a line, under the log's name. */
BOOL GetLogToFile(const char *logFileName, const char *desFilePath)
{
    FILE *f;
    if (!connected || !logFileName || !logFileName[0] || !(f = fopen(desFilePath, "w"))) return 0;
    fprintf(f, "%s\n", logFileName);
    for (int i = 0; i < boardLogLines; i++) fprintf(f, "%s\n", boardLog[i]);
    return fclose(f) == 0;
}

/* Run mode and solutions */
BOOL GetUseSolution(char *solutionName) { strcpy(solutionName, useSolution); return useSolution[0] != 0; }
BOOL GetSolutionNames(char *solutionName) { join(&solutions, solutionName, 0); return 1; }

BOOL SetUseSolution(const char *solutionName)
{
    if (!solutionName || !solutionName[0]) return 0;
    snprintf(useSolution, sizeof useSolution, "%s", solutionName);
    return set(&solutions, solutionName, "");
}

int GetRunMode(void) { return runMode; }
void SetRunMode(int mode) { runMode = mode; }
