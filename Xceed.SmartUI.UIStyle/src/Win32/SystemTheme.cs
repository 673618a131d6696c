/*
 * SaveSystemTheme loads the current style library and the colour-specific shell style library as
 * data-only modules, then uses the current colour and size names to pick one lower-cased text
 * resource. It walks every ThemePart and then every ThemePartEx value, filling one SystemSkin per
 * part from a bracketed section of that text or from a style rule in the shell markup. Each
 * SystemSkin writes itself into a ResourceWriter under the part's enum name plus dotted suffixes.
 * IsAvailable gates every public entry point. GetResourcesFileName names the cache file that
 * SaveSystemTheme replaces, and small parsers turn rgb, argb, rect and gradient text into colours,
 * margins and argument lists.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Resources;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Globalization;

namespace Xceed.SmartUI.UIStyle.Win32
{
  /// <summary>
  /// Every member is static apart from the nested SystemSkin type, so the class is used without
  /// creating instances and keeps no state between calls.
  /// </summary>
  internal class SystemTheme
  {
    /// <summary>
    /// Taken from the bgtype key. None is the default when a section has no bgtype key, and
    /// ConvertToResources then writes only a marker string for the part.
    /// </summary>
    internal enum BackgroundType
    {
      None = 0,
      ImageFile = 1,
      BorderFill = 2,
    }
    /// <summary>
    /// Direction in which the frames of a multi-state strip are stacked. Any imagelayout value
    /// other than horizontal is stored as Vertical. ConvertToResources treats every value that is
    /// not Vertical, None included, as a left-to-right strip.
    /// </summary>
    internal enum ImageLayout
    {
      None = 0,
      Vertical = 1,
      Horizontal = 2
    }
    /// <summary>
    /// A BorderFill skin still at None is promoted to Solid when written, so only Solid and
    /// VertGradient can reach the resource file.
    /// </summary>
    internal enum FillStyle
    {
      None = 0,
      Solid = 1,
      VertGradient = 2
    }
    /// <summary>
    /// ImageGlyph turns a Stretch skin into the glyph variant, which also writes the cropped glyph
    /// bitmap.
    /// </summary>
    internal enum GlyphStyle
    {
      None = 0,
      ImageGlyph = 1
    }
    /// <summary>
    /// Only Dpi changes behaviour: it lets ConvertToResources choose Image2 or Image3 by screen
    /// resolution. Every other value uses Image1 when no plain image was loaded.
    /// </summary>
    internal enum TrueSizeScalingStyle
    {
      None = 0,
      Dpi = 1,
      Size = 2
    }

    /// <summary>
    /// Public result of GetCurrentColorScheme. None covers both an unavailable visual style and any
    /// colour name outside the three that are recognised.
    /// </summary>
    public enum ColorSchemes
    {
      None,
      Blue,
      OliveGreen,
      Silver
    }

    /// <summary>
    /// Mutable set of settings, filled one key at a time while a section is parsed and then
    /// serialised once by ConvertToResources. Fields never set keep the defaults declared here, and
    /// those defaults decide which entries are written.
    /// </summary>
    internal class SystemSkin
    {
      /// <summary>
      /// Only a false value produces an entry, written as .MirrorImage. The default true writes
      /// nothing.
      /// </summary>
      public bool MirrorImage = true;
      /// <summary>
      /// For shell-markup backgrounds this is rebuilt from borderthickness, one flag for each side
      /// with a positive margin. A Solid skin writes it as enum text under .Borders.
      /// </summary>
      public Borders Borders = Borders.All;
      public Color BorderColorHint = Color.Empty;
      /// <summary>
      /// Written as .ContentMargins when SaveContentMargins is set, and as .Margins for a
      /// vertical-gradient skin. An all-zero value is replaced by SizingMargins before the
      /// .ContentMargins entry is written.
      /// </summary>
      public Margins ContentMargins = Margins.Empty;
      /// <summary>
      /// Fallback written as .FillColor by a Solid skin when FillColor is still Color.Empty.
      /// </summary>
      public Color FillColorHint = Color.Empty;
      /// <summary>
      /// Written as .Margins for Stretch and Tile image skins in left, right, top, bottom order. It
      /// is never set for explorer-bar glyphs, because their sizingmargins key is skipped.
      /// </summary>
      public Margins SizingMargins = Margins.Empty;
      public Color TextColor = Color.Empty;

      /// <summary>
      /// Empty means no explicit fill colour, and the hint colour is written in its place.
      /// </summary>
      public Color FillColor = Color.Empty;
      public Color BorderColor = Color.Empty;
      /// <summary>
      /// When Empty, the top-left pixel of the cropped image or glyph is used as the colour to make
      /// transparent.
      /// </summary>
      public Color TransparentColor = Color.Empty;
      /// <summary>
      /// Top and bottom colours of a VertGradient skin, written as .Color1 and .Color2.
      /// </summary>
      public Color GradientColor1 = Color.Empty;
      public Color GradientColor2 = Color.Empty;
      public Size ImageSelectType = Size.Empty;
      public Size MinSize1 = Size.Empty;
      public Size MinSize2 = Size.Empty;
      public Size NormalSize = Size.Empty;

      /// <summary>
      /// Resolution thresholds compared with GetScreenDepth when Dpi scaling is selected. A value
      /// of zero disables its image. Only MinDpi2 and MinDpi3 are consulted when an image is
      /// chosen.
      /// </summary>
      public int MinDpi1;
      public int MinDpi2;
      public int MinDpi3;

      /// <summary>
      /// Set only for the progress bar part. It makes an image skin also write .ContentMargins.
      /// </summary>
      public bool SaveContentMargins;
      public bool SaveTextColor;

      /// <summary>
      /// Zero-based frame index inside a strip of ImageCount frames. SaveSystemTheme copies the
      /// part's state index here before parsing, so one section can feed several parts.
      /// </summary>
      public int ImageID;
      public BackgroundType BackgroundType;
      /// <summary>
      /// Holds the whole source strip until ConvertToResources runs. If still null at that point it
      /// is filled from Image1 to Image3. For the progress chunk it is replaced by a one-chunk tile
      /// before writing.
      /// </summary>
      public Bitmap Bitmap;
      public Font Font;
      /// <summary>
      /// Number of frames in the strip. A value of 0 or 1 writes the bitmap whole, without
      /// cropping.
      /// </summary>
      public int ImageCount;
      public ImageLayout ImageLayout;
      public ImageStyle SizingType;
      public bool Transparent;
      public FillStyle FillType;
      public int GradientRatio1;
      public int GradientRatio2;
      public int BorderSize;
      public bool GlyphTransparent;
      public TrueSizeScalingStyle TrueSizeScalingType;
      public bool SourceShrink;
      public bool UniformSizing;
      /// <summary>
      /// Alternatives loaded from the imagefile1 to imagefile3 keys. Image2 also becomes the glyph
      /// source when no glyphimagefile key was given.
      /// </summary>
      public Bitmap Image1;
      public Bitmap Image2;
      public Bitmap Image3;
      public Bitmap GlyphImage;
      public int TrueSizeStretchMark;
      public GlyphStyle GlyphType;
      /// <summary>
      /// Starting alignment written for TrueSize skins. A valign key moves only its vertical
      /// component, and the horizontal component is kept.
      /// </summary>
      public ContentAlignment ContentAlignment = ContentAlignment.MiddleCenter;

      /// <summary>
      /// Writes this skin under name as a marker string plus dotted sub-entries such as .Image,
      /// .Margins, .FillColor and .Glyph. Bitmap, GlyphImage, ContentMargins and FillType are
      /// filled in place from their fallbacks, so afterwards they hold the values that were
      /// written. ResourceWriter rejects duplicate names, so each name may be converted only once
      /// per writer.
      /// </summary>
      internal void ConvertToResources(string name, IResourceWriter writer)
      {
        switch (this.BackgroundType)
        {
          // A value outside the declared enum writes nothing at all for this name.
          default:
            {
              break;
            }
          case BackgroundType.None:
            {
              // A section with no bgtype key ends here, with only the marker string and no
              // sub-entries.
              writer.AddResource(name, "None");
              break;
            }

          case BackgroundType.ImageFile:
            {
              // An explicit imagefile bitmap takes precedence. The numbered alternatives are
              // consulted only when no such bitmap was loaded.
              if (this.Bitmap == null)
              {
                // With Dpi scaling, the highest threshold that the resolution strictly exceeds
                // wins. Example: MinDpi2 120 and MinDpi3 144 at 144 dpi. 144 > 144 is false, so
                // Image3 is passed over, and 144 > 120 picks Image2.
                if (this.TrueSizeScalingType == TrueSizeScalingStyle.Dpi)
                {

                  this.Bitmap = this.Image1;

                  int thisDpi = SystemTheme.GetScreenDepth();
                  if ((this.MinDpi3 > 0) && (thisDpi > this.MinDpi3) && (this.Image3 != null))
                  {
                    this.Bitmap = this.Image3;
                  }
                  else if ((this.MinDpi2 > 0) && (thisDpi > this.MinDpi2) && (this.Image2 != null))
                  {
                    this.Bitmap = this.Image2;
                  }
                }
                else
                {
                  this.Bitmap = this.Image1;
                }
              }

              // If no source produced an image, nothing is written for this part, not even the
              // marker string.
              if (this.Bitmap == null)
                return;

              BitmapConversion oConv = new BitmapConversion();

              Bitmap oNewImage = null;
              Bitmap oNewGlyph = null;

              // Image2 doubles as the glyph source when no glyphimagefile key set GlyphImage.
              if (this.GlyphImage == null)
                this.GlyphImage = this.Image2;

              // Multi-frame strips are cut down to frame ImageID. Example: a vertical strip 13
              // pixels wide and 52 high, with ImageCount 4 and ImageID 2, gives a 13x13 frame
              // starting at y = 2 * 52 / 4 = 26.
              if (this.ImageCount > 1)
              {
                // The axis the frames are not stacked along keeps count 1 and offset 0, so the
                // frame spans the full width or height there.
                int nCountX = 1;
                int nCountY = 1;
                int nOffsetX = 0;
                int nOffsetY = 0;

                if (this.ImageLayout == ImageLayout.Vertical)
                {
                  nCountY = this.ImageCount;
                  nOffsetY = (this.ImageID * this.Bitmap.Height) / nCountY;
                }
                else
                {
                  nCountX = this.ImageCount;
                  nOffsetX = (this.ImageID * this.Bitmap.Width) / nCountX;
                }

                // The conversion object also gets the frame size and an offset. For vertical
                // strips that offset counts from the last frame: (ImageCount - ImageID - 1) *
                // Height / ImageCount, so ImageID 0 of 4 in a 52-high strip gives 39.
                if (this.ImageLayout == ImageLayout.Vertical)
                {
                  nCountY = this.ImageCount;
                  nOffsetY = (this.ImageID * this.Bitmap.Height) / nCountY;
                  oConv.NewHeight = this.Bitmap.Height / nCountY;
                  oConv.ImageOffsetY = ((ImageCount - ImageID - 1) * this.Bitmap.Height) / nCountY;
                }
                else
                {
                  nCountX = this.ImageCount;
                  nOffsetX = (this.ImageID * this.Bitmap.Width) / nCountX;
                  // Horizontal strips, including ImageLayout.None, count frames from the left.
                  // Example: frame 2 of 4 in an 80-wide strip starts at x = 2 * 80 / 4 = 40.
                  oConv.NewWidth = this.Bitmap.Width / nCountX;
                  oConv.ImageOffsetX = (this.ImageID * this.Bitmap.Width) / nCountX;
                }

                // This Bitmap constructor scales the whole strip down to the frame size. The
                // DrawImage that follows then overwrites it with the unscaled pixels of the chosen
                // frame.
                using (Bitmap newImage = new Bitmap(this.Bitmap, this.Bitmap.Width / nCountX, this.Bitmap.Height / nCountY))
                {
                  using (Graphics grImage = Graphics.FromImage(newImage))
                  {
                    grImage.DrawImage(this.Bitmap,
                                      new Rectangle(Point.Empty, newImage.Size),
                                      nOffsetX, nOffsetY, newImage.Width, newImage.Height,
                                      GraphicsUnit.Pixel);

                    // The frame is cloned because the using block disposes newImage on exit.
                    oNewImage = (Bitmap)newImage.Clone();
                  }
                }

                // The glyph strip is cut with the same ImageCount and ImageID, so glyph frames
                // must line up one-to-one with the background frames.
                if (this.GlyphImage != null)
                {
                  if (this.ImageLayout == ImageLayout.Vertical)
                  {
                    nCountY = this.ImageCount;
                    nOffsetY = (this.ImageID * this.GlyphImage.Height) / nCountY;
                  }
                  else
                  {
                    nCountX = this.ImageCount;
                    nOffsetX = (this.ImageID * this.GlyphImage.Width) / nCountX;
                  }

                  using (Bitmap newImage = new Bitmap(this.GlyphImage, this.GlyphImage.Width / nCountX, this.GlyphImage.Height / nCountY))
                  {
                    using (Graphics grImage = Graphics.FromImage(newImage))
                    {
                      grImage.DrawImage(this.GlyphImage,
                                        new Rectangle(Point.Empty, newImage.Size),
                                        nOffsetX, nOffsetY, newImage.Width, newImage.Height,
                                        GraphicsUnit.Pixel);

                      oNewGlyph = (Bitmap)newImage.Clone();
                    }
                  }
                }
              }
              else
              {
                // A single-frame image is used as is. For such skins oNewGlyph stays null.
                oNewImage = this.Bitmap;
              }

              Bitmap oResultImage = null;
              try
              {
                // ConvertToArgb is given the full, uncropped bitmap. Any exception it throws is
                // swallowed and handled like a null result, which leads to the manual crop below.
                oResultImage = oConv.ConvertToArgb(this.Bitmap);
              }
              catch { }

              // Fallback path: the frame is cut again by plain drawing, and colour-key
              // transparency is applied only here.
              if (oResultImage == null)
              {
                // Parse the bitmap
                if (this.ImageCount > 1)
                {
                  int nCountX = 1;
                  int nCountY = 1;
                  int nOffsetX = 0;
                  int nOffsetY = 0;

                  if (this.ImageLayout == ImageLayout.Vertical)
                  {
                    nCountY = this.ImageCount;
                    nOffsetY = (this.ImageID * this.Bitmap.Height) / nCountY;
                  }
                  else
                  {
                    nCountX = this.ImageCount;
                    nOffsetX = (this.ImageID * this.Bitmap.Width) / nCountX;
                  }

                  using (Bitmap newImage = new Bitmap(this.Bitmap, this.Bitmap.Width / nCountX, this.Bitmap.Height / nCountY))
                  {
                    using (Graphics grImage = Graphics.FromImage(newImage))
                    {
                      grImage.DrawImage(this.Bitmap,
                                        new Rectangle(Point.Empty, newImage.Size),
                                        nOffsetX, nOffsetY, newImage.Width, newImage.Height,
                                        GraphicsUnit.Pixel);

                      oNewImage = (Bitmap)newImage.Clone();
                    }
                  }
                }
                else
                {
                  oNewImage = this.Bitmap;
                }

                // With no transparentcolor key, the top-left pixel is taken as the key colour. A
                // frame whose corner belongs to the artwork therefore loses that colour everywhere
                // in the frame.
                if (this.Transparent)
                {
                  Color transColor = this.TransparentColor;
                  if (transColor == Color.Empty)
                  {
                    transColor = oNewImage.GetPixel(0, 0);
                  }

                  oNewImage.MakeTransparent(transColor);
                }
              }
              else
              {
                // The converted image is used as returned, without the Transparent colour key.
                oNewImage = oResultImage;
              }

              // Glyph transparency can apply only to a cropped glyph, because single-frame skins
              // never create one.
              if (oNewGlyph != null)
              {
                if (this.GlyphTransparent)
                {
                  if (this.TransparentColor != Color.Empty)
                  {
                    oNewGlyph.MakeTransparent(this.TransparentColor);
                  }
                  else
                  {
                    oNewGlyph.MakeTransparent(oNewGlyph.GetPixel(0, 0));
                  }
                }
              }

              // SizingType picks the marker string and the sub-entries that follow it. Any value
              // outside these three cases writes neither a marker nor an image, though the mirror
              // and content-margin entries below are still written.
              switch (this.SizingType)
              {
                case ImageStyle.Stretch:
                  {
                    if (this.GlyphType == GlyphStyle.None)
                    {
                      writer.AddResource(name, "StretchImageSkin");
                    }
                    else
                    {
                      // The glyph variant adds a .Glyph entry, which holds null when the skin had
                      // a single frame.
                      writer.AddResource(name, "StretchImageGlyphSkin");
                      writer.AddResource(name + ".Glyph", oNewGlyph);
                    }

                    // Margins are stored as one comma-joined string in left, right, top, bottom
                    // order. For example, Left 2, Right 3, Top 4 and Bottom 5 are written as
                    // "2,3,4,5".
                    writer.AddResource(name + ".Margins",
                                        SizingMargins.Left.ToString() + "," +
                                        SizingMargins.Right.ToString() + "," +
                                        SizingMargins.Top.ToString() + "," +
                                        SizingMargins.Bottom.ToString()
                                      );

                    writer.AddResource(name + ".Image", oNewImage);
                    break;
                  }
                case ImageStyle.Tile:
                  {
                    writer.AddResource(name, "TileImageSkin");

                    writer.AddResource(name + ".Margins",
                                        SizingMargins.Left.ToString() + "," +
                                        SizingMargins.Right.ToString() + "," +
                                        SizingMargins.Top.ToString() + "," +
                                        SizingMargins.Bottom.ToString()
                                      );

                    writer.AddResource(name + ".Image", oNewImage);
                    break;
                  }
                case ImageStyle.TrueSize:
                  {
                    writer.AddResource(name, "TrueSizeImageSkin");
                    // TrueSize skins store an alignment instead of margins.
                    writer.AddResource(name + ".Alignment", this.ContentAlignment);
                    writer.AddResource(name + ".Image", oNewImage);
                    break;
                  }
              }

              if (!this.MirrorImage)
              {
                writer.AddResource(name + ".MirrorImage", false);
              }

              // Only the progress bar reaches this branch. When the theme gave four zero content
              // margins, the sizing margins are written in their place.
              if (this.SaveContentMargins)
              {
                if ((this.ContentMargins.Left == 0) &&
                    (this.ContentMargins.Top == 0) &&
                    (this.ContentMargins.Bottom == 0) &&
                    (this.ContentMargins.Right == 0))
                {
                  this.ContentMargins = this.SizingMargins;
                }

                writer.AddResource(name + ".ContentMargins",
                                    this.ContentMargins.Left.ToString() + "," +
                                    this.ContentMargins.Right.ToString() + "," +
                                    this.ContentMargins.Top.ToString() + "," +
                                    this.ContentMargins.Bottom.ToString()
                                  );
              }

              break;
            }

          case BackgroundType.BorderFill:
            {
              // A BorderFill section with no filltype key is written as a solid skin.
              if (this.FillType == FillStyle.None)
                this.FillType = FillStyle.Solid;

              switch (this.FillType)
              {
                default:
                  {
                    break;
                  }
                case FillStyle.Solid:
                  {
                    writer.AddResource(name, "SolidSkin");
                    // Borders goes out as enum text. BorderColor and FillColor go out as Color
                    // values, so BorderColor may be Color.Empty.
                    writer.AddResource(name + ".Borders", this.Borders.ToString());
                    writer.AddResource(name + ".BorderColor", this.BorderColor);

                    if (this.FillColor != Color.Empty)
                    {
                      writer.AddResource(name + ".FillColor", this.FillColor);
                    }
                    else
                    {
                      writer.AddResource(name + ".FillColor", this.FillColorHint);
                    }

                    break;
                  }
                case FillStyle.VertGradient:
                  {
                    // Only the vertical gradient style is produced. Its margins come from
                    // ContentMargins, not SizingMargins.
                    writer.AddResource(name, "GradientSkin");

                    writer.AddResource(name + ".GradientStyle", "VerticalGradient");

                    writer.AddResource(name + ".Color1", this.GradientColor1);
                    writer.AddResource(name + ".Color2", this.GradientColor2);

                    writer.AddResource(name + ".Margins",
                                        ContentMargins.Left.ToString() + "," +
                                        ContentMargins.Right.ToString() + "," +
                                        ContentMargins.Top.ToString() + "," +
                                        ContentMargins.Bottom.ToString()
                                      );

                    break;
                  }
              }

              break;
            }
        }
      }
    }

    /// <summary>
    /// Reads the custom resource of type category named id from a module loaded as data and returns
    /// it as text. An id of the form "#1" selects by number. FormatMessage is tried first; if its
    /// character count differs from the byte size, the raw bytes are copied and the encoding is
    /// guessed. A missing, empty or unlockable resource returns an empty string, so callers can
    /// split the result without a null check.
    /// </summary>
    private static string LoadResourcesData(IntPtr instance, string category, string id)
    {
      // FindResourceA marshals both StringBuilders as single-byte text.
      StringBuilder strTheme = new StringBuilder(id);
      StringBuilder strCategory = new StringBuilder(category);
      IntPtr rscHandle = FindResource(instance, strTheme, strCategory);
      if (rscHandle != IntPtr.Zero)
      {
        int nSize = SizeofResource(instance, rscHandle);
        // The capacity equals the byte size, and FormatMessage is told it may write at most nSize
        // characters.
        StringBuilder rawData = new StringBuilder(nSize);

        IntPtr rscGlobal = LoadResource(instance, rscHandle);
        IntPtr rscPointer = LockResource(rscGlobal);
        if (rscPointer != IntPtr.Zero && nSize > 0)
        {
          // FORMAT_MESSAGE_FROM_STRING makes FormatMessage treat the resource memory itself as the
          // message text. A character count equal to the byte size counts as a complete copy and
          // is returned directly.
          int nCount = FormatMessage(FORMAT_MESSAGE_FROM_STRING, rscGlobal, 0, 0, rawData, nSize, 0);
          if (nCount == nSize)
          {
            return rawData.ToString();
          }
          else
          {
            byte[] arrData = new byte[nSize];
            Marshal.Copy(rscGlobal, arrData, 0, nSize);

            StringBuilder result = null;
            int j = 0, k = 0;
            // Encoding guess from the odd-indexed bytes among the first 50, which is 25 samples at
            // i = 1, 3, ... 49. In two-byte little-endian text made of ASCII letters those bytes
            // are zero. For example, 25 zeros against 0 non-zero bytes selects the two-byte path.
            for (int i = 1; i < Math.Min(nSize, 50); i += 2)
            {
              if (arrData[i] == 0)
                j++;
              else
                k++;
            }

            if (j > k)
            {
              // Two-byte path: only each even (low) byte is kept, and a zero low byte becomes a
              // comma. Null-separated names therefore come back as a comma list.
              result = new StringBuilder(nSize / 2);
              for (int i = 0; i < nSize; i += 2)
              {
                if (arrData[i] == 0)
                  result.Append(',');
                else
                  result.Append(Convert.ToChar(arrData[i], CultureInfo.InvariantCulture));
              }

              // Example: the characters A, null, B, null, null become "A,B,,". The two trailing
              // commas are removed here, leaving "A,B".
              if (result[result.Length - 1] == ',' && result[result.Length - 2] == ',')
              {
                result.Remove(result.Length - 2, 2);
              }
            }
            else
            {
              // Single-byte path: each byte becomes the character with the same code, as in
              // Latin-1.
              result = new StringBuilder(nSize);
              for (int i = 0; i < nSize; i++)
              {
                result.Append(Convert.ToChar(arrData[i], CultureInfo.InvariantCulture));
              }
            }
            return result.ToString();
          }
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Looked for in the lower-cased path of the current style file. A match makes IsAvailable
    /// false.
    /// </summary>
    private const string c_aero_style_name = "aero";

    //1024 is a numeric value that specifies that the message identifier is 
    //contained in lpSource, not pointed to by it. This flag can't be combined
    //with FORMAT_MESSAGE_FROM_SYSTEM
    private const int FORMAT_MESSAGE_FROM_STRING = 1024;

    //Callers that search for strings in a non .EXE module, such as a .DLL or a 
    //.ICO file, typically need to set the CreateProcess flag 
    //DONT_RESOLVE_DLL_REFERENCES
    //value when loading the module.
    private const int DONT_RESOLVE_DLL_REFERENCES = 1;

    //If this value is used and the module is not already loaded, it is loaded
    //as a data file. Use this value when you want to load a module to extract
    //localized strings. These strings can be accessed using the
    //FORMAT_MESSAGE_FROM_HMODULE valueincluded in the FormatMessage function.
    private const int LOAD_LIBRARY_AS_DATAFILE = 2;

    /// <summary>
    /// Combined with the data-file and no-reference flags whenever the style and shell style
    /// libraries are loaded.
    /// </summary>
    private const int LOAD_IGNORE_CODE_AUTHZ_LEVEL = 16;

    //The system returns TRUE if a visual style is active for the calling thread,
    //process, or application; otherwise, it returns FALSE.
    [DllImport("uxtheme.dll", EntryPoint = "IsThemeActive")]
    private static extern bool IsThemeActive();

    //GetCurrentThemeName copies the name of the current selected theme to the 
    //specified buffers.
    //pszThemeFileName points to a string buffer which will receive the name.
    //cchMaxNameChars specifies the maximum size,
    //in chars, of the baszThemeFileName buffer.
    //pszColorBuff points to a string buffer which will receive the canonical 
    //color scheme name.
    //cchMaxColorChars specifies the maximum size, in chars,
    //of the pszColorBuff buffer.
    //pszSizeBuff points to a string buffer which will receive the canonical size
    //name.
    //cchMaxSizeChars specifies the maximum size, in chars,
    //of the pszSizeBuff buffer.
    //If any of the 3 string buffers is NULL, the corresponding name is not 
    //returned.
    //The THEMEAPI method returns "S_OK" if the current theme name is returned
    //or it returns a failure HRESULT error code if the name is not returned.
    [DllImport("uxtheme.dll", EntryPoint = "GetCurrentThemeName", CharSet = CharSet.Unicode)]
    private static extern int GetCurrentThemeName(StringBuilder themeFileName,
        int maxNameChars,
        StringBuilder colorBuff,
        int maxColorChars,
        StringBuilder sizeBuff,
        int maxSizeChars);
    /// <summary>
    /// Copies length bytes into a managed array from a raw address passed as a 32-bit integer.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
    private static extern void CopyMemory(byte[] destination, Int32 source, Int32 length);

    /// <summary>
    /// ANSI entry point, so the path is marshalled as single-byte text. Every caller passes zero as
    /// the second argument.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "LoadLibraryExA", CharSet = CharSet.Ansi)]
    private static extern IntPtr LoadLibraryEx(StringBuilder fileName, int handle, int flags);

    //The SizeofResource function returns the size, in bytes, of the specified
    //resource.
    //The return value is the number of bytes in the resource.
    [DllImport("kernel32.dll", EntryPoint = "SizeofResource")]
    private static extern int SizeofResource(IntPtr instance, IntPtr resourceID);

    //Finds the resource in the file or files with the corresponding name.
    //If the function succeeds, the value is the handle to the first resource
    //of the specified name.
    [DllImport("kernel32.dll", EntryPoint = "FindResourceA", CharSet = CharSet.Ansi)]
    private static extern IntPtr FindResource(IntPtr instance,
        StringBuilder name,
        StringBuilder typeName);

    //Retrieves a handle that can be used to obtain a pointer to the first byte
    //of the specified resource in memory.
    //The handle to the data associated with the resource in resourceID.
    [DllImport("kernel32.dll", EntryPoint = "LoadResource")]
    private static extern IntPtr LoadResource(IntPtr instance, IntPtr resourceID);

    //Retrieves a pointer to the first byte of the specified resource in memory
    //If the specified resource is in memory, the return value is a pointer to
    //the first byte of the resource; otherwise, it is '0'.
    [DllImport("kernel32.dll", EntryPoint = "LockResource")]
    private static extern IntPtr LockResource(IntPtr resourceID);

    //The functions format a message string. The function requires a message 
    //definition as input. The definition can come from a buffer passed into
    //the function. It can come from a message table resource in an already
    //loaded module. Or the caller can ask the function to search the system's 
    //message table resource(s) for the message definition.
    //The function finds the message definition in a message table resource 
    //based on a message identifier and a language identifier.
    //In FormatMessage.. W, the Unicode version, the formatted message text 
    //buffer must be no larger than 32K.
    //PS: To retrieve extended error information, call the GetLastError function
    //The return value is the number of TCHAR-s stored in the output buffer,
    //excluding the terminating null character.
    [DllImport("kernel32.dll", EntryPoint = "FormatMessageW", CharSet = CharSet.Unicode)]
    private static extern int FormatMessage(int flags,
        IntPtr source,
        int messageID,
        int languageID,
        StringBuilder buffer,
        int bufferSize,
        int arguments);

    //The FreeLibrary function decrements the reference count of the loaded
    //dynamic-link library (DLL).
    //The return value is nonzero indicates success.
    [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
    private static extern int FreeLibrary(IntPtr library);

    //The LoadBitmap function loads the specified bitmap resource from a module's
    //executable file.
    //The return value is signed int and is the handle to the specified bitmap.
    //OEMRESOURCE allow loading items from system modules.
    [DllImport("user32.dll", EntryPoint = "LoadBitmapA", CharSet = CharSet.Ansi)]
    private static extern IntPtr LoadBitmap(IntPtr instance,
        StringBuilder fileName);
    /// <summary>
    /// Overload taking an integer resource ID. LoadBitmapFromDLL uses it for the numbered bitmaps
    /// of the shell style library.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "LoadBitmapA", CharSet = CharSet.Ansi)]
    private static extern IntPtr LoadBitmap(IntPtr instance,
        int resourceID);

    //The DeleteObject function deletes a logical pen, brush, font, bitmap, region
    //or palette, releasing all system resources associated with the object.
    //After the object is deleted, the specified handle is no longer valid.
    //The return value is nonzero indicates success
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    private static extern int DeleteObject(IntPtr handle);

    /// <summary>
    /// True only when a visual style is active and its file path does not contain the aero
    /// substring. Every public method checks this first, so with no usable style callers get None,
    /// an empty string or a no-op instead of an exception.
    /// </summary>
    public static bool IsAvailable
    {
      get
      {
        try
        {
          return (IsThemeActive()) && (!SystemTheme.IsAeroThemeActive());
        }
        catch
        {
          //If the UXTheme dll was not found or is not loaded, an exception will be thrown in the above statement.
          return false;
        }
      }
    }

    /// <summary>
    /// Requests the current style path into a 1024-character buffer, with colour and size buffers
    /// of 1 &lt;&lt; 8 = 256 characters, and tests the lower-cased path for the aero substring. The
    /// return code is ignored, and an unfilled buffer gives an empty string and therefore false.
    /// </summary>
    private static bool IsAeroThemeActive()
    {
      const int SIZE = FORMAT_MESSAGE_FROM_STRING;
      StringBuilder themeFilename = new StringBuilder(SIZE);
      const int COLORSIZE = DONT_RESOLVE_DLL_REFERENCES << 8;
      StringBuilder color = new StringBuilder(COLORSIZE);
      const int SHADESIZE = DONT_RESOLVE_DLL_REFERENCES << 8;
      StringBuilder shade = new StringBuilder(SHADESIZE);

      GetCurrentThemeName(themeFilename, SIZE, color, COLORSIZE, shade, SHADESIZE);

      bool isAeroThemeActive = false;

      if (themeFilename != null)
      {
        string fileName = themeFilename.ToString();

        if (fileName != null)
        {
          string fileNameCaseSensitive = fileName.ToLower();

          if ((fileName.Length > 0) && (fileNameCaseSensitive.Contains(c_aero_style_name)))
          {
            isAeroThemeActive = true;
          }
        }
      }

      return isAeroThemeActive;
    }

    /// <summary>
    /// Maps the canonical colour name to the enum by exact, case-sensitive comparison. For example,
    /// "Metallic" gives Silver, while any other name gives None.
    /// </summary>
    public static ColorSchemes GetCurrentColorScheme()
    {
      if (SystemTheme.IsAvailable == false)
        return ColorSchemes.None;

      const int SIZE = FORMAT_MESSAGE_FROM_STRING;
      StringBuilder themeFilename = new StringBuilder(SIZE);
      const int COLORSIZE = DONT_RESOLVE_DLL_REFERENCES << 8;
      StringBuilder color = new StringBuilder(COLORSIZE);
      const int SHADESIZE = DONT_RESOLVE_DLL_REFERENCES << 8;
      StringBuilder shade = new StringBuilder(SHADESIZE);

      GetCurrentThemeName(themeFilename, SIZE, color, COLORSIZE, shade, SHADESIZE);

      switch (color.ToString())
      {
        case "NormalColor":
          return ColorSchemes.Blue;
        case "HomeStead":
          return ColorSchemes.OliveGreen;
        case "Metallic":
          return ColorSchemes.Silver;
      }

      return ColorSchemes.None;
    }

    /// <summary>
    /// Reports the horizontal resolution of a new 1x1 bitmap, which GDI+ gives the display's DPI.
    /// The initial 96 is overwritten on every path. The result feeds both the cache file name and
    /// the Dpi image choice in ConvertToResources.
    /// </summary>
    internal static int GetScreenDepth()
    {
      int nDepth = 96;

      using (Bitmap oBitmap = new Bitmap(1, 1))
      {
        nDepth = (int)oBitmap.HorizontalResolution;
      }

      return nDepth;
    }

    /// <summary>
    /// Builds the cache path from the temp folder, a runtime-version subfolder, and the style file
    /// name, colour, size and DPI, so a change in any of these selects a different file. Example:
    /// Style.msstyles, NormalColor, NormalSize at 96 dpi gives
    /// v3.5.Style.NormalColor.NormalSize.96dpi.resources. It creates the folder as a side effect
    /// and wraps any failure in UIStyleException.
    /// </summary>
    public static string GetResourcesFileName()
    {
      if (SystemTheme.IsAvailable == false)
        return string.Empty;

      const int THEMEFILESIZE = FORMAT_MESSAGE_FROM_STRING;
      StringBuilder themeFilename = new StringBuilder(THEMEFILESIZE);
      const int COLORSIZE = DONT_RESOLVE_DLL_REFERENCES << 8;
      StringBuilder color = new StringBuilder(COLORSIZE);
      const int SHADESIZE = DONT_RESOLVE_DLL_REFERENCES << 8;
      StringBuilder shade = new StringBuilder(SHADESIZE);

      GetCurrentThemeName(themeFilename, THEMEFILESIZE, color, COLORSIZE, shade, SHADESIZE);

      string fileName = null;

      // The folder name includes the version of the assembly that defines object, so runtimes of
      // different versions keep separate caches.
      string strWorkingDirectory = Path.Combine(Path.GetTempPath(), "Xceed.SmartUI" + Path.DirectorySeparatorChar + "v" + typeof(object).Assembly.GetName().Version.ToString());
      if (!Directory.Exists(strWorkingDirectory))
      {
        try
        {
          Directory.CreateDirectory(strWorkingDirectory);
        }
        catch (IOException ioex)
        {
          throw new UIStyleException("Cannot resource file cannot be created " + strWorkingDirectory, ioex);
        }
        catch (System.Security.SecurityException secEx)
        {
          throw new UIStyleException("Insufficient permissions to create the resource file " + strWorkingDirectory, secEx);
        }
        catch (Exception ex)
        {
          throw new UIStyleException("Unexpected error while creating the resource file " + strWorkingDirectory, ex);
        }
      }

      string strFilePath = strWorkingDirectory;
      fileName = Path.Combine(strFilePath, "v3.5." + Path.GetFileNameWithoutExtension(themeFilename.ToString()) + "." + color.ToString() + "." + shade.ToString() + "." + GetScreenDepth().ToString(CultureInfo.InvariantCulture) + "dpi" + ".resources");

      return fileName;
    }

    /// <summary>
    /// Loads dllFileName as a data file and copies bitmap resourceID into a managed Bitmap. The GDI
    /// handle is then deleted and the module freed, whichever step failed. Returns null when the
    /// library or the bitmap cannot be loaded. The library is loaded and freed on every call.
    /// </summary>
    private static Bitmap LoadBitmapFromDLL(string dllFileName, int resourceID)
    {
      // Load resources from ThemeFile
      IntPtr hResource = IntPtr.Zero;
      IntPtr hLoadedBitmap = IntPtr.Zero;
      Bitmap bitmap = null;

      StringBuilder dll = new StringBuilder(dllFileName);

      // Load the Style Library
      hResource = SystemTheme.LoadLibraryEx(dll, 0, LOAD_LIBRARY_AS_DATAFILE | DONT_RESOLVE_DLL_REFERENCES | LOAD_IGNORE_CODE_AUTHZ_LEVEL);

      if (hResource != IntPtr.Zero)
      {
        hLoadedBitmap = SystemTheme.LoadBitmap(hResource, resourceID);

        if (hLoadedBitmap != IntPtr.Zero)
        {
          // FromHbitmap makes its own copy of the pixels, so deleting the GDI bitmap just below
          // does not affect the returned Bitmap.
          bitmap = Bitmap.FromHbitmap(hLoadedBitmap);
        }
      }

      if (hLoadedBitmap != IntPtr.Zero)
      {
        DeleteObject(hLoadedBitmap);
        hLoadedBitmap = IntPtr.Zero;
      }

      if (hResource != IntPtr.Zero)
      {
        FreeLibrary(hResource);
        hResource = IntPtr.Zero;
      }

      return bitmap;
    }

    /// <summary>
    /// Regenerates the cache file from scratch. It reads three list resources to choose the style
    /// text, deletes any earlier file at GetResourcesFileName, writes three header entries, then
    /// one skin per simple ThemePart and the extra entries of each ThemePartEx value. The style
    /// module stays loaded through both passes, because bitmaps are loaded from it by mangled name,
    /// and is freed only after the writer is closed.
    /// </summary>
    public static void SaveSystemTheme()
    {
      if (false == SystemTheme.IsAvailable)
      {
        //No need to do anything!
        return;
      }

      const int THEMEFILESIZE = FORMAT_MESSAGE_FROM_STRING;
      StringBuilder themeFilename = new StringBuilder(THEMEFILESIZE);
      const int COLORSIZE = DONT_RESOLVE_DLL_REFERENCES << 8;
      StringBuilder color = new StringBuilder(COLORSIZE);
      const int SHADESIZE = DONT_RESOLVE_DLL_REFERENCES << 8;
      StringBuilder shade = new StringBuilder(SHADESIZE);
      IntPtr theme = IntPtr.Zero;

      // Get the current Theme
      GetCurrentThemeName(themeFilename, THEMEFILESIZE, color, COLORSIZE, shade, SHADESIZE);

      // Loads the Theme file
      theme = SystemTheme.LoadLibraryEx(themeFilename, 0, LOAD_LIBRARY_AS_DATAFILE | DONT_RESOLVE_DLL_REFERENCES | LOAD_IGNORE_CODE_AUTHZ_LEVEL);

      // If the style library cannot be loaded as data, the whole save stops with a
      // UIStyleException.
      if (theme == IntPtr.Zero)
      {
        throw new UIStyleException("Unable to load the theme library (" + themeFilename.ToString() + ").");
      }

      // Build the ShellStyle.dll path; we need some values from it
      string strShellStylePath = Path.GetDirectoryName(themeFilename.ToString()) + "\\Shell\\" + color.ToString() + "\\ShellStyle.dll";
      // The shell style library is expected in a Shell subfolder named after the colour, next to
      // the style file. For example, D\x.msstyles with colour Blue gives
      // D\Shell\Blue\ShellStyle.dll.
      IntPtr hShellStyle = IntPtr.Zero;

      try
      {
        hShellStyle = SystemTheme.LoadLibraryEx(new StringBuilder(strShellStylePath), 0, LOAD_LIBRARY_AS_DATAFILE | DONT_RESOLVE_DLL_REFERENCES | LOAD_IGNORE_CODE_AUTHZ_LEVEL);
      }
      catch (Exception ex)
      {
        throw new UIStyleException("Unable to load the ShellStyle.dll library from " + strShellStylePath + ".", ex);
      }

      // The UIFILE markup, resource number 1, is lower-cased with the invariant culture. Every
      // later search in it must therefore use lower-case text, as the style names and selectors
      // below do.
      string strUIFile = SystemTheme.LoadResourcesData(hShellStyle, "UIFILE", "#1").ToLower(CultureInfo.InvariantCulture);

      // The shell style module is released straight away. Later image loads reopen it by path
      // through LoadBitmapFromDLL.
      SystemTheme.FreeLibrary(hShellStyle);

      // Remove old theme file
      string fileName = GetResourcesFileName();
      if (File.Exists(fileName))
      {
        File.Delete(fileName);
      }

      // Parse colors
      string colorsList = SystemTheme.LoadResourcesData(theme, "COLORNAMES", "#1");
      // LoadResourcesData returns these lists with commas where the resource had null characters,
      // so a plain split gives the names in resource order.
      string[] colorNames = colorsList.Split(new char[] { ',' });

      string sizeList = SystemTheme.LoadResourcesData(theme, "SIZENAMES", "#1");
      string[] sizeNames = sizeList.Split(new char[] { ',' });

      // A colour or size name that is not found leaves index 0, which quietly selects the first
      // entry.
      int colorIndex = 0;
      int sizeIndex = 0;

      for (int i = 0; i < colorNames.Length; i++)
      {
        if (colorNames[i] == color.ToString())
        {
          colorIndex = i;
          break;
        }
      }

      for (int i = 0; i < sizeNames.Length; i++)
      {
        if (sizeNames[i] == shade.ToString())
        {
          sizeIndex = i;
          break;
        }
      }

      // The style texts are laid out colour by colour. With 3 size names, colour index 1 and size
      // index 2 give entry 1 * 3 + 2 = 5 of FILERESNAMES.
      int resourceIndex = (colorIndex * sizeNames.Length) + sizeIndex;

      string resFilePathList = SystemTheme.LoadResourcesData(theme, "FILERESNAMES", "#1");
      string[] resFilePath = resFilePathList.Split(new char[] { ',' });
      // The entry taken from FILERESNAMES is used as the TEXTFILE resource id. The chosen text is
      // lower-cased, so every section and key name below is matched in lower case.
      string buffer = SystemTheme.LoadResourcesData(theme, "TEXTFILE", resFilePath[resourceIndex]).ToLower(CultureInfo.InvariantCulture);

      string resourceName = string.Empty;
      string skinElements = string.Empty;
      string parameterValue = string.Empty;

      bool isImage = false;
      int imageID = 0;

      Hashtable skins = new Hashtable();

      int partCount = 0;

      // Create Skin Library
      IResourceWriter writer = new ResourceWriter(fileName);
      try
      {

      // The three header entries have names in parentheses, so they cannot clash with the enum
      // names used for parts.
      writer.AddResource("(About)", "For use exclusively with Xceed SmartUI for the .NET Framework. http://www.mivovio.example");
      writer.AddResource("(Copyright)", "Copyright 2003-2007 Xceed Software Inc.");
      writer.AddResource("(Revision)", 0);

      // First pass: every ThemePart value in declaration order. Enum names double as resource
      // names, so renaming a member renames its entries in the file.
      foreach (string part in Enum.GetNames(typeof(ThemePart)))
      {
        ThemePart ePart = (ThemePart)Enum.Parse(typeof(ThemePart), part);

        partCount = 0;
        imageID = 0;
        resourceName = string.Empty;
        isImage = false;
        // These parts are written from the shell style markup in the second pass under the same
        // names. Skipping them here avoids a duplicate key, which ResourceWriter.AddResource
        // rejects.
        bool replaceSimpleImage = true;

        switch (ePart)
        {
          case ThemePart.None:
          case ThemePart.NormalGroupHeaderBackground:
          case ThemePart.NormalGroupPanelBackground:
          case ThemePart.SpecialGroupHeaderBackground:
          case ThemePart.ExplorerTaskPaneBackground:
          case ThemePart.SpecialGroupPanelBackground:
            replaceSimpleImage = false;
            break;
        }

        if (replaceSimpleImage)
        {
          // A new skin is created for each part, so settings never carry over between parts, even
          // when they share a section.
          SystemSkin newSkin = new SystemSkin();

          // Maps each part to its lower-case section name in the style text and, for strips, to a
          // zero-based frame. For example, ToolChecked takes frame 4 of toolbar.button.
          switch (ePart)
          {
            case ThemePart.RebarBackground:
              resourceName = "rebar";
              break;

            // Explorer-bar glyphs are numbered bitmaps in the shell style library rather than
            // named style images. imageID holds that resource number, and isImage later forces a
            // single frame.
            case ThemePart.NormalGroupCollapse:
              resourceName = "explorerbar.normalgroupcollapse";
              isImage = true;
              imageID = 100;
              break;
            case ThemePart.NormalGroupCollapseOver:
              resourceName = "explorerbar.normalgroupcollapse";
              isImage = true;
              imageID = 101;
              break;
            case ThemePart.NormalGroupExpand:
              resourceName = "explorerbar.normalgroupexpand";
              isImage = true;
              imageID = 102;
              break;
            case ThemePart.NormalGroupExpandOver:
              resourceName = "explorerbar.normalgroupexpand";
              isImage = true;
              imageID = 103;
              break;

            case ThemePart.SpecialGroupCollapse:
              resourceName = "explorerbar.specialgroupcollapse";
              isImage = true;
              imageID = 104;
              break;
            case ThemePart.SpecialGroupCollapseOver:
              resourceName = "explorerbar.specialgroupcollapse";
              isImage = true;
              imageID = 105;
              break;
            case ThemePart.SpecialGroupExpand:
              resourceName = "explorerbar.specialgroupexpand";
              isImage = true;
              imageID = 106;
              break;
            case ThemePart.SpecialGroupExpandOver:
              resourceName = "explorerbar.specialgroupexpand";
              isImage = true;
              imageID = 107;
              break;

            case ThemePart.ProgressBar:
              newSkin.SaveContentMargins = true;
              resourceName = "progress.bar";
              break;

            case ThemePart.ListBoxBorder:
              resourceName = "listbox";
              break;

            case ThemePart.TextBoxBorder:
              resourceName = "edit";
              break;

            case ThemePart.ComboBoxBorder:
              resourceName = "combobox";
              break;

            case ThemePart.ComboBoxBorderDisabled:
              // The disabled combo box border starts as a one-pixel border fill before its section
              // is parsed. It is written as a solid skin unless a bgtype key in the section
              // overrides this.
              newSkin.BackgroundType = BackgroundType.BorderFill;
              newSkin.BorderSize = 1;
              resourceName = "combobox(disabled)";
              break;

            case ThemePart.ComboBoxButton:
              resourceName = "combobox.dropdownbutton";
              break;
            case ThemePart.ComboBoxButtonOver:
              resourceName = "combobox.dropdownbutton";
              partCount = 1;
              break;
            case ThemePart.ComboBoxButtonDown:
              resourceName = "combobox.dropdownbutton";
              partCount = 2;
              break;
            case ThemePart.ComboBoxButtonDisabled:
              resourceName = "combobox.dropdownbutton";
              partCount = 3;
              break;

            case ThemePart.ProgressChunk:
              resourceName = "progress.chunk";
              break;

            case ThemePart.StatusBarBackground:
              resourceName = "status";
              break;

            case ThemePart.StatusBarGripperPanel:
              resourceName = "status.gripperpane";
              break;

            case ThemePart.StatusBarGripper:
              resourceName = "status.gripper";
              // The gripper image aligns to the bottom-right corner. A valign key can still move
              // it vertically.
              newSkin.ContentAlignment = ContentAlignment.BottomRight;
              break;

            case ThemePart.Tool:
              resourceName = "toolbar.button";
              break;
            case ThemePart.ToolOver:
              resourceName = "toolbar.button";
              partCount = 1;
              break;
            case ThemePart.ToolDown:
              resourceName = "toolbar.button";
              partCount = 2;
              break;
            case ThemePart.ToolChecked:
              resourceName = "toolbar.button";
              partCount = 4;
              break;
            case ThemePart.ToolCheckedOver:
              resourceName = "toolbar.button";
              partCount = 5;
              break;

            case ThemePart.ToolMixed:
              resourceName = "toolbar.splitbutton";
              partCount = 0;
              break;
            case ThemePart.ToolMixedOver:
              resourceName = "toolbar.splitbutton";
              partCount = 1;
              break;
            case ThemePart.ToolMixedDown:
              resourceName = "toolbar.splitbutton";
              partCount = 2;
              break;

            case ThemePart.ToolMixedDropDown:
              resourceName = "toolbar.splitbuttondropdown";
              partCount = 0;
              break;
            case ThemePart.ToolMixedDropDownOver:
              resourceName = "toolbar.splitbuttondropdown";
              partCount = 1;
              break;
            case ThemePart.ToolMixedDropDownDown:
              resourceName = "toolbar.splitbuttondropdown";
              partCount = 2;
              break;

            case ThemePart.Panel:
              resourceName = "status.pane";
              break;
            case ThemePart.TabEdge:
              resourceName = "tab.pane";
              break;
            case ThemePart.TabBackground:
              resourceName = "tab.body";
              break;
            case ThemePart.TreeExpand:
              resourceName = "treeview.glyph";
              partCount = 0;
              break;
            case ThemePart.TreeCollapse:
              resourceName = "treeview.glyph";
              partCount = 1;
              break;
            case ThemePart.ShortcutBarHeaderBackground:
              resourceName = "header";
              break;
            case ThemePart.ShortcutBarHeaderItem:
              resourceName = "header.headeritem";
              partCount = 0;
              break;
            case ThemePart.ShortcutBarHeaderItemOver:
              resourceName = "header.headeritem";
              partCount = 1;
              break;
            case ThemePart.ShortcutBarHeaderItemDown:
              resourceName = "header.headeritem";
              partCount = 2;
              break;
            case ThemePart.ToolSeparator:
              resourceName = "toolbar.separator";
              break;
            case ThemePart.ToolSeparatorVertical:
              resourceName = "toolbar.separatorvert";
              break;

            case ThemePart.ScrollUpButton:
              resourceName = "scrollbar.arrowbtn";
              partCount = 0;
              break;
            case ThemePart.ScrollUpButtonOver:
              resourceName = "scrollbar.arrowbtn";
              partCount = 1;
              break;
            case ThemePart.ScrollUpButtonDown:
              resourceName = "scrollbar.arrowbtn";
              partCount = 2;
              break;
            case ThemePart.ScrollUpButtonDisabled:
              resourceName = "scrollbar.arrowbtn";
              partCount = 3;
              break;
            case ThemePart.ScrollDownButton:
              resourceName = "scrollbar.arrowbtn";
              partCount = 4;
              break;
            case ThemePart.ScrollDownButtonOver:
              resourceName = "scrollbar.arrowbtn";
              partCount = 5;
              break;
            case ThemePart.ScrollDownButtonDown:
              resourceName = "scrollbar.arrowbtn";
              partCount = 6;
              break;
            case ThemePart.ScrollDownButtonDisabled:
              resourceName = "scrollbar.arrowbtn";
              partCount = 7;
              break;
            case ThemePart.ScrollLeftButton:
              resourceName = "scrollbar.arrowbtn";
              partCount = 8;
              break;
            case ThemePart.ScrollLeftButtonOver:
              resourceName = "scrollbar.arrowbtn";
              partCount = 9;
              break;
            case ThemePart.ScrollLeftButtonDown:
              resourceName = "scrollbar.arrowbtn";
              partCount = 10;
              break;
            case ThemePart.ScrollLeftButtonDisabled:
              resourceName = "scrollbar.arrowbtn";
              partCount = 11;
              break;
            case ThemePart.ScrollRightButton:
              resourceName = "scrollbar.arrowbtn";
              partCount = 12;
              break;
            case ThemePart.ScrollRightButtonOver:
              resourceName = "scrollbar.arrowbtn";
              partCount = 13;
              break;
            case ThemePart.ScrollRightButtonDown:
              resourceName = "scrollbar.arrowbtn";
              partCount = 14;
              break;
            case ThemePart.ScrollRightButtonDisabled:
              resourceName = "scrollbar.arrowbtn";
              partCount = 15;
              break;
            case ThemePart.ScrollShaft:
              resourceName = "scrollbar.lowertrackhorz";
              partCount = 0;
              break;
            case ThemePart.ScrollShaftOver:
              resourceName = "scrollbar.lowertrackhorz";
              partCount = 1;
              break;
            case ThemePart.ScrollShaftDown:
              resourceName = "scrollbar.lowertrackhorz";
              partCount = 2;
              break;
            case ThemePart.ScrollShaftDisabled:
              resourceName = "scrollbar.lowertrackhorz";
              partCount = 3;
              break;
            case ThemePart.ScrollShaftVertical:
              resourceName = "scrollbar.lowertrackvert";
              partCount = 0;
              break;
            case ThemePart.ScrollShaftVerticalOver:
              resourceName = "scrollbar.lowertrackvert";
              partCount = 1;
              break;
            case ThemePart.ScrollShaftVerticalDown:
              resourceName = "scrollbar.lowertrackvert";
              partCount = 2;
              break;
            case ThemePart.ScrollShaftVerticalDisabled:
              resourceName = "scrollbar.lowertrackvert";
              partCount = 3;
              break;
            case ThemePart.ScrollThumb:
              resourceName = "scrollbar.thumbbtnhorz";
              partCount = 0;
              break;
            case ThemePart.ScrollThumbOver:
              resourceName = "scrollbar.thumbbtnhorz";
              partCount = 1;
              break;
            case ThemePart.ScrollThumbDown:
              resourceName = "scrollbar.thumbbtnhorz";
              partCount = 2;
              break;
            case ThemePart.ScrollThumbDisabled:
              resourceName = "scrollbar.thumbbtnhorz";
              partCount = 3;
              break;
            case ThemePart.ScrollThumbVertical:
              resourceName = "scrollbar.thumbbtnvert";
              partCount = 0;
              break;
            case ThemePart.ScrollThumbVerticalOver:
              resourceName = "scrollbar.thumbbtnvert";
              partCount = 1;
              break;
            case ThemePart.ScrollThumbVerticalDown:
              resourceName = "scrollbar.thumbbtnvert";
              partCount = 2;
              break;

            case ThemePart.ScrollThumbVerticalDisabled:
              resourceName = "scrollbar.thumbbtnvert";
              partCount = 3;
              break;
            case ThemePart.ScrollGripper:
              resourceName = "scrollbar.gripperhorz";
              partCount = 0;
              break;
            case ThemePart.ScrollGripperOver:
              resourceName = "scrollbar.gripperhorz";
              partCount = 1;
              break;
            case ThemePart.ScrollGripperDown:
              resourceName = "scrollbar.gripperhorz";
              partCount = 2;
              break;
            case ThemePart.ScrollGripperDisabled:
              resourceName = "scrollbar.gripperhorz";
              partCount = 3;
              break;
            case ThemePart.ScrollGripperVertical:
              resourceName = "scrollbar.grippervert";
              partCount = 0;
              break;
            case ThemePart.ScrollGripperVerticalOver:
              resourceName = "scrollbar.grippervert";
              partCount = 1;
              break;
            case ThemePart.ScrollGripperVerticalDown:
              resourceName = "scrollbar.grippervert";
              partCount = 2;
              break;
            case ThemePart.ScrollGripperVerticalDisabled:
              resourceName = "scrollbar.grippervert";
              partCount = 3;
              break;
            case ThemePart.ScrollBarSizeBox:
              resourceName = "scrollbar.sizebox";
              newSkin.ContentAlignment = ContentAlignment.BottomRight;
              break;
            case ThemePart.CheckBox:
              resourceName = "button.checkbox";
              partCount = 0;
              break;
            case ThemePart.CheckBoxOver:
              resourceName = "button.checkbox";
              partCount = 1;
              break;
            case ThemePart.CheckBoxDown:
              resourceName = "button.checkbox";
              partCount = 2;
              break;
            case ThemePart.CheckBoxDisabled:
              resourceName = "button.checkbox";
              partCount = 3;
              break;
            case ThemePart.CheckBoxChecked:
              resourceName = "button.checkbox";
              partCount = 4;
              break;
            case ThemePart.CheckBoxCheckedOver:
              resourceName = "button.checkbox";
              partCount = 5;
              break;
            case ThemePart.CheckBoxCheckedDown:
              resourceName = "button.checkbox";
              partCount = 6;
              break;
            case ThemePart.CheckBoxCheckedDisabled:
              resourceName = "button.checkbox";
              partCount = 7;
              break;
            case ThemePart.CheckBoxMixed:
              resourceName = "button.checkbox";
              partCount = 8;
              break;
            case ThemePart.CheckBoxMixedOver:
              resourceName = "button.checkbox";
              partCount = 9;
              break;
            case ThemePart.CheckBoxMixedDown:
              resourceName = "button.checkbox";
              partCount = 10;
              break;
            case ThemePart.CheckBoxMixedDisabled:
              resourceName = "button.checkbox";
              partCount = 11;
              break;
            case ThemePart.RadioButton:
              resourceName = "button.radiobutton";
              partCount = 0;
              break;
            case ThemePart.RadioButtonOver:
              resourceName = "button.radiobutton";
              partCount = 1;
              break;
            case ThemePart.RadioButtonDown:
              resourceName = "button.radiobutton";
              partCount = 2;
              break;
            case ThemePart.RadioButtonDisabled:
              resourceName = "button.radiobutton";
              partCount = 3;
              break;
            case ThemePart.RadioButtonChecked:
              resourceName = "button.radiobutton";
              partCount = 4;
              break;
            case ThemePart.RadioButtonCheckedOver:
              resourceName = "button.radiobutton";
              partCount = 5;
              break;
            case ThemePart.RadioButtonCheckedDown:
              resourceName = "button.radiobutton";
              partCount = 6;
              break;
            case ThemePart.RadioButtonCheckedDisabled:
              resourceName = "button.radiobutton";
              partCount = 7;
              break;
            case ThemePart.GroupBox:
              resourceName = "button.groupbox";
              break;

            case ThemePart.MDICloseButton:
              resourceName = "window.mdiclosebutton";
              partCount = 0;
              break;
            case ThemePart.MDICloseButtonOver:
              resourceName = "window.mdiclosebutton";
              partCount = 1;
              break;
            case ThemePart.MDICloseButtonDown:
              resourceName = "window.mdiclosebutton";
              partCount = 2;
              break;
            case ThemePart.MDICloseButtonDisabled:
              resourceName = "window.mdiclosebutton";
              partCount = 3;
              break;
            case ThemePart.MDIMinimizeButton:
              resourceName = "window.mdiminbutton";
              partCount = 0;
              break;
            case ThemePart.MDIMinimizeButtonOver:
              resourceName = "window.mdiminbutton";
              partCount = 1;
              break;
            case ThemePart.MDIMinimizeButtonDown:
              resourceName = "window.mdiminbutton";
              partCount = 2;
              break;
            case ThemePart.MDIMinimizeButtonDisabled:
              resourceName = "window.mdiminbutton";
              partCount = 3;
              break;
            case ThemePart.MDIRestoreButton:
              resourceName = "window.mdirestorebutton";
              partCount = 0;
              break;
            case ThemePart.MDIRestoreButtonOver:
              resourceName = "window.mdirestorebutton";
              partCount = 1;
              break;
            case ThemePart.MDIRestoreButtonDown:
              resourceName = "window.mdirestorebutton";
              partCount = 2;
              break;
            case ThemePart.MDIRestoreButtonDisabled:
              resourceName = "window.mdirestorebutton";
              partCount = 3;
              break;
          }
          // Set before parsing, so the crop in ConvertToResources picks this part's frame out of
          // the shared strip.
          newSkin.ImageID = partCount;

          // Parse this skin
          int i = buffer.IndexOf("[" + resourceName + "]");

          // A section runs from just after its "[name]" header to the next '[' or the end of the
          // text, so any '[' ends it, even one inside a value. If the section is not found, the
          // skin keeps its defaults and is still converted.
          if (i > 0)
          {
            // Skips the '[', the name and the ']', which is 2 + the name's length. For "edit" the
            // index moves 6 characters, to just after "]".
            i += 2 + resourceName.Length;
            int j = buffer.IndexOf("[", i);

            if (j < 0)
              j = buffer.Length;

            string skinBuffer = buffer.Substring(i, j - i);

            // Get the names of each part
            string[] parameters = skinBuffer.Split(new char[] { '\n', '\r' });

            // Each line is cut at its first ';' and then split at its first '='. A line that
            // starts with ';' is kept whole, so its key begins with ';' and matches no case below.
            foreach (string parameter in parameters)
            {
              skinElements = string.Empty;

              if (parameter.IndexOf(";") > 0)
                skinElements = parameter.Substring(0, parameter.IndexOf(";"));
              else
                skinElements = parameter;

              int k = skinElements.IndexOf("=");

              if (k > 0)
              {
                string skinParam = skinElements.Substring(0, k).Trim();
                string skinValue = skinElements.Substring(k + 1).Trim();

                StringBuilder skinPlayer = null;
                IntPtr hResource = IntPtr.Zero;
                // Values are split at commas, or at spaces when there is no comma. So "0, 0, 255"
                // and "0 0 255" both give three parts; the stray spaces are allowed by
                // Convert.ToInt32.
                string[] subParams = skinValue.Split(new char[] { ',' });

                if (skinValue.IndexOf(',') == -1)
                  subParams = skinValue.Split(new char[] { ' ' });

                // Keys are compared in lower case. Unknown keys are ignored, and a key repeated
                // later in the section overwrites the earlier value.
                switch (skinParam)
                {
                  case "bgtype":
                    {
                      switch (skinValue)
                      {
                        case "borderfill":
                          newSkin.BackgroundType = BackgroundType.BorderFill;
                          break;
                        case "imagefile":
                          newSkin.BackgroundType = BackgroundType.ImageFile;
                          break;
                      }
                      break;
                    }
                  case "imagefile":
                    {
                      // Explorer-bar parts ignore the file name in the section and load their
                      // numbered bitmap from the shell style library instead.
                      if (isImage)
                      {
                        // Load the Image from the ShellStyle library
                        newSkin.Bitmap = LoadBitmapFromDLL(strShellStylePath, imageID);
                      }
                      else
                      {
                        // Load the Image from the Theme library
                        skinPlayer = new StringBuilder(skinValue);
                        // Style bitmaps are looked up under a name made from the file path with
                        // '\' and '.' replaced by '_'. For example, blue\button.bmp is looked up
                        // as blue_button_bmp.
                        skinPlayer.Replace('\\', '_');
                        skinPlayer.Replace('.', '_');
                        hResource = SystemTheme.LoadBitmap(theme, skinPlayer);
                        if (hResource != IntPtr.Zero)
                        {
                          // The pixels are copied into a managed Bitmap, so the GDI handle can be
                          // deleted at once.
                          Bitmap bitmap = Bitmap.FromHbitmap(hResource);

                          DeleteObject(hResource);

                          newSkin.Bitmap = bitmap;
                        }
                      }
                      break;
                    }
                  case "bordercolorhint":
                    {
                      // A colour needs exactly three components. Otherwise continue moves on to
                      // the next line and the field keeps its previous value.
                      if (subParams.GetLength(0) != 3)
                        continue;

                      newSkin.BorderColorHint = Color.FromArgb(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "contentmargins":
                    {
                      if (subParams.GetLength(0) != 4)
                        continue;

                      newSkin.ContentMargins = new Margins(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[3], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "fillcolorhint":
                    {
                      if (subParams.GetLength(0) != 3)
                        continue;

                      newSkin.FillColorHint = Color.FromArgb(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "font":
                    {
                      if (subParams.GetLength(0) != 2)
                        continue;

                      // The size is parsed as a whole number and used in points.
                      newSkin.Font = new Font(subParams[0], Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "imagecount":
                    {
                      // Convert.ToInt32 throws FormatException on non-numeric text, which ends the
                      // whole save. The same holds for every numeric key below.
                      newSkin.ImageCount = Convert.ToInt32(skinValue, CultureInfo.InvariantCulture);
                      break;
                    }
                  case "imagelayout":
                    {
                      // Anything other than horizontal, including an unknown word, is treated as
                      // vertical.
                      if (skinValue == "horizontal")
                        newSkin.ImageLayout = ImageLayout.Horizontal;
                      else
                        newSkin.ImageLayout = ImageLayout.Vertical;

                      break;
                    }
                  case "sizingmargins":
                    {
                      // Explorer-bar images are single numbered bitmaps, so the section's sizing
                      // margins are not applied to them.
                      if (isImage)
                        continue;

                      if (subParams.GetLength(0) != 4)
                        continue;

                      newSkin.SizingMargins = new Margins(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[3], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "sizingtype":
                    {
                      switch (skinValue)
                      {
                        case "stretch":
                          newSkin.SizingType = ImageStyle.Stretch;
                          break;
                        case "tile":
                          newSkin.SizingType = ImageStyle.Tile;
                          break;
                        case "truesize":
                          newSkin.SizingType = ImageStyle.TrueSize;
                          break;
                      }
                      break;
                    }
                  case "textcolor":
                    {
                      if (subParams.GetLength(0) != 3)
                        continue;

                      newSkin.TextColor = Color.FromArgb(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "transparent":
                    {
                      // Only the exact text true sets the flag. Any other value leaves it
                      // unchanged.
                      if (skinValue != "true")
                        continue;

                      newSkin.Transparent = true;
                      break;
                    }
                  case "transparentcolor":
                    {
                      if (subParams.GetLength(0) != 3)
                        continue;

                      newSkin.TransparentColor = Color.FromArgb(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "fillcolor":
                    {
                      if (subParams.GetLength(0) != 3)
                        continue;

                      newSkin.FillColor = Color.FromArgb(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "bordercolor":
                    {
                      if (subParams.GetLength(0) != 3)
                        continue;

                      newSkin.BorderColor = Color.FromArgb(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "gradientratio1":
                    {
                      newSkin.GradientRatio1 = Convert.ToInt32(skinValue, CultureInfo.InvariantCulture);
                      break;
                    }
                  case "gradientcolor1":
                    {
                      if (subParams.GetLength(0) != 3)
                        continue;

                      newSkin.GradientColor1 = Color.FromArgb(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "gradientratio2":
                    {
                      newSkin.GradientRatio2 = Convert.ToInt32(skinValue, CultureInfo.InvariantCulture);
                      break;
                    }
                  case "gradientcolor2":
                    {
                      if (subParams.GetLength(0) != 3)
                        continue;

                      newSkin.GradientColor2 = Color.FromArgb(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "filltype":
                    {
                      switch (skinValue)
                      {
                        case "solid":
                          newSkin.FillType = FillStyle.Solid;
                          break;
                        case "vertgradient":
                          newSkin.FillType = FillStyle.VertGradient;
                          break;
                      }
                      break;
                    }
                  case "glyphtransparent":
                    {
                      if (skinValue != "true")
                        continue;

                      newSkin.GlyphTransparent = true;
                      break;
                    }
                  case "uniformsizing":
                    {
                      if (skinValue != "true")
                        continue;

                      newSkin.UniformSizing = true;
                      break;
                    }
                  case "sourceshrink":
                    {
                      if (skinValue != "true")
                        continue;

                      newSkin.SourceShrink = true;
                      break;
                    }
                  case "bordersize":
                    {
                      newSkin.BorderSize = Convert.ToInt32(skinValue, CultureInfo.InvariantCulture);
                      break;
                    }
                  case "truesizestretchmark":
                    {
                      newSkin.TrueSizeStretchMark = Convert.ToInt32(skinValue, CultureInfo.InvariantCulture);
                      break;
                    }
                  case "glyphtype":
                    {
                      switch (skinValue)
                      {
                        case "imageglyph":
                          newSkin.GlyphType = GlyphStyle.ImageGlyph;
                          break;
                      }
                      break;
                    }
                  // Glyph images come from the style library under the same mangled-name rule as
                  // imagefile.
                  case "glyphimagefile":
                    {
                      // Load the Image from the Theme library
                      skinPlayer = new StringBuilder(skinValue);
                      skinPlayer.Replace('\\', '_');
                      skinPlayer.Replace('.', '_');
                      hResource = SystemTheme.LoadBitmap(theme, skinPlayer);
                      if (hResource != IntPtr.Zero)
                      {
                        Bitmap bitmap = Bitmap.FromHbitmap(hResource);

                        DeleteObject(hResource);

                        newSkin.GlyphImage = bitmap;
                      }
                      break;
                    }
                  // The numbered imagefile keys supply the alternatives that ConvertToResources
                  // chooses from when no plain imagefile bitmap was loaded.
                  case "imagefile1":
                    {
                      // Load the Image from the Theme library
                      skinPlayer = new StringBuilder(skinValue);
                      skinPlayer.Replace('\\', '_');
                      skinPlayer.Replace('.', '_');
                      hResource = SystemTheme.LoadBitmap(theme, skinPlayer);
                      if (hResource != IntPtr.Zero)
                      {
                        Bitmap bitmap = Bitmap.FromHbitmap(hResource);

                        DeleteObject(hResource);

                        newSkin.Image1 = bitmap;
                      }
                      break;
                    }
                  case "imagefile2":
                    {
                      // Load the Image from the Theme library
                      skinPlayer = new StringBuilder(skinValue);
                      skinPlayer.Replace('\\', '_');
                      skinPlayer.Replace('.', '_');
                      hResource = SystemTheme.LoadBitmap(theme, skinPlayer);
                      if (hResource != IntPtr.Zero)
                      {
                        Bitmap bitmap = Bitmap.FromHbitmap(hResource);

                        DeleteObject(hResource);

                        newSkin.Image2 = bitmap;
                      }
                      break;
                    }
                  case "imagefile3":
                    {
                      // Load the Image from the Theme library
                      skinPlayer = new StringBuilder(skinValue);
                      skinPlayer.Replace('\\', '_');
                      skinPlayer.Replace('.', '_');
                      hResource = SystemTheme.LoadBitmap(theme, skinPlayer);
                      if (hResource != IntPtr.Zero)
                      {
                        Bitmap bitmap = Bitmap.FromHbitmap(hResource);

                        DeleteObject(hResource);

                        newSkin.Image3 = bitmap;
                      }
                      break;
                    }
                  case "imageselecttype":
                    {
                      if (subParams.GetLength(0) != 2)
                        continue;

                      newSkin.ImageSelectType = new Size(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture));
                      break;
                    }
                  // Only dpi and size are recognised. Any other word leaves the current setting
                  // unchanged.
                  case "truesizescalingtype":
                    {
                      switch (skinValue)
                      {
                        case "dpi":
                          newSkin.TrueSizeScalingType = TrueSizeScalingStyle.Dpi;
                          break;
                        case "size":
                          newSkin.TrueSizeScalingType = TrueSizeScalingStyle.Size;
                          break;
                      }
                      break;
                    }
                  case "minsize1":
                    {
                      if (subParams.GetLength(0) != 2)
                        continue;

                      newSkin.MinSize1 = new Size(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "minsize2":
                    {
                      if (subParams.GetLength(0) != 2)
                        continue;

                      newSkin.MinSize2 = new Size(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture));
                      break;
                    }
                  case "mindpi1":
                    {
                      newSkin.MinDpi1 = Convert.ToInt32(skinValue, CultureInfo.InvariantCulture);
                      break;
                    }
                  case "mindpi2":
                    {
                      newSkin.MinDpi2 = Convert.ToInt32(skinValue, CultureInfo.InvariantCulture);
                      break;
                    }
                  case "mindpi3":
                    {
                      newSkin.MinDpi3 = Convert.ToInt32(skinValue, CultureInfo.InvariantCulture);
                      break;
                    }
                  case "normalsize":
                    {
                      if (subParams.GetLength(0) != 2)
                        continue;

                      newSkin.NormalSize = new Size(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture));
                      break;
                    }
                  // valign changes only the vertical component of the current alignment. For
                  // example, BottomRight, set for grippers, becomes MiddleRight with
                  // valign=center. An unknown value changes nothing.
                  case "valign":
                    {
                      bool drawBottom = false;
                      bool drawTop = false;
                      bool drawCenter = false;

                      switch (skinValue)
                      {
                        case "bottom":
                          drawBottom = true;
                          break;
                        case "top":
                          drawTop = true;
                          break;
                        case "center":
                          drawCenter = true;
                          break;
                      }

                      switch (newSkin.ContentAlignment)
                      {
                        case ContentAlignment.BottomCenter:
                          {
                            if (drawTop == true)
                              newSkin.ContentAlignment = ContentAlignment.TopCenter;

                            if (drawCenter == true)
                              newSkin.ContentAlignment = ContentAlignment.MiddleCenter;

                            break;
                          }
                        case ContentAlignment.BottomLeft:
                          {
                            if (drawTop == true)
                              newSkin.ContentAlignment = ContentAlignment.TopLeft;

                            if (drawCenter == true)
                              newSkin.ContentAlignment = ContentAlignment.MiddleLeft;

                            break;
                          }
                        case ContentAlignment.BottomRight:
                          {
                            if (drawTop == true)
                              newSkin.ContentAlignment = ContentAlignment.TopRight;

                            if (drawCenter == true)
                              newSkin.ContentAlignment = ContentAlignment.MiddleRight;

                            break;
                          }
                        case ContentAlignment.MiddleCenter:
                          {
                            if (drawTop == true)
                              newSkin.ContentAlignment = ContentAlignment.TopCenter;

                            if (drawBottom == true)
                              newSkin.ContentAlignment = ContentAlignment.BottomCenter;

                            break;
                          }
                        case ContentAlignment.MiddleLeft:
                          {
                            if (drawTop == true)
                              newSkin.ContentAlignment = ContentAlignment.TopLeft;

                            if (drawBottom == true)
                              newSkin.ContentAlignment = ContentAlignment.BottomLeft;

                            break;
                          }
                        case ContentAlignment.MiddleRight:
                          {
                            if (drawTop == true)
                              newSkin.ContentAlignment = ContentAlignment.TopRight;

                            if (drawBottom == true)
                              newSkin.ContentAlignment = ContentAlignment.BottomRight;

                            break;
                          }
                        case ContentAlignment.TopCenter:
                          {
                            if (drawCenter == true)
                              newSkin.ContentAlignment = ContentAlignment.MiddleCenter;

                            if (drawBottom == true)
                              newSkin.ContentAlignment = ContentAlignment.BottomCenter;

                            break;
                          }
                        case ContentAlignment.TopLeft:
                          {
                            if (drawCenter == true)
                              newSkin.ContentAlignment = ContentAlignment.MiddleLeft;

                            if (drawBottom == true)
                              newSkin.ContentAlignment = ContentAlignment.BottomLeft;

                            break;
                          }
                        case ContentAlignment.TopRight:
                          {
                            if (drawCenter == true)
                              newSkin.ContentAlignment = ContentAlignment.MiddleRight;

                            if (drawBottom == true)
                              newSkin.ContentAlignment = ContentAlignment.BottomRight;

                            break;
                          }
                      }

                      break;
                    }
                  case "mirrorimage":
                    {
                      // Only an explicit false turns mirroring off. The default stays true.
                      if (skinValue == "false")
                        newSkin.MirrorImage = false;

                      break;
                    }
                }
              }
            }
          }

          // The chunk image is cut to one chunk plus its gap, using the progresschunksize and
          // progressspacesize keys of the [progress] section. For example, sizes 8 and 2 give a
          // 10-pixel-wide tile whose last 2 columns stay transparent.
          if (part == ThemePart.ProgressChunk.ToString())
          {
            // Manage Progress Chunk
            int nProgressChunkSize = 0;
            int nProgressSpaceSize = 0;

            string chunkSize = SystemTheme.ReadBufferValue(buffer, "progress", "progresschunksize");
            string spaceSize = SystemTheme.ReadBufferValue(buffer, "progress", "progressspacesize");

            // A missing key leaves its size at 0.
            if (chunkSize.Length > 0)
              nProgressChunkSize = Convert.ToInt32(chunkSize, CultureInfo.InvariantCulture);

            if (spaceSize.Length > 0)
              nProgressSpaceSize = Convert.ToInt32(spaceSize, CultureInfo.InvariantCulture);

            if (newSkin.Bitmap != null && (nProgressChunkSize + nProgressSpaceSize) > 0)
            {
              using (Bitmap newImage = new Bitmap(newSkin.Bitmap, nProgressChunkSize + nProgressSpaceSize, newSkin.Bitmap.Height))
              {
                using (Graphics grImage = Graphics.FromImage(newImage))
                {
                  // Clearing wipes the scaled copy made by the Bitmap constructor, so only the
                  // unscaled drawing below remains.
                  grImage.Clear(Color.Transparent);

                  if (nProgressSpaceSize > 0)
                  {
                    // The clip keeps the gap columns transparent. With no gap, the full chunk
                    // width is drawn.
                    grImage.Clip = new Region(new Rectangle(0, 0, nProgressChunkSize, newImage.Height));

                  }

                  grImage.DrawImage(newSkin.Bitmap, 0, 0);

                  // Cloned because newImage is disposed when the using block ends. The skin's
                  // previous bitmap is replaced, not disposed.
                  newSkin.Bitmap = (Bitmap)newImage.Clone();
                }
              }
            }
          }

          // Explorer-bar glyphs are always written as one image, whatever imagecount their section
          // declared.
          if (isImage)
            newSkin.ImageCount = 1;

          // The enum name becomes the key prefix. A stretched thumb, for example, gives
          // ScrollThumb, ScrollThumb.Margins and ScrollThumb.Image.
          newSkin.ConvertToResources(ePart.ToString(), writer);
          skins.Add(ePart, newSkin);
        }
      }

      // Parse Complex Skins
      bool areComplexSkins = false;
      string mainSkinName = string.Empty;
      string skinName = string.Empty;
      Color backGround = Color.Empty;

      // Second pass over ThemePartEx. Colour entries name a section and key in the style text.
      // Complex entries name a style block and a selector in the shell markup.
      foreach (string part in Enum.GetNames(typeof(ThemePartEx)))
      {
        ThemePartEx partEx = (ThemePartEx)Enum.Parse(typeof(ThemePartEx), part);

        // Every per-entry variable is reset here, but backGround is not, so its value carries
        // across iterations.
        resourceName = string.Empty;
        mainSkinName = string.Empty;
        skinName = string.Empty;
        parameterValue = string.Empty;
        areComplexSkins = false;

        // Several entries share one selector. The same rule can feed a header's background and its
        // text colour, each reading a different property.
        switch (partEx)
        {
          case ThemePartEx.ToolDownForeColor:
            resourceName = "toolbar(pressed)";
            parameterValue = "textcolor";
            break;
          case ThemePartEx.EditDisabledForeColor:
            resourceName = "edit.edittext(disabled)";
            parameterValue = "textcolor";
            break;
          case ThemePartEx.EditReadOnlyForeColor:
            resourceName = "edit.edittext(readonly)";
            parameterValue = "textcolor";
            break;
          case ThemePartEx.EditDisabledBackColor:
            resourceName = "edit.edittext(disabled)";
            parameterValue = "fillcolor";
            break;
          case ThemePartEx.EditReadOnlyBackColor:
            resourceName = "edit.edittext(readonly)";
            parameterValue = "fillcolor";
            break;

          case ThemePartEx.SpecialGroupHeaderBackground:
            mainSkinName = "mainsectionss";
            skinName = "button [id=atom(header)]";
            areComplexSkins = true;
            break;
          case ThemePartEx.NormalGroupHeaderBackground:
            mainSkinName = "sectionss";
            skinName = "button";
            areComplexSkins = true;
            break;
          case ThemePartEx.SpecialGroupPanelWatermarkMisc:
            mainSkinName = "mainsectionss";
            skinName = "element [id=atom(watermark)]";
            areComplexSkins = true;
            break;
          case ThemePartEx.SpecialGroupPanelBackground:
            mainSkinName = "mainsectionss";
            skinName = "tasklist [id=atom(tasklist)]";
            areComplexSkins = true;
            break;
          case ThemePartEx.NormalGroupPanelBackground:
            mainSkinName = "sectionss";
            skinName = "tasklist [id=atom(tasklist)]";
            areComplexSkins = true;
            break;

          case ThemePartEx.ExplorerTaskPaneBackground:
            mainSkinName = "taskpane";
            skinName = "element [id=atom(sectionlist)]";
            areComplexSkins = true;
            break;

          case ThemePartEx.ExplorerTaskPaneBorderColor:
            mainSkinName = "taskpane";
            skinName = "element [id=atom(sectionlist)]";
            areComplexSkins = true;
            break;

          case ThemePartEx.SpecialGroupHeaderForeColor:
            mainSkinName = "mainsectionss";
            skinName = "button [id=atom(header)]";
            areComplexSkins = true;
            break;
          case ThemePartEx.SpecialGroupHeaderHoverForeColor:
            mainSkinName = "mainsectionss";
            skinName = "element [id=atom(title)][mousefocused]";
            areComplexSkins = true;
            break;
          case ThemePartEx.SpecialGroupPanelForeColor:
            mainSkinName = "mainsectiontaskss";
            skinName = "button";
            areComplexSkins = true;
            break;
          case ThemePartEx.SpecialGroupPanelHoverForeColor:
            mainSkinName = "mainsectiontaskss";
            skinName = "element [id=atom(title)][mousefocused]";
            areComplexSkins = true;
            break;

          case ThemePartEx.NormalGroupHeaderForeColor:
            mainSkinName = "sectionss";
            skinName = "button";
            areComplexSkins = true;
            break;
          case ThemePartEx.NormalGroupHeaderHoverForeColor:
            mainSkinName = "sectionss";
            skinName = "element [id=atom(title)][mousefocused]";
            areComplexSkins = true;
            break;
          case ThemePartEx.NormalGroupPanelForeColor:
            mainSkinName = "sectiontaskss";
            skinName = "button";
            areComplexSkins = true;
            break;
          case ThemePartEx.NormalGroupPanelHoverForeColor:
            mainSkinName = "sectiontaskss";
            skinName = "element [id=atom(title)][mousefocused]";
            areComplexSkins = true;
            break;
        }

        if (areComplexSkins)
        {
          // Complex Styles
          int i = strUIFile.IndexOf("<style resid=" + mainSkinName + ">");

          // The block starts after "<style resid=name>". Adding 14 + the name's length skips that
          // opening tag; for sectionss that is 23 characters.
          if (i > 0)
          {
            i += 14 + mainSkinName.Length;
            int j = strUIFile.IndexOf("</style>", i);

            if (j < 0)
              j = strUIFile.Length;

            string skinBuffer = strUIFile.Substring(i, j - i);
            // The selector must be followed directly by CR, LF and an opening brace. Different
            // spacing or line endings find nothing, and the entry is skipped.
            int itemPos = skinBuffer.IndexOf(skinName + "\r\n{");

            if (itemPos > 0)
            {
              // The extra 3 skips the CR, LF and brace, leaving itemPos at the first character of
              // the rule body, which ends at the next '}'.
              itemPos += 3 + skinName.Length;

              int itemEnd = skinBuffer.IndexOf("}", itemPos);

              if (itemEnd < 0)
                itemEnd = skinBuffer.Length;

              string partSkin = skinBuffer.Substring(itemPos, itemEnd - itemPos);
              // Properties are split on ';' and on line breaks, so each piece holds at most one
              // "name: value" pair. StartsWith below is tested against the untrimmed piece.
              string[] parameters = partSkin.Split(new char[] { ';', '\n', '\r' });

              // Only the first foreground property is used. It is written under the part name
              // minus its 9-letter suffix, so NormalGroupHeaderForeColor becomes
              // NormalGroupHeader.ForeColor. The 11 skipped characters are "foreground:".
              if (part.EndsWith("ForeColor"))
              {
                // Find Color
                foreach (string att in parameters)
                {
                  if (att.StartsWith("foreground:"))
                  {
                    Color c = GetColorFromString(att.Substring(11).Trim());
                    if (c != Color.Empty)
                    {
                      writer.AddResource(part.Substring(0, part.Length - 9) + ".ForeColor", c);
                    }
                    break;
                  }
                }
              }

              // BorderColor has 11 letters, so ExplorerTaskPaneBorderColor is written as
              // ExplorerTaskPane.BorderColor. The 12 skipped characters are "bordercolor:".
              if (part.EndsWith("BorderColor"))
              {
                // Find Color
                foreach (string att in parameters)
                {
                  if (att.StartsWith("bordercolor:"))
                  {
                    Color c = GetColorFromString(att.Substring(12).Trim());
                    if (c != Color.Empty)
                    {
                      writer.AddResource(part.Substring(0, part.Length - 11) + ".BorderColor", c);
                    }
                    break;
                  }
                }
              }

              // The watermark entry writes nothing itself. It only stores a colour in backGround.
              if (part.EndsWith("Misc"))
              {
                if (partEx == ThemePartEx.SpecialGroupPanelWatermarkMisc)
                {
                  foreach (string att in parameters)
                  {
                    if (att.StartsWith("background:"))
                    {
                      backGround = GetColorFromString(att.Substring(11).Trim());
                      break;
                    }
                  }
                }
              }

              // Background entries build a SystemSkin from the rule's properties and write it
              // under the full part name. A later property of the same kind overrides an earlier
              // one.
              if (part.EndsWith("Background"))
              {
                SystemSkin newSkin = new SystemSkin();
                string backgroundPart = string.Empty;

                // Find Color
                foreach (string att in parameters)
                {
                  if (att.StartsWith("borderthickness:"))
                  {
                    // The 16 skipped characters are "borderthickness:". The thickness also decides
                    // which sides get a border: each side with a positive margin adds its flag,
                    // and an all-zero thickness leaves Borders.None.
                    newSkin.SizingMargins = GetDrawMarginsFromString(att.Substring(16).Trim());
                    newSkin.Borders = Borders.None;

                    if (newSkin.SizingMargins.Left > 0)
                    {
                      newSkin.Borders = newSkin.Borders | Borders.Left;
                    }

                    if (newSkin.SizingMargins.Top > 0)
                    {
                      newSkin.Borders = newSkin.Borders | Borders.Top;
                    }

                    if (newSkin.SizingMargins.Right > 0)
                    {
                      newSkin.Borders = newSkin.Borders | Borders.Right;
                    }

                    if (newSkin.SizingMargins.Bottom > 0)
                    {
                      newSkin.Borders = newSkin.Borders | Borders.Bottom;
                    }
                  }

                  if (att.StartsWith("bordercolor:"))
                  {
                    newSkin.BorderColor = GetColorFromString(att.Substring(12).Trim());
                  }

                  if (att.StartsWith("background:"))
                  {
                    backgroundPart = att.Substring(11).Trim();

                    // gradient(c1, c2, x) becomes a vertical gradient from c1 to c2 only when
                    // exactly three top-level arguments are found. The 9 skipped characters are
                    // "gradient(", and the closing parenthesis is dropped.
                    if (backgroundPart.StartsWith("gradient("))
                    {
                      // gradient(RGB(222,239,253) , RGB(156,202,237) , (0))
                      string gradientString = backgroundPart.Substring(9).Trim();
                      if (gradientString.EndsWith(")"))
                        gradientString = gradientString.Substring(0, gradientString.Length - 1);

                      string[] parms = GetParamsFromString(gradientString);
                      if (parms.Length == 3)
                      {
                        newSkin.BackgroundType = BackgroundType.BorderFill;
                        newSkin.GradientColor1 = GetColorFromString(parms[0]);
                        newSkin.GradientColor2 = GetColorFromString(parms[1]);
                        newSkin.FillType = FillStyle.VertGradient;
                      }
                    }

                    // rcbmp(...) with exactly seven arguments loads, from the shell style library,
                    // the bitmap whose number is the first argument. A non-empty colour in the
                    // third argument turns on colour-key transparency.
                    if (backgroundPart.StartsWith("rcbmp("))
                    {
                      string gradientString = backgroundPart.Substring(6).Trim();
                      if (gradientString.EndsWith(")"))
                        gradientString = gradientString.Substring(0, gradientString.Length - 1);

                      string[] parms = GetParamsFromString(gradientString);
                      if (parms.Length == 7)
                      {
                        newSkin.BackgroundType = BackgroundType.ImageFile;
                        newSkin.Bitmap = LoadBitmapFromDLL(strShellStylePath, Convert.ToInt32(parms[0], CultureInfo.InvariantCulture));
                        newSkin.TransparentColor = GetColorFromString(parms[2]);
                        if (newSkin.TransparentColor != Color.Empty)
                          newSkin.Transparent = true;
                      }
                    }

                    // A plain rgb or argb background becomes a solid fill. A fully transparent
                    // black argb comes back as Color.Transparent, which the panel check below
                    // looks for.
                    if (backgroundPart.StartsWith("rgb(") || backgroundPart.StartsWith("argb("))
                    {
                      newSkin.BackgroundType = BackgroundType.BorderFill;
                      newSkin.FillType = FillStyle.Solid;
                      newSkin.FillColor = GetColorFromString(backgroundPart);
                    }
                  }
                }

                // A transparent panel fill is replaced with whatever backGround holds at this
                // point.
                if (partEx == ThemePartEx.SpecialGroupPanelBackground && newSkin.FillColor == Color.Transparent)
                {
                  newSkin.FillColor = backGround;
                }

                // Written under names such as NormalGroupHeaderBackground. The first pass skipped
                // these same names, so no key is written twice.
                newSkin.ConvertToResources(part, writer);
              }
            }
          }
        }
        else
        {
          // Find the Skin
          int i = buffer.IndexOf("[" + resourceName + "]");

          // Colour entries use the same section scan as the first pass but read only the key named
          // in parameterValue.
          if (i > 0)
          {
            i += 2 + resourceName.Length;
            int j = buffer.IndexOf("[", i);

            if (j < 0)
              j = buffer.Length;

            string skinBuffer = buffer.Substring(i, j - i);

            // Get the names of each part
            string[] parameters = skinBuffer.Split(new char[] { '\n', '\r' });

            foreach (string parameter in parameters)
            {
              skinElements = string.Empty;

              if (parameter.IndexOf(";") > 0)
                skinElements = parameter.Substring(0, parameter.IndexOf(";"));
              else
                skinElements = parameter;

              int k = skinElements.IndexOf("=");

              if (k > 0)
              {
                string skinParam = skinElements.Substring(0, k).Trim();

                if (skinParam == parameterValue)
                {
                  string skinValue = skinElements.Substring(k + 1).Trim();
                  string[] subParams = skinValue.Split(new char[] { ',' });

                  if (skinValue.IndexOf(',') == -1)
                    subParams = skinValue.Split(new char[] { ' ' });

                  // The suffix decides the written name. ForeColor and BackColor both have 9
                  // letters, so EditDisabledForeColor writes EditDisabled.ForeColor and
                  // EditDisabledBackColor writes EditDisabled.BackColor.
                  if ((part.EndsWith("ForeColor") == true) && (subParams.GetLength(0) == 3))
                  {
                    Color c = Color.FromArgb(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture));
                    writer.AddResource(part.Substring(0, part.Length - 9) + ".ForeColor", c);
                  }

                  if ((part.EndsWith("BackColor") == true) && (subParams.GetLength(0) == 3))
                  {
                    Color c = Color.FromArgb(Convert.ToInt32(subParams[0], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[1], CultureInfo.InvariantCulture), Convert.ToInt32(subParams[2], CultureInfo.InvariantCulture));
                    writer.AddResource(part.Substring(0, part.Length - 9) + ".BackColor", c);
                  }
                }
              }
            }
          }
        }
      }

      // Cleanup
      skins.Clear();
      // Closing the writer generates the file from the collected entries. The style module is
      // released last.
      writer.Close();
      }
      catch
      {
        // Closing writes the entries made so far, and their revision would pass as a whole file;
        // without the file, the next start generates it again.
        writer.Close();
        File.Delete(fileName);
        throw;
      }
      finally
      {
      SystemTheme.FreeLibrary(theme);
      }

    }

    /// <summary>
    /// Splits at commas that are outside parentheses and trims each piece. For example, "rgb(1,2,3)
    /// , rgb(4,5,6) , (0)" gives three items. An empty input gives one empty item.
    /// </summary>
    private static string[] GetParamsFromString(string parameters)
    {
      ArrayList p = new ArrayList();

      int t = 0;
      int h = 0;

      for (int i = 0; i < parameters.Length; i++)
      {
        // t tracks the nesting depth and h marks where the current argument starts. Only a comma
        // at depth 0 ends an argument.
        if (parameters[i] == '(')
          t++;
        else if (parameters[i] == ')')
          t--;
        else if (parameters[i] == ',')
        {
          if (t == 0)
          {
            p.Add(parameters.Substring(h, i - h).Trim());
            h = i + 1;
          }
        }
      }

      p.Add(parameters.Substring(h).Trim());

      return (string[])p.ToArray(typeof(string));
    }

    /// <summary>
    /// Parses "rect(a,b,c,d)" and passes the first, third, second and fourth numbers to Margins in
    /// that order. Any other text returns Margins.Empty.
    /// </summary>
    private static Margins GetDrawMarginsFromString(string margins)
    {
      Margins result = Margins.Empty;

      if (margins.StartsWith("rect("))
      {
        // Removes the five-character "rect(" prefix and the last character.
        string[] parms = margins.Substring(5, margins.Length - 6).Split(new char[] { ',' });

        // left right top bottom; rect(0,0,0,0) textOffset (8%,17%)
        result = new Margins(
          Convert.ToInt32(parms[0], CultureInfo.InvariantCulture),
          Convert.ToInt32(parms[2], CultureInfo.InvariantCulture),
          Convert.ToInt32(parms[1], CultureInfo.InvariantCulture),
          Convert.ToInt32(parms[3], CultureInfo.InvariantCulture));
      }
      return result;
    }

    /// <summary>
    /// Accepts argb(a,r,g,b), rgb(r,g,b) or any text ColorConverter can read. Only the prefix is
    /// tested, and the last character is dropped as the closing parenthesis.
    /// </summary>
    private static Color GetColorFromString(string colorName)
    {
      Color result = Color.Empty;

      if (colorName.StartsWith("argb("))
      {
        string[] parms = colorName.Substring(5, colorName.Length - 6).Split(new char[] { ',' });
        result = Color.FromArgb(
          Convert.ToInt32(parms[0], CultureInfo.InvariantCulture),
          Convert.ToInt32(parms[1], CultureInfo.InvariantCulture),
          Convert.ToInt32(parms[2], CultureInfo.InvariantCulture),
          Convert.ToInt32(parms[3], CultureInfo.InvariantCulture));

        // Zero alpha is not kept. All-zero argb becomes Color.Transparent, and any other
        // zero-alpha colour becomes opaque, so argb(0,255,0,0) gives opaque red.
        if (result.A == 0)
        {
          if (result.R == 0 && result.G == 0 && result.B == 0)
          {
            result = Color.Transparent;
          }
          else
          {
            result = Color.FromArgb(result.R, result.G, result.B);
          }
        }
      }
      else if (colorName.StartsWith("rgb("))
      {
        string[] parms = colorName.Substring(4, colorName.Length - 5).Split(new char[] { ',' });
        result = Color.FromArgb(
          Convert.ToInt32(parms[0], CultureInfo.InvariantCulture),
          Convert.ToInt32(parms[1], CultureInfo.InvariantCulture),
          Convert.ToInt32(parms[2], CultureInfo.InvariantCulture));
      }
      else
      {
        // try "normal" color
        ColorConverter cnv = new ColorConverter();
        // ColorConverter throws for text it cannot read, and that exception is not caught here.
        result = (Color)cnv.ConvertFromString(null,
            System.Globalization.CultureInfo.InvariantCulture, colorName);
      }

      return result;
    }

    /// <summary>
    /// Returns the trimmed value of paramName from the [section] block, using the same section
    /// bounds and ';' and '=' rules as the main parser. The first matching line wins, and a missing
    /// section or key gives an empty string.
    /// </summary>
    private static string ReadBufferValue(string stringBuffer, string section, string paramName)
    {
      int i = stringBuffer.IndexOf("[" + section + "]");

      if (i > 0)
      {
        i += 2 + section.Length;
        int j = stringBuffer.IndexOf("[", i);

        if (j < 0)
          j = stringBuffer.Length;

        string skinBuffer = stringBuffer.Substring(i, j - i);

        // Get the names of each part
        string[] parameters = skinBuffer.Split(new char[] { '\n', '\r' });

        foreach (string parameter in parameters)
        {
          string skinElements = string.Empty;

          if (parameter.IndexOf(";") > 0)
            skinElements = parameter.Substring(0, parameter.IndexOf(";"));
          else
            skinElements = parameter;

          int k = skinElements.IndexOf("=");

          if (k > 0)
          {
            string skinParam = skinElements.Substring(0, k).Trim();
            string skinValue = skinElements.Substring(k + 1).Trim();

            if (paramName == skinParam)
            {
              return skinValue;
            }
          }
        }
      }

      return string.Empty;
    }
  }
}
