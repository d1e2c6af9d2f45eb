/* Stand-in for the native auto-feature library soldevik_afl, which cannot be had here. It exports
 * every entry point that src/soldevik_aflPINVOKE.cs imports. Its core is the flat calls
 * (peak_afl_Init, peak_afl_AutoFeatureManager_*, peak_afl_AutoController_*), which return a
 * status; the class-style entries call that core and turn a failure into a pending managed
 * exception. Process really measures each image and moves the camera's node map (camera.h). */
#define _POSIX_C_SOURCE 200809L
#include <math.h>
#include <stdbool.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "camera.h"

enum { OK, ERR, NOT_INIT, INVALID, NOT_SUP, BUSY, TOO_SMALL, BAD_ACCESS, CORRUPTED, NSTATUS };
enum { BRIGHT, WB, AF, NTYPE };
enum { M_OFF, M_CONT, M_ONCE };
enum { S_OFF, S_RUN, S_DONE };
enum { C_EXP, C_GAIN, C_ANALOG, C_DIGITAL, C_COMBINED, C_HOST, NCOMP };
enum { A_MEAN, A_PERCENTILE };
enum { F_FULL_SCAN, F_HILL_CLIMBING };
enum { SH_TENENGRAD, SH_VARIANCE };
enum { CB_FINISHED, CB_DATA };
/* which controller types have a setting: one bit per type */
enum { B = 1, W = 2, F = 4, ALL = 7 };

static const char* names[NSTATUS] = {
  "PEAK_AFL_STATUS_SUCCESS", "PEAK_AFL_STATUS_ERROR", "PEAK_AFL_STATUS_NOT_INITIALIZED",
  "PEAK_AFL_STATUS_INVALID_PARAMETER", "PEAK_AFL_STATUS_NOT_SUPPORTED", "PEAK_AFL_STATUS_BUSY",
  "PEAK_AFL_STATUS_BUFFER_TOO_SMALL", "PEAK_AFL_STATUS_BAD_ACCESS", "PEAK_AFL_STATUS_CORRUPTED_DATA"};

typedef struct { unsigned x, y, width, height; } rect;
typedef struct { unsigned width, height; } size2;
typedef struct { rect roi; unsigned weight; } wrect;
typedef struct { int min, max; } ilimit;
typedef struct { double min, max; } dlimit;
typedef struct { unsigned char average; double exposureTime, gain; } pd_brightness;
typedef struct { int focusValue, sharpnessValue; } pd_focus;
typedef struct { unsigned char averageRed, averageGreen, averageBlue; double ratioRed, ratioBlue; } pd_whitebalance;
typedef struct { unsigned min, max, inc; } irange;
typedef struct { double min, max, inc; } drange;
typedef struct { unsigned char min, max, inc; } crange;
typedef struct { unsigned major, minor, subminor, patch; } version;
typedef struct { char* text; int code; } error;
typedef struct { void (*fn)(void); void* ctx; } cb;
typedef struct { unsigned n, size; char* d; } vec;

#define MAX_WEIGHTED 16
typedef struct mgr mgr;
typedef struct ctrl {
  int refs, type, mode, status;
  mgr* m;
  unsigned skip, skipLeft, target, tolerance;
  rect roi;
  int preset, brightnessAlgorithm, algorithm, sharpnessAlgorithm;
  double percentile;
  unsigned char hysteresis, avg, avgs[3];
  wrect w[MAX_WEIGHTED];
  unsigned nw;
  ilimit limit;
  int limitSet, dlimitSet;
  dlimit dlimits[NCOMP];
  int cmode[2], cstatus[NCOMP], driven;
  cb fin, data, cfin[NCOMP], proc;
  int phase, step, dir, bestPos;
  double best;
} ctrl;
struct mgr { nodemap* nm; gain* g; ctrl* c[NTYPE]; float ccm[9]; int hasCcm; };

/* ---- library state, last error and pending managed exceptions ---- */
static int g_init, g_code;
static char g_text[256];
static void (*g_pending)(const char*);

void SWIGRegisterExceptionCallbacks_soldevik_afl(void (*application)(const char*)) { g_pending = application; }

static int fail(int code, const char* text) {
  g_code = code;
  snprintf(g_text, sizeof g_text, "%s", text);
  return code;
}

static const char* status_name(int code) { return code >= 0 && code < NSTATUS ? names[code] : "unknown status"; }

static void throw_status(int code, bool text) {
  char message[320];
  if (code == OK || !g_pending) return;
  snprintf(message, sizeof message, "%s%s%s", status_name(code), text && g_code == code ? ": " : "", text && g_code == code ? g_text : "");
  g_pending(message);
}

static void pend(int code) { throw_status(code, true); }

#define INIT if (!g_init) return fail(NOT_INIT, "the library is not initialized")
#define NN(p) if (!(p)) return fail(INVALID, "null pointer argument")
#define CTRL(c) INIT; NN(c)
#define SUP(c, mask) if (!((mask) >> (c)->type & 1)) return fail(NOT_SUP, "not supported by this controller type")
#define RANGE(ok, what) if (!(ok)) return fail(INVALID, what " out of range")

static double clampd(double v, double lo, double hi) { return v < lo ? lo : v > hi ? hi : v; }

/* ---- library ---- */
int peak_afl_Init(void) { g_init++; return OK; }

int peak_afl_Exit(void) {
  INIT;
  g_init--;
  return OK;
}

int peak_afl_GetVersion(unsigned* major, unsigned* minor, unsigned* subminor, unsigned* patch) {
  NN(major); NN(minor); NN(subminor); NN(patch);
  *major = 1; *minor = 2; *subminor = 0; *patch = 4;
  return OK;
}

int peak_afl_GetLastError(int* code, char* message, size_t* size) {
  size_t need = strlen(g_text) + 1;
  NN(code); NN(size);
  *code = g_code;
  if (message && *size < need) { *size = need; return TOO_SMALL; }
  if (message) memcpy(message, g_text, need);
  *size = need;
  return OK;
}

void ThrowException__SWIG_0(int code, bool text) { throw_status(code, text); }
void ThrowException__SWIG_1(int code) { throw_status(code, true); }

/* ---- controllers: reference counted, each wrapper (box) and the manager hold one ---- */
static void unref(ctrl* c) { if (c && --c->refs == 0) free(c); }

static ctrl** box_new(ctrl* c) {
  ctrl** b = malloc(sizeof *b);
  *b = c;
  c->refs++;
  return b;
}
#define BX(b) ((b) ? *(b) : NULL)

static feature* feat(mgr* m, const char* name) {
  if (!m || !m->nm) return NULL;
  for (int i = 0; i < m->nm->count; i++)
    if (!strcmp(m->nm->f[i].name, name)) return &m->nm->f[i];
  return NULL;
}

static int supported(mgr* m, int type) {
  if (type == BRIGHT) return feat(m, "ExposureTime") != NULL;
  if (type == WB) return (feat(m, "BalanceRatioRed") && feat(m, "BalanceRatioBlue")) || m->g;
  return feat(m, "FocusStepper") != NULL;
}

int peak_afl_AutoController_Create(void** out, int type) {
  INIT; NN(out);
  RANGE(type >= 0 && type < NTYPE, "controller type");
  ctrl* c = calloc(1, sizeof *c);
  c->refs = 1; c->type = type;
  c->target = 128; c->tolerance = 2; c->percentile = 50; c->hysteresis = 2;
  c->cmode[C_EXP] = c->cmode[C_GAIN] = M_CONT;
  *out = c;
  return OK;
}

int peak_afl_AutoController_Destroy(ctrl* c) {
  CTRL(c);
  if (c->m && c->refs == 1) return fail(INVALID, "the controller belongs to a manager");
  unref(c);
  return OK;
}

/* ---- manager ---- */
int peak_afl_AutoFeatureManager_Create(void** out, nodemap* nm) {
  INIT; NN(out); NN(nm);
  mgr* m = calloc(1, sizeof *m);
  m->nm = nm;
  *out = m;
  return OK;
}

static void release(mgr* m, int type) {
  ctrl* c = m->c[type];
  m->c[type] = NULL;
  c->m = NULL;
  unref(c);
}

static void release_all(mgr* m) {
  for (int t = 0; t < NTYPE; t++) if (m->c[t]) release(m, t);
}

static void mgr_free(mgr* m) {
  if (!m) return;
  release_all(m);
  free(m);
}

int peak_afl_AutoFeatureManager_Destroy(mgr* m) {
  INIT; NN(m);
  mgr_free(m);
  return OK;
}

int peak_afl_AutoFeatureManager_AddController(mgr* m, ctrl* c) {
  INIT; NN(m); NN(c);
  if (c->m || m->c[c->type]) return fail(INVALID, "a controller of this type is already present");
  if (!supported(m, c->type)) return fail(NOT_SUP, "the camera does not support this controller");
  m->c[c->type] = c;
  c->m = m;
  c->refs++;
  return OK;
}

/* Takes the controller out; when nobody else holds it, the caller gets the manager's reference. */
int peak_afl_AutoFeatureManager_RemoveController(mgr* m, ctrl* c) {
  INIT; NN(m); NN(c);
  if (m->c[c->type] != c) return fail(INVALID, "the controller is not in this manager");
  if (c->refs == 1) c->refs++;
  release(m, c->type);
  return OK;
}

int peak_afl_AutoFeatureManager_CreateController(mgr* m, void** out, int type) {
  ctrl* c = NULL;
  INIT; NN(m); NN(out);
  int st = peak_afl_AutoController_Create((void**)&c, type);
  if (st == OK) st = peak_afl_AutoFeatureManager_AddController(m, c);
  if (st == OK) *out = c;
  unref(c);
  return st;
}

int peak_afl_AutoFeatureManager_DestroyController(mgr* m, ctrl* c) {
  INIT; NN(m); NN(c);
  if (m->c[c->type] != c) return fail(INVALID, "the controller is not in this manager");
  release(m, c->type);
  return OK;
}

int peak_afl_AutoFeatureManager_DestroyAllController(mgr* m) {
  INIT; NN(m);
  release_all(m);
  return OK;
}

int peak_afl_AutoFeatureManager_SetGainIPL(mgr* m, gain* g) {
  INIT; NN(m); NN(g);
  m->g = g;
  return OK;
}

int peak_afl_AutoFeatureManager_SetCCM(mgr* m, const float* ccm, unsigned size) {
  INIT; NN(m); NN(ccm);
  RANGE(size == 9, "colour correction matrix size");
  memcpy(m->ccm, ccm, sizeof m->ccm);
  m->hasCcm = 1;
  return OK;
}

int peak_afl_AutoFeatureManager_Status(mgr* m, unsigned char* running) {
  INIT; NN(m); NN(running);
  *running = 0;
  for (int t = 0; t < NTYPE; t++) if (m->c[t] && m->c[t]->status == S_RUN) *running = 1;
  return OK;
}

int peak_afl_AutoFeatureManager_Controller_IsSupported(mgr* m, int type, unsigned char* s) {
  INIT; NN(m); NN(s);
  RANGE(type >= 0 && type < NTYPE, "controller type");
  *s = supported(m, type);
  return OK;
}

/* ---- controller settings ---- */
#define ISSUP(name, mask) \
  int peak_afl_AutoController_##name##_IsSupported(ctrl* c, unsigned char* s) { CTRL(c); NN(s); *s = (mask) >> c->type & 1; return OK; }
ISSUP(SkipFrames, ALL) ISSUP(ROI, ALL) ISSUP(ROI_Preset, ALL) ISSUP(Mode, ALL) ISSUP(BrightnessAlgorithm, B)
ISSUP(BrightnessComponent_Mode, B) ISSUP(ExposureLimit, B) ISSUP(GainLimit, B) ISSUP(AutoTarget, B)
ISSUP(AutoTolerance, B | W) ISSUP(AutoPercentile, B) ISSUP(Algorithm, F) ISSUP(SharpnessAlgorithm, F)
ISSUP(Weighted_ROI, F) ISSUP(Limit, F) ISSUP(Hysteresis, B | F)

#define UINT_SETTING(name, field, mask, lo, hi) \
  int peak_afl_AutoController_##name##_Set(ctrl* c, unsigned v) { \
    CTRL(c); SUP(c, mask); RANGE(v >= lo && v <= hi, #name); c->field = v; return OK; } \
  int peak_afl_AutoController_##name##_Get(ctrl* c, unsigned* v) { CTRL(c); SUP(c, mask); NN(v); *v = c->field; return OK; } \
  int peak_afl_AutoController_##name##_GetRange(ctrl* c, unsigned* min, unsigned* max, unsigned* inc) { \
    CTRL(c); SUP(c, mask); NN(min); NN(max); NN(inc); *min = lo; *max = hi; *inc = 1; return OK; }
UINT_SETTING(SkipFrames, skip, ALL, 0, 32)
UINT_SETTING(AutoTarget, target, B, 0, 255)
UINT_SETTING(AutoTolerance, tolerance, B | W, 0, 32)

#define ENUM_SETTING(name, field, mask, n) \
  int peak_afl_AutoController_##name##_Set(ctrl* c, int v) { \
    CTRL(c); SUP(c, mask); RANGE(v >= 0 && v < n, #name); c->field = v; return OK; } \
  int peak_afl_AutoController_##name##_Get(ctrl* c, int* v) { CTRL(c); SUP(c, mask); NN(v); *v = c->field; return OK; }
ENUM_SETTING(BrightnessAlgorithm, brightnessAlgorithm, B, 2)
ENUM_SETTING(Algorithm, algorithm, F, 2)
ENUM_SETTING(SharpnessAlgorithm, sharpnessAlgorithm, F, 2)

static int list_of(int* list, unsigned* size, unsigned n) {
  NN(size);
  if (list && *size < n) { *size = n; return fail(TOO_SMALL, "the list has room for fewer entries"); }
  for (unsigned i = 0; list && i < n; i++) list[i] = i;
  *size = n;
  return OK;
}
int peak_afl_AutoController_Algorithm_GetList(ctrl* c, int* list, unsigned* size) { CTRL(c); SUP(c, F); return list_of(list, size, 2); }
int peak_afl_AutoController_SharpnessAlgorithm_GetList(ctrl* c, int* list, unsigned* size) { CTRL(c); SUP(c, F); return list_of(list, size, 2); }

int peak_afl_AutoController_Mode_Set(ctrl* c, int mode) {
  CTRL(c);
  RANGE(mode >= M_OFF && mode <= M_ONCE, "mode");
  c->mode = mode;
  c->status = mode == M_OFF ? S_OFF : S_RUN;
  c->phase = c->driven = 0;
  c->skipLeft = 0;
  memset(c->cstatus, 0, sizeof c->cstatus);
  return OK;
}
int peak_afl_AutoController_Mode_Get(ctrl* c, int* mode) { CTRL(c); NN(mode); *mode = c->mode; return OK; }
int peak_afl_AutoController_Status(ctrl* c, int* status) { CTRL(c); NN(status); *status = c->status; return OK; }
int peak_afl_AutoController_Type_Get(ctrl* c, int* type) { CTRL(c); NN(type); *type = c->type; return OK; }

int peak_afl_AutoController_GetLastAutoAverage(ctrl* c, unsigned char* average) {
  CTRL(c); SUP(c, B); NN(average);
  *average = c->avg;
  return OK;
}

int peak_afl_AutoController_GetLastAutoAverages(ctrl* c, unsigned char* red, unsigned char* green, unsigned char* blue) {
  CTRL(c); SUP(c, W); NN(red); NN(green); NN(blue);
  *red = c->avgs[0]; *green = c->avgs[1]; *blue = c->avgs[2];
  return OK;
}

int peak_afl_AutoController_AutoPercentile_Set(ctrl* c, double v) {
  CTRL(c); SUP(c, B);
  RANGE(v >= 0 && v <= 100, "percentile");
  c->percentile = v;
  return OK;
}
int peak_afl_AutoController_AutoPercentile_Get(ctrl* c, double* v) { CTRL(c); SUP(c, B); NN(v); *v = c->percentile; return OK; }
int peak_afl_AutoController_AutoPercentile_GetRange(ctrl* c, double* min, double* max, double* inc) {
  CTRL(c); SUP(c, B); NN(min); NN(max); NN(inc);
  *min = 0; *max = 100; *inc = 0.1;
  return OK;
}

#define HYSTERESIS_MAX 50
int peak_afl_AutoController_Hysteresis_Set(ctrl* c, unsigned char v) {
  CTRL(c); SUP(c, B | F);
  RANGE(v <= HYSTERESIS_MAX, "hysteresis");
  c->hysteresis = v;
  return OK;
}
int peak_afl_AutoController_Hysteresis_Get(ctrl* c, unsigned char* v) { CTRL(c); SUP(c, B | F); NN(v); *v = c->hysteresis; return OK; }
int peak_afl_AutoController_Hysteresis_Default(ctrl* c, unsigned char* v) { CTRL(c); SUP(c, B | F); NN(v); *v = 2; return OK; }
int peak_afl_AutoController_Hysteresis_GetRange(ctrl* c, unsigned char* min, unsigned char* max, unsigned char* inc) {
  CTRL(c); SUP(c, B | F); NN(min); NN(max); NN(inc);
  *min = 0; *max = HYSTERESIS_MAX; *inc = 1;
  return OK;
}

int peak_afl_AutoController_ROI_Set(ctrl* c, const rect* roi) {
  CTRL(c); NN(roi);
  if (!roi->width || !roi->height) return fail(INVALID, "the ROI is empty");
  c->roi = *roi;
  c->preset = 0;
  return OK;
}
int peak_afl_AutoController_ROI_Get(ctrl* c, rect* roi) { CTRL(c); NN(roi); *roi = c->roi; return OK; }
int peak_afl_AutoController_ROI_Preset_Set(ctrl* c, int preset) {
  CTRL(c);
  RANGE(preset == 0, "ROI preset");
  c->preset = 1;
  return OK;
}

#define MIN_WEIGHTED_SIZE 8
int peak_afl_AutoController_Weighted_ROI_Min_Size(ctrl* c, size2* s) {
  CTRL(c); SUP(c, F); NN(s);
  s->width = s->height = MIN_WEIGHTED_SIZE;
  return OK;
}

int peak_afl_AutoController_Weighted_ROI_Set(ctrl* c, const wrect* list, unsigned n) {
  CTRL(c); SUP(c, F);
  if (n) NN(list);
  RANGE(n <= MAX_WEIGHTED, "weighted ROI count");
  for (unsigned i = 0; i < n; i++)
    if (list[i].roi.width < MIN_WEIGHTED_SIZE || list[i].roi.height < MIN_WEIGHTED_SIZE)
      return fail(INVALID, "a weighted ROI is below the minimum size");
  memcpy(c->w, list, n * sizeof *list);
  c->nw = n;
  return OK;
}

int peak_afl_AutoController_Weighted_ROI_Get(ctrl* c, wrect* list, unsigned* n) {
  CTRL(c); SUP(c, F); NN(n);
  if (list && *n < c->nw) { *n = c->nw; return fail(TOO_SMALL, "the list has room for fewer entries"); }
  if (list) memcpy(list, c->w, c->nw * sizeof *list);
  *n = c->nw;
  return OK;
}

int peak_afl_AutoController_Limit_Default(ctrl* c, ilimit* limit) {
  CTRL(c); SUP(c, F); NN(limit);
  feature* f = feat(c->m, "FocusStepper");
  if (!f) return fail(ERR, "the controller is not in a manager with a focus stepper");
  limit->min = (int)f->min;
  limit->max = (int)f->max;
  return OK;
}

int peak_afl_AutoController_Limit_Set(ctrl* c, const ilimit* limit) {
  ilimit range;
  CTRL(c); SUP(c, F); NN(limit);
  int st = peak_afl_AutoController_Limit_Default(c, &range);
  if (st != OK) return st;
  RANGE(limit->min <= limit->max && limit->min >= range.min && limit->max <= range.max, "limit");
  c->limit = *limit;
  c->limitSet = 1;
  return OK;
}

int peak_afl_AutoController_Limit_Get(ctrl* c, ilimit* limit) {
  CTRL(c); SUP(c, F); NN(limit);
  if (!c->limitSet) return peak_afl_AutoController_Limit_Default(c, limit);
  *limit = c->limit;
  return OK;
}

/* ---- brightness components and their limits ---- */
static int has_unit(ctrl* c, int unit) {
  int analog = feat(c->m, "AnalogGain") != NULL, digital = feat(c->m, "DigitalGain") != NULL, host = c->m && c->m->g;
  switch (unit) {
  case C_EXP: return feat(c->m, "ExposureTime") != NULL;
  case C_GAIN: return analog || digital || host;
  case C_ANALOG: return analog;
  case C_DIGITAL: return digital;
  case C_COMBINED: return analog && digital;
  default: return host;
  }
}

int peak_afl_AutoController_BrightnessComponent_Unit_IsSupported(ctrl* c, int unit, unsigned char* s) {
  CTRL(c); NN(s);
  RANGE(unit >= 0 && unit < NCOMP, "brightness component");
  *s = c->type == BRIGHT && has_unit(c, unit);
  return OK;
}

int peak_afl_AutoController_BrightnessComponent_Mode_Set(ctrl* c, int component, int mode) {
  CTRL(c); SUP(c, B);
  RANGE(component == C_EXP || component == C_GAIN, "brightness component");
  RANGE(mode >= M_OFF && mode <= M_ONCE, "mode");
  c->cmode[component] = mode;
  return OK;
}

int peak_afl_AutoController_BrightnessComponent_Mode_Get(ctrl* c, int component, int* mode) {
  CTRL(c); SUP(c, B); NN(mode);
  RANGE(component == C_EXP || component == C_GAIN, "brightness component");
  *mode = c->cmode[component];
  return OK;
}

int peak_afl_AutoController_BrightnessComponent_Status(ctrl* c, int component, int* status) {
  CTRL(c); SUP(c, B); NN(status);
  RANGE(component >= 0 && component < NCOMP, "brightness component");
  *status = c->cstatus[component];
  return OK;
}

/* the camera's range of one component; gain is the product of all units, combined of analog and digital */
static int limit_range(ctrl* c, int comp, dlimit* l) {
  feature *a = feat(c->m, "AnalogGain"), *d = feat(c->m, "DigitalGain");
  gain* g = c->m ? c->m->g : NULL;
  if (!c->m) return fail(ERR, "the controller is not in a manager");
  if (!has_unit(c, comp)) return fail(NOT_SUP, "the camera lacks this brightness component");
  l->min = l->max = 1;
  if (comp == C_EXP) { feature* e = feat(c->m, "ExposureTime"); l->min = e->min; l->max = e->max; return OK; }
  if (comp == C_HOST) { l->min = g->min; l->max = g->max; return OK; }
  if (a && comp != C_DIGITAL) { l->min *= a->min; l->max *= a->max; }
  if (d && comp != C_ANALOG) { l->min *= d->min; l->max *= d->max; }
  if (g && comp == C_GAIN) { l->min *= g->min; l->max *= g->max; }
  return OK;
}

static int limit_get(ctrl* c, int comp, dlimit* l) {
  CTRL(c); SUP(c, B); NN(l);
  if (c->dlimitSet >> comp & 1) { *l = c->dlimits[comp]; return OK; }
  return limit_range(c, comp, l);
}

static int limit_set(ctrl* c, int comp, const dlimit* l) {
  dlimit range;
  CTRL(c); SUP(c, B); NN(l);
  int st = limit_range(c, comp, &range);
  if (st != OK) return st;
  RANGE(l->min <= l->max && l->min >= range.min && l->max <= range.max, "limit");
  c->dlimits[comp] = *l;
  c->dlimitSet |= 1 << comp;
  return OK;
}

static int limit_get_range(ctrl* c, int comp, dlimit* l) { CTRL(c); SUP(c, B); NN(l); return limit_range(c, comp, l); }

#define LIMIT(name, comp) \
  int peak_afl_AutoController_##name##Limit_Set(ctrl* c, const dlimit* l) { return limit_set(c, comp, l); } \
  int peak_afl_AutoController_##name##Limit_Get(ctrl* c, dlimit* l) { return limit_get(c, comp, l); } \
  int peak_afl_AutoController_##name##Limit_GetRange(ctrl* c, dlimit* l) { return limit_get_range(c, comp, l); }
LIMIT(Exposure, C_EXP) LIMIT(Gain, C_GAIN) LIMIT(GainAnalog, C_ANALOG) LIMIT(GainDigital, C_DIGITAL)
LIMIT(GainCombined, C_COMBINED) LIMIT(GainHost, C_HOST)

/* ---- callbacks ---- */
int peak_afl_AutoController_Callback_Set(ctrl* c, int type, void (*fn)(void), void* ctx) {
  CTRL(c);
  RANGE(type == CB_FINISHED || type == CB_DATA, "callback type");
  if (type == CB_DATA) SUP(c, F);
  cb* s = type == CB_FINISHED ? &c->fin : &c->data;
  s->fn = fn;
  s->ctx = ctx;
  return OK;
}

int peak_afl_AutoController_BrightnessComponent_Callback_Set(ctrl* c, int component, int type, void (*fn)(void), void* ctx) {
  CTRL(c); SUP(c, B);
  RANGE(component >= 0 && component < NCOMP, "brightness component");
  RANGE(type == CB_FINISHED, "callback type");
  c->cfin[component].fn = fn;
  c->cfin[component].ctx = ctx;
  return OK;
}

static void fire(cb* s) { if (s->fn) ((void (*)(void*))s->fn)(s->ctx); }
static void fire_data(ctrl* c, void* data) { if (c->proc.fn) ((void (*)(void*, void*))c->proc.fn)(data, c->proc.ctx); }

static void finish(ctrl* c) {
  c->status = S_DONE;
  for (int i = 0; i < NCOMP; i++) if (c->driven >> i & 1) c->cstatus[i] = S_DONE;
  if (c->mode != M_ONCE) return;
  c->mode = M_OFF;
  fire(&c->fin);
  for (int i = 0; i < NCOMP; i++) if (c->driven >> i & 1) fire(&c->cfin[i]);
}

static void restart(ctrl* c) {
  c->status = S_RUN;
  c->phase = c->driven = 0;
  memset(c->cstatus, 0, sizeof c->cstatus);
}

/* ---- image measurement ---- */
static int lum(const image* im, unsigned x, unsigned y) {
  const unsigned char* p = im->data + ((size_t)y * im->width + x) * (im->format == PIXEL_RGB8 ? 3 : 1);
  return im->format == PIXEL_RGB8 ? (p[0] + 2 * p[1] + p[2]) / 4 : p[0];
}

static int fits(const image* im, rect r) {
  return r.width && r.height && r.x + r.width <= (unsigned)im->width && r.y + r.height <= (unsigned)im->height;
}

static int roi_of(ctrl* c, const image* im, rect* r) {
  rect whole = {0, 0, im->width, im->height}, center = {im->width / 4, im->height / 4, im->width / 2, im->height / 2};
  *r = c->preset ? center : c->roi.width ? c->roi : whole;
  if (!fits(im, *r)) return fail(INVALID, "the ROI does not fit the image");
  return OK;
}

/* ---- auto brightness ---- */
/* where a unit's value lives: the host Gain's master factor or a node map feature */
static double* unit(ctrl* c, int u) {
  if (u == C_HOST) return &c->m->g->master;
  return &feat(c->m, u == C_EXP ? "ExposureTime" : u == C_ANALOG ? "AnalogGain" : "DigitalGain")->value;
}

static double total_gain(ctrl* c, int withHost) {
  double p = 1;
  if (has_unit(c, C_ANALOG)) p *= *unit(c, C_ANALOG);
  if (has_unit(c, C_DIGITAL)) p *= *unit(c, C_DIGITAL);
  if (withHost && has_unit(c, C_HOST)) p *= *unit(c, C_HOST);
  return p;
}

/* moves one unit by the factor k within its limit (and the combined and total gain limits); returns the factor left */
static double drive(ctrl* c, int u, double k) {
  dlimit l, t;
  double v = *unit(c, u);
  limit_get(c, u, &l);
  if (u != C_EXP) {
    if (u != C_HOST && has_unit(c, C_COMBINED)) {
      limit_get(c, C_COMBINED, &t);
      l.min = fmax(l.min, t.min * v / total_gain(c, 0));
      l.max = fmin(l.max, t.max * v / total_gain(c, 0));
    }
    limit_get(c, C_GAIN, &t);
    l.min = fmax(l.min, t.min * v / total_gain(c, 1));
    l.max = fmin(l.max, t.max * v / total_gain(c, 1));
  }
  double nv = clampd(v * k, l.min, l.max);
  if (fabs(nv - v) < 1e-9 * v) return k;
  *unit(c, u) = nv;
  c->driven |= 1 << u;
  c->cstatus[u] = S_RUN;
  if (u != C_EXP) {
    c->driven |= 1 << C_GAIN;
    c->cstatus[C_GAIN] = S_RUN;
    if (u != C_HOST && has_unit(c, C_COMBINED)) { c->driven |= 1 << C_COMBINED; c->cstatus[C_COMBINED] = S_RUN; }
  }
  return k * v / nv;
}

static int proc_brightness(ctrl* c, const image* im) {
  rect r;
  unsigned hist[256] = {0};
  double sum = 0, n = 0;
  int st = roi_of(c, im, &r);
  if (st != OK) return st;
  for (unsigned y = r.y; y < r.y + r.height; y++)
    for (unsigned x = r.x; x < r.x + r.width; x++) { int v = lum(im, x, y); hist[v]++; sum += v; n++; }
  if (c->brightnessAlgorithm == A_MEAN) c->avg = (unsigned char)lround(sum / n);
  else {
    double cum = 0;
    int v = 0;
    while (v < 255 && (cum += hist[v]) < c->percentile / 100 * n) v++;
    c->avg = v;
  }
  double off = fabs((double)c->avg - c->target);
  if (c->status == S_DONE && off > c->tolerance + c->hysteresis) restart(c);
  if (c->status == S_RUN) {
    if (off <= c->tolerance) finish(c);
    else {
      /* brighter: exposure first, then gain; darker: gain first, then exposure */
      static const int up[] = {C_EXP, C_ANALOG, C_DIGITAL, C_HOST}, down[] = {C_HOST, C_DIGITAL, C_ANALOG, C_EXP};
      double k = c->target / fmax(c->avg, 1), left = k;
      for (int i = 0; i < 4; i++) {
        int u = (k > 1 ? up : down)[i];
        if (has_unit(c, u) && c->cmode[u == C_EXP ? C_EXP : C_GAIN] != M_OFF) left = drive(c, u, left);
      }
      if (left == k) finish(c);
      else c->skipLeft = c->skip;
    }
  }
  pd_brightness data = {c->avg, *unit(c, C_EXP), total_gain(c, 1)};
  fire_data(c, &data);
  return OK;
}

/* ---- auto white balance ---- */
static int proc_whitebalance(ctrl* c, const image* im) {
  rect r;
  double a[3] = {0}, b[3], n = 0;
  mgr* m = c->m;
  int st = roi_of(c, im, &r);
  if (st != OK) return st;
  for (unsigned y = r.y; y < r.y + r.height; y++)
    for (unsigned x = r.x; x < r.x + r.width; x++, n++)
      for (int i = 0; i < 3; i++) a[i] += im->data[((size_t)y * im->width + x) * 3 + i];
  for (int i = 0; i < 3; i++) a[i] /= n;
  if (m->hasCcm) {
    for (int i = 0; i < 3; i++) b[i] = clampd(m->ccm[3 * i] * a[0] + m->ccm[3 * i + 1] * a[1] + m->ccm[3 * i + 2] * a[2], 0, 255);
    memcpy(a, b, sizeof a);
  }
  for (int i = 0; i < 3; i++) c->avgs[i] = (unsigned char)lround(a[i]);
  feature *red = feat(m, "BalanceRatioRed"), *blue = feat(m, "BalanceRatioBlue");
  double kr = a[1] / fmax(a[0], 1), kb = a[1] / fmax(a[2], 1);
  int balanced = fabs(a[0] - a[1]) <= c->tolerance && fabs(a[2] - a[1]) <= c->tolerance, moved = 0;
  if (c->status == S_DONE && !balanced) restart(c);
  if (c->status == S_RUN && !balanced) {
    if (red && blue) {
      double rr = clampd(red->value * kr, red->min, red->max), rb = clampd(blue->value * kb, blue->min, blue->max);
      moved = rr != red->value || rb != blue->value;
      red->value = rr;
      blue->value = rb;
    } else {
      /* host gain: green stays the reference, and the smallest factor is kept at the Gain's minimum */
      gain* g = m->g;
      double f[3] = {g->red * kr, g->green, g->blue * kb}, lo = fmin(f[0], fmin(f[1], f[2])) / g->min;
      for (int i = 0; i < 3; i++) f[i] = clampd(f[i] / lo, g->min, g->max);
      moved = f[0] != g->red || f[1] != g->green || f[2] != g->blue;
      g->red = f[0]; g->green = f[1]; g->blue = f[2];
    }
    if (moved) c->skipLeft = c->skip;
  }
  if (c->status == S_RUN && !moved) finish(c);
  pd_whitebalance data = {c->avgs[0], c->avgs[1], c->avgs[2], red ? red->value : m->g->red / m->g->green,
                          blue ? blue->value : m->g->blue / m->g->green};
  fire_data(c, &data);
  return OK;
}

/* ---- autofocus ---- */
static double sharpness_in(ctrl* c, const image* im, rect r) {
  double s = 0, s2 = 0, n = 0;
  for (unsigned y = r.y; y < r.y + r.height; y++)
    for (unsigned x = r.x; x < r.x + r.width; x++) {
      if (c->sharpnessAlgorithm == SH_VARIANCE) { double v = lum(im, x, y); s += v; s2 += v * v; n++; continue; }
      if (x == r.x || y == r.y || x + 1 == r.x + r.width || y + 1 == r.y + r.height) continue;
      /* Sobel gradients */
      double gx = lum(im, x + 1, y - 1) + 2 * lum(im, x + 1, y) + lum(im, x + 1, y + 1) - lum(im, x - 1, y - 1) - 2 * lum(im, x - 1, y) - lum(im, x - 1, y + 1);
      double gy = lum(im, x - 1, y + 1) + 2 * lum(im, x, y + 1) + lum(im, x + 1, y + 1) - lum(im, x - 1, y - 1) - 2 * lum(im, x, y - 1) - lum(im, x + 1, y - 1);
      s += gx * gx + gy * gy;
      n++;
    }
  if (!n) return 0;
  return c->sharpnessAlgorithm == SH_VARIANCE ? s2 / n - (s / n) * (s / n) : s / n / 16;
}

static int sharpness(ctrl* c, const image* im, double* s) {
  rect r;
  double sum = 0, weights = 0;
  for (unsigned i = 0; i < c->nw; i++) {
    if (!fits(im, c->w[i].roi)) return fail(INVALID, "a weighted ROI does not fit the image");
    sum += c->w[i].weight * sharpness_in(c, im, c->w[i].roi);
    weights += c->w[i].weight;
  }
  if (c->nw) { *s = weights ? sum / weights : 0; return OK; }
  int st = roi_of(c, im, &r);
  if (st == OK) *s = sharpness_in(c, im, r);
  return st;
}

static void move_focus(ctrl* c, feature* f, int pos) {
  if (pos != (int)f->value) c->skipLeft = c->skip;
  f->value = pos;
}

static int proc_focus(ctrl* c, const image* im) {
  ilimit l;
  double s;
  feature* f = feat(c->m, "FocusStepper");
  int st = sharpness(c, im, &s), pos = (int)f->value;
  if (st != OK) return st;
  pd_focus data = {pos, (int)lround(s)};
  if (c->data.fn) ((void (*)(int, int, void*))c->data.fn)(data.focusValue, data.sharpnessValue, c->data.ctx);
  fire_data(c, &data);
  if (c->status == S_DONE && s < c->best * (100 - c->hysteresis) / 100) restart(c);
  if (c->status != S_RUN) return OK;
  peak_afl_AutoController_Limit_Get(c, &l);
  if (c->phase == 0) {
    /* start: go to the first position of the search, measured on a later image */
    c->phase = 1;
    c->best = -1;
    c->dir = 1;
    c->step = (l.max - l.min) / (c->algorithm == F_FULL_SCAN ? 20 : 10);
    if (c->step < 1) c->step = 1;
    move_focus(c, f, c->algorithm == F_FULL_SCAN ? l.min : (int)clampd(pos, l.min, l.max));
    if (c->algorithm == F_FULL_SCAN || pos != (int)f->value) return OK;
  }
  int better = s > c->best;
  if (better) { c->best = s; c->bestPos = pos; }
  if (c->algorithm == F_FULL_SCAN) {
    if (pos < l.max) { move_focus(c, f, pos + c->step > l.max ? l.max : pos + c->step); return OK; }
  } else {
    /* hill climbing: on the way up keep going; past the top turn round with half the step */
    if (!better) { c->dir = -c->dir; c->step /= 2; }
    while (c->step > 0) {
      int next = c->bestPos + c->dir * c->step;
      if (next >= l.min && next <= l.max) { move_focus(c, f, next); return OK; }
      c->dir = -c->dir;
      c->step /= 2;
    }
  }
  move_focus(c, f, c->bestPos);
  finish(c);
  return OK;
}

int peak_afl_AutoFeatureManager_Process(mgr* m, const image* im) {
  INIT; NN(m); NN(im);
  if (im->format != PIXEL_MONO8 && im->format != PIXEL_RGB8) return fail(INVALID, "the pixel format is not supported");
  if (im->width <= 0 || im->height <= 0 || !im->data) return fail(INVALID, "the image is empty");
  if (m->c[WB] && im->format != PIXEL_RGB8) return fail(INVALID, "white balance needs an RGB image");
  for (int t = 0; t < NTYPE; t++) {
    ctrl* c = m->c[t];
    if (!c || c->mode == M_OFF) continue;
    if (c->skipLeft) { c->skipLeft--; continue; }
    int st = t == BRIGHT ? proc_brightness(c, im) : t == WB ? proc_whitebalance(c, im) : proc_focus(c, im);
    if (st != OK) return st;
  }
  return OK;
}

/* ---- records ---- */
#define RECORD(S, T) \
  void* new_##S(void) { return calloc(1, sizeof(T)); } \
  void delete_##S(T* p) { free(p); }
#define FIELD(S, T, F, FT) \
  FT S##_##F##_get(T* p) { return p->F; } \
  void S##_##F##_set(T* p, FT v) { p->F = v; }
#define GETTER(S, T, F, FT) FT S##_##F##_get(T* p) { return p->F; }
RECORD(peak_afl_IntRange, irange) FIELD(peak_afl_IntRange, irange, min, unsigned) FIELD(peak_afl_IntRange, irange, max, unsigned) FIELD(peak_afl_IntRange, irange, inc, unsigned)
RECORD(peak_afl_DoubleRange, drange) FIELD(peak_afl_DoubleRange, drange, min, double) FIELD(peak_afl_DoubleRange, drange, max, double) FIELD(peak_afl_DoubleRange, drange, inc, double)
RECORD(peak_afl_UCharRange, crange) FIELD(peak_afl_UCharRange, crange, min, unsigned char) FIELD(peak_afl_UCharRange, crange, max, unsigned char) FIELD(peak_afl_UCharRange, crange, inc, unsigned char)
RECORD(peak_afl_rectangle, rect) FIELD(peak_afl_rectangle, rect, x, unsigned) FIELD(peak_afl_rectangle, rect, y, unsigned)
FIELD(peak_afl_rectangle, rect, width, unsigned) FIELD(peak_afl_rectangle, rect, height, unsigned)
RECORD(peak_afl_size, size2) FIELD(peak_afl_size, size2, width, unsigned) FIELD(peak_afl_size, size2, height, unsigned)
RECORD(peak_afl_weighted_rectangle, wrect) FIELD(peak_afl_weighted_rectangle, wrect, weight, unsigned)
RECORD(peak_afl_controller_limit, ilimit) FIELD(peak_afl_controller_limit, ilimit, min, int) FIELD(peak_afl_controller_limit, ilimit, max, int)
RECORD(peak_afl_double_limit, dlimit) FIELD(peak_afl_double_limit, dlimit, min, double) FIELD(peak_afl_double_limit, dlimit, max, double)
RECORD(peak_afl_process_data_brightness, pd_brightness) GETTER(peak_afl_process_data_brightness, pd_brightness, average, unsigned char)
GETTER(peak_afl_process_data_brightness, pd_brightness, exposureTime, double) GETTER(peak_afl_process_data_brightness, pd_brightness, gain, double)
RECORD(peak_afl_process_data_focus, pd_focus) GETTER(peak_afl_process_data_focus, pd_focus, focusValue, int) GETTER(peak_afl_process_data_focus, pd_focus, sharpnessValue, int)
RECORD(peak_afl_process_data_whitebalance, pd_whitebalance)
GETTER(peak_afl_process_data_whitebalance, pd_whitebalance, averageRed, unsigned char) GETTER(peak_afl_process_data_whitebalance, pd_whitebalance, averageGreen, unsigned char)
GETTER(peak_afl_process_data_whitebalance, pd_whitebalance, averageBlue, unsigned char) GETTER(peak_afl_process_data_whitebalance, pd_whitebalance, ratioRed, double)
GETTER(peak_afl_process_data_whitebalance, pd_whitebalance, ratioBlue, double)
RECORD(peak_afl_library_Version_t, version) FIELD(peak_afl_library_Version_t, version, major, unsigned) FIELD(peak_afl_library_Version_t, version, minor, unsigned)
FIELD(peak_afl_library_Version_t, version, subminor, unsigned) FIELD(peak_afl_library_Version_t, version, patch, unsigned)
RECORD(peak_afl_Library, char)

rect* peak_afl_weighted_rectangle_roi_get(wrect* p) { return &p->roi; }
void peak_afl_weighted_rectangle_roi_set(wrect* p, const rect* r) { if (r) p->roi = *r; else pend(fail(INVALID, "null pointer argument")); }

unsigned peak_afl_library_Version_t_Major(version* v) { return v->major; }
unsigned peak_afl_library_Version_t_Minor(version* v) { return v->minor; }
unsigned peak_afl_library_Version_t_Subminor(version* v) { return v->subminor; }
unsigned peak_afl_library_Version_t_Patch(version* v) { return v->patch; }
char* peak_afl_library_Version_t_ToString(version* v) {
  char text[64];
  snprintf(text, sizeof text, "%u.%u.%u.%u", v->major, v->minor, v->subminor, v->patch);
  return strdup(text);
}

/* ---- class-style library and errors ---- */
void peak_afl_Library_Init(void) { pend(peak_afl_Init()); }
void peak_afl_Library_Exit(void) { pend(peak_afl_Exit()); }
char* peak_afl_Library_GetLastError(void) { return strdup(g_text); }
version* peak_afl_Library_Version(void) {
  version* v = calloc(1, sizeof *v);
  pend(peak_afl_GetVersion(&v->major, &v->minor, &v->subminor, &v->patch));
  return v;
}

static error* error_new(const char* text, int code) {
  error* e = malloc(sizeof *e);
  e->text = strdup(text ? text : "");
  e->code = code;
  return e;
}
static void error_delete(error* e) { if (e) free(e->text); free(e); }
#define ERROR_CLASS(N) \
  error* new_peak_afl_error_##N##__SWIG_0(const char* text, int code) { return error_new(text, code); } \
  void delete_peak_afl_error_##N(error* e) { error_delete(e); }
#define ERROR_SUBCLASS(N) ERROR_CLASS(N) error* peak_afl_error_##N##_SWIGUpcast(error* e) { return e; }
ERROR_CLASS(Exception) ERROR_SUBCLASS(BusyException) ERROR_SUBCLASS(BufferTooSmallException)
ERROR_SUBCLASS(BadAccessException) ERROR_SUBCLASS(CorruptedDataException)
int peak_afl_error_Exception_code(error* e) { return e->code; }
char* peak_afl_error_Exception_translateCode(int code) { return strdup(status_name(code)); }

/* ---- containers ---- */
static vec* vec_new(unsigned size) { vec* v = calloc(1, sizeof *v); v->size = size; return v; }
static void vec_push(vec* v, const void* e) {
  v->d = realloc(v->d, (size_t)(v->n + 1) * v->size);
  memcpy(v->d + (size_t)v->n++ * v->size, e, v->size);
}
static void* vec_at(vec* v, int i) {
  if (i >= 0 && (unsigned)i < v->n) return v->d + (size_t)i * v->size;
  pend(fail(INVALID, "index out of range"));
  return NULL;
}
static void vec_delete(vec* v) { if (v) free(v->d); free(v); }

void delete_ControllerList(vec* v) {
  for (unsigned i = 0; v && i < v->n; i++) unref(((ctrl**)v->d)[i]);
  vec_delete(v);
}
int ControllerList_size(vec* v) { return v->n; }
ctrl** ControllerList_getitem(vec* v, int i) { ctrl** c = vec_at(v, i); return c ? box_new(*c) : NULL; }
#define INT_LIST(N) \
  void delete_##N(vec* v) { vec_delete(v); } \
  int N##_size(vec* v) { return v->n; } \
  int N##_getitem(vec* v, int i) { int* e = vec_at(v, i); return e ? *e : 0; }
INT_LIST(ControllerAlgorithmList) INT_LIST(ControllerSharpnessAlgorithmList)
vec* new_WeightedRectangle(void) { return vec_new(sizeof(wrect)); }
void delete_WeightedRectangle(vec* v) { vec_delete(v); }
int WeightedRectangle_size(vec* v) { return v->n; }
void WeightedRectangle_Add(vec* v, const wrect* r) { if (r) vec_push(v, r); else pend(fail(INVALID, "null pointer argument")); }
wrect* WeightedRectangle_getitem(vec* v, int i) {
  wrect* r = vec_at(v, i), *copy = r ? malloc(sizeof *copy) : NULL;
  if (r) *copy = *r;
  return copy;
}
void delete_AutoAveragesTuple(unsigned char* t) { free(t); }
unsigned char AutoAveragesTuple_red_get(unsigned char* t) { return t[0]; }
unsigned char AutoAveragesTuple_green_get(unsigned char* t) { return t[1]; }
unsigned char AutoAveragesTuple_blue_get(unsigned char* t) { return t[2]; }

/* ---- class-style manager ---- */
mgr* new_peak_afl_Manager__SWIG_0(nodemap* nm) {
  mgr* m = NULL;
  pend(peak_afl_AutoFeatureManager_Create((void**)&m, nm));
  return m;
}
mgr* new_peak_afl_Manager__SWIG_1(mgr* other) {
  if (!other) pend(fail(INVALID, "null pointer argument"));
  return other;
}
void delete_peak_afl_Manager(mgr* m) { mgr_free(m); }
void peak_afl_Manager_AddController(mgr* m, ctrl** b) { pend(peak_afl_AutoFeatureManager_AddController(m, BX(b))); }
void peak_afl_Manager_RemoveController(mgr* m, ctrl** b) { pend(peak_afl_AutoFeatureManager_RemoveController(m, BX(b))); }
void peak_afl_Manager_Process(mgr* m, const image* im) { pend(peak_afl_AutoFeatureManager_Process(m, im)); }
void peak_afl_Manager_DestroyAllController(mgr* m) { pend(peak_afl_AutoFeatureManager_DestroyAllController(m)); }
void peak_afl_Manager_DestroyController(mgr* m, ctrl** b) { pend(peak_afl_AutoFeatureManager_DestroyController(m, BX(b))); }
void peak_afl_Manager_SetGainIPL(mgr* m, gain* g) { pend(peak_afl_AutoFeatureManager_SetGainIPL(m, g)); }
void peak_afl_Manager_SetCCM(mgr* m, const float* ccm) { pend(peak_afl_AutoFeatureManager_SetCCM(m, ccm, 9)); }
bool peak_afl_Manager_Status(mgr* m) {
  unsigned char running = 0;
  pend(peak_afl_AutoFeatureManager_Status(m, &running));
  return running;
}
bool peak_afl_Manager_IsControllerSupported(mgr* m, int type) {
  unsigned char s = 0;
  pend(peak_afl_AutoFeatureManager_Controller_IsSupported(m, type, &s));
  return s;
}
ctrl** peak_afl_Manager_CreateController(mgr* m, int type) {
  ctrl* c = NULL;
  int st = peak_afl_AutoFeatureManager_CreateController(m, (void**)&c, type);
  pend(st);
  return st == OK ? box_new(c) : NULL;
}
static int mgr_ok(mgr* m) {
  if (!g_init) pend(fail(NOT_INIT, "the library is not initialized"));
  else if (!m) pend(fail(INVALID, "null pointer argument"));
  return g_init && m;
}
ctrl** peak_afl_Manager_GetController(mgr* m, int type) {
  if (!mgr_ok(m)) return NULL;
  if (type < 0 || type >= NTYPE) { pend(fail(INVALID, "controller type out of range")); return NULL; }
  return m->c[type] ? box_new(m->c[type]) : NULL;
}
vec* peak_afl_Manager_ControllerList(mgr* m) {
  vec* v = vec_new(sizeof(ctrl*));
  for (int t = 0; mgr_ok(m) && t < NTYPE; t++)
    if (m->c[t]) { m->c[t]->refs++; vec_push(v, &m->c[t]); }
  return v;
}
unsigned peak_afl_Manager_ControllerCount(mgr* m) {
  unsigned n = 0;
  for (int t = 0; mgr_ok(m) && t < NTYPE; t++) n += m->c[t] != NULL;
  return n;
}

/* ---- class-style controller ---- */
ctrl** peak_afl_Controller_Create(int type) {
  ctrl* c = NULL;
  int st = peak_afl_AutoController_Create((void**)&c, type);
  pend(st);
  if (st != OK) return NULL;
  ctrl** b = box_new(c);
  c->refs--;
  return b;
}
void delete_peak_afl_Controller(ctrl** b) {
  if (b) unref(*b);
  free(b);
}

#define C_ISSUP(N, F) \
  bool peak_afl_Controller_Is##N##Supported(ctrl** b) { unsigned char s = 0; pend(peak_afl_AutoController_##F##_IsSupported(BX(b), &s)); return s; }
C_ISSUP(SkipFrames, SkipFrames) C_ISSUP(ROI, ROI) C_ISSUP(ROIPreset, ROI_Preset) C_ISSUP(Mode, Mode)
C_ISSUP(BrightnessAlgorithm, BrightnessAlgorithm) C_ISSUP(AutoTarget, AutoTarget) C_ISSUP(AutoTolerance, AutoTolerance)
C_ISSUP(AutoPercentile, AutoPercentile) C_ISSUP(Algorithm, Algorithm) C_ISSUP(SharpnessAlgorithm, SharpnessAlgorithm)
C_ISSUP(WeightedROI, Weighted_ROI) C_ISSUP(Limit, Limit) C_ISSUP(Hysteresis, Hysteresis)
C_ISSUP(BrightnessComponentMode, BrightnessComponent_Mode) C_ISSUP(GainLimit, GainLimit)

#define C_VALUE(N, F, T) \
  void peak_afl_Controller_Set##N(ctrl** b, T v) { pend(peak_afl_AutoController_##F##_Set(BX(b), v)); } \
  T peak_afl_Controller_Get##N(ctrl** b) { T v = 0; pend(peak_afl_AutoController_##F##_Get(BX(b), &v)); return v; }
#define C_UINT(N, F) C_VALUE(N, F, unsigned) \
  irange* peak_afl_Controller_Get##N##Range(ctrl** b) { \
    irange* r = calloc(1, sizeof *r); pend(peak_afl_AutoController_##F##_GetRange(BX(b), &r->min, &r->max, &r->inc)); return r; }
C_UINT(SkipFrames, SkipFrames) C_UINT(AutoTarget, AutoTarget) C_UINT(AutoTolerance, AutoTolerance)
C_VALUE(Mode, Mode, int) C_VALUE(BrightnessAlgorithm, BrightnessAlgorithm, int) C_VALUE(Algorithm, Algorithm, int)
C_VALUE(SharpnessAlgorithm, SharpnessAlgorithm, int) C_VALUE(AutoPercentile, AutoPercentile, double)
C_VALUE(Hysteresis, Hysteresis, unsigned char)

drange* peak_afl_Controller_GetAutoPercentileRange(ctrl** b) {
  drange* r = calloc(1, sizeof *r);
  pend(peak_afl_AutoController_AutoPercentile_GetRange(BX(b), &r->min, &r->max, &r->inc));
  return r;
}
crange* peak_afl_Controller_GetHysteresisRange(ctrl** b) {
  crange* r = calloc(1, sizeof *r);
  pend(peak_afl_AutoController_Hysteresis_GetRange(BX(b), &r->min, &r->max, &r->inc));
  return r;
}
unsigned char peak_afl_Controller_GetDefaultHysteresis(ctrl** b) {
  unsigned char v = 0;
  pend(peak_afl_AutoController_Hysteresis_Default(BX(b), &v));
  return v;
}

#define C_LIMIT(N) \
  void peak_afl_Controller_Set##N##Limit(ctrl** b, const dlimit* l) { pend(peak_afl_AutoController_##N##Limit_Set(BX(b), l)); } \
  dlimit* peak_afl_Controller_Get##N##Limit(ctrl** b) { dlimit* l = calloc(1, sizeof *l); pend(peak_afl_AutoController_##N##Limit_Get(BX(b), l)); return l; } \
  dlimit* peak_afl_Controller_Get##N##LimitRange(ctrl** b) { dlimit* l = calloc(1, sizeof *l); pend(peak_afl_AutoController_##N##Limit_GetRange(BX(b), l)); return l; }
C_LIMIT(Exposure) C_LIMIT(Gain) C_LIMIT(GainAnalog) C_LIMIT(GainDigital) C_LIMIT(GainCombined) C_LIMIT(GainHost)

int peak_afl_Controller_Status(ctrl** b) { int v = 0; pend(peak_afl_AutoController_Status(BX(b), &v)); return v; }
int peak_afl_Controller_Type(ctrl** b) { int v = 0; pend(peak_afl_AutoController_Type_Get(BX(b), &v)); return v; }
unsigned char peak_afl_Controller_GetLastAutoAverage(ctrl** b) {
  unsigned char v = 0;
  pend(peak_afl_AutoController_GetLastAutoAverage(BX(b), &v));
  return v;
}
unsigned char* peak_afl_Controller_GetLastAutoAverages(ctrl** b) {
  unsigned char* t = calloc(3, 1);
  pend(peak_afl_AutoController_GetLastAutoAverages(BX(b), &t[0], &t[1], &t[2]));
  return t;
}
void peak_afl_Controller_SetROI(ctrl** b, const rect* r) { pend(peak_afl_AutoController_ROI_Set(BX(b), r)); }
rect* peak_afl_Controller_GetROI(ctrl** b) { rect* r = calloc(1, sizeof *r); pend(peak_afl_AutoController_ROI_Get(BX(b), r)); return r; }
void peak_afl_Controller_SetROIPreset(ctrl** b, int preset) { pend(peak_afl_AutoController_ROI_Preset_Set(BX(b), preset)); }

static vec* int_list(int (*get)(ctrl*, int*, unsigned*), ctrl** b) {
  vec* v = vec_new(sizeof(int));
  int list[8];
  unsigned n = 8;
  int st = get(BX(b), list, &n);
  pend(st);
  for (unsigned i = 0; st == OK && i < n; i++) vec_push(v, &list[i]);
  return v;
}
vec* peak_afl_Controller_GetAlgorithmList(ctrl** b) { return int_list(peak_afl_AutoController_Algorithm_GetList, b); }
vec* peak_afl_Controller_GetSharpnessAlgorithmList(ctrl** b) { return int_list(peak_afl_AutoController_SharpnessAlgorithm_GetList, b); }

void peak_afl_Controller_SetWeightedROIs(ctrl** b, vec* list) {
  if (!list) pend(fail(INVALID, "null pointer argument"));
  else pend(peak_afl_AutoController_Weighted_ROI_Set(BX(b), (wrect*)list->d, list->n));
}
void peak_afl_Controller_SetWeightedROI(ctrl** b, const wrect* r) { pend(peak_afl_AutoController_Weighted_ROI_Set(BX(b), r, 1)); }
size2* peak_afl_Controller_GetWeightedROIMinSize(ctrl** b) {
  size2* s = calloc(1, sizeof *s);
  pend(peak_afl_AutoController_Weighted_ROI_Min_Size(BX(b), s));
  return s;
}
vec* peak_afl_Controller_GetWeightedROIs(ctrl** b) {
  vec* v = vec_new(sizeof(wrect));
  wrect list[MAX_WEIGHTED];
  unsigned n = MAX_WEIGHTED;
  int st = peak_afl_AutoController_Weighted_ROI_Get(BX(b), list, &n);
  pend(st);
  for (unsigned i = 0; st == OK && i < n; i++) vec_push(v, &list[i]);
  return v;
}

void peak_afl_Controller_SetLimit(ctrl** b, const ilimit* l) { pend(peak_afl_AutoController_Limit_Set(BX(b), l)); }
ilimit* peak_afl_Controller_GetLimit(ctrl** b) { ilimit* l = calloc(1, sizeof *l); pend(peak_afl_AutoController_Limit_Get(BX(b), l)); return l; }
ilimit* peak_afl_Controller_GetDefaultLimit(ctrl** b) { ilimit* l = calloc(1, sizeof *l); pend(peak_afl_AutoController_Limit_Default(BX(b), l)); return l; }

bool peak_afl_Controller_IsBrightnessComponentUnitSupported(ctrl** b, int unit) {
  unsigned char s = 0;
  pend(peak_afl_AutoController_BrightnessComponent_Unit_IsSupported(BX(b), unit, &s));
  return s;
}
void peak_afl_Controller_BrightnessComponentSetMode(ctrl** b, int component, int mode) {
  pend(peak_afl_AutoController_BrightnessComponent_Mode_Set(BX(b), component, mode));
}
int peak_afl_Controller_BrightnessComponentGetMode(ctrl** b, int component) {
  int v = 0;
  pend(peak_afl_AutoController_BrightnessComponent_Mode_Get(BX(b), component, &v));
  return v;
}
int peak_afl_Controller_BrightnessComponentStatus(ctrl** b, int component) {
  int v = 0;
  pend(peak_afl_AutoController_BrightnessComponent_Status(BX(b), component, &v));
  return v;
}

/* ---- class-style callbacks: each object holds its controller and fills one of its slots ---- */
enum { K_FINISHED, K_COMPONENT, K_DATA = K_COMPONENT + NCOMP, K_PROCESSING };
typedef struct { ctrl* c; int kind; void (*fn)(void); } cbobj;

static cb* slot(ctrl* c, int kind) {
  return kind == K_FINISHED ? &c->fin : kind < K_DATA ? &c->cfin[kind - K_COMPONENT] : kind == K_DATA ? &c->data : &c->proc;
}
static void call0(void* o) { if (((cbobj*)o)->fn) ((cbobj*)o)->fn(); }
static void call_data(void* data, void* o) { if (((cbobj*)o)->fn) ((void (*)(void*))((cbobj*)o)->fn)(data); }
static void call_focus(int focus, int sharpness, void* o) { if (((cbobj*)o)->fn) ((void (*)(int, int))((cbobj*)o)->fn)(focus, sharpness); }

static cbobj* cb_new(ctrl** b, int kind, int type) {
  ctrl* c = BX(b);
  if (!c) { pend(fail(INVALID, "null pointer argument")); return NULL; }
  if (type >= 0 && c->type != type) { pend(fail(NOT_SUP, "not supported by this controller type")); return NULL; }
  cbobj* o = calloc(1, sizeof *o);
  o->c = c;
  o->kind = kind;
  c->refs++;
  cb* s = slot(c, kind);
  s->fn = kind == K_DATA ? (void (*)(void))call_focus : kind > K_DATA ? (void (*)(void))call_data : (void (*)(void))call0;
  s->ctx = o;
  return o;
}
static void cb_delete(cbobj* o) {
  if (!o) return;
  cb* s = slot(o->c, o->kind);
  if (s->ctx == o) s->fn = NULL, s->ctx = NULL;
  unref(o->c);
  free(o);
}
#define CALLBACK_CLASS(N, KIND, TYPE, ARGS, PARAMS, CALL) \
  cbobj* new_peak_afl_##N(ctrl** b) { return cb_new(b, KIND, TYPE); } \
  void delete_peak_afl_##N(cbobj* o) { cb_delete(o); } \
  void peak_afl_##N##_director_connect(cbobj* o, void (*fn)(void)) { if (o) o->fn = fn; } \
  void peak_afl_##N##_callback(cbobj* o ARGS) { if (o && o->fn) CALL; } \
  void peak_afl_##N##_callbackSwigExplicit##N(cbobj* o ARGS) { (void)o; PARAMS; }
#define NOARGS
#define COMMA ,
#define FIN(N, KIND) CALLBACK_CLASS(N, KIND, BRIGHT, NOARGS, , o->fn())
CALLBACK_CLASS(FinishedCallback, K_FINISHED, -1, NOARGS, , o->fn())
FIN(ComponentExposureFinishedCallback, K_COMPONENT + C_EXP) FIN(ComponentGainFinishedCallback, K_COMPONENT + C_GAIN)
FIN(ComponentAnalogGainFinishedCallback, K_COMPONENT + C_ANALOG) FIN(ComponentDigitalGainFinishedCallback, K_COMPONENT + C_DIGITAL)
FIN(ComponentCombinedGainFinishedCallback, K_COMPONENT + C_COMBINED) FIN(ComponentHostGainFinishedCallback, K_COMPONENT + C_HOST)
CALLBACK_CLASS(ProcessDataCallback, K_DATA, AF, COMMA int a COMMA int s, (void)a; (void)s, ((void (*)(int, int))o->fn)(a, s))
#define PROCESSING(N, TYPE) CALLBACK_CLASS(N, K_PROCESSING, TYPE, COMMA void* d, (void)d, ((void (*)(void*))o->fn)(d))
PROCESSING(ProcessingBrightnessCallback, BRIGHT) PROCESSING(ProcessingWhitebalanceCallback, WB) PROCESSING(ProcessingFocusCallback, AF)
