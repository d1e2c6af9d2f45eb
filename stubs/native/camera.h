/* Stand-in layouts of the camera SDK's node map, image and host gain (stubs/NodeMap.cs, Image.cs
 * and Gain.cs fill them in native memory); the native stand-in reads and moves them. */
#ifndef CAMERA_H
#define CAMERA_H

typedef struct { char name[32]; double value, min, max, inc; } feature;
typedef struct { int count, pad; feature f[8]; } nodemap;

enum { PIXEL_MONO8, PIXEL_RGB8 };
typedef struct { int width, height, format, pad; unsigned char* data; } image;

typedef struct { double master, red, green, blue, min, max; } gain;

#endif
