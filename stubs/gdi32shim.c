/* Stand-in for Windows GDI's GetObject and DeleteObject (gdi32.dll), which Linux lacks, for fonts
   only: under Mono a font handle is a libgdiplus font, whose LOGFONT libgdiplus gives. */
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
extern int GdipGetImageGraphicsContext(void *image, void **graphics);
extern int GdipGetLogFontA(void *font, void *graphics, void *logFont);
extern int GdipDeleteGraphics(void *graphics);
extern int GdipDisposeImage(void *image);

int GetObject(void *font, int size, void *logFont)
{
	void *bitmap = 0, *graphics = 0;
	int status = GdipCreateBitmapFromScan0(1, 1, 0, 0x26200A /* 32 bpp ARGB */, 0, &bitmap);
	if (status == 0)
		status = GdipGetImageGraphicsContext(bitmap, &graphics);
	if (status == 0)
		status = GdipGetLogFontA(font, graphics, logFont);
	if (graphics)
		GdipDeleteGraphics(graphics);
	if (bitmap)
		GdipDisposeImage(bitmap);
	return status == 0 ? size : 0;
}

/* Under Mono a font's handle is its own libgdiplus font, which the Font frees when it is
   disposed, so there is nothing to delete here. */
int DeleteObject(void *handle)
{
	return 1;
}
