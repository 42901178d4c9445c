/*
 * Lets the user pick a supply to calibrate and shows a help picture above the buttons. The
 * constructor styles and localizes the buttons. In single-printer mode it hides the right button
 * and relabels the left one as the only choice. On load the form applies its background, then
 * sizes and centers the picture. Either calibrate button runs a modal FormPrint in calibrate mode
 * for that printer, then closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace LandeLio
{
 public partial class FormCalibrateSupply : Form
 {
  public enum Printer { Left, Right };
  public bool UseManagerBackgroundGradient { get; set; }
  public FormCalibrateSupply()
  {
   InitializeComponent();
   UseManagerBackgroundGradient = true;
   //Form style
   FMStyle.Init(uiButtonCalibrateLeftSupply);
   FMStyle.Init(uiButtonCalibrateRightSupply);
   FMStyle.Init(uiButtonCancel);
   //Resources
   uiButtonCalibrateLeftSupply.Text = LS.Get(LS.Str.CalibrateLeftSupply); 
   uiButtonCalibrateRightSupply.Text = LS.Get(LS.Str.CalibrateRightSupply); 
   uiButtonCancel.Text = LS.Get(LS.Str.Cancel); 
   //Old (one printer) format changes
   if (FormMain.PrinterCount == FormMain.PrinterType.SinglePrinter)
   {
    //Hide right printer
    this.uiButtonCalibrateRightSupply.Visible = false;
    //Move controls
    this.uiButtonCancel.Location = new System.Drawing.Point(225, 412);
    // With the right button hidden, the two remaining buttons are spread across the row.
    this.uiButtonCalibrateLeftSupply.Location = new System.Drawing.Point(450, 412);
    //Change text
    this.uiButtonCalibrateLeftSupply.Text = LS.Get(LS.Str.CalibrateSupply);
   }
  }
  private void FormCalibrateSupply_Load(object sender, EventArgs e)
  {
   if (UseManagerBackgroundGradient) FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Manager);
   else FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Operator);
   //Load the picture
   string configFolderName = FormMain.ConfigFolder + @"\QuickTips\";
   string configFileName = "9417supplycal.png";
   string imageFile = configFolderName + LS.LangFileName(LS.Selector.Primary) + @"\" + configFileName;
   // Falls back to the en-us picture when the selected language has none; if that is missing too,
   // no picture is shown.
   if (!File.Exists(imageFile)) imageFile = configFolderName + @"en-us\" + configFileName;
   if (File.Exists(imageFile))
   {
    Bitmap background = new Bitmap(System.IO.Path.GetFullPath(imageFile));
    uiImage1.Image = background;
    //Resize if the picture is too large
    int imageWidth; 
    int imageX;
    // The picture is clipped to the 800-wide client area or centered: a 600-wide image gets X =
    // (800 - 600) / 2 = 100.
    if (background.Width > 800)
    {
     imageWidth = 800;
     imageX = 0;
    }
    else
    {
     imageWidth = background.Width;
     imageX = (800 - background.Width) / 2;
    }
    int imageHeight; 
    int imageY;
    // 412 is the top of the button row, so the picture fits the space above it.
    if (background.Height > 412)
    {
     imageHeight = 412;
     imageY = 0;
    }
    else
    {
     imageHeight = background.Height;
     imageY = (412 - background.Height) / 2;
    }
    uiImage1.Size = new Size(imageWidth, imageHeight);
    uiImage1.Location = new Point(imageX, imageY);
   }//Picture file exists
  }
  private void uiButtonCancel_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
  {
   Close();
  }
  private void uiButtonCalibrateLeftSupply_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
  {
   FormPrint print = new FormPrint();
   print.Printer = 1;
   print.PrintOperation = FormPrint.Operation.Calibrate;
   print.UseManagerBackgroundGradient = true;
   // Blocks until the print form closes, then disposes it and closes this one.
   print.ShowDialog();
   print.Dispose();
   Close();
  }//Left
  private void uiButtonCalibrateRightSupply_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
  {
   FormPrint print = new FormPrint();
   print.Printer = 2;
   print.PrintOperation = FormPrint.Operation.Calibrate;
   print.UseManagerBackgroundGradient = true;
   print.ShowDialog();
   print.Dispose();
   Close();
  }//Right
 }
}
