using System;
using System.IO;
using System.Linq;

using VariazioniUI.Common.Models;
using Xunit;

namespace DiabHosp.Tests
{
	public class PagesTests
	{
		[Fact]
		public void EveryPageThatTheCodeNamesIsInTheAssets()
		{
			// The protocol caption is not among the menu captions, so it is added by hand.
			var pages = DiabHospShare.GetCaptions().Append(DiabHospShare.CaptionProtocolloTerapia)
				.Select(DiabHospShare.GetHtmlByCaption).Append("aboutDiabHosp.html").Append("contrattoDiabHosp.html");
			Assert.All(pages, page => Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, "Assets", "Content", page)), page));
		}
	}
}
