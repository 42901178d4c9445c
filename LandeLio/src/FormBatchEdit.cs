/*
 * Edits the jobs of one batch, found by name, and shows them five to a page in fixed item slots.
 * Each slot has a label, a quantity between two spin buttons and a Delete button. The caller sets
 * BatchName, and optionally Header and AllowAddItem, before showing the form, because the Load
 * handler reads them to fetch the batch and adjust the buttons. Quantity spins, deletions and
 * additions change the Batch object in memory straight away. OK writes the batch to file, Cancel
 * reloads it from file, and the caller then reads FMDialogResult to learn which was chosen. The
 * page on screen is tracked by currentPage and pageCount, which each edit recomputes before
 * DisplayPage redraws the slots.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Resco.UIElements;
using Resco.UIElements.Controls;


namespace LandeLio
{
    public class FormBatchEdit : System.Windows.Forms.Form
    {
        #region items that are from designer

        /// <summary>
        /// Holds designer components for disposal; InitializeComponent never assigns it, so it
        /// stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Builds an 800 by 480 borderless layout: a header, a language button, left and right page
        /// arrows, five item panels stacked 50 pixels apart from y 95 to 295, an Add Item button
        /// below them at 345, and Cancel and OK along the bottom. All five panels share one handler
        /// per kind of button, so those handlers can tell the slots apart only through the Tags set
        /// in ConfigureButtonTags.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormBatchEdit ));
	        this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
	        this.uiLabelFormHeader = new Resco.UIElements.UILabel();
	        this.uiButtonLang = new Resco.UIElements.UIButton();
	        this.uiSpinButtonPrevious = new Resco.UIElements.UISpinButton();
	        this.uiSpinButtonNext = new Resco.UIElements.UISpinButton();
	        this.uiButtonCancel = new Resco.UIElements.UIButton();
	        this.uiButtonOK = new Resco.UIElements.UIButton();
	        this.uiPanelItem1 = new Resco.UIElements.UIPanel();
	        this.uiLabelItem1 = new Resco.UIElements.UILabel();
	        this.uiSpinButtonItem1QuantityDown = new Resco.UIElements.UISpinButton();
	        this.uiLabelItem1Quantity = new Resco.UIElements.UILabel();
	        this.uiSpinButtonItem1QuantityUp = new Resco.UIElements.UISpinButton();
	        this.uiButtonDeleteItem1 = new Resco.UIElements.UIButton();
	        this.uiPanelItem2 = new Resco.UIElements.UIPanel();
	        this.uiLabelItem2 = new Resco.UIElements.UILabel();
	        this.uiSpinButtonItem2QuantityDown = new Resco.UIElements.UISpinButton();
	        this.uiLabelItem2Quantity = new Resco.UIElements.UILabel();
	        this.uiSpinButtonItem2QuantityUp = new Resco.UIElements.UISpinButton();
	        this.uiButtonDeleteItem2 = new Resco.UIElements.UIButton();
	        this.uiPanelItem3 = new Resco.UIElements.UIPanel();
	        this.uiLabelItem3 = new Resco.UIElements.UILabel();
	        this.uiSpinButtonItem3QuantityDown = new Resco.UIElements.UISpinButton();
	        this.uiLabelItem3Quantity = new Resco.UIElements.UILabel();
	        this.uiSpinButtonItem3QuantityUp = new Resco.UIElements.UISpinButton();
	        this.uiButtonDeleteItem3 = new Resco.UIElements.UIButton();
	        this.uiPanelItem4 = new Resco.UIElements.UIPanel();
	        this.uiLabelItem4 = new Resco.UIElements.UILabel();
	        this.uiSpinButtonItem4QuantityDown = new Resco.UIElements.UISpinButton();
	        this.uiLabelItem4Quantity = new Resco.UIElements.UILabel();
	        this.uiSpinButtonItem4QuantityUp = new Resco.UIElements.UISpinButton();
	        this.uiButtonDeleteItem4 = new Resco.UIElements.UIButton();
	        this.uiPanelItem5 = new Resco.UIElements.UIPanel();
	        this.uiLabelItem5 = new Resco.UIElements.UILabel();
	        this.uiSpinButtonItem5QuantityDown = new Resco.UIElements.UISpinButton();
	        this.uiLabelItem5Quantity = new Resco.UIElements.UILabel();
	        this.uiSpinButtonItem5QuantityUp = new Resco.UIElements.UISpinButton();
	        this.uiButtonDeleteItem5 = new Resco.UIElements.UIButton();
	        this.uiButtonAddItem = new Resco.UIElements.UIButton();
	        this.uiElementPanelControl1.SuspendElementLayout();
	        this.SuspendLayout();
	        // 
	        // uiElementPanelControl1
	        // 
	        this.uiElementPanelControl1.AllowedScrollDirection = Resco.UIElements.ScrollDirection.None;
	        this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
	        this.uiElementPanelControl1.Children.Add(this.uiButtonLang);
	        this.uiElementPanelControl1.Children.Add(this.uiSpinButtonPrevious);
	        this.uiElementPanelControl1.Children.Add(this.uiSpinButtonNext);
	        this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
	        this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
	        this.uiElementPanelControl1.Children.Add(this.uiPanelItem1);
	        this.uiElementPanelControl1.Children.Add(this.uiPanelItem2);
	        this.uiElementPanelControl1.Children.Add(this.uiPanelItem3);
	        this.uiElementPanelControl1.Children.Add(this.uiPanelItem4);
	        this.uiElementPanelControl1.Children.Add(this.uiPanelItem5);
	        this.uiElementPanelControl1.Children.Add(this.uiButtonAddItem);
	        this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.uiElementPanelControl1.Name = "uiElementPanelControl1";
	        this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
	        // 
	        // uiLabelFormHeader
	        // 
	        this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
	        this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 285, 15, 0, 0, 107, 29);
	        this.uiLabelFormHeader.Name = "uiLabelFormHeader";
	        this.uiLabelFormHeader.TabIndex = ((int)(7));
	        this.uiLabelFormHeader.Text = "Edit Batch";
	        // 
	        // uiButtonLang
	        // 
	        this.uiButtonLang.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonLang.Image")));
	        this.uiButtonLang.ImageTransparentColor = System.Drawing.Color.Fuchsia;
	        this.uiButtonLang.IsFocusable = false;
	        this.uiButtonLang.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 726, 22, 0, 0, 55, 45);
	        this.uiButtonLang.Name = "uiButtonLang";
	        this.uiButtonLang.PressedImage.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonLang.PressedImage.Image")));
	        this.uiButtonLang.TabIndex = ((int)(1));
	        this.uiButtonLang.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonLang_Click);
	        // 
	        // uiSpinButtonPrevious
	        // 
	        this.uiSpinButtonPrevious.AdornmentSize = 24;
	        this.uiSpinButtonPrevious.AdornmentType = Resco.UIElements.AdornmentType.ArrowLeft;
	        this.uiSpinButtonPrevious.Enabled = false;
	        this.uiSpinButtonPrevious.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 20, 95, 0, 0, 45, 235);
	        this.uiSpinButtonPrevious.Name = "uiSpinButtonPrevious";
	        this.uiSpinButtonPrevious.TabIndex = ((int)(2));
	        this.uiSpinButtonPrevious.Text = "uiSpinButton1";
	        this.uiSpinButtonPrevious.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonPrevious_SpinChanged);
	        // 
	        // uiSpinButtonNext
	        // 
	        this.uiSpinButtonNext.AdornmentSize = 24;
	        this.uiSpinButtonNext.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 736, 95, 0, 0, 45, 235);
	        this.uiSpinButtonNext.Name = "uiSpinButtonNext";
	        this.uiSpinButtonNext.TabIndex = ((int)(3));
	        this.uiSpinButtonNext.Text = "uiSpinButton2";
	        this.uiSpinButtonNext.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonNext_SpinChanged);
	        // 
	        // uiButtonCancel
	        // 
	        this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiButtonCancel.IsFocusable = false;
	        this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 225, 412, 0, 0, 125, 45);
	        this.uiButtonCancel.Name = "uiButtonCancel";
	        this.uiButtonCancel.TabIndex = ((int)(2));
	        this.uiButtonCancel.Text = "Cancel";
	        this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
	        // 
	        // uiButtonOK
	        // 
	        this.uiButtonOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiButtonOK.IsFocusable = false;
	        this.uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 450, 412, 0, 0, 125, 45);
	        this.uiButtonOK.Name = "uiButtonOK";
	        this.uiButtonOK.TabIndex = ((int)(3));
	        this.uiButtonOK.Text = "OK";
	        this.uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOK_Click);
	        // 
	        // uiPanelItem1
	        // 
	        this.uiPanelItem1.Children.Add(this.uiLabelItem1);
	        this.uiPanelItem1.Children.Add(this.uiSpinButtonItem1QuantityDown);
	        this.uiPanelItem1.Children.Add(this.uiLabelItem1Quantity);
	        this.uiPanelItem1.Children.Add(this.uiSpinButtonItem1QuantityUp);
	        this.uiPanelItem1.Children.Add(this.uiButtonDeleteItem1);
	        this.uiPanelItem1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 95, 95, 0, 0, 609, 35);
	        this.uiPanelItem1.Name = "uiPanelItem1";
	        this.uiPanelItem1.TabIndex = ((int)(31));
	        // 
	        // uiLabelItem1
	        // 
	        this.uiLabelItem1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiLabelItem1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 5, 7, 0, 0, 92, 20);
	        this.uiLabelItem1.Name = "uiLabelItem1";
	        this.uiLabelItem1.TabIndex = ((int)(24));
	        this.uiLabelItem1.Text = "Batch Item 1";
	        // 
	        // uiSpinButtonItem1QuantityDown
	        // 
	        this.uiSpinButtonItem1QuantityDown.AdornmentSize = 14;
	        this.uiSpinButtonItem1QuantityDown.AdornmentType = Resco.UIElements.AdornmentType.ArrowLeft;
	        this.uiSpinButtonItem1QuantityDown.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 352, 1, 0, 0, 33, 33);
	        this.uiSpinButtonItem1QuantityDown.Name = "uiSpinButtonItem1QuantityDown";
	        this.uiSpinButtonItem1QuantityDown.RoundedCornerRadius = 5;
	        this.uiSpinButtonItem1QuantityDown.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Left;
	        this.uiSpinButtonItem1QuantityDown.TabIndex = ((int)(19));
	        this.uiSpinButtonItem1QuantityDown.Text = "uiSpinButton1";
	        this.uiSpinButtonItem1QuantityDown.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonQuantityDown_SpinChanged);
	        // 
	        // uiLabelItem1Quantity
	        // 
	        this.uiLabelItem1Quantity.AutoSize = false;
	        this.uiLabelItem1Quantity.BorderThickness = 1;
	        this.uiLabelItem1Quantity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
	        this.uiLabelItem1Quantity.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 385, 1, 0, 0, 59, 33);
	        this.uiLabelItem1Quantity.Name = "uiLabelItem1Quantity";
	        this.uiLabelItem1Quantity.TabIndex = ((int)(23));
	        this.uiLabelItem1Quantity.TextAlignment = Resco.Drawing.Alignment.Center;
	        // 
	        // uiSpinButtonItem1QuantityUp
	        // 
	        this.uiSpinButtonItem1QuantityUp.AdornmentSize = 14;
	        this.uiSpinButtonItem1QuantityUp.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 444, 1, 0, 0, 33, 33);
	        this.uiSpinButtonItem1QuantityUp.Name = "uiSpinButtonItem1QuantityUp";
	        this.uiSpinButtonItem1QuantityUp.RoundedCornerRadius = 5;
	        this.uiSpinButtonItem1QuantityUp.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Right;
	        this.uiSpinButtonItem1QuantityUp.TabIndex = ((int)(20));
	        this.uiSpinButtonItem1QuantityUp.Text = "uiSpinButton2";
	        this.uiSpinButtonItem1QuantityUp.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonQuantityUp_SpinChanged);
	        // 
	        // uiButtonDeleteItem1
	        // 
	        this.uiButtonDeleteItem1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiButtonDeleteItem1.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 519, 1, 0, 0, 85, 33);
	        this.uiButtonDeleteItem1.Name = "uiButtonDeleteItem1";
	        this.uiButtonDeleteItem1.TabIndex = ((int)(6));
	        this.uiButtonDeleteItem1.Text = "Delete";
	        this.uiButtonDeleteItem1.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonDelete_Click);
	        // 
	        // uiPanelItem2
	        // 
	        this.uiPanelItem2.Children.Add(this.uiLabelItem2);
	        this.uiPanelItem2.Children.Add(this.uiSpinButtonItem2QuantityDown);
	        this.uiPanelItem2.Children.Add(this.uiLabelItem2Quantity);
	        this.uiPanelItem2.Children.Add(this.uiSpinButtonItem2QuantityUp);
	        this.uiPanelItem2.Children.Add(this.uiButtonDeleteItem2);
	        this.uiPanelItem2.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 95, 145, 0, 0, 609, 35);
	        this.uiPanelItem2.Name = "uiPanelItem2";
	        this.uiPanelItem2.TabIndex = ((int)(32));
	        // 
	        // uiLabelItem2
	        // 
	        this.uiLabelItem2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiLabelItem2.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 5, 7, 0, 0, 92, 20);
	        this.uiLabelItem2.Name = "uiLabelItem2";
	        this.uiLabelItem2.TabIndex = ((int)(25));
	        this.uiLabelItem2.Text = "Batch Item 2";
	        // 
	        // uiSpinButtonItem2QuantityDown
	        // 
	        this.uiSpinButtonItem2QuantityDown.AdornmentSize = 14;
	        this.uiSpinButtonItem2QuantityDown.AdornmentType = Resco.UIElements.AdornmentType.ArrowLeft;
	        this.uiSpinButtonItem2QuantityDown.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 352, 1, 0, 0, 33, 33);
	        this.uiSpinButtonItem2QuantityDown.Name = "uiSpinButtonItem2QuantityDown";
	        this.uiSpinButtonItem2QuantityDown.RoundedCornerRadius = 5;
	        this.uiSpinButtonItem2QuantityDown.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Left;
	        this.uiSpinButtonItem2QuantityDown.TabIndex = ((int)(19));
	        this.uiSpinButtonItem2QuantityDown.Text = "uiSpinButton1";
	        this.uiSpinButtonItem2QuantityDown.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonQuantityDown_SpinChanged);
	        // 
	        // uiLabelItem2Quantity
	        // 
	        this.uiLabelItem2Quantity.AutoSize = false;
	        this.uiLabelItem2Quantity.BorderThickness = 1;
	        this.uiLabelItem2Quantity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
	        this.uiLabelItem2Quantity.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 385, 1, 0, 0, 59, 33);
	        this.uiLabelItem2Quantity.Name = "uiLabelItem2Quantity";
	        this.uiLabelItem2Quantity.TabIndex = ((int)(23));
	        this.uiLabelItem2Quantity.TextAlignment = Resco.Drawing.Alignment.Center;
	        // 
	        // uiSpinButtonItem2QuantityUp
	        // 
	        this.uiSpinButtonItem2QuantityUp.AdornmentSize = 14;
	        this.uiSpinButtonItem2QuantityUp.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 444, 1, 0, 0, 33, 33);
	        this.uiSpinButtonItem2QuantityUp.Name = "uiSpinButtonItem2QuantityUp";
	        this.uiSpinButtonItem2QuantityUp.RoundedCornerRadius = 5;
	        this.uiSpinButtonItem2QuantityUp.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Right;
	        this.uiSpinButtonItem2QuantityUp.TabIndex = ((int)(20));
	        this.uiSpinButtonItem2QuantityUp.Text = "uiSpinButton2";
	        this.uiSpinButtonItem2QuantityUp.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonQuantityUp_SpinChanged);
	        // 
	        // uiButtonDeleteItem2
	        // 
	        this.uiButtonDeleteItem2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiButtonDeleteItem2.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 519, 1, 0, 0, 85, 33);
	        this.uiButtonDeleteItem2.Name = "uiButtonDeleteItem2";
	        this.uiButtonDeleteItem2.TabIndex = ((int)(6));
	        this.uiButtonDeleteItem2.Text = "Delete";
	        this.uiButtonDeleteItem2.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonDelete_Click);
	        // 
	        // uiPanelItem3
	        // 
	        this.uiPanelItem3.Children.Add(this.uiLabelItem3);
	        this.uiPanelItem3.Children.Add(this.uiSpinButtonItem3QuantityDown);
	        this.uiPanelItem3.Children.Add(this.uiLabelItem3Quantity);
	        this.uiPanelItem3.Children.Add(this.uiSpinButtonItem3QuantityUp);
	        this.uiPanelItem3.Children.Add(this.uiButtonDeleteItem3);
	        this.uiPanelItem3.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 95, 195, 0, 0, 609, 35);
	        this.uiPanelItem3.Name = "uiPanelItem3";
	        this.uiPanelItem3.TabIndex = ((int)(32));
	        // 
	        // uiLabelItem3
	        // 
	        this.uiLabelItem3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiLabelItem3.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 5, 7, 0, 0, 92, 20);
	        this.uiLabelItem3.Name = "uiLabelItem3";
	        this.uiLabelItem3.TabIndex = ((int)(26));
	        this.uiLabelItem3.Text = "Batch Item 3";
	        // 
	        // uiSpinButtonItem3QuantityDown
	        // 
	        this.uiSpinButtonItem3QuantityDown.AdornmentSize = 14;
	        this.uiSpinButtonItem3QuantityDown.AdornmentType = Resco.UIElements.AdornmentType.ArrowLeft;
	        this.uiSpinButtonItem3QuantityDown.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 352, 1, 0, 0, 33, 33);
	        this.uiSpinButtonItem3QuantityDown.Name = "uiSpinButtonItem3QuantityDown";
	        this.uiSpinButtonItem3QuantityDown.RoundedCornerRadius = 5;
	        this.uiSpinButtonItem3QuantityDown.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Left;
	        this.uiSpinButtonItem3QuantityDown.TabIndex = ((int)(19));
	        this.uiSpinButtonItem3QuantityDown.Text = "uiSpinButton1";
	        this.uiSpinButtonItem3QuantityDown.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonQuantityDown_SpinChanged);
	        // 
	        // uiLabelItem3Quantity
	        // 
	        this.uiLabelItem3Quantity.AutoSize = false;
	        this.uiLabelItem3Quantity.BorderThickness = 1;
	        this.uiLabelItem3Quantity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
	        this.uiLabelItem3Quantity.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 385, 1, 0, 0, 59, 33);
	        this.uiLabelItem3Quantity.Name = "uiLabelItem3Quantity";
	        this.uiLabelItem3Quantity.TabIndex = ((int)(23));
	        this.uiLabelItem3Quantity.TextAlignment = Resco.Drawing.Alignment.Center;
	        // 
	        // uiSpinButtonItem3QuantityUp
	        // 
	        this.uiSpinButtonItem3QuantityUp.AdornmentSize = 14;
	        this.uiSpinButtonItem3QuantityUp.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 444, 1, 0, 0, 33, 33);
	        this.uiSpinButtonItem3QuantityUp.Name = "uiSpinButtonItem3QuantityUp";
	        this.uiSpinButtonItem3QuantityUp.RoundedCornerRadius = 5;
	        this.uiSpinButtonItem3QuantityUp.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Right;
	        this.uiSpinButtonItem3QuantityUp.TabIndex = ((int)(20));
	        this.uiSpinButtonItem3QuantityUp.Text = "uiSpinButton2";
	        this.uiSpinButtonItem3QuantityUp.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonQuantityUp_SpinChanged);
	        // 
	        // uiButtonDeleteItem3
	        // 
	        this.uiButtonDeleteItem3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiButtonDeleteItem3.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 519, 1, 0, 0, 85, 33);
	        this.uiButtonDeleteItem3.Name = "uiButtonDeleteItem3";
	        this.uiButtonDeleteItem3.TabIndex = ((int)(6));
	        this.uiButtonDeleteItem3.Text = "Delete";
	        this.uiButtonDeleteItem3.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonDelete_Click);
	        // 
	        // uiPanelItem4
	        // 
	        this.uiPanelItem4.Children.Add(this.uiLabelItem4);
	        this.uiPanelItem4.Children.Add(this.uiSpinButtonItem4QuantityDown);
	        this.uiPanelItem4.Children.Add(this.uiLabelItem4Quantity);
	        this.uiPanelItem4.Children.Add(this.uiSpinButtonItem4QuantityUp);
	        this.uiPanelItem4.Children.Add(this.uiButtonDeleteItem4);
	        this.uiPanelItem4.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 95, 245, 0, 0, 609, 35);
	        this.uiPanelItem4.Name = "uiPanelItem4";
	        this.uiPanelItem4.TabIndex = ((int)(32));
	        // 
	        // uiLabelItem4
	        // 
	        this.uiLabelItem4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiLabelItem4.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 5, 7, 0, 0, 92, 20);
	        this.uiLabelItem4.Name = "uiLabelItem4";
	        this.uiLabelItem4.TabIndex = ((int)(27));
	        this.uiLabelItem4.Text = "Batch Item 4";
	        // 
	        // uiSpinButtonItem4QuantityDown
	        // 
	        this.uiSpinButtonItem4QuantityDown.AdornmentSize = 14;
	        this.uiSpinButtonItem4QuantityDown.AdornmentType = Resco.UIElements.AdornmentType.ArrowLeft;
	        this.uiSpinButtonItem4QuantityDown.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 352, 1, 0, 0, 33, 33);
	        this.uiSpinButtonItem4QuantityDown.Name = "uiSpinButtonItem4QuantityDown";
	        this.uiSpinButtonItem4QuantityDown.RoundedCornerRadius = 5;
	        this.uiSpinButtonItem4QuantityDown.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Left;
	        this.uiSpinButtonItem4QuantityDown.TabIndex = ((int)(19));
	        this.uiSpinButtonItem4QuantityDown.Text = "uiSpinButton1";
	        this.uiSpinButtonItem4QuantityDown.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonQuantityDown_SpinChanged);
	        // 
	        // uiLabelItem4Quantity
	        // 
	        this.uiLabelItem4Quantity.AutoSize = false;
	        this.uiLabelItem4Quantity.BorderThickness = 1;
	        this.uiLabelItem4Quantity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
	        this.uiLabelItem4Quantity.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 385, 1, 0, 0, 59, 33);
	        this.uiLabelItem4Quantity.Name = "uiLabelItem4Quantity";
	        this.uiLabelItem4Quantity.TabIndex = ((int)(23));
	        this.uiLabelItem4Quantity.TextAlignment = Resco.Drawing.Alignment.Center;
	        // 
	        // uiSpinButtonItem4QuantityUp
	        // 
	        this.uiSpinButtonItem4QuantityUp.AdornmentSize = 14;
	        this.uiSpinButtonItem4QuantityUp.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 444, 1, 0, 0, 33, 33);
	        this.uiSpinButtonItem4QuantityUp.Name = "uiSpinButtonItem4QuantityUp";
	        this.uiSpinButtonItem4QuantityUp.RoundedCornerRadius = 5;
	        this.uiSpinButtonItem4QuantityUp.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Right;
	        this.uiSpinButtonItem4QuantityUp.TabIndex = ((int)(20));
	        this.uiSpinButtonItem4QuantityUp.Text = "uiSpinButton2";
	        this.uiSpinButtonItem4QuantityUp.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonQuantityUp_SpinChanged);
	        // 
	        // uiButtonDeleteItem4
	        // 
	        this.uiButtonDeleteItem4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiButtonDeleteItem4.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 519, 1, 0, 0, 85, 33);
	        this.uiButtonDeleteItem4.Name = "uiButtonDeleteItem4";
	        this.uiButtonDeleteItem4.TabIndex = ((int)(6));
	        this.uiButtonDeleteItem4.Text = "Delete";
	        this.uiButtonDeleteItem4.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonDelete_Click);
	        // 
	        // uiPanelItem5
	        // 
	        this.uiPanelItem5.Children.Add(this.uiLabelItem5);
	        this.uiPanelItem5.Children.Add(this.uiSpinButtonItem5QuantityDown);
	        this.uiPanelItem5.Children.Add(this.uiLabelItem5Quantity);
	        this.uiPanelItem5.Children.Add(this.uiSpinButtonItem5QuantityUp);
	        this.uiPanelItem5.Children.Add(this.uiButtonDeleteItem5);
	        this.uiPanelItem5.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 95, 295, 0, 0, 609, 35);
	        this.uiPanelItem5.Name = "uiPanelItem5";
	        this.uiPanelItem5.TabIndex = ((int)(32));
	        // 
	        // uiLabelItem5
	        // 
	        this.uiLabelItem5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiLabelItem5.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 5, 7, 0, 0, 92, 20);
	        this.uiLabelItem5.Name = "uiLabelItem5";
	        this.uiLabelItem5.TabIndex = ((int)(28));
	        this.uiLabelItem5.Text = "Batch Item 5";
	        // 
	        // uiSpinButtonItem5QuantityDown
	        // 
	        this.uiSpinButtonItem5QuantityDown.AdornmentSize = 14;
	        this.uiSpinButtonItem5QuantityDown.AdornmentType = Resco.UIElements.AdornmentType.ArrowLeft;
	        this.uiSpinButtonItem5QuantityDown.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 352, 1, 0, 0, 33, 33);
	        this.uiSpinButtonItem5QuantityDown.Name = "uiSpinButtonItem5QuantityDown";
	        this.uiSpinButtonItem5QuantityDown.RoundedCornerRadius = 5;
	        this.uiSpinButtonItem5QuantityDown.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Left;
	        this.uiSpinButtonItem5QuantityDown.TabIndex = ((int)(19));
	        this.uiSpinButtonItem5QuantityDown.Text = "uiSpinButton1";
	        this.uiSpinButtonItem5QuantityDown.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonQuantityDown_SpinChanged);
	        // 
	        // uiLabelItem5Quantity
	        // 
	        this.uiLabelItem5Quantity.AutoSize = false;
	        this.uiLabelItem5Quantity.BorderThickness = 1;
	        this.uiLabelItem5Quantity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
	        this.uiLabelItem5Quantity.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 385, 1, 0, 0, 59, 33);
	        this.uiLabelItem5Quantity.Name = "uiLabelItem5Quantity";
	        this.uiLabelItem5Quantity.TabIndex = ((int)(23));
	        this.uiLabelItem5Quantity.TextAlignment = Resco.Drawing.Alignment.Center;
	        // 
	        // uiSpinButtonItem5QuantityUp
	        // 
	        this.uiSpinButtonItem5QuantityUp.AdornmentSize = 14;
	        this.uiSpinButtonItem5QuantityUp.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 444, 1, 0, 0, 33, 33);
	        this.uiSpinButtonItem5QuantityUp.Name = "uiSpinButtonItem5QuantityUp";
	        this.uiSpinButtonItem5QuantityUp.RoundedCornerRadius = 5;
	        this.uiSpinButtonItem5QuantityUp.RoundedCornerStyles = Resco.Drawing.RoundedCornerStyles.Right;
	        this.uiSpinButtonItem5QuantityUp.TabIndex = ((int)(20));
	        this.uiSpinButtonItem5QuantityUp.Text = "uiSpinButton2";
	        this.uiSpinButtonItem5QuantityUp.SpinChanged += new Resco.UIElements.UISpinChangedEventHandler(this.uiSpinButtonQuantityUp_SpinChanged);
	        // 
	        // uiButtonDeleteItem5
	        // 
	        this.uiButtonDeleteItem5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiButtonDeleteItem5.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 519, 1, 0, 0, 85, 33);
	        this.uiButtonDeleteItem5.Name = "uiButtonDeleteItem5";
	        this.uiButtonDeleteItem5.TabIndex = ((int)(6));
	        this.uiButtonDeleteItem5.Text = "Delete";
	        this.uiButtonDeleteItem5.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonDelete_Click);
	        // 
	        // uiButtonAddItem
	        // 
	        this.uiButtonAddItem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
	        this.uiButtonAddItem.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 95, 345, 0, 0, 125, 33);
	        this.uiButtonAddItem.Name = "uiButtonAddItem";
	        this.uiButtonAddItem.TabIndex = ((int)(6));
	        this.uiButtonAddItem.Text = "Add Item";
	        this.uiButtonAddItem.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonAddItem_Click);
	        // 
	        // FormBatchEdit
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
	        this.ClientSize = new System.Drawing.Size(800, 480);
	        this.ControlBox = false;
	        this.Controls.Add(this.uiElementPanelControl1);
	        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
	        this.Name = "FormBatchEdit";
	        this.Text = "FormBatchEdit";
	        this.Load += new System.EventHandler(this.FormBatchEdit_Load);
	        this.uiElementPanelControl1.ResumeElementLayout(false);
	        this.ResumeLayout(false);

        }

        #endregion items that are from designer

        /// <summary>
        /// Set only by the OK and Cancel handlers just before Close, so callers read it after
        /// ShowDialog returns to learn whether the batch was saved or reloaded.
        /// </summary>
        public FMDialogResult FMDialogResult
        {
            get
            {
                return fmDialogResult;
            }
        }

        /// <summary>
        /// Replaces the default header from the constructor; it reaches the screen only in the Load
        /// handler, so setting it after the form has loaded changes nothing.
        /// </summary>
        public string Header
        {
            set
            {
                formHeader = value;
            }
        }

        /// <summary>
        /// Name passed to Batches.GetBatch in Load, DisplayPage and the add handler; it must be set
        /// before the form loads.
        /// </summary>
        public string BatchName
        {
            set
            {
                batchName = value;
            }
        }

        /// <summary>
        /// Defaults to true. False hides Add Item and Cancel and relabels OK as Return, while the
        /// quantity and delete controls stay active.
        /// </summary>
        public bool AllowAddItem
        {
            set
            {
                allowAddItem = value;
            }
        }

        #region Items selected from designer

        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Resco.UIElements.UILabel uiLabelItem1;
        private Resco.UIElements.UILabel uiLabelItem2;
        private Resco.UIElements.UILabel uiLabelItem3;
        private Resco.UIElements.UILabel uiLabelItem4;
        private Resco.UIElements.UILabel uiLabelItem5;
        private Resco.UIElements.UIButton uiButtonOK;
        private Resco.UIElements.UIButton uiButtonCancel;
        private Resco.UIElements.UISpinButton uiSpinButtonItem1QuantityDown;
        private Resco.UIElements.UISpinButton uiSpinButtonItem2QuantityDown;
        private Resco.UIElements.UISpinButton uiSpinButtonItem3QuantityDown;
        private Resco.UIElements.UISpinButton uiSpinButtonItem4QuantityDown;
        private Resco.UIElements.UISpinButton uiSpinButtonItem5QuantityDown;
        private Resco.UIElements.UILabel uiLabelItem1Quantity;
        private Resco.UIElements.UILabel uiLabelItem2Quantity;
        private Resco.UIElements.UILabel uiLabelItem3Quantity;
        private Resco.UIElements.UILabel uiLabelItem4Quantity;
        private Resco.UIElements.UILabel uiLabelItem5Quantity;
        private Resco.UIElements.UISpinButton uiSpinButtonItem1QuantityUp;
        private Resco.UIElements.UISpinButton uiSpinButtonItem2QuantityUp;
        private Resco.UIElements.UISpinButton uiSpinButtonItem3QuantityUp;
        private Resco.UIElements.UISpinButton uiSpinButtonItem4QuantityUp;
        private Resco.UIElements.UISpinButton uiSpinButtonItem5QuantityUp;
        private Resco.UIElements.UIButton uiButtonDeleteItem1;
        private Resco.UIElements.UIButton uiButtonDeleteItem2;
        private Resco.UIElements.UIButton uiButtonDeleteItem3;
        private Resco.UIElements.UIButton uiButtonDeleteItem4;
        private Resco.UIElements.UIButton uiButtonDeleteItem5;
        private Resco.UIElements.UILabel uiLabelFormHeader;
        private Resco.UIElements.UIButton uiButtonLang;
        private Resco.UIElements.UISpinButton uiSpinButtonPrevious;
        private Resco.UIElements.UISpinButton uiSpinButtonNext;
        private Resco.UIElements.UIPanel uiPanelItem1;
        private Resco.UIElements.UIPanel uiPanelItem2;
        private Resco.UIElements.UIPanel uiPanelItem3;
        private Resco.UIElements.UIPanel uiPanelItem4;
        private Resco.UIElements.UIPanel uiPanelItem5;
        private Resco.UIElements.UIButton uiButtonAddItem;

        #endregion Items selected from designer

        /// <summary>
        /// Left unset until OK or Cancel is pressed.
        /// </summary>
        FMDialogResult fmDialogResult;
        private string formHeader;
        private string batchName;
        private bool allowAddItem;

        /// <summary>
        /// Matches the five designer slots; JobIndex, UpdateItemLabel and UpdateItemQuantity use it
        /// to map between a job index and a slot.
        /// </summary>
        const int ItemsPerPage = 5;
        int pageCount;      // number of pages to display to display all the jobs
        int currentPage;    // batches that don't fit on one page show up on the next page

        /// <summary>
        /// Kept between Add Item presses, together with addItemTab, so FormSelectItem reopens on
        /// the last category and tab chosen; both start at 0.
        /// </summary>
        int addItemCategory;
        int addItemTab;

        /// <summary>
        /// Chooses which job label (ButtonNameLang1 or ButtonNameLang2) and which string selector
        /// the page uses; the language button toggles it.
        /// </summary>
        FormMain.OpLang language;
        /// <summary>
        /// Fetched once in Load; the spin and delete handlers return without doing anything when it
        /// is null.
        /// </summary>
        Batch thisBatch;

        /// <summary>
        /// Sets defaults, styles the controls and assigns slot tags; the caller's setters run after
        /// this and can override the defaults before Load.
        /// </summary>
        public FormBatchEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Language starts as Primary and the header starts with the localized Edit Batch text
            // until the caller supplies a header.
            language = FormMain.OpLang.Primary;
            formHeader = LS.Get(LS.Str.EditBatch);
            allowAddItem = true;

            // The panel gets the Manager background; each spin button, quantity label and delete
            // button is styled slot by slot.
            FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Manager);
            FMStyle.Init(uiButtonLang);
            FMStyle.Init(uiSpinButtonPrevious);
            FMStyle.Init(uiSpinButtonNext);
            FMStyle.Init(uiButtonAddItem);

            FMStyle.Init(uiButtonCancel);
            FMStyle.Init(uiButtonOK);

            FMStyle.Init(uiSpinButtonItem1QuantityDown);
            FMStyle.InitSpinLabel(uiLabelItem1Quantity);
            FMStyle.Init(uiSpinButtonItem1QuantityUp);
            FMStyle.Init(uiButtonDeleteItem1);

            FMStyle.Init(uiSpinButtonItem2QuantityDown);
            FMStyle.InitSpinLabel(uiLabelItem2Quantity);
            FMStyle.Init(uiSpinButtonItem2QuantityUp);
            FMStyle.Init(uiButtonDeleteItem2);

            FMStyle.Init(uiSpinButtonItem3QuantityDown);
            FMStyle.InitSpinLabel(uiLabelItem3Quantity);
            FMStyle.Init(uiSpinButtonItem3QuantityUp);
            FMStyle.Init(uiButtonDeleteItem3);

            FMStyle.Init(uiSpinButtonItem4QuantityDown);
            FMStyle.InitSpinLabel(uiLabelItem4Quantity);
            FMStyle.Init(uiSpinButtonItem4QuantityUp);
            FMStyle.Init(uiButtonDeleteItem4);

            FMStyle.Init(uiSpinButtonItem5QuantityDown);
            FMStyle.InitSpinLabel(uiLabelItem5Quantity);
            FMStyle.Init(uiSpinButtonItem5QuantityUp);
            FMStyle.Init(uiButtonDeleteItem5);

            // Tags must be set after InitializeComponent has created the buttons, because the
            // shared handlers cast sender.Tag to int and would throw if a tag were missing.
            ConfigureButtonTags();
            LoadStrings();
        }

        /// <summary>
        /// Applies the caller's settings, loads the batch and shows page 1; this is the first point
        /// at which Header, BatchName and AllowAddItem are read.
        /// </summary>
        private void FormBatchEdit_Load(object sender, System.EventArgs e)
        {
            this.uiLabelFormHeader.Text = formHeader;

            thisBatch = Batches.GetBatch(batchName);

            // Without add permission there is nothing to cancel from this view's additions, so
            // only a centred Return button is left.
            if (!allowAddItem)
            {
                uiButtonAddItem.Visible = false;
                uiButtonCancel.Visible = false;
                uiButtonOK.Text = LS.Get(LS.Str.Return);
                uiButtonOK.HorizontalAlignment = Resco.UIElements.HAlignment.Center;
                uiButtonOK.Refresh();
            }

            // When alternate names are off, the language button is hidden and Cancel and OK are
            // placed at their designer positions.
            if (!UserSettings.AlternateButtonNames)
            {
                uiButtonLang.Visible = false;
                uiButtonCancel.Location = new Point(225, 412);
                uiButtonOK.Location = new Point(450, 412);
            }

            // Integer division gives at least one page even for an empty batch: 0 jobs gives
            // (−1)/5 + 1 = 1, 5 jobs gives 1, and 6 jobs gives 2.
            pageCount = (thisBatch.JobCount - 1)/ItemsPerPage + 1;
            currentPage = 1;
            DisplayPage(currentPage);
        }


        /// <summary>
        /// Sets the fixed button captions in the current language; the job labels come from the
        /// jobs themselves and are refreshed by DisplayPage.
        /// </summary>
        private void LoadStrings()
        {
            if (language == FormMain.OpLang.Primary)
            {
                uiButtonDeleteItem1.Text = LS.Get(LS.Selector.Primary, LS.Str.Delete);
                uiButtonDeleteItem2.Text = LS.Get(LS.Selector.Primary, LS.Str.Delete);
                uiButtonDeleteItem3.Text = LS.Get(LS.Selector.Primary, LS.Str.Delete);
                uiButtonDeleteItem4.Text = LS.Get(LS.Selector.Primary, LS.Str.Delete);
                uiButtonDeleteItem5.Text = LS.Get(LS.Selector.Primary, LS.Str.Delete);
                uiButtonAddItem.Text = LS.Get(LS.Selector.Primary, LS.Str.AddItem);
                uiButtonCancel.Text = LS.Get(LS.Selector.Primary, LS.Str.Cancel);
                uiButtonOK.Text = LS.Get(LS.Selector.Primary, LS.Str.SaveAndExit);
                return;
            }

            uiButtonDeleteItem1.Text = LS.Get(LS.Selector.Alternate, LS.Str.Delete);
            uiButtonDeleteItem2.Text = LS.Get(LS.Selector.Alternate, LS.Str.Delete);
            uiButtonDeleteItem3.Text = LS.Get(LS.Selector.Alternate, LS.Str.Delete);
            uiButtonDeleteItem4.Text = LS.Get(LS.Selector.Alternate, LS.Str.Delete);
            uiButtonDeleteItem5.Text = LS.Get(LS.Selector.Alternate, LS.Str.Delete);
            uiButtonAddItem.Text = LS.Get(LS.Selector.Alternate, LS.Str.AddItem);
            uiButtonCancel.Text = LS.Get(LS.Selector.Alternate, LS.Str.Cancel);
            uiButtonOK.Text = LS.Get(LS.Selector.Alternate, LS.Str.SaveAndExit);
        }


        // this function loads info about the jobs to the display
        // it uses the current batch number and language mode
        private void DisplayPage(int pageNumber)
        {
            // Looks the batch up again by name instead of using the field.
            Batch thisBatch = Batches.GetBatch(batchName);

            // page numbers refer to batch items, not jobs, so there can be many jobs in one batch item
            int thisJob = (pageNumber - 1) * 5;     // job index to start displaying with
            int item;

            // Each slot takes the next job in order: page 2 of a 12-job batch shows jobs 5 to 9,
            // and page 3 shows jobs 10 and 11 with the last three slots hidden.
            for (item = 0; item < ItemsPerPage; item++)
            {
                if (thisJob < thisBatch.JobCount)
                {
                    Job j = thisBatch.GetJob(thisJob);
                    // A null job hides its slot but still uses up its index, so the jobs after it
                    // keep their slots.
                    if (j == null)
                    {
                        ShowItem(item, false);
                    }
                    else
                    {
                        ShowItem(item, true);
                        if (language == FormMain.OpLang.Primary)
                        {
                            UpdateItemLabel(item, j.ButtonNameLang1);
                        }
                        else
                        {
                            UpdateItemLabel(item, j.ButtonNameLang2);
                        }
                        // The quantity label is written together with the name, so ItemQuantity
                        // can read it back later.
                        UpdateItemQuantity(item, j.Quantity);
                    }
                    thisJob++;
                }
                else
                {
                    ShowItem(item, false);
                }
            }

            // Arrow state depends on currentPage and pageCount, so it is refreshed on every
            // redraw.
            UpdatePageAdvanceButtons();

            // Add Item appears only on the last page, which is where a newly added job shows up.
            if (allowAddItem)
            {
                this.uiButtonAddItem.Visible = (currentPage == pageCount);
            }
            else
            {
                this.uiButtonAddItem.Visible = false;
            }
        }


        // update the label for a given item on the current page
        // item will come in between 0 and (ItemsPerPage - 1)
        private void UpdateItemLabel(int item, string label)
        {
            // Reducing modulo ItemsPerPage lets a job index be passed as well, so 7 lands in slot
            // 2; values outside 0–4 after that, such as negatives, match no case and change
            // nothing.
            item %= ItemsPerPage;
            switch (item)
            {
                case 0:
                    uiLabelItem1.Text = label;
                    break;
                case 1:
                    uiLabelItem2.Text = label;
                    break;
                case 2:
                    uiLabelItem3.Text = label;
                    break;
                case 3:
                    uiLabelItem4.Text = label;
                    break;
                case 4:
                    uiLabelItem5.Text = label;
                    break;
            }
        }


        // this needs to be done after the buttons are loaded
        private void ConfigureButtonTags()
        {
	        #region Delete Buttons
	        // item 1
            this.uiButtonDeleteItem1.Tag = 0;

	        // item 2
            this.uiButtonDeleteItem2.Tag = 1;

	        // item 3
            this.uiButtonDeleteItem3.Tag = 2;

	        // item 4
            this.uiButtonDeleteItem4.Tag = 3;

	        // item 5
            this.uiButtonDeleteItem5.Tag = 4;

	        #endregion Delete Buttons
	
	        #region Quantity Spin Buttons
	        // item 1
	        // quantity up
            this.uiSpinButtonItem1QuantityUp.Tag = 0;

	        // item 2
	        // quantity up
            this.uiSpinButtonItem2QuantityUp.Tag = 1;

	        // item 3
	        // quantity up
            this.uiSpinButtonItem3QuantityUp.Tag = 2;

	        // item 4
	        // quantity up
            this.uiSpinButtonItem4QuantityUp.Tag = 3;

	        // item 5
	        // quantity up
            this.uiSpinButtonItem5QuantityUp.Tag = 4;

	        // quantity down spin button
	        // item 1
            this.uiSpinButtonItem1QuantityDown.Tag = 0;

	        // item 2
            this.uiSpinButtonItem2QuantityDown.Tag = 1;

	        // item 3
            this.uiSpinButtonItem3QuantityDown.Tag = 2;

	        // item 4
            this.uiSpinButtonItem4QuantityDown.Tag = 3;

	        // item 5
            this.uiSpinButtonItem5QuantityDown.Tag = 4;
	        #endregion Quantity Spin Buttons
        }


        // calculates the index for the batch or job
        // based on the current page number
        private int JobIndex(int itemIndex)
        {
            // Turns a slot on the current page into a batch index: page 3, slot 2 gives (3 − 1) ×
            // 5 + 2 = 12.
            return ((currentPage - 1) * ItemsPerPage) + itemIndex;
        }


        /// <summary>
        /// Writes the number as label text; this label is where the spin handlers read the current
        /// quantity from.
        /// </summary>
        private void UpdateItemQuantity(int item, int quantity)
        {
            item %= ItemsPerPage;
            string quantityString = quantity.ToString();
            switch (item)
            {
                case 0:
                    uiLabelItem1Quantity.Text = quantityString;
                    break;
                case 1:
                    uiLabelItem2Quantity.Text = quantityString;
                    break;
                case 2:
                    uiLabelItem3Quantity.Text = quantityString;
                    break;
                case 3:
                    uiLabelItem4Quantity.Text = quantityString;
                    break;
                case 4:
                    uiLabelItem5Quantity.Text = quantityString;
                    break;
            }
        }

        
        /// <summary>
        /// Reads the quantity from the slot's label rather than from the job, so a spin starts from
        /// the value on screen.
        /// </summary>
        private int ItemQuantity(int item)
        {
            // An item outside 0–4 keeps this default and yields 0.
            string q = "0";
            switch (item)
            {
                case 0:
                    q = uiLabelItem1Quantity.Text;
                    break;
                case 1:
                    q = uiLabelItem2Quantity.Text;
                    break;
                case 2:
                    q = uiLabelItem3Quantity.Text;
                    break;
                case 3:
                    q = uiLabelItem4Quantity.Text;
                    break;
                case 4:
                    q = uiLabelItem5Quantity.Text;
                    break;
            }
            int quantity;
            // Text that isn't a whole number, such as an empty label, gives 0; the down spin then
            // leaves it alone and the up spin raises it to 1.
            try
            {
                quantity = int.Parse(q);
            }
            catch
            {
                quantity = 0;
            }
            return quantity;
        }


        /// <summary>
        /// Hides or shows a whole slot panel, label and buttons together; other item values are
        /// ignored.
        /// </summary>
        private void ShowItem(int item, bool visible)
        {
            switch (item)
            {
                case 0:
                    uiPanelItem1.Visible = visible;
                    break;
                case 1:
                    uiPanelItem2.Visible = visible;
                    break;
                case 2:
                    uiPanelItem3.Visible = visible;
                    break;
                case 3:
                    uiPanelItem4.Visible = visible;
                    break;
                case 4:
                    uiPanelItem5.Visible = visible;
                    break;
            }
        }

        /// <summary>
        /// Spin, delete and add edits go straight into the batch, so reloading it from file is what
        /// undoes them before the form closes.
        /// </summary>
        private void uiButtonCancel_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            thisBatch.ReloadFromFile();     //discard any changes and reload the batch from the file
            this.fmDialogResult = LandeLio.FMDialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Writes every edit made here at once; nothing is saved before this point.
        /// </summary>
        private void uiButtonOK_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // save the batch to the file system
            thisBatch.SaveToFile();
            this.fmDialogResult = LandeLio.FMDialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// The arrows appear only when there is more than one page, and each is enabled only when a
        /// page lies in its direction; with 3 pages on page 1, Previous is disabled and Next is
        /// enabled.
        /// </summary>
        private void UpdatePageAdvanceButtons()
        {
            this.uiSpinButtonPrevious.Visible = (pageCount > 1 ? true : false);         // previous page button
            this.uiSpinButtonNext.Visible = (pageCount > 1 ? true : false);             // next page button
            this.uiSpinButtonPrevious.Enabled = (currentPage > 1 ? true : false);       // previous page button active
            this.uiSpinButtonNext.Enabled = (currentPage < pageCount ? true : false);   // next page button active
        }


        /// <summary>
        /// The bounds check repeats the Enabled rule, so a spin event can never move before page 1.
        /// </summary>
        private void uiSpinButtonPrevious_SpinChanged(object sender, Resco.UIElements.UISpinChangedEventArgs e)
        {
            if (currentPage > 1)
            {
                currentPage--;
                DisplayPage(currentPage);
            }
        }

        /// <summary>
        /// Likewise, this stops at pageCount.
        /// </summary>
        private void uiSpinButtonNext_SpinChanged(object sender, Resco.UIElements.UISpinChangedEventArgs e)
        {
            if (currentPage < pageCount)
            {
                currentPage++;
                DisplayPage(currentPage);
            }
        }


        /// <summary>
        /// Refreshes the captions and redraws the page so the job labels switch to their other
        /// name; quantities and page are kept.
        /// </summary>
        private void uiButtonLang_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // toggle the language setting
            language = (language == FormMain.OpLang.Primary) ? FormMain.OpLang.Alternate : FormMain.OpLang.Primary;
            LoadStrings();
            DisplayPage(currentPage);
        }


        /// <summary>
        /// The Tag gives the slot (0–4) and JobIndex turns it into the batch index; the job and its
        /// label are changed together.
        /// </summary>
        private void uiSpinButtonQuantityDown_SpinChanged(object sender, Resco.UIElements.UISpinChangedEventArgs e)
        {
            if (thisBatch == null)
            {
                //this is a problem, break out
                return;
            }

            UISpinButton sb = (UISpinButton)sender;
            int item = (int)sb.Tag;
            int job = JobIndex(item);
            int quantity = ItemQuantity(item);
            // Stops at 1, so a job can't be spun down to zero; removing it takes Delete.
            if (quantity > 1)
            {
                quantity--;
                Job j = thisBatch.GetJob(job);
                j.Quantity = quantity;
                UpdateItemQuantity(item, quantity);
            }
        }

        /// <summary>
        /// Mirrors the down handler, but raises the quantity by one.
        /// </summary>
        private void uiSpinButtonQuantityUp_SpinChanged(object sender, Resco.UIElements.UISpinChangedEventArgs e)
        {
            if (thisBatch == null)
            {
                //this is a problem, break out
                return;
            }

            UISpinButton sb = (UISpinButton)sender;
            int item = (int)sb.Tag;
            int job = JobIndex(item);
            int quantity = ItemQuantity(item);
            // Capped at 200, the same ceiling the add flow gives FormPrintQuantity; at 200 a press
            // does nothing.
            if (quantity < 200)
            {
                quantity++;
                Job j = thisBatch.GetJob(job);
                j.Quantity = quantity;
                UpdateItemQuantity(item, quantity);
            }
        }


        /// <summary>
        /// Removes the job under the pressed slot, which moves later jobs up one index, then
        /// redraws so every slot maps to the right job again.
        /// </summary>
        private void uiButtonDelete_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            if (thisBatch == null)
            {
                //this is a problem, break out
                return;
            }
            
            UIButton b = (UIButton)sender;
            int item = (int)b.Tag;
            int job = JobIndex(item);
            thisBatch.DeleteJob(job);
            // Recomputed because the batch shrank, using the same formula as in Load.
            pageCount = (thisBatch.JobCount - 1) / ItemsPerPage + 1;
            // When the deleted job was the only one on the last page, that page is gone: 6 jobs on
            // page 2, one deleted, leaves 5 jobs and pageCount 1, so the view steps back to page
            // 1. The currentPage > 1 test keeps page 1 when the batch empties.
            if (currentPage > pageCount && currentPage > 1)
            {
                // the batch didn't change pages, but the user deleted the last items on
                // the page
                currentPage--;
            }
            DisplayPage(currentPage);
        }


        /// <summary>
        /// Adds a job in two dialog steps, choosing the item and then the quantity; cancelling
        /// either step leaves the batch unchanged.
        /// </summary>
        private void uiButtonAddItem_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormSelectItem formSelectItem = new FormSelectItem();
            formSelectItem.FMBackground =
                FMStyle.FMBackground.Manager;
            formSelectItem.StatusText = LS.Get(LS.Str.AddItem);
            formSelectItem.DisableEmptyButtons = true;
            formSelectItem.DisableTimedButtons = true;
            formSelectItem.Category = addItemCategory;
            formSelectItem.Tab = addItemTab;
            // ShowDialog blocks until the selector closes; its category and tab are saved for the
            // next press even when the user cancels.
            formSelectItem.ShowDialog();
            FMDialogResult result = formSelectItem.FMDialogResult;
            addItemCategory = formSelectItem.Category;
            addItemTab = formSelectItem.Tab;
            int selectedCategory = formSelectItem.Category;
            int selectedButton = formSelectItem.Button;
            formSelectItem.Dispose();
            if (result == LandeLio.FMDialogResult.Cancel)
            {
                return;
            }

            FormPrintQuantity formPrintQuantity = new FormPrintQuantity();
            formPrintQuantity.MaxQuantity = 200;
            formPrintQuantity.UserSelectsPrinter = false;
            formPrintQuantity.Background =
                FMStyle.FMBackground.Manager;
            formPrintQuantity.ShowDialog();
            // The dialog result and quantity are read before Dispose; a zero quantity is raised to
            // 1 before the cancel check.
            DialogResult dr = formPrintQuantity.DialogResult;
            int quantity = formPrintQuantity.Quantity;
            if (quantity == 0)
            {
                // in this mode, zero means no quantity, which isn't right
                quantity = 1;
            }

            formPrintQuantity.Dispose();
            // Returns only after the quantity dialog has been disposed, so neither dialog is left
            // open.
            if (dr == DialogResult.Cancel)
            {
                return;
            }

            FormMain.GetCategorysFormat(selectedCategory);
            FormMain.GetCategorysPrinter(selectedCategory);
            
            // add new item to batch and reload it
            Batch batch = Batches.GetBatch(batchName);
            // Adds the job under the selected category and button with the chosen quantity,
            // passing 0 for the next two arguments and the value FormMain.pd.GetRecord returns for
            // that category and button.
            batch.AddJob(selectedCategory, selectedButton, quantity, 0, 0, FormMain.pd.GetRecord(selectedCategory, selectedButton));

            // The new job goes to the end, so the view jumps to the last page when it isn't
            // already there: 10 jobs on page 1 become 11, pageCount becomes 3, and page 3 shows
            // the new job.
            pageCount = (thisBatch.JobCount - 1) / ItemsPerPage + 1;
            if (currentPage < pageCount)
            {
                currentPage = pageCount;
            }
            DisplayPage(currentPage);
        }
    }
}
