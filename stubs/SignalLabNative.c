/* Stand-in for the native component library, which cannot be had here: it keeps each component
   handle's real value, and nothing more. Built with gcc into libSignalLabNative.so. */
typedef struct { int handle; double value; } component;

static component components[64];
static int count;

static component *find(int handle)
{
    for (int i = 0; i < count; i++)
        if (components[i].handle == handle)
            return &components[i];
    components[count].handle = handle;
    return &components[count < 63 ? count++ : 63];
}

int ft(void) { return 1; }

void hi(int handle, double value) { find(handle)->value = value; }

double hj(int handle) { return find(handle)->value; }

void hk(int handle) { find(handle); }

int VCL_SetMethodProperty(int handle, const char *eventName, void *function, void *data)
{
    return 0;
}
