/*
 * Windows GDI/USER (gdi32.dll, user32.dll) の代役。Mono では Graphics.GetHdc() が
 * libgdiplus の GpGraphics を返すので、ExtTextOut はそれに GdipDrawString で１文字ずつ描く。
 * 縦書き (escapement 2700) は下へ、横書きは右へ lpDx ずつ送る。描画ホストの簡易な代役である。
 */
#include <stdint.h>
#include <stdlib.h>

typedef uint16_t WCHAR;
typedef struct { float X, Y, Width, Height; } RectF;
extern int GdipCreateFontFamilyFromName( const WCHAR *name, void *coll, void **family );
extern int GdipGetGenericFontFamilySerif( void **family );
extern int GdipCreateFont( const void *family, float size, int style, int unit, void **font );
extern int GdipCreateSolidFill( uint32_t argb, void **brush );
extern int GdipDeleteBrush( void *brush );
extern int GdipDrawString( void *g, const WCHAR *s, int len, const void *font, const RectF *rc, const void *fmt, const void *brush );

/* LOGFONT (Mfm.LOGFONT, 文字列は 8 ビット) */
typedef struct {
	int32_t height, width, escapement, orientation, weight;
	uint8_t italic, underline, strikeout, charset, outprec, clipprec, quality, pitch;
	char face[32];
} LOGFONT;

typedef struct { void *font; int vertical; float px; } HFONT;
static HFONT fonts[256];
static int nfont = 0, sel = 0;
static uint32_t color = 0;

int CreateFontIndirect( const LOGFONT *lf ) {
	WCHAR name[33];
	int n = 0;
	const unsigned char *p = (const unsigned char *)lf->face;
	if( *p == '@' ) p++;	/* 縦書きフォント名の＠ */
	while( *p && n < 32 ) {	/* UTF-8 → UTF-16 */
		unsigned c = *p++;
		if( c >= 0xe0 && p[0] && p[1] ) { c = ( ( c & 15 ) << 12 ) | ( ( p[0] & 63 ) << 6 ) | ( p[1] & 63 ); p += 2; }
		else if( c >= 0xc0 && p[0] ) { c = ( ( c & 31 ) << 6 ) | ( p[0] & 63 ); p++; }
		name[n++] = (WCHAR)c;
	}
	name[n] = 0;
	void *fam = NULL;
	if( GdipCreateFontFamilyFromName( name, NULL, &fam ) != 0 ) GdipGetGenericFontFamilySerif( &fam );
	if( nfont >= 255 ) nfont = 0;
	HFONT *f = &fonts[++nfont];
	f->px = (float)abs( lf->height ? lf->height : 16 );
	f->vertical = lf->escapement == 2700;
	f->font = NULL;
	GdipCreateFont( fam, f->px, lf->weight >= 700 ? 1 : 0, 2 /* UnitPixel */, &f->font );
	return nfont;
}

intptr_t SelectObject( intptr_t hdc, intptr_t obj ) {
	int old = sel;
	if( obj > 0 && obj <= nfont ) sel = (int)obj;
	return old;
}

int SetTextColor( intptr_t hdc, uint32_t c ) {	/* COLORREF 0x00bbggrr */
	uint32_t old = color;
	color = c;
	return (int)old;
}

int SetBkMode( intptr_t hdc, int mode ) {
	return 1;
}

int ExtTextOut( void *g, int x, int y, unsigned opt, const void *rc, const WCHAR *s, unsigned n, const int *dx ) {
	HFONT *f = &fonts[sel];
	if( g == NULL || f->font == NULL ) return 0;
	void *br = NULL;
	uint32_t argb = 0xff000000u | ( ( color & 0xff ) << 16 ) | ( color & 0xff00 ) | ( ( color >> 16 ) & 0xff );
	GdipCreateSolidFill( argb, &br );
	float a = 0;
	for( unsigned i = 0; i < n; i++ ) {
		RectF r = { (float)x, (float)y, 0, 0 };
		if( f->vertical ) {	/* 文字の桝は x の左 */
			r.X = x - f->px;
			r.Y = y + a;
		} else {
			r.X = x + a;
		}
		GdipDrawString( g, s + i, 1, f->font, &r, NULL, br );
		a += dx ? dx[i] : f->px;
	}
	GdipDeleteBrush( br );
	return 1;
}

/* user32 */
int ReleaseDC( intptr_t hwnd, intptr_t hdc ) {
	return 1;
}

intptr_t SendMessage( intptr_t hwnd, int msg, int wp, void *lp ) {
	return 0;
}
