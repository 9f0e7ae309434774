// Stand-in for the native OntoGenLib.dll: the ontology graph (concept boxes, is-a links and
// labelled relations, tree laid out top-down) drawn through libgdiplus's flat API.
#include <algorithm>
#include <cmath>
#include "OntoGen.h"

// libgdiplus flat API: under Mono, Graphics.GetHdc() hands out the libgdiplus graphics itself, busy
// until ReleaseHdc; between GksBeginPaint and GksEndPaint it is released here and drawn on directly
typedef void* GpPtr;
struct GpRect { int X, Y, Width, Height; };
struct GpRectF { float X, Y, Width, Height; };
extern "C" {
int GdipReleaseDC(GpPtr Graphics, GpPtr Hdc);
int GdipGetDC(GpPtr Graphics, GpPtr* Hdc);
int GdipGetVisibleClipBoundsI(GpPtr Graphics, GpRect* Rect);
int GdipCreateSolidFill(unsigned Argb, GpPtr* Brush);
int GdipDeleteBrush(GpPtr Brush);
int GdipCreatePen1(unsigned Argb, float Width, int Unit, GpPtr* Pen);
int GdipDeletePen(GpPtr Pen);
int GdipDrawLineI(GpPtr Graphics, GpPtr Pen, int X1, int Y1, int X2, int Y2);
int GdipFillRectangleI(GpPtr Graphics, GpPtr Brush, int X, int Y, int Width, int Height);
int GdipDrawRectangleI(GpPtr Graphics, GpPtr Pen, int X, int Y, int Width, int Height);
int GdipCreateFontFamilyFromName(const char16_t* Nm, GpPtr FontCollection, GpPtr* FontFamily);
int GdipGetGenericFontFamilySansSerif(GpPtr* FontFamily);
int GdipDeleteFontFamily(GpPtr FontFamily);
int GdipCreateFont(GpPtr FontFamily, float EmSize, int Style, int Unit, GpPtr* Font);
int GdipDeleteFont(GpPtr Font);
int GdipDrawString(GpPtr Graphics, const char16_t* Str, int Len, GpPtr Font, const GpRectF* Rect, GpPtr Format, GpPtr Brush);
int GdipMeasureString(GpPtr Graphics, const char16_t* Str, int Len, GpPtr Font, const GpRectF* Rect, GpPtr Format,
  GpRectF* Box, int* Chars, int* Lines);
}

struct TVrtx { int CptId, ParentId, Depth = 0; std::string Nm; double X = 0; GpRect Box = {0, 0, 0, 0}; };
static std::vector<TVrtx> VrtxV; // parents before children
static std::vector<TRlt> GraphRltV;
static bool PlacedP = false;
static std::vector<std::pair<int, GpRect> > DrawnBoxV; // (CptId, box) of the last drawing
static GpPtr Graphics = NULL;

OG_EXPORT void GksBeginPaint(long long Hdc, long long Handle) {
  Graphics = GdipReleaseDC((GpPtr)Hdc, (GpPtr)Hdc) == 0 ? (GpPtr)Hdc : NULL;
}

OG_EXPORT void GksEndPaint() {
  GpPtr Hdc; if (Graphics) { GdipGetDC(Graphics, &Hdc); }
  Graphics = NULL;
}

OG_EXPORT void PrepareGraph() {
  VrtxV.clear(); PlacedP = false;
  std::vector<int> StackV = {0};
  while (!StackV.empty() && Ses.CptH.count(0)) {
    const TCpt& Cpt = Ses.CptH[StackV.back()]; StackV.pop_back();
    TVrtx Vrtx; Vrtx.CptId = Cpt.CptId; Vrtx.ParentId = Cpt.ParentId; Vrtx.Nm = Cpt.Nm; VrtxV.push_back(Vrtx);
    StackV.insert(StackV.end(), Cpt.SubCptIdV.rbegin(), Cpt.SubCptIdV.rend());
  }
  GraphRltV = Ses.RltV;
}

static TVrtx* GetVrtx(int CptId) {
  for (TVrtx& Vrtx : VrtxV) { if (Vrtx.CptId == CptId) { return &Vrtx; } }
  return NULL;
}

// leaves side by side in tree order, a parent centred over its children, depth downwards
OG_EXPORT void PlaceGraph() {
  int Leaves = 0;
  for (TVrtx& Vrtx : VrtxV) {
    TVrtx* Parent = GetVrtx(Vrtx.ParentId); Vrtx.Depth = Parent ? Parent->Depth + 1 : 0;
    bool LeafP = std::none_of(VrtxV.begin(), VrtxV.end(), [&](const TVrtx& Sub) { return Sub.ParentId == Vrtx.CptId; });
    if (LeafP) { Vrtx.X = Leaves++; }
  }
  for (auto Vrtx = VrtxV.rbegin(); Vrtx != VrtxV.rend(); Vrtx++) {
    double MnX = 1e9, MxX = -1e9;
    for (const TVrtx& Sub : VrtxV) { if (Sub.ParentId == Vrtx->CptId) { MnX = std::min(MnX, Sub.X); MxX = std::max(MxX, Sub.X); } }
    if (MnX <= MxX) { Vrtx->X = (MnX + MxX) / 2; }
  }
  for (TVrtx& Vrtx : VrtxV) { Vrtx.X = Leaves > 1 ? Vrtx.X / (Leaves - 1) : 0.5; }
  PlacedP = true;
}

// UTF-8 to UTF-16 (characters beyond the first plane become '?')
static std::u16string GetU16Str(const std::string& Str) {
  std::u16string U16Str;
  for (size_t ChN = 0; ChN < Str.size(); ) {
    unsigned char Ch = Str[ChN]; int Len = Ch < 0x80 ? 1 : Ch < 0xE0 ? 2 : Ch < 0xF0 ? 3 : 4;
    char16_t U16Ch = Len == 1 ? Ch : Len == 2 ? Ch & 0x1F : Ch & 0x0F;
    for (int ByteN = 1; ByteN < Len && ChN + ByteN < Str.size(); ByteN++) { U16Ch = (U16Ch << 6) | (Str[ChN + ByteN] & 0x3F); }
    U16Str += Len == 4 ? u'?' : U16Ch; ChN += Len;
  }
  return U16Str;
}

static GpPtr NewFont(int FontSize) {
  GpPtr Family = NULL, Font = NULL;
  if (GdipCreateFontFamilyFromName(u"DejaVu Sans", NULL, &Family) != 0) { GdipGetGenericFontFamilySansSerif(&Family); }
  GdipCreateFont(Family, (float)std::max(FontSize, 1), 0, 3, &Font); // UnitPoint
  GdipDeleteFontFamily(Family);
  return Font;
}

static void DrawStr(const std::string& Str, GpPtr Font, GpPtr Brush, float X, float Y) {
  std::u16string U16Str = GetU16Str(Str); GpRectF Rect = {X, Y, 0, 0};
  GdipDrawString(Graphics, U16Str.c_str(), (int)U16Str.size(), Font, &Rect, NULL, Brush);
}

OG_EXPORT void DrawGraph(int FontSize, int RltFontSize) {
  if (!Graphics) { return; }
  if (VrtxV.empty()) { PrepareGraph(); }
  if (!PlacedP) { PlaceGraph(); }
  GpRect Area; GdipGetVisibleClipBoundsI(Graphics, &Area);
  GpPtr Font = NewFont(FontSize), RltFont = NewFont(RltFontSize), Pen, RltPen, Back, Fill, SelFill, Ink, RltInk;
  GdipCreatePen1(0xFF000000, 1, 2, &Pen); GdipCreatePen1(0xFF3060C0, 1, 2, &RltPen);
  GdipCreateSolidFill(0xFFFFFFFF, &Back); GdipCreateSolidFill(0xFFDDEEFF, &Fill); GdipCreateSolidFill(0xFFFFE080, &SelFill);
  GdipCreateSolidFill(0xFF000000, &Ink); GdipCreateSolidFill(0xFF3060C0, &RltInk);
  GdipFillRectangleI(Graphics, Back, Area.X, Area.Y, Area.Width, Area.Height);
  // box sizes from the names, then centres fitted to the area
  int MxW = 0, MxH = 0, MxDepth = 0;
  for (TVrtx& Vrtx : VrtxV) {
    std::u16string U16Nm = GetU16Str(Vrtx.Nm); GpRectF Layout = {0, 0, 0, 0}, Box = {0, 0, 0, 0}; int Chars, Lines;
    GdipMeasureString(Graphics, U16Nm.c_str(), (int)U16Nm.size(), Font, &Layout, NULL, &Box, &Chars, &Lines);
    Vrtx.Box.Width = (int)Box.Width + 6; Vrtx.Box.Height = (int)Box.Height + 4;
    MxW = std::max(MxW, Vrtx.Box.Width); MxH = std::max(MxH, Vrtx.Box.Height); MxDepth = std::max(MxDepth, Vrtx.Depth);
  }
  int Margin = 4, FreeW = std::max(0, Area.Width - 2 * Margin - MxW), FreeH = std::max(0, Area.Height - 2 * Margin - MxH);
  for (TVrtx& Vrtx : VrtxV) {
    double Y = MxDepth > 0 ? (double)Vrtx.Depth / MxDepth : 0.5;
    Vrtx.Box.X = Area.X + Margin + MxW / 2 + (int)(Vrtx.X * FreeW) - Vrtx.Box.Width / 2;
    Vrtx.Box.Y = Area.Y + Margin + MxH / 2 + (int)(Y * FreeH) - Vrtx.Box.Height / 2;
  }
  auto CX = [](const TVrtx* Vrtx) { return Vrtx->Box.X + Vrtx->Box.Width / 2; };
  auto CY = [](const TVrtx* Vrtx) { return Vrtx->Box.Y + Vrtx->Box.Height / 2; };
  for (const TVrtx& Vrtx : VrtxV) {
    const TVrtx* Parent = GetVrtx(Vrtx.ParentId);
    if (Parent) { GdipDrawLineI(Graphics, Pen, CX(Parent), Parent->Box.Y + Parent->Box.Height, CX(&Vrtx), Vrtx.Box.Y); }
  }
  for (const TRlt& Rlt : RltFontSize > 0 ? GraphRltV : std::vector<TRlt>()) {
    const TVrtx *Vrtx1 = GetVrtx(Rlt.CptId1), *Vrtx2 = GetVrtx(Rlt.CptId2);
    if (!Vrtx1 || !Vrtx2 || Rlt.RltTypeN >= (int)Ses.RltTypeV.size()) { continue; }
    GdipDrawLineI(Graphics, RltPen, CX(Vrtx1), CY(Vrtx1), CX(Vrtx2), CY(Vrtx2));
    DrawStr(Ses.RltTypeV[Rlt.RltTypeN].Nm, RltFont, RltInk, (CX(Vrtx1) + CX(Vrtx2)) / 2.0f, (CY(Vrtx1) + CY(Vrtx2)) / 2.0f);
  }
  for (const TVrtx& Vrtx : VrtxV) {
    GdipFillRectangleI(Graphics, Vrtx.CptId == Ses.SelCptId ? SelFill : Fill, Vrtx.Box.X, Vrtx.Box.Y, Vrtx.Box.Width, Vrtx.Box.Height);
    GdipDrawRectangleI(Graphics, Pen, Vrtx.Box.X, Vrtx.Box.Y, Vrtx.Box.Width, Vrtx.Box.Height);
    DrawStr(Vrtx.Nm, Font, Ink, Vrtx.Box.X + 3.0f, Vrtx.Box.Y + 2.0f);
  }
  DrawnBoxV.clear();
  for (const TVrtx& Vrtx : VrtxV) { DrawnBoxV.push_back({Vrtx.CptId, Vrtx.Box}); }
  for (GpPtr Brush : {Back, Fill, SelFill, Ink, RltInk}) { GdipDeleteBrush(Brush); }
  GdipDeletePen(Pen); GdipDeletePen(RltPen); GdipDeleteFont(Font); GdipDeleteFont(RltFont);
}

// the concept whose box holds the pixel in the last drawing, else -1
OG_EXPORT int GetVrtxId(int X, int Y) {
  for (const auto& CptBox : DrawnBoxV) {
    const GpRect& Box = CptBox.second;
    if (X >= Box.X && X <= Box.X + Box.Width && Y >= Box.Y && Y <= Box.Y + Box.Height) { return CptBox.first; }
  }
  return -1;
}
