/*
 * Maps the home-screen captions to the HTML files shown for them. GetCaptions builds a new list on
 * each call, in display order, and GetHtmlByCaption switches on the exact caption text. A caption
 * constant and its case label must therefore change together.
 */
using System.Collections.Generic;

namespace VariazioniUI.Common.Models
{
	public class DiabHospShare
	{
		public const string CaptionProtocolloTerapia = "Protocollo di Terapia Insulinica Intensiva";
		public const string CaptionAlgoritmoInfusione = "Algoritmo per Infusione di Insulina Rapida nel Paziente Critico";
		public const string CaptionProtocolloTransizione = "Protocollo di Transizione della Terapia e.v. alla Terapia s.c.";
		public const string CaptionNutrizione = "Nutrizione Parenterale e Nutrizione Enterale";
		public const string CaptionTrattamentoIpoglicemia = "Trattamento per Grave Ipoglicemia o Coma Ipoglicemico";
		public const string CaptionInsuline = "Insuline";
		public const string CaptionGestioneInfermieristica = "Gestione Infermieristica";
		public const string CaptionLeCoseDaNonFare = "Le Cose da Non Fare";
		public const string CaptionAutori = "Autori";

		/// <summary>
		/// CaptionProtocolloTerapia is left out of this list, so it never appears as a row; its
		/// page is reached through the lnkTerapiaInsulinicaIntensiva link handled in
		/// WebViewActivity.
		/// </summary>
		public static List<string> GetCaptions()
		{
			var items = new List<string>();
			items.Add(CaptionAlgoritmoInfusione);
			items.Add(CaptionProtocolloTransizione);
			items.Add(CaptionNutrizione);
			items.Add(CaptionTrattamentoIpoglicemia);
			items.Add(CaptionInsuline);
			items.Add(CaptionGestioneInfermieristica);
			items.Add(CaptionLeCoseDaNonFare);
			items.Add(CaptionAutori);
			return items;
		}

		public static string GetHtmlByCaption(string caption)
		{
			switch (caption)
			{
				case DiabHospShare.CaptionProtocolloTerapia:
					return "protocolloTerapiaIntensiva.html";

				case DiabHospShare.CaptionAlgoritmoInfusione:
					return "InfusioneInsulina.html";

				case DiabHospShare.CaptionProtocolloTransizione:
					return "TransizioneEV-SC.html";

				case DiabHospShare.CaptionNutrizione:
					return "nutrizioneParenterale.html";

				case DiabHospShare.CaptionTrattamentoIpoglicemia:
					return "TrattamentoIpoglicemia.html";

				case DiabHospShare.CaptionInsuline:
					return "Insuline.html";

				case DiabHospShare.CaptionGestioneInfermieristica:
					return "GestioneInfermieristica.html";

				case DiabHospShare.CaptionLeCoseDaNonFare:
					return "LeCoseDaNonFare.html";

				case DiabHospShare.CaptionAutori:
					return "autori.html";
			}
			// Any other text, including null, falls through to an empty name, which
			// WebViewActivity turns into the bare Content folder URL.
			return string.Empty;
		}
	}
}
