/*
 * Dialog asking for the width and height of the exported concept map picture, defaulting to 1024
 * by 768 pixels.
 */
using System;
using System.Windows.Forms;

namespace OntoGenGUI {
  /// <summary>
  /// Asks for the size in pixels of the exported concept map picture.
  /// </summary>
  public class frmExportCptViz : Form {
    private NumericUpDown nudResolutionX;
    private NumericUpDown nudResolutionY;

    public frmExportCptViz() {
      frmParserParams.InitDialog(this, "Export concept map picture", 250, 100);
      nudResolutionX = frmParserParams.AddNud(this, "nudResolutionX", "Width [pixels]:", 10, 10000, 1024);
      nudResolutionY = frmParserParams.AddNud(this, "nudResolutionY", "Height [pixels]:", 40, 10000, 768);
      frmParserParams.AddOkCancel(this, 70);
    }

    public int ResolutionX {
      // AddNud bounds both boxes to 1 through 10000, so these getters always return a positive
      // size.
      get { return Convert.ToInt32(nudResolutionX.Value); }
    }
    public int ResolutionY {
      get { return Convert.ToInt32(nudResolutionY.Value); }
    }
  }
}
