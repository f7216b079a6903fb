/*
 * Loads a report definition from XML into this list of ELROMEXPage objects, together with job
 * number, event name, report name, file name, title and attributes, and ToXML writes the same tags
 * back out. Both constructors end in FromXML, which walks the tags with XML.Parse and passes the
 * pdf element to ELROMEXStandardReport to build pages. It then rebuilds the component lists (check
 * sheet, hedgehogs, signatures, terms, SQLs) from those pages. GetValue turns a template parameter
 * into text: ReplaceKnownVariables substitutes job and event tokens, then each SQL component
 * rewrites and evaluates the text, so Job and SelectedEvent must be set first. UploadCheckSheet
 * sends the report's PDF file for a job, base64 encoded, through KeyServerInterface.
 */
using System;
using System.IO;
using System.Collections.Generic;


using Android.Graphics;

using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// The report is itself the page collection. Pages are appended in document order, and the
	/// component lists are rebuilt by walking this list.
	/// </summary>
	public class ELROMEXReport : List<ELROMEXPage>
	{
		/// <summary>
		/// These scalar fields are filled from the XML tags of the same names and written back
		/// unchanged by ToXML.
		/// </summary>
		string _JobNo = string.Empty;
		string _EventName = string.Empty;
		string _Title = string.Empty;
		string _ReportName = string.Empty;
		string _ReportFileName = string.Empty;
		/// <summary>
		/// Replaced by the title tag's attribute list, and cleared and refilled by each Attributes
		/// element, so whichever of these is read last decides the content.
		/// </summary>
		List<string> _Attributes = new List<string>();
		/// <summary>
		/// These lists are filled only by PopulateCheckSheets from the pages and are cleared at its
		/// start. They are exposed through getter-only properties.
		/// </summary>
		ELROMEXComponentList _Hedgehogs = new ELROMEXComponentList();
		ELROMEXComponentList _UserSignatures = new ELROMEXComponentList();
		ELROMEXComponentList _CustSignatures = new ELROMEXComponentList();
		ELROMEXComponentList _CheckSheet = new ELROMEXComponentList();
		ELROMEXComponentList _Terms = new ELROMEXComponentList();
		ELROMEXComponentList _SQLs = new ELROMEXComponentList();
		public byte[] Value;

		KeyServerJob _Job;
		Event _Event;
		/// <summary>
		/// Job and SelectedEvent are left out of XmlSerializer output, and ToXML does not write
		/// them either. They only supply the values that ReplaceKnownVariables substitutes.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public KeyServerJob Job
		{
			get { return _Job; }
			set { _Job = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Event SelectedEvent
		{
			get { return _Event; }
			set { _Event = value; }
		}
		DateTime RunDateTime = DateTime.MinValue;
		int PageNumber;
		int PageTotal;

		/// <summary>
		/// Builds a report straight from its XML text, with no lookup in the report list.
		/// </summary>
		public ELROMEXReport(string data)
		{
			FromXML(data);
		}

		/// <summary>
		/// The arguments are stored before parsing, so any JobNo, EventName or ReportName tag in
		/// the looked-up XML overwrites them.
		/// </summary>
		public ELROMEXReport(string reportName, string jobNo, string eventName)
		{
			this._ReportName = reportName;
			this._EventName = eventName;
			this._JobNo = jobNo;

			// The shared report list is created on first use from the report folder and reused by
			// later instances.
			if (ConfigMetaData.AllAvailableReports == null)
				ConfigMetaData.AllAvailableReports = new ReportList(Constants.ReportFolder);

			string data = ConfigMetaData.AllAvailableReports.GetReportXML(this._ReportName);
			FromXML(data);

		}

		/// <summary>
		/// Parses tags until the remaining text is two characters or fewer. Pages are only ever
		/// appended, so calling this again on the same object adds to the existing pages rather
		/// than replacing them.
		/// </summary>
		public void FromXML(string data)
		{
			if (!string.IsNullOrEmpty(data))
			{
				string Action;
				string Value;
				List<string> Attributes = new List<string>();

				while (data.Length > 2)
				{
					// XML.Parse returns the text after the tag it consumed, which drives the loop
					// forward.
					data = XML.Parse(data, out Action, out Value, out Attributes);
					switch (Action)
					{
						case "JobNo": _JobNo = Value; break;
						case "EventName": _EventName = Value; break;
						case "ReportName": _ReportName = Value; break;
						case "ReportFileName": _ReportFileName = Value; break;
						case "Attributes": SetAttributes(Value); break;
						// A nested ELROMEXReport element is parsed by calling this method again on
						// its inner XML, so its fields and pages land on this same object.
						case "ELROMEXReport": FromXML(Value); break;
						// The pdf element holds the title, attributes and pages.
						case "pdf": ELROMEXStandardReport(Value); break;
						// Unknown tags are logged and skipped; parsing carries on with the rest of
						// the text.
						default: Debug.Output("EMACSPDFOutput: " + Constants.UnknownXML + Action, Value); break;
					}
				}
			}
			// This runs even for null or empty data, and at the end of every nested call. Because
			// it clears the lists first, the outer call's rerun rebuilds them without duplicates.
			PopulateCheckSheets();
		}

		/// <summary>
		/// Variable substitution always runs with an empty delimiter. StringDelimiter only decides
		/// whether the SQL stage runs.
		/// </summary>
		public string GetValue(string ParameterName, string StringDelimiter = "")
		{
			string result = InterfaceLayer.Parse.HTMLToString(ParameterName);
			result = ReplaceKnownVariables(result, "");

			// Passing this special character skips both SQL passes, leaving only the
			// known-variable substitution.
			if (StringDelimiter != "ﾘ")
			{ 
				// All SQL components rename their properties before any of them evaluates, so each
				// evaluation sees the text with every name already replaced.
				foreach (var o in SQLs)
					result = ((EMACSSQL)o).ReplacePropertyNames(result, ReplaceKnownVariables);

				foreach (var o in SQLs)
				{
					string temp = result;
					result = ((EMACSSQL)o).Evaluate(result, ReplaceKnownVariables, false);
					// The comparison ignores case. Variables are substituted again only when an
					// evaluation actually changed the text, so any token text in its output is
					// resolved.
					if (temp.ToLower() != result.ToLower())
						result = ReplaceKnownVariables(result, "");
                }
			}
			return result;
		}



		/// <summary>
		/// Returns the value for a parameter that is exactly one known token, or else the parameter
		/// with every token occurrence substituted. Each value is wrapped in StringDelimiter except
		/// date, time and page values. Job must be set, and SelectedEvent too for the cc_fuellevel,
		/// cc_mileage and ac_type tokens.
		/// </summary>
		private string ReplaceKnownVariables(string ParameterName, string StringDelimiter = "")
		{
			KeyServerJob j = _Job;
			Event e = _Event;
			string result = null;
			int StringLength = 0;			// This is the length of the string for CH 

            // Lowercasing makes the exact match case-insensitive. For example, "JB_REGNO" hits the
            // jb_regno case, while "Reg JB_REGNO" has no exact match and goes to the substitution
            // below.
            string PName = ParameterName.ToLower();
            switch (PName)
            {
				case "company_name": result = StringDelimiter + ConfigMetaData.CompanyName + StringDelimiter; break;
                // RunDateTime stays at DateTime.MinValue unless it is set elsewhere in this class.
                // These cases and the fallback below use the current time instead.
                case "run_date": result = System.DateTime.Now.ToString("dd/MM/yyyy"); break;
                case "run_time": result = System.DateTime.Now.ToString("HH:mm"); break;
                // The "#0" format prints at least one digit, so 0 gives "0" and 12 gives "12".
                case "page_number": result = PageNumber.ToString("#0"); break;
                case "page_total": result = PageTotal.ToString("#0"); break;
                case "jb_jobno": result = StringDelimiter + j.JobNo + StringDelimiter; StringLength = 10; break;
                case "jb_regno": result = StringDelimiter + j.VehicleRegNo + StringDelimiter; StringLength = 17; break;
                case "jb_model": result = StringDelimiter + j.VehicleModel + StringDelimiter; StringLength = 30; break;
                case "jb_onsite": result = StringDelimiter + ((j.OnSite == true) ? "Yes" : "No") + StringDelimiter; break;
                case "jb_collected": result = StringDelimiter + ((j.Collected == true) ? "Yes" : "No") + StringDelimiter; break;
                case "jb_company": result = StringDelimiter + j.CustomerCompanyName + StringDelimiter; StringLength = 50; break;
                case "jb_dueoutdate": result = StringDelimiter + InterfaceLayer.Parse.FromDate(j.DueOutDate, "") + StringDelimiter; break;
                case "jb_col_del": result = StringDelimiter + ((j.Collection == true) ? "Collection" : "Delivery") + StringDelimiter; break;
                case "jb_courtesycar": result = StringDelimiter + ((j.CourtesyCar == true) ? "Yes" : "No") + StringDelimiter; break;
                case "jb_completed": result = StringDelimiter + ((j.JobComplete == true) ? "Yes" : "No") + StringDelimiter; break;
                case "jb_dueindate": result = StringDelimiter + InterfaceLayer.Parse.FromDate(j.DueInDate, "") + StringDelimiter; break;
                case "jb_title": result = StringDelimiter + j.CustomerTitle + StringDelimiter; StringLength = 6; break;
                case "jb_forename": result = StringDelimiter + j.CustomerForename + StringDelimiter; StringLength = 15; break;
                case "jb_surname": result = StringDelimiter + j.CustomerSurname + StringDelimiter; StringLength = 35; break;
                case "jb_valeted": result = StringDelimiter + ((j.Valeted == true) ? "Yes" : "No") + StringDelimiter; break;
                case "jb_ready": result = StringDelimiter + ((j.Ready == true) ? "Yes" : "No") + StringDelimiter; break;
                case "jb_invoiced": result = StringDelimiter + ((j.IsInvoiced == true) ? "Yes" : "No") + StringDelimiter; break;
                case "jb_phone": result = StringDelimiter + j.CustomerPhoneHome + StringDelimiter; StringLength = 15; break;
                case "jb_telwork": result = StringDelimiter + j.CustomerPhoneWork + StringDelimiter; StringLength = 15; break;
                case "jb_telmobile": result = StringDelimiter + j.CustomerPhoneMobile + StringDelimiter; StringLength = 15; break;
                case "jb_telfax": result = StringDelimiter + j.CustomerFax + StringDelimiter; StringLength = 15; break;
                case "jb_email": result = StringDelimiter + j.CustomerEmail + StringDelimiter; StringLength = 60; break;
                case "jb_addr1": result = StringDelimiter + j.CustomerAddress1 + StringDelimiter; StringLength = 50; break;
                case "jb_addr2": result = StringDelimiter + j.CustomerAddress2 + StringDelimiter; StringLength = 50; break;
                case "jb_addr3": result = StringDelimiter + j.CustomerAddress3 + StringDelimiter; StringLength = 50; break;
                case "jb_addr4": result = StringDelimiter + j.CustomerAddress4 + StringDelimiter; StringLength = 50; break;
                case "jb_postcode": result = StringDelimiter + j.CustomerPostCode + StringDelimiter; StringLength = 8; break;
                case "jb_vat": result = StringDelimiter + j.VATYNString + StringDelimiter; break;
                case "jb_useearly": result = StringDelimiter + ((j.ClockOnEarly == true) ? "Yes" : "No") + StringDelimiter; break;
                case "jb_labourval": result = StringDelimiter + StringDelimiter; break;     // This value is not held in any data - revert to blank
                case "jb_paintval": result = StringDelimiter + StringDelimiter; break;      // This value is not held in any data - revert to blank
                case "jb_partsval": result = StringDelimiter + StringDelimiter; break;      // This value is not held in any data - revert to blank
                case "jb_otherval": result = StringDelimiter + StringDelimiter; break;      // This value is not held in any data - revert to blank
                case "jb_excess": result = StringDelimiter + j.PaymentExcess.ToString("") + StringDelimiter; break;
                case "jb_keytag": result = StringDelimiter + j.KeyTag + StringDelimiter; StringLength = 5; break;
                case "jb_chassis": result = StringDelimiter + j.VehicleVIN + StringDelimiter; StringLength = 17; break;
                case "jb_notes": result = StringDelimiter + j.Notes + StringDelimiter; StringLength = 30; break;
                case "jb_comments": result = StringDelimiter + j.SpecialNotes + StringDelimiter; StringLength = 30; break;
                case "mf_description": result = StringDelimiter + j.VehicleMake + StringDelimiter; StringLength = 23; break;
                case "jb_overdue": result = StringDelimiter + ((j.Overdue == true) ? "Yes" : "No") + StringDelimiter; break;
                case "jb_dueouttime": result = StringDelimiter + InterfaceLayer.Parse.FromTime(j.DueOutDate, "") + StringDelimiter; break;
                case "jc_status": result = StringDelimiter + j.Status + StringDelimiter; StringLength = 14; break;
                case "jb_dueintime": result = StringDelimiter + InterfaceLayer.Parse.FromTime(j.DueInDate, "") + StringDelimiter; break;
                case "jb_vipwarn": result = StringDelimiter + j.VIPWarning + StringDelimiter; break;
                case "jb_paymeth": result = StringDelimiter + j.PaymentMethod + StringDelimiter; break;
                case "pm_description": result = StringDelimiter + j.PaymentMethodDescription + StringDelimiter; break;
                case "jb_finishdate": result = StringDelimiter + InterfaceLayer.Parse.FromDate(j.WorkshopCompletionDate, "") + StringDelimiter; break;
                case "jb_taxexpires": result = StringDelimiter + InterfaceLayer.Parse.FromDate(j.TaxExpiryDate, "") + StringDelimiter; break;
                case "es_name": result = StringDelimiter + j.EstimatorName + StringDelimiter; break;
                case "qu_painttype": result = StringDelimiter + j.PaintType + StringDelimiter; break;
                case "jb_advisor": result = StringDelimiter + j.Advisor + StringDelimiter; break;
                case "qu_colcode": result = StringDelimiter + j.ColourCode + StringDelimiter; break;
                case "ax_data": result = StringDelimiter + ConfigMetaData.CompanyName + StringDelimiter; break;
                // The collection/delivery code comes from GetACType, which checks the event before
                // the job.
                case "ac_type": result = StringDelimiter + GetACType(j, e) + StringDelimiter; break;
                case "jb_claim": result = StringDelimiter + j.ClaimNo + StringDelimiter; break;
                case "jb_policy": result = StringDelimiter + j.PolicyNo + StringDelimiter; break;
                case "b_reg": result = StringDelimiter + j.CourtesyCarRegNoCurrent + StringDelimiter; break;
                case "f_reg": result = StringDelimiter + j.CourtesyCarRegNoFuture + StringDelimiter; break;
                case "p_reg": result = StringDelimiter + j.CourtesyCarRegNoPrevious + StringDelimiter; break;
                case "cc_desccurrent": result = StringDelimiter + j.CourtesyCarDescription + StringDelimiter; break;
                case "cc_descfuture": result = StringDelimiter + j.CourtesyCarDescriptionFuture + StringDelimiter; break;
                case "cc_descprevious": result = StringDelimiter + j.CourtesyCarDescriptionPrevious + StringDelimiter; break;
                case "cc_deliveryvalue": result = StringDelimiter + j.CourtesyCarDeliveryValue.ToString() + StringDelimiter; break;
                case "cc_collectionvalue": result = StringDelimiter + j.CourtesyCarCollectionValue.ToString() + StringDelimiter; break;
                case "cc_string": result = StringDelimiter + j.CourtesyCarString + StringDelimiter; break;
                case "jb_paymethod": result = StringDelimiter + j.PaymentMethod + StringDelimiter; break;
                case "jb_paymethoddescription": result = StringDelimiter + j.PaymentMethodDescription + StringDelimiter; break;
                case "jb_estimatorname": result = StringDelimiter + j.EstimatorName + StringDelimiter; break;
                case "jb_painttype": result = StringDelimiter + j.PaintType + StringDelimiter; break;
                case "jb_colourcode": result = StringDelimiter + j.ColourCode + StringDelimiter; break;
                case "jb_colour": result = StringDelimiter + j.Colour + StringDelimiter; break;
                case "jb_bodystyle": result = StringDelimiter + j.BodyStyle + StringDelimiter; break;
                case "jb_moulding": result = StringDelimiter + j.Moulding + StringDelimiter; break;
                case "jb_transmission": result = StringDelimiter + j.Transmission + StringDelimiter; break;
                case "jb_trimcode": result = StringDelimiter + j.TrimCode + StringDelimiter; break;
                case "jb_engine": result = StringDelimiter + j.Engine + StringDelimiter; break;
                // These two tokens read from the selected event rather than the job.
                case "cc_fuellevel": result = StringDelimiter + e.FuelLevel.ToString() + StringDelimiter; break;
                case "cc_mileage": result = StringDelimiter + e.Mileage.ToString() + StringDelimiter; break;
                case "cc_required": result = StringDelimiter + ((j.CourtesyCar == true) ? "Yes" : "No") + StringDelimiter; break;
                case "jb_awaitingstagename": result = StringDelimiter + j.AwaitingStageName + StringDelimiter; break;
            }

            // No exact match was found, so every token is replaced wherever it occurs inside the
            // text, ignoring case.
            if (result == null)
            {
            result = ParameterName;
            // Unlike its exact-match case, company_name is substituted here without delimiters.
            result = StringReplace(result, "company_name", ConfigMetaData.CompanyName);
            result = StringReplace(result, "jb_jobno", StringDelimiter + j.JobNo + StringDelimiter);
            // Order matters here: a token that contains a shorter token must be replaced first.
            // Here jb_regno is replaced long before b_reg, so b_reg cannot match inside it.
            result = StringReplace(result, "jb_regno", StringDelimiter + j.VehicleRegNo + StringDelimiter);
            result = StringReplace(result, "jb_model", StringDelimiter + j.VehicleModel + StringDelimiter);
            result = StringReplace(result, "jb_onsite", StringDelimiter + ((j.OnSite == true) ? "Yes" : "No") + StringDelimiter);
            result = StringReplace(result, "jb_collected", StringDelimiter + ((j.Collected == true) ? "Yes" : "No") + StringDelimiter);
            result = StringReplace(result, "jb_company", StringDelimiter + j.CustomerCompanyName + StringDelimiter);
            result = StringReplace(result, "jb_dueoutdate", StringDelimiter + InterfaceLayer.Parse.FromDate(j.DueOutDate, "") + StringDelimiter);
            result = StringReplace(result, "jb_col_del", StringDelimiter + ((j.Collection == true) ? "Collection" : "Delivery") + StringDelimiter);
            result = StringReplace(result, "jb_courtesycar", StringDelimiter + ((j.CourtesyCar == true) ? "Yes" : "No") + StringDelimiter);
            result = StringReplace(result, "jb_completed", StringDelimiter + ((j.JobComplete == true) ? "Yes" : "No") + StringDelimiter);
            result = StringReplace(result, "jb_dueindate", StringDelimiter + InterfaceLayer.Parse.FromDate(j.DueInDate, "") + StringDelimiter);
            result = StringReplace(result, "jb_title", StringDelimiter + j.CustomerTitle + StringDelimiter);
            result = StringReplace(result, "jb_forename", StringDelimiter + j.CustomerForename + StringDelimiter);
            result = StringReplace(result, "jb_surname", StringDelimiter + j.CustomerSurname + StringDelimiter);
            result = StringReplace(result, "jb_valeted", StringDelimiter + ((j.Valeted == true) ? "Yes" : "No") + StringDelimiter);
            result = StringReplace(result, "jb_ready", StringDelimiter + ((j.Ready == true) ? "Yes" : "No") + StringDelimiter);
            result = StringReplace(result, "jb_invoiced", StringDelimiter + ((j.IsInvoiced == true) ? "Yes" : "No") + StringDelimiter);
            result = StringReplace(result, "jb_phone", StringDelimiter + j.CustomerPhoneHome + StringDelimiter);
            result = StringReplace(result, "jb_telwork", StringDelimiter + j.CustomerPhoneWork + StringDelimiter);
            result = StringReplace(result, "jb_telmobile", StringDelimiter + j.CustomerPhoneMobile + StringDelimiter);
            result = StringReplace(result, "jb_telfax", StringDelimiter + j.CustomerFax + StringDelimiter);
            result = StringReplace(result, "jb_email", StringDelimiter + j.CustomerEmail + StringDelimiter);
            result = StringReplace(result, "jb_addr1", StringDelimiter + j.CustomerAddress1 + StringDelimiter);
            result = StringReplace(result, "jb_addr2", StringDelimiter + j.CustomerAddress2 + StringDelimiter);
            result = StringReplace(result, "jb_addr3", StringDelimiter + j.CustomerAddress3 + StringDelimiter);
            result = StringReplace(result, "jb_addr4", StringDelimiter + j.CustomerAddress4 + StringDelimiter);
            // Only a leading delimiter is added before the postcode in this substitution.
            result = StringReplace(result, "jb_postcode", StringDelimiter + j.CustomerPostCode);
            result = StringReplace(result, "jb_vat", StringDelimiter + j.VATYNString + StringDelimiter);
            result = StringReplace(result, "jb_useearly", StringDelimiter + ((j.ClockOnEarly == true) ? "Yes" : "No") + StringDelimiter);
            result = StringReplace(result, "jb_labourval", StringDelimiter  + StringDelimiter);
            result = StringReplace(result, "jb_paintval", StringDelimiter  + StringDelimiter);
            result = StringReplace(result, "jb_partsval", StringDelimiter  + StringDelimiter);
            result = StringReplace(result, "jb_otherval", StringDelimiter  + StringDelimiter);
            result = StringReplace(result, "jb_excess", StringDelimiter + j.PaymentExcess.ToString() + StringDelimiter);
            result = StringReplace(result, "jb_keytag", StringDelimiter + j.KeyTag + StringDelimiter);
            result = StringReplace(result, "jb_chassis", StringDelimiter + j.VehicleVIN + StringDelimiter);
            result = StringReplace(result, "jb_notes", StringDelimiter + j.Notes + StringDelimiter);
            result = StringReplace(result, "jb_comments", StringDelimiter + j.SpecialNotes + StringDelimiter);
            result = StringReplace(result, "mf_description", StringDelimiter + j.VehicleMake + StringDelimiter);
            result = StringReplace(result, "jb_overdue", StringDelimiter + ((j.Overdue == true) ? "Yes" : "No") + StringDelimiter);
            result = StringReplace(result, "jb_dueouttime", StringDelimiter + InterfaceLayer.Parse.FromTime(j.DueOutDate, "") + StringDelimiter);
            result = StringReplace(result, "jc_status", StringDelimiter + j.Status + StringDelimiter);
            result = StringReplace(result, "jb_dueintime", StringDelimiter + InterfaceLayer.Parse.FromTime(j.DueInDate, "") + StringDelimiter);
            result = StringReplace(result, "jb_vipwarn", StringDelimiter + j.VIPWarning + StringDelimiter);
            result = StringReplace(result, "jb_paymeth", StringDelimiter + j.PaymentMethod + StringDelimiter);
            result = StringReplace(result, "pm_description", StringDelimiter + j.PaymentMethodDescription + StringDelimiter);
            result = StringReplace(result, "jb_finishdate", StringDelimiter + InterfaceLayer.Parse.FromDate(j.WorkshopCompletionDate, "") + StringDelimiter);
            result = StringReplace(result, "jb_taxexpires", StringDelimiter + InterfaceLayer.Parse.FromDate(j.TaxExpiryDate, "") + StringDelimiter);
            result = StringReplace(result, "es_name", StringDelimiter + j.EstimatorName + StringDelimiter);
            result = StringReplace(result, "qu_painttype", StringDelimiter + j.PaintType + StringDelimiter);
            result = StringReplace(result, "jb_advisor", StringDelimiter + j.Advisor + StringDelimiter);
            result = StringReplace(result, "qu_colcode", StringDelimiter + j.ColourCode + StringDelimiter);
            result = StringReplace(result, "ac_type", StringDelimiter + GetACType(j, e) + StringDelimiter);
            // Date, time and page values are never wrapped in the delimiter, in either branch.
            result = StringReplace(result, "run_date", System.DateTime.Now.ToString("dd/MM/yyyy"));
            result = StringReplace(result, "run_time", System.DateTime.Now.ToString("HH:mm"));
            result = StringReplace(result, "page_number", PageNumber.ToString("#0"));
            result = StringReplace(result, "page_total", PageTotal.ToString("#0"));


            result = StringReplace(result, "jb_claim", StringDelimiter + j.ClaimNo + StringDelimiter);
			result = StringReplace(result, "jb_policy", StringDelimiter + j.PolicyNo + StringDelimiter);
			// This line only affects a standalone b_reg, because every jb_regno was already
			// replaced above.
			result = StringReplace(result, "b_reg", StringDelimiter + j.CourtesyCarRegNoCurrent + StringDelimiter);
			result = StringReplace(result, "f_reg", StringDelimiter + j.CourtesyCarRegNoFuture + StringDelimiter);
			result = StringReplace(result, "p_reg", StringDelimiter + j.CourtesyCarRegNoPrevious + StringDelimiter);
			result = StringReplace(result, "cc_desccurrent", StringDelimiter + j.CourtesyCarDescription + StringDelimiter);
			result = StringReplace(result, "cc_descfuture", StringDelimiter + j.CourtesyCarDescriptionFuture + StringDelimiter);
			result = StringReplace(result, "cc_descprevious", StringDelimiter + j.CourtesyCarDescriptionPrevious + StringDelimiter);
			result = StringReplace(result, "cc_deliveryvalue", StringDelimiter + j.CourtesyCarDeliveryValue.ToString() + StringDelimiter);
			result = StringReplace(result, "cc_collectionvalue", StringDelimiter + j.CourtesyCarCollectionValue.ToString() + StringDelimiter);
			// The token names here and in the exact-match switch are not identical. For example,
			// cc_string is matched only as the whole parameter, while cc_diarystring is matched
			// only here.
			result = StringReplace(result, "cc_diarystring", StringDelimiter + j.CourtesyCarString + StringDelimiter);
			result = StringReplace(result, "jb_paymentmethod", StringDelimiter + j.PaymentMethod + StringDelimiter);
			result = StringReplace(result, "jb_paymentdescription", StringDelimiter + j.PaymentMethodDescription + StringDelimiter);
			result = StringReplace(result, "jb_advisor", StringDelimiter + j.Advisor + StringDelimiter);
			result = StringReplace(result, "jb_estimateorname", StringDelimiter + j.EstimatorName + StringDelimiter);
			result = StringReplace(result, "jb_painttype", StringDelimiter + j.PaintType + StringDelimiter);
			// jb_colourcode is replaced before jb_colour, so the shorter token cannot consume the
			// start of the longer one.
			result = StringReplace(result, "jb_colourcode", StringDelimiter + j.ColourCode + StringDelimiter);
			result = StringReplace(result, "jb_colour", StringDelimiter + j.Colour + StringDelimiter);
			result = StringReplace(result, "jb_bodystyle", StringDelimiter + j.BodyStyle + StringDelimiter);
			result = StringReplace(result, "jb_moulding", StringDelimiter + j.Moulding + StringDelimiter);
			result = StringReplace(result, "jb_transmission", StringDelimiter + j.Transmission + StringDelimiter);
			result = StringReplace(result, "jb_trimcode", StringDelimiter + j.TrimCode + StringDelimiter);
			result = StringReplace(result, "jb_engine", StringDelimiter + j.Engine + StringDelimiter);
			// Here the fuel level uses the "N2" format, so 0.5 becomes "0.50" with two decimals;
			// the exact-match case uses plain ToString().
			result = StringReplace(result, "cc_fuellevel", StringDelimiter + e.FuelLevel.ToString("N2") + StringDelimiter);
			result = StringReplace(result, "cc_mileage", StringDelimiter + e.Mileage.ToString() + StringDelimiter);
			result = StringReplace(result, "cc_required", StringDelimiter + ((j.CourtesyCar == true) ? "Yes" : "No") + StringDelimiter);
			// When the stage name is null, the jb_awaitingstagename token is left in the text as
			// written.
			if (j.AwaitingStageName != null)
				result = StringReplace(result, "jb_awaitingstagename", StringDelimiter + j.AwaitingStageName + StringDelimiter);
            }

			// Substring(1) is everything after the first character, so this triggers only for a
			// two-character result ending in ")". For example, "()" becomes "" and "x)" becomes
			// "x".
			if (result != "" && result.Substring(1) == ")")
				result = result.Replace("(", "").Replace(")", "");

			// Leading and trailing special characters are stripped. A value wrapped by a caller
			// that passed that character as the delimiter therefore comes back bare.
			result = result.Trim('ﾘ');

			return result;
		}


		/// <summary>
		/// Replaces every occurrence of a substring, ignoring case. For example, "Reg: JB_REGNO"
		/// with "jb_regno" becomes "Reg: " followed by the value. The search resumes after each
		/// inserted value, so text inserted by a replacement is not searched again. A null source
		/// returns null.
		/// </summary>
		public string StringReplace(string SourceString, string SubstringToReplace, string ReplaceWith)
		{
			string UpperString;
			string result = null;
			int StringLoc, StringLen, SearchFrom = 0;

			if (SourceString == null)
				return result;

			result = SourceString;
			UpperString = SourceString.ToLower();
			// All matching is done against a lowercased copy, while the splicing is done on the
			// original-case result.
			if (UpperString.Contains(SubstringToReplace.ToLower()))
				while (UpperString.IndexOf(SubstringToReplace.ToLower(), SearchFrom) >= 0)
				{
					StringLoc = UpperString.IndexOf(SubstringToReplace.ToLower(), SearchFrom);
					StringLen = SubstringToReplace.Length;
					result = result.Substring(0, StringLoc) + ReplaceWith + result.Substring(StringLoc + StringLen);
					// The lowercased copy is rebuilt after each splice, because the replacement
					// changes the length and the positions.
					UpperString = result.ToLower();
					// The next search starts right after the inserted value. For example, "A
					// jb_regno B jb_regno" with "XY" becomes "A XY B jb_regno", with the search
					// resuming at index 4. A null replacement counts as length 0 and concatenates
					// as empty text.
					SearchFrom = StringLoc + (ReplaceWith ?? string.Empty).Length;
				}
			return result;
		}

		/// <summary>
		/// Returns "c" when the event is a collection, otherwise "d" when the job is a delivery,
		/// otherwise an empty string.
		/// </summary>
		private string GetACType(KeyServerJob j, Event e)
		{
			string AC_Type = string.Empty;

			if (e.Collection)
				AC_Type = "c";
			else if (j.Delivery)
				AC_Type = "d";

			return AC_Type;
		}


		/// <summary>
		/// Reads the inner pdf element: the title and its attributes, the report attributes, and
		/// one ELROMEXPage per page tag, added in document order.
		/// </summary>
		private void ELROMEXStandardReport(string data)
		{
			string Action;
			string Value;
			List<string> Attributes = new List<string>();

			while (data.Length > 2)
			{
				data = XML.Parse(data, out Action, out Value, out Attributes);
				switch (Action)
				{
					// The title tag's own attributes replace the report attribute list outright.
					case "title": _Title = Value; _Attributes = Attributes; break;
					case "Attributes": SetAttributes(Value); break;
					// Each page parses its own inner XML in its constructor.
					case "page": this.Add(new ELROMEXPage(Value)); break;
					default: Debug.Output("ELROMEXStandardReport: " + Constants.UnknownXML + Action); break;
				}
			}
		}

		/// <summary>
		/// Clears the attribute list, then keeps only the values of Attribute tags. Any other tag,
		/// or a null action, is skipped without logging.
		/// </summary>
		private void SetAttributes(string data)
		{
			string Action;
			string Value;
			List<string> Attributes = new List<string>();

			_Attributes.Clear();
			while (data.Length > 2)
			{
				data = XML.Parse(data, out Action, out Value, out Attributes);
				if (Action != null)
					switch (Action)
					{
						case "Attribute": _Attributes.Add(Value); break;
					}
			}
		}

		/// <summary>
		/// This setter does not reload the report; only the constructors and FromXML parse XML.
		/// </summary>
		public string ReportName
		{
			get { return _ReportName; }
			set { _ReportName = value; }
		}

		/// <summary>
		/// Read-only; the value comes only from the ReportFileName tag, and UploadCheckSheet uses
		/// it to locate the PDF.
		/// </summary>
		public string ReportFileName
		{
			get { return _ReportFileName; }
		}

		public ELROMEXComponentList CheckSheet { get { return this._CheckSheet; } }

		public ELROMEXComponentList Hedgehogs { get { return this._Hedgehogs; } }

		public ELROMEXComponentList UserSignatures { get { return this._UserSignatures; } }
		public ELROMEXComponentList CustSignatures { get { return this._CustSignatures; } }
		public ELROMEXComponentList Terms { get { return this._Terms; } }

		public ELROMEXComponentList SQLs { get { return this._SQLs; } }

		/// <summary>
		/// Writes the same tags that FromXML reads, so saved output can be loaded back through
		/// ELROMEXReport(string). Offset is prefixed to every line, and pages are indented one tab
		/// deeper. Values are written as they are held.
		/// </summary>
		public string ToXML(string Offset, bool PerformConversion = false)
		{
			// Built by plain string concatenation, one line per element, each ending in "\n".
			string result = string.Empty;

			result += Offset + "<ELROMEXReport>\n";
			result += Offset + "\t<JobNo>" + this._JobNo + "</JobNo>\n";
			result += Offset + "\t<EventName>" + this._EventName + "</EventName>\n";
			result += Offset + "\t<ReportName>" + this._ReportName + "</ReportName>\n";
			result += Offset + "\t<ReportFileName>" + this._ReportFileName + "</ReportFileName>\n";
			// The Attributes block is omitted entirely when there are no attributes. The pdf and
			// title tags are always written, even when empty.
			if (this._Attributes.Count > 0)
			{
				result += Offset + "\t<Attributes>\n";
				foreach (string a in this._Attributes)
					result += Offset + "\t\t<Attribute>" + a + "</Attribute>\n";
				result += Offset + "\t</Attributes>\n";
			}
			result += Offset + "\t<pdf>\n";
			result += Offset + "\t\t<title>" + this._Title + "</title>\n";
			if (this.Count > 0)
				foreach (ELROMEXPage p in this)
					result += p.ToXML(Offset + "\t\t");
			result += Offset + "\t</pdf>\n";
			result += Offset + "</ELROMEXReport>\n";

			return result;
		}

		/// <summary>
		/// All six lists are cleared first and then filled by each page in page order. A rerun
		/// therefore reflects the current pages instead of adding to the earlier results.
		/// </summary>
		private void PopulateCheckSheets()
		{
			_Hedgehogs.Clear();
			_UserSignatures.Clear();
			_CustSignatures.Clear();
			_Terms.Clear();
			_CheckSheet.Clear();
			_SQLs.Clear();

			foreach (ELROMEXPage p in this)
				p.PopulateCheckSheets(_CheckSheet, _Hedgehogs, _UserSignatures, _CustSignatures, _Terms, _SQLs);
		}

		/// <summary>
		/// Returns the upload result, or an empty string when the PDF file does not exist.
		/// </summary>
		public string UploadCheckSheet(KeyServerJob job, Event e)
		{
			string result = string.Empty;

			// The path is built from the documents folder, the passed job's number and this
			// report's file name; the passed job is used, not the Job property.
			string PDFPath = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, job.JobNo, _ReportFileName});

			if (System.IO.File.Exists(PDFPath))
			{
				string base64Value = string.Empty;

				// The whole file is read into memory and converted to base64 before the upload.
				base64Value = Convert.ToBase64String(File.ReadAllBytes(PDFPath));
				result = KeyServerInterface.UploadReportPDF(job, e, base64Value);
			}
			return result;
		}
	}
}
