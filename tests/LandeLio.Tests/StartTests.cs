using System.IO;
using System.Linq;
using LandeLio;
using Resco.UIElements;
using Xunit;

namespace LandeLio.Tests
{
	public class StartTests
	{
		[Fact]
		public void ProductScreenStartsWithCategoriesAndProductButtons()
		{
			FormMain main = Device.Start();
			Assert.True(File.Exists(FormMain.ProdDataFile));
			Assert.Equal(FormMain.pd.GetCategoryField(0, "lang1_btn_name"), Ui.Get<UIButton>(main, "uiButtonCategory1").Text);
			UITabPanel tabs = Ui.Get<UITabPanel>(main, "uiTabPanel1");
			Assert.Equal(System.Math.Min(6, CustomConfig.ButtonsPerCategory / 16), tabs.TabPages.Cast<UITabPage>().Count());
			Ui.CloseAll();
		}
	}
}
