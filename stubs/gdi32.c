/* Stand-in for the Windows GDI calls (gdi32.dll) that ZedGraph makes to draw the rubber band of a
 * mouse zoom. Mono has no GDI, so under Mono these draw nothing; the zoom itself works.
 * Built into bin/libgdi32stub.so and named for ZedGraph by stubs/ZedGraph.dll.config. */
void *CreatePen(int style, int width, int color) { return (void *)1; }
int DeleteObject(void *obj) { return 1; }
void *GetStockObject(int index) { return (void *)1; }
int Rectangle(void *dc, int left, int top, int right, int bottom) { return 1; }
void *SelectObject(void *dc, void *obj) { return (void *)1; }
int SetBkColor(void *dc, int color) { return 0; }
int SetROP2(void *dc, int mode) { return 1; }
