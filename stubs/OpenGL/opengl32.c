/*
 * Stand-in for Windows' OpenGL through wgl (opengl32.dll) and the few gdi32.dll / user32.dll
 * calls that OpenGLControl (001_CalraTec) makes, which do not exist outside Windows.
 * CalraTec.dll.config maps those DllImports to this library. The gl* calls themselves are
 * Mesa's off-screen renderer (libOSMesa, linked in); this file only gives the window binding:
 * a context renders into a pixel buffer, and SwapBuffers draws that buffer on the device
 * context. Under Mono a device context is the Graphics' native GDI+ object (GdipGetDC hands
 * out the graphics itself), so the buffer is drawn through libgdiplus.
 */
#include <GL/osmesa.h>
#include <stdlib.h>

typedef struct
{
    unsigned short nSize, nVersion;
    unsigned int dwFlags;
    unsigned char iPixelType, cColorBits, cRedBits, cRedShift, cGreenBits, cGreenShift,
        cBlueBits, cBlueShift, cAlphaBits, cAlphaShift, cAccumBits, cAccumRedBits,
        cAccumGreenBits, cAccumBlueBits, cAccumAlphaBits, cDepthBits, cStencilBits, cAuxBuffers;
    signed char iLayerType;
    unsigned char bReserved;
    unsigned int dwLayerMask, dwVisibleMask, dwDamageMask;
} PIXELFORMATDESCRIPTOR;

/* libgdiplus */
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipDrawImageRectI(void *graphics, void *image, int x, int y, int width, int height);
int GdipDisposeImage(void *image);
int GdipFlush(void *graphics, int intention);
int GdipGetDC(void *graphics, void **hdc);
int GdipReleaseDC(void *graphics, void *hdc);
typedef struct { int X, Y, Width, Height; } GpRect;
int GdipGetVisibleClipBoundsI(void *graphics, GpRect *rect);
#define PixelFormat32bppRGB 0x22009

/* Every pixel format is 32-bit BGRA; a format's number is 1 + its depth-buffer bits. */
#define MAX_DCS 64
static struct { void *hdc; int format; } dc_formats[MAX_DCS];

typedef struct
{
    OSMesaContext mesa;
    void *hdc;
    unsigned char *pixels;
    int width, height;
} Context;

static __thread Context *current;

int ChoosePixelFormat(void *hdc, const PIXELFORMATDESCRIPTOR *pfd)
{
    return 1 + pfd->cDepthBits;
}

/* The slot that holds the device context's pixel format, or -1. */
static int find_dc(void *hdc)
{
    for (int i = 0; i < MAX_DCS; i++)
        if (dc_formats[i].hdc == hdc)
            return i;
    return -1;
}

int SetPixelFormat(void *hdc, int format, const PIXELFORMATDESCRIPTOR *pfd)
{
    int i = find_dc(hdc) < 0 ? find_dc(NULL) : find_dc(hdc);
    if (i < 0)
        return 0;
    dc_formats[i].hdc = hdc;
    dc_formats[i].format = format;
    return 1;
}

/* Forgets the device context's pixel format; the DC itself belongs to its Graphics. */
int ReleaseDC(void *hwnd, void *hdc)
{
    int i = find_dc(hdc);
    if (i < 0)
        return 0;
    dc_formats[i].hdc = NULL;
    return 1;
}

void *wglCreateContext(void *hdc)
{
    int i = find_dc(hdc);
    Context *context;
    if (i < 0)
        return NULL;
    context = calloc(1, sizeof(Context));
    context->mesa = OSMesaCreateContextExt(OSMESA_BGRA, dc_formats[i].format - 1, 0, 0, NULL);
    return context;
}

/* Gives the context a pixel buffer of the given size and makes it current. */
static int bind(Context *context, int width, int height)
{
    if (width < 1 || height < 1)
        return 1;
    if (width != context->width || height != context->height)
    {
        free(context->pixels);
        context->pixels = malloc((size_t)width * height * 4);
        context->width = width;
        context->height = height;
    }
    if (!OSMesaMakeCurrent(context->mesa, context->pixels, GL_UNSIGNED_BYTE, width, height))
        return 0;
    OSMesaPixelStore(OSMESA_Y_UP, 0);
    return 1;
}

/* The buffer starts as large as the device context's drawing area. */
int wglMakeCurrent(void *hdc, void *hglrc)
{
    Context *context = hglrc;
    GpRect bounds;
    current = context;
    if (context == NULL)
        return OSMesaMakeCurrent(NULL, NULL, 0, 0, 0);
    context->hdc = hdc;
    if (GdipGetVisibleClipBoundsI(hdc, &bounds) != 0)
        return 0;
    return bind(context, bounds.X + bounds.Width, bounds.Y + bounds.Height);
}

/* There is no window to ask for its size, so the buffer follows the viewport's extent. */
void glViewport(GLint x, GLint y, GLsizei width, GLsizei height)
{
    void (*viewport)(GLint, GLint, GLsizei, GLsizei) = (void (*)(GLint, GLint, GLsizei, GLsizei))OSMesaGetProcAddress("glViewport");
    if (current != NULL)
        bind(current, x + width, y + height);
    viewport(x, y, width, height);
}

int wglDeleteContext(void *hglrc)
{
    Context *context = hglrc;
    if (context == current)
        wglMakeCurrent(NULL, NULL);
    OSMesaDestroyContext(context->mesa);
    free(context->pixels);
    free(context);
    return 1;
}

/* Draws the finished picture of the current context on its device context. The Graphics is
 * busy while its DC is handed out, so it is let go for the drawing and taken again. */
int SwapBuffers(void *hdc)
{
    void *bitmap;
    if (current == NULL || current->hdc != hdc || current->pixels == NULL)
        return 0;
    glFinish();
    if (GdipCreateBitmapFromScan0(current->width, current->height, current->width * 4, PixelFormat32bppRGB, current->pixels, &bitmap) != 0)
        return 0;
    GdipReleaseDC(hdc, hdc);
    GdipDrawImageRectI(hdc, bitmap, 0, 0, current->width, current->height);
    GdipFlush(hdc, 0);
    GdipGetDC(hdc, &hdc);
    GdipDisposeImage(bitmap);
    return 1;
}
