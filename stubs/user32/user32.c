/*
 * Stand-in for Windows' user32.dll under Mono (built as libuser32.so). SendMessage and PostMessage
 * hand the message to the Windows Forms window through Mono's own message queue: the internal
 * class System.Windows.Forms.XplatUI, reached with the runtime's embedding API in the running
 * mono process. Called from a thread that the runtime knows (a P/Invoke caller).
 */
#include <dlfcn.h>
#include <stdint.h>

typedef void *(*image_loaded_fn)(const char *name);
typedef void *(*class_from_name_fn)(void *image, const char *name_space, const char *name);
typedef void *(*get_method_fn)(void *klass, const char *name, int param_count);
typedef void *(*runtime_invoke_fn)(void *method, void *obj, void **params, void **exc);
typedef void *(*object_unbox_fn)(void *obj);

/* Calls XplatUI.<name>(IntPtr hWnd, Msg msg, IntPtr wParam, IntPtr lParam); the boxed result,
 * or 0 when Windows Forms is not loaded or the call throws. */
static void *xplatui_invoke(const char *name, void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    image_loaded_fn image_loaded = (image_loaded_fn)dlsym(RTLD_DEFAULT, "mono_image_loaded");
    class_from_name_fn class_from_name = (class_from_name_fn)dlsym(RTLD_DEFAULT, "mono_class_from_name");
    get_method_fn get_method = (get_method_fn)dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    runtime_invoke_fn runtime_invoke = (runtime_invoke_fn)dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    void *image, *klass, *method, *exc = 0, *result;
    void *args[4] = { &hWnd, &msg, &wParam, &lParam };

    if (!image_loaded || !class_from_name || !get_method || !runtime_invoke)
        return 0;
    if (!(image = image_loaded("System.Windows.Forms")))
        return 0;
    if (!(klass = class_from_name(image, "System.Windows.Forms", "XplatUI")))
        return 0;
    if (!(method = get_method(klass, name, 4)))
        return 0;
    result = runtime_invoke(method, 0, args, &exc);
    return exc ? 0 : result;
}

static void *unbox(void *obj)
{
    object_unbox_fn object_unbox = (object_unbox_fn)dlsym(RTLD_DEFAULT, "mono_object_unbox");
    return obj && object_unbox ? object_unbox(obj) : 0;
}

/* As declared by its caller, MainForm: int SendMessage(IntPtr, int, int, int). */
int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    intptr_t *result = (intptr_t *)unbox(xplatui_invoke("SendMessage", hWnd, msg, wParam, lParam));
    return result ? (int)*result : 0;
}

int PostMessage(void *hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam)
{
    uint8_t *result = (uint8_t *)unbox(xplatui_invoke("PostMessage", hWnd, (int)msg, wParam, lParam));
    return result ? *result : 0;
}
