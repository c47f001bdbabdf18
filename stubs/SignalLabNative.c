/* Stand-in for the native component library, which cannot be had here: it keeps each
   component's real value and event handlers. */
#include <string.h>

typedef struct {
    int handle;
    double value;
    void (*process)(int, double, double *, int *);
    void (*generate)(int, double *, int *, int *);
} component;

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

void hi(int handle, double value)
{
    component *c = find(handle);
    double output = value;
    int send = 1;
    if (c->process)
        c->process(handle, value, &output, &send);
    if (send)
        c->value = output;
}

double hj(int handle) { return find(handle)->value; }

void hk(int handle)
{
    component *c = find(handle);
    double value = c->value;
    int send = 1, fourth = 0;
    if (c->generate)
        c->generate(handle, &value, &send, &fourth);
    if (send)
        c->value = value;
}

int VCL_SetMethodProperty(int handle, const char *eventName, void *function, void *data)
{
    if (!strcmp(eventName, "OnProcessData"))
        find(handle)->process = function;
    if (!strcmp(eventName, "OnGenerate"))
        find(handle)->generate = function;
    return 0;
}
