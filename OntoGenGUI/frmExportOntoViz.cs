/*
 * Dialog asking for the width, height and font size of the exported ontology picture, defaulting
 * to 1024 by 768 pixels and size 10.
 */
using System;
using System.Windows.Forms;

namespace OntoGenGUI {
  /// <summary>
  /// Asks for the size in pixels and the font size of the exported ontology picture.
  /// </summary>
  public class frmExportOntoViz : Form {
    private NumericUpDown nudResolutionX;
    private NumericUpDown nudResolutionY;
    private NumericUpDown nudFontSize;

    public frmExportOntoViz() {
      frmParserParams.InitDialog(this, "Export ontology picture", 250, 130);
      nudResolutionX = frmParserParams.AddNud(this, "nudResolutionX", "Width [pixels]:", 10, 10000, 1024);
      nudResolutionY = frmParserParams.AddNud(this, "nudResolutionY", "Height [pixels]:", 40, 10000, 768);
      // Font size ranges from 1 to 100 through AddNud's fixed minimum of 1.
      nudFontSize = frmParserParams.AddNud(this, "nudFontSize", "Font size:", 70, 100, 10);
      frmParserParams.AddOkCancel(this, 100);
    }

    public int ResolutionX {
      get { return Convert.ToInt32(nudResolutionX.Value); }
    }
    public int ResolutionY {
      get { return Convert.ToInt32(nudResolutionY.Value); }
    }
    public decimal FontSize {
      // Returned as the box's decimal value, without the int conversion used for the size.
      get { return nudFontSize.Value; }
    }
  }
}
