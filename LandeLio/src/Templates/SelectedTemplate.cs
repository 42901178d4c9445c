/*
 * Blue row panel whose label shows the bound Name property.
 */
using System.Windows.Forms;
using Resco.UIElements;
using Resco.Drawing;
namespace LandeLio.Templates
{
 public partial class SelectedTemplate : UIUserPanel
 {
  public SelectedTemplate()
  {
   InitializeComponent();
  }
 }
}
