using System.Collections.Generic;

using VariazioniUI.Common.Models;
using Xunit;

namespace DiabHosp.Tests
{
	public class CommonTests
	{
		[Theory]
		[InlineData(null)]
		[InlineData("")]
		[InlineData("00000")]
		[InlineData("x00000")]
		[InlineData("000000")]
		public void AccessoAppRefusesInvalidCodes(string codice)
		{
			// Empty, too short, a non-digit among the checked digits, wrong check digits.
			Assert.False(AccessoApp.IsValid(codice));
		}

		[Fact]
		public void MenuListsTheEightCaptionsWithoutTheProtocol()
		{
			// Order matters because Assert.Equal compares the lists item by item, and
			// CaptionProtocolloTerapia is left out.
			var expected = new List<string>
			{
				DiabHospShare.CaptionAlgoritmoInfusione,
				DiabHospShare.CaptionProtocolloTransizione,
				DiabHospShare.CaptionNutrizione,
				DiabHospShare.CaptionTrattamentoIpoglicemia,
				DiabHospShare.CaptionInsuline,
				DiabHospShare.CaptionGestioneInfermieristica,
				DiabHospShare.CaptionLeCoseDaNonFare,
				DiabHospShare.CaptionAutori
			};
			Assert.Equal(expected, DiabHospShare.GetCaptions());
			// Text that is not a caption gives the empty string, not an exception.
			Assert.Equal(string.Empty, DiabHospShare.GetHtmlByCaption("insuline"));
		}
	}
}
