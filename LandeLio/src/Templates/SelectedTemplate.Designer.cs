namespace LandeLio.Templates
{
 partial class SelectedTemplate
 {
  private System.ComponentModel.IContainer components = null;
  protected override void Dispose(bool disposing)
  {
   if (disposing && (components != null))
   {
    components.Dispose();
   }
   base.Dispose(disposing);
  }
  private void InitializeComponent()
  {
   this.uiLabel1 = new Resco.UIElements.UILabel();
   this.SuspendLayout();
   // 
   // uiLabel1
   // 
   this.uiLabel1.AutoSize = false;
   this.uiLabel1.DataBindings.Add(new Resco.UIElements.ElementBinding("Text", "Name", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
   this.uiLabel1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 10, 8, 0, 0, 395, 18);
   this.uiLabel1.Name = "uiLabel1";
   // 
   // SelectedTemplate
   // 
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
   this.BackColor = System.Drawing.Color.Blue;
   this.BackgroundGradient = new Resco.Drawing.GradientColor(System.Drawing.Color.Blue, Resco.Drawing.FillDirection.Vertical);
   this.Children.Add(this.uiLabel1);
   this.ForeColor = System.Drawing.Color.White;
   this.Size = new System.Drawing.Size(425, 30);
   this.ResumeLayout();
  }
  private Resco.UIElements.UILabel uiLabel1;
 }
}
