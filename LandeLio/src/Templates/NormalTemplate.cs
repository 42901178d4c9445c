/*
 * Defines a fixed-size white panel holding one label. The label's Text is bound to the Name
 * property of the bound data item and updates when that property changes. The whole layout is
 * built in InitializeComponent.
 */
namespace LandeLio.Templates
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Resco.UIElements;

    public class NormalTemplate : Resco.UIElements.UIUserPanel
    {
        private System.ComponentModel.IContainer components;
        private Resco.UIElements.UILabel uiLabel1;

        public NormalTemplate()
        {
            InitializeComponent();
        }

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
            // NormalTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Children.Add(this.uiLabel1);
            this.Size = new System.Drawing.Size(425, 30);
            this.ResumeLayout();
        }
    }
}
