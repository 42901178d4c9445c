using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Windows.Forms.VisualStyles;
using Microsoft.WindowsCE.Forms;
using Microsoft.Win32;


namespace LandeLio
{
	/// <summary>
	/// Parses one PrintX line of a format section into a data source and its key. Bad lines are
	/// logged and leave the object at DoesNotExist rather than throwing.
	/// </summary>
	public class PrintField
	{
		/// <summary>
		/// The context the line is parsed for; it decides which sources the constructor accepts.
		/// </summary>
		public enum FldUseType
		{
			ProductButton,
			UseFirst
		}

		/// <summary>
		/// Undefined is the first member, so it is the default value and also the not-found result
		/// of ValidateLS.
		/// </summary>
		public enum LSFieldType
		{	//These are the localized strings that can be used when are assigned in a fm# (store\TelteRexData\Format#.txt) section.
			//The names are the values of the string returned by their ToString() methods!
			Undefined,
			Prep,
			Item,
			ShelfLife,
			Ingredients,
			NetWeight,
			Price,
			Emp,
			Employee,
			NutritionFacts,
			ServingSize,
			ServingsPerContainer,
			AmountPerServing,
			Calories,
			CaloriesFromFat,
			PercentDailyValue,
			TotalFat,
			SaturatedFat,
			TransFat,
			Cholesterol,
			Sodium,
			TotalCarbohydrate,
			DietaryFiber,
			Sugars,
			Protein,
			VitaminA,
			VitaminC,
			Calcium,
			Iron,
			PercentDailyValuesInfo,
			Use,
			First,
			UseFirstLang2
		}

		/// <summary>
		/// Undefined doubles as the not-found result of ValidateSV.
		/// </summary>
		public enum SVFieldType
		{	//These are the system variables that can be used when are assigned in a fm# (store\TelteRexData\Format#.txt) section.
			//The names are the values of the string returned by their ToString() methods!
			Undefined,
			EOD_Prep,
			EmployeeID,
			UseThruText,
			EOD_UseThruText,
			PrepTimeString,
			EOD_PrepTimeString,
			PrepDateString,
			Exp1TimeString,
			EOD_Exp1TimeString,
			Exp1DateString,
			Exp1DayLang1,
			Exp1DayLang2,
			Exp1DayCombined,
			Desc1,
			FMFmt4EmployeeID,
			FMFmt5EmployeeID,
			FMFmt5Item,
			FMFmt5ShelfLife,
			FMFmt6UseThru,
			FMFmt6NetWeight,
			FMFmt6Price,
			FMFmt4BoxGraphic,
			FMFmt7ServingSize,
			FMFmt7ServingsPerContainer,
			FMFmt7Calories,
			FMFmt7CaloriesFromFat,
			FMFmt7TotalFat,
			FMFmt7SaturatedFat,
			FMFmt7TransFat,
			FMFmt7Cholesterol,
			FMFmt7Sodium,
			FMFmt7TotalCarbohydrate,
			FMFmt7DietaryFiber,
			FMFmt7Sugars,
			FMFmt7Protein,
			FMFmt7VitaminA,
			FMFmt7VitaminC,
			FMFmt7Calcium,
			FMFmt7Iron,
			FMFmt7PercentDailyValuesInfo,
			FMFmt8BoxGraphic,
			CurrentDateAndTime
		}

		/// <summary>
		/// Undefined doubles as the not-found result of ValidateUV.
		/// </summary>
		public enum UVFieldType
		{	//These are the UseFirst variables that can be used when are assigned in a fm# (store\TelteRexData\Format#.txt) section.
			//The names are the values of the string returned by their ToString() methods!
			Undefined,
			EmployeeID,
			CurrentDateAndTime,
			FMUseFirstWord1,
			FMUseFirstWord2,
			FMUseFirstWord3,
			FMUseFirstWord4
		}

		/// <summary>
		/// DoesNotExist marks an empty or rejected line; each other value says which one of
		/// csField, pdField, lsField, svField or uvField holds the result.
		/// </summary>
		public enum DataSourceType
		{
			DoesNotExist,
			ConstantString,
			ProductData,
			LocalizedString,
			SystemVariable,
			UseFirstVariable
		}

		static Dictionary<string, DataSourceType> dataSourceDictionary;
		static Dictionary<string, LSFieldType> lsFieldDictionary;
		static Dictionary<string, SVFieldType> svFieldDictionary;
		static Dictionary<string, UVFieldType> uvFieldDictionary;

		// *** Instance Variables
		ProductData pd;

		DataSourceType dataSource;
		string csField;
		string pdField;
		LSFieldType lsField;
		SVFieldType svField;
		UVFieldType uvField;
	
		// *** Accessors
		public DataSourceType DataSource { get { return dataSource; } }
		/// <summary>
		/// Empty unless DataSource is ProductData; SVField and UVField likewise stay Undefined
		/// outside their own source.
		/// </summary>
		public string PDField { get { return pdField; } }
		public SVFieldType SVField { get { return svField; } }
		public UVFieldType UVField { get { return uvField; } }

		// *** Constructor
		public PrintField (string sectionName, int fieldNo, FldUseType fieldUsage, ProductData proddata, string printLine)
		{
			// pd is dereferenced only when a PD line is parsed for ProductButton usage, so it must
			// be non-null in that case.
			pd = proddata;
			// DataSource stays DoesNotExist for an empty line and for every rejected one. Each
			// branch sets it only after all of its checks pass, so a partly parsed field is never
			// marked with a source.
			dataSource = DataSourceType.DoesNotExist;
			csField = string.Empty;
			pdField = string.Empty;
			lsField = LSFieldType.Undefined;
			svField = SVFieldType.Undefined;
			uvField = UVFieldType.Undefined;

			// A null printLine throws here; callers must pass at least an empty string.
			printLine = printLine.Trim ();		// Remove white space (blanks, tabs, etc.) from the beginning and end of the line.
			if (printLine.Length == 0)
			{	// There is nothing more to process.
				return;
			}

			// Test for a : character which should indicate a PrintX field, e.g., Print17: CS:xxxx; 
			int i = printLine.IndexOf (':');
			// A colon at index 0 passes this test but leaves an empty source token, which is then
			// rejected as an invalid print source.
			if ((i < 0) || (i == printLine.Length - 1))
			{	// Either a : wasn't found or it was the last character in the line so the print spec is missing.
				AppLog.Message (AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] Print{1} - Invalid print definition - ({2})",
																				sectionName, fieldNo, printLine);
				return;
			}
			string dsToken = printLine.Substring (0, i);		// Take everything before the :, e.g., CS, PD, LS, SV, or UV.
			// Only the first colon splits the line, so later colons stay in the value: "CS:Use by:
			// 5:00" gives source "CS" and value "Use by: 5:00". Neither part is trimmed, so "LS:
			// Prep" fails lookup, while "CS: x" keeps its leading blank.
			string psToken = printLine.Substring (i + 1);		// Take everything after the : , e.g., CS:***Department*Name***

			// Let's see if we know this Data Source: CS, PD, LS, SV, or UV.
			DataSourceType dataSourceType;
			if (dataSourceDictionary.ContainsKey (dsToken) == true)
			{	// We found the dsToken in our dictionary so this appears to be valid.
				dataSourceType = dataSourceDictionary [dsToken];
			}
			else
			{	// The dsToken wasn't found in our dictionary.
				AppLog.Message (AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] Print{1} - Invalid print source \"{2}\"",
																				sectionName, fieldNo, dsToken);
				return;
			}
			// Sources by usage: CS and LS are accepted for both usages, PD and SV only for
			// ProductButton, UV only for UseFirst. No default branch is needed because
			// DoesNotExist is never in the source dictionary.
			switch (dataSourceType)
			{
				case DataSourceType.ConstantString:
				{	// This is a simple constant string so just save it.
					dataSource = dataSourceType;
					// Kept verbatim, including inner blanks and colons.
					csField = psToken;
					break;
				}
				case DataSourceType.ProductData:
				{	// This is a request for information from the Product Data table.
					if (fieldUsage == FldUseType.UseFirst)
					{	// This is an error.
						AppLog.Message (AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] Print{1} - PD references are not allowed in Use First formats.",
																						sectionName, fieldNo);
						return;
					}

					// Validate the ProductData database field.
					int dbFieldNo = ValidatePD (psToken);
					// Only a positive field number counts as found; zero and negative results are
					// both reported as a missing column.
					if (dbFieldNo <= 0)
					{	// An error occured.
						AppLog.Message (AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] Print{1} - Invalid PD parameter - database field name \"{2}\" does not exist",
																				sectionName, fieldNo, psToken);
						return;
					}
					dataSource = dataSourceType;
					pdField = psToken;		// Save the ProductData Database Field name - its field number can easily be computed with our API.
					break;
				}				
				case DataSourceType.LocalizedString:
				{	// We need to test the Print value against our dictionary of valid Localized Strings.
					LSFieldType lsType = ValidateLS (psToken);
					if (lsType == LSFieldType.Undefined)
					{
						AppLog.Message (AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] Print{1} - Invalid LS parameter - \"{2}\" does not exist",
																				sectionName, fieldNo, psToken);
						return;						
					}
					// Only the enum is stored; the text is resolved later through
					// GetLocalizedString.
					dataSource = dataSourceType;
					lsField = lsType;
					break;
				}
				case DataSourceType.SystemVariable:
				{	// This is a system variable but we don't allow SVs in Use First formats.
					if (fieldUsage == FldUseType.UseFirst)
					{	// This is an error.
						AppLog.Message (AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] Print{1} - SV references are not allowed in Use First formats.",
																						sectionName, fieldNo);
						return;
					}

					// Validate the SV.
					SVFieldType svType = ValidateSV (psToken);
					if (svType == SVFieldType.Undefined)
					{	// An error occured.
						AppLog.Message (AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] Print{1} - Invalid SV parameter - \"{2}\" does not exist",
																				sectionName, fieldNo, psToken);
						return;
					}
					dataSource = dataSourceType;
					svField = svType;
					break;
				}
				case DataSourceType.UseFirstVariable:
				{	// This is a Use First variable but we don't allow UVs in Formats.
					if (fieldUsage == FldUseType.ProductButton)
					{	// This is an error.
						AppLog.Message (AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] Print{1} - UV references are not allowed in Formats.",
																						sectionName, fieldNo);
						return;
					}

					// Validate the UV.
					UVFieldType uvType = ValidateUV (psToken);
					if (uvType == UVFieldType.Undefined)
					{	// An error occured.
						AppLog.Message (AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] Print{1} - Invalid UV parameter - \"{2}\" does not exist",
																				sectionName, fieldNo, psToken);
						return;
					}
					dataSource = dataSourceType;
					uvField = uvType;
					break;
				}
			}
		}

		// Validators for columns in our database
		int ValidatePD (string fieldName)
		{	// Given a database ProductData table column name return its FieldNumber.
			string errMsg;
			int field;

			field = pd.GetProductFieldNo (fieldName, out errMsg);
			return field;
		}

		// Localized Strings we handle
		LSFieldType ValidateLS (string lsParameter)
		{	// Return the enumeration for the LS parameter.
			if (lsFieldDictionary.ContainsKey (lsParameter) == true)
			{	// We found the lsParameter in our dictionary so this appears to be valid.
				return lsFieldDictionary [lsParameter];
			}
			else
			{	// Statement not found in dictionary.
				return LSFieldType.Undefined;
			}
		}

		// System Variables we handle
		SVFieldType ValidateSV (string svParameter)
		{	// Return the enumeration for the SV parameter.
			if (svFieldDictionary.ContainsKey (svParameter) == true)
			{	// We found the svParameter in our dictionary so this appears to be valid.
				return svFieldDictionary [svParameter];
			}
			else
			{	// Statement not found in dictionary.
				return SVFieldType.Undefined;
			}
		}

		// Use First Variables we handle
		UVFieldType ValidateUV (string uvParameter)
		{	// Return the enumeration for the UV parameter.
			if (uvFieldDictionary.ContainsKey (uvParameter) == true)
			{	// We found the uvParameter in our dictionary so this appears to be valid.
				return uvFieldDictionary [uvParameter];
			}
			else
			{	// Statement not found in dictionary.
				return UVFieldType.Undefined;
			}
		}

		// Accessors for the various sources of script constants.
		public static Dictionary<string, DataSourceType> DataSourceDictionary { get { return PrintField.dataSourceDictionary; } }

		/// <summary>
		/// These return the shared static tables themselves, not copies, so changes made through
		/// them affect every later parse.
		/// </summary>
		public static Dictionary<string, LSFieldType> LSFieldDictionary { get { return PrintField.lsFieldDictionary; } }

		public static Dictionary<string, SVFieldType> SVFieldDictionary { get { return PrintField.svFieldDictionary; } }

		public static Dictionary<string, UVFieldType> UVFieldDictionary { get { return PrintField.uvFieldDictionary; } }

		// Utilities to retrieve the strings that derive from the enumerations.
		public string ConstantString { get { return csField; } }

		public string GetLocalizedString (LSFieldType lsField)
		{	// Given a LocalizedString enumeration return the string for the current language.
			switch (lsField)
			{
				case LSFieldType.Prep:
					return LS.Get (LS.Str.Label_Prep);
				case LSFieldType.Item:
					return LS.Get (LS.Str.Label_Item);
				case LSFieldType.ShelfLife:
					return LS.Get (LS.Str.Label_ShelfLife);
				case LSFieldType.Ingredients:
					return LS.Get (LS.Str.Label_Ingredients);
				case LSFieldType.NetWeight:
					return LS.Get (LS.Str.Label_NetWeight);
				case LSFieldType.Price:
					return LS.Get (LS.Str.Label_Price);
				case LSFieldType.Emp:
					return LS.Get (LS.Str.Label_Emp);
				case LSFieldType.Employee:
					return LS.Get (LS.Str.Label_Employee);
				case LSFieldType.NutritionFacts:
					return LS.Get (LS.Str.Label_NutritionFacts);
				case LSFieldType.ServingSize:
					return LS.Get (LS.Str.Label_ServingSize);
				case LSFieldType.ServingsPerContainer:
					return LS.Get (LS.Str.Label_ServingsPerContainer);
				case LSFieldType.AmountPerServing:
					return LS.Get (LS.Str.Label_AmountPerServing);
				case LSFieldType.Calories:
					return LS.Get (LS.Str.Label_Calories);
				case LSFieldType.CaloriesFromFat:
					return LS.Get (LS.Str.Label_CaloriesFromFat);
				case LSFieldType.PercentDailyValue:
					return LS.Get (LS.Str.Label_PercentDailyValue);
				case LSFieldType.TotalFat:
					return LS.Get (LS.Str.Label_TotalFat);
				case LSFieldType.SaturatedFat:
					return LS.Get (LS.Str.Label_SaturatedFat);
				case LSFieldType.TransFat:
					return LS.Get (LS.Str.Label_TransFat);
				case LSFieldType.Cholesterol:
					return LS.Get (LS.Str.Label_Cholesterol);
				case LSFieldType.Sodium:
					return LS.Get(LS.Str.Label_Sodium);
				case LSFieldType.TotalCarbohydrate:
					return LS.Get (LS.Str.Label_TotalCarbohydrate);
				case LSFieldType.DietaryFiber:
					return LS.Get (LS.Str.Label_DietaryFiber);
				case LSFieldType.Sugars:
					return LS.Get (LS.Str.Label_Sugars);
				case LSFieldType.Protein:
					return LS.Get (LS.Str.Label_Protein);
				case LSFieldType.VitaminA:
					return LS.Get (LS.Str.Label_VitaminA);
				case LSFieldType.VitaminC:
					return LS.Get (LS.Str.Label_VitaminC);
				case LSFieldType.Calcium:
					return LS.Get (LS.Str.Label_Calcium);
				case LSFieldType.Iron:
					return LS.Get (LS.Str.Label_Iron);
				case LSFieldType.PercentDailyValuesInfo:
					return LS.Get (LS.Str.Label_PercentDailyValuesInfo);
				case LSFieldType.Use:
					return LS.Get (LS.Str.Label_Use);
				case LSFieldType.First:
					return LS.Get (LS.Str.Label_First);
				// Yields text only when AlternateButtonNames is on, and then from the alternate
				// selector; otherwise the result is empty.
				case LSFieldType.UseFirstLang2:		// this is for use first language 2
					if (UserSettings.AlternateButtonNames)
						return LS.Get (LS.Selector.Alternate, LS.Str.Label_UseFirst);
					else
						return string.Empty;
				// Undefined lands here, so LocalizedString is empty for any field whose source is
				// not LS.
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Nothing is cached: LS.Get runs on every read, so the text follows the language in effect
		/// when it is read, not when the line was parsed.
		/// </summary>
		public string LocalizedString { get { return GetLocalizedString (lsField); } }

		static PrintField ()
		{	// This is the grammar we expect in the various script elements
			// All four lookups ignore case, so "ls:prep" matches the same as "LS:Prep". Add throws
			// on a repeated key, and with this comparer names that differ only in case collide;
			// either way the static constructor fails and PrintField cannot be used at all.
			Dictionary<string, DataSourceType> dsd = new Dictionary<string, DataSourceType> (StringComparer.InvariantCultureIgnoreCase);
			dsd.Add ("CS", DataSourceType.ConstantString);
			dsd.Add ("PD", DataSourceType.ProductData);
			dsd.Add ("LS", DataSourceType.LocalizedString);
			dsd.Add ("SV", DataSourceType.SystemVariable);
			dsd.Add ("UV", DataSourceType.UseFirstVariable);
			dataSourceDictionary = dsd;

			// This is the grammar we expect in a LS... field in the formats PrintX: lines.
			Dictionary<string, LSFieldType> lsd = new Dictionary<string, LSFieldType> (StringComparer.InvariantCultureIgnoreCase);
			// The accepted keyword is the enum member's name, so renaming a member changes what
			// format files must contain. Undefined is left out, so the not-found value can never
			// be matched from text.
			lsd.Add (LSFieldType.Prep.ToString (), LSFieldType.Prep);
			lsd.Add (LSFieldType.Item.ToString (), LSFieldType.Item);
			lsd.Add (LSFieldType.ShelfLife.ToString (), LSFieldType.ShelfLife);
			lsd.Add (LSFieldType.Ingredients.ToString (), LSFieldType.Ingredients);
			lsd.Add (LSFieldType.NetWeight.ToString (), LSFieldType.NetWeight);
			lsd.Add (LSFieldType.Price.ToString (), LSFieldType.Price);
			lsd.Add (LSFieldType.Emp.ToString (), LSFieldType.Emp);
			lsd.Add (LSFieldType.Employee.ToString (), LSFieldType.Employee);
			lsd.Add (LSFieldType.NutritionFacts.ToString (), LSFieldType.NutritionFacts);
			lsd.Add (LSFieldType.ServingSize.ToString (), LSFieldType.ServingSize);
			lsd.Add (LSFieldType.ServingsPerContainer.ToString (), LSFieldType.ServingsPerContainer);
			lsd.Add (LSFieldType.AmountPerServing.ToString (), LSFieldType.AmountPerServing);
			lsd.Add (LSFieldType.Calories.ToString (), LSFieldType.Calories);
			lsd.Add (LSFieldType.CaloriesFromFat.ToString (), LSFieldType.CaloriesFromFat);
			lsd.Add (LSFieldType.PercentDailyValue.ToString (), LSFieldType.PercentDailyValue);
			lsd.Add (LSFieldType.TotalFat.ToString (), LSFieldType.TotalFat);
			lsd.Add (LSFieldType.SaturatedFat.ToString (), LSFieldType.SaturatedFat);
			lsd.Add (LSFieldType.TransFat.ToString (), LSFieldType.TransFat);
			lsd.Add (LSFieldType.Cholesterol.ToString (), LSFieldType.Cholesterol);
			lsd.Add (LSFieldType.Sodium.ToString (), LSFieldType.Sodium);
			lsd.Add (LSFieldType.TotalCarbohydrate.ToString (), LSFieldType.TotalCarbohydrate);
			lsd.Add (LSFieldType.DietaryFiber.ToString (), LSFieldType.DietaryFiber);
			lsd.Add (LSFieldType.Sugars.ToString (), LSFieldType.Sugars);
			lsd.Add (LSFieldType.Protein.ToString (), LSFieldType.Protein);
			lsd.Add (LSFieldType.VitaminA.ToString (), LSFieldType.VitaminA);
			lsd.Add (LSFieldType.VitaminC.ToString (), LSFieldType.VitaminC);
			lsd.Add (LSFieldType.Calcium.ToString (), LSFieldType.Calcium);
			lsd.Add (LSFieldType.Iron.ToString (), LSFieldType.Iron);
			lsd.Add (LSFieldType.PercentDailyValuesInfo.ToString (), LSFieldType.PercentDailyValuesInfo);
			lsd.Add (LSFieldType.Use.ToString (), LSFieldType.Use);
			lsd.Add (LSFieldType.First.ToString (), LSFieldType.First);
			lsd.Add (LSFieldType.UseFirstLang2.ToString (), LSFieldType.UseFirstLang2);
			lsFieldDictionary = lsd;

			// This is the grammar we expect in a SV... field in the formats PrintX: lines.
			Dictionary<string, SVFieldType> svd = new Dictionary<string, SVFieldType>(StringComparer.InvariantCultureIgnoreCase);
			// A new SVFieldType member is rejected in format files until it is also added here;
			// the same holds for the LS and UV tables.
			svd.Add(SVFieldType.EmployeeID.ToString(), SVFieldType.EmployeeID);
			svd.Add(SVFieldType.FMFmt4EmployeeID.ToString(), SVFieldType.FMFmt4EmployeeID);
			svd.Add(SVFieldType.FMFmt5EmployeeID.ToString(), SVFieldType.FMFmt5EmployeeID);
			svd.Add(SVFieldType.EOD_Prep.ToString(), SVFieldType.EOD_Prep);
			svd.Add(SVFieldType.UseThruText.ToString(), SVFieldType.UseThruText);
			svd.Add(SVFieldType.EOD_UseThruText.ToString(), SVFieldType.EOD_UseThruText);
			svd.Add(SVFieldType.PrepTimeString.ToString(), SVFieldType.PrepTimeString);
			svd.Add(SVFieldType.EOD_PrepTimeString.ToString(), SVFieldType.EOD_PrepTimeString);
			svd.Add(SVFieldType.PrepDateString.ToString(), SVFieldType.PrepDateString);
			svd.Add(SVFieldType.Exp1TimeString.ToString(), SVFieldType.Exp1TimeString);
			svd.Add(SVFieldType.EOD_Exp1TimeString.ToString(), SVFieldType.EOD_Exp1TimeString);
			svd.Add(SVFieldType.Exp1DateString.ToString(), SVFieldType.Exp1DateString);
			svd.Add(SVFieldType.Exp1DayLang1.ToString(), SVFieldType.Exp1DayLang1);
			svd.Add(SVFieldType.Exp1DayLang2.ToString(), SVFieldType.Exp1DayLang2);
			svd.Add(SVFieldType.Exp1DayCombined.ToString(), SVFieldType.Exp1DayCombined);
			svd.Add(SVFieldType.Desc1.ToString(), SVFieldType.Desc1);
			svd.Add(SVFieldType.FMFmt5Item.ToString(), SVFieldType.FMFmt5Item);
			svd.Add(SVFieldType.FMFmt5ShelfLife.ToString(), SVFieldType.FMFmt5ShelfLife);
			svd.Add(SVFieldType.FMFmt6UseThru.ToString(), SVFieldType.FMFmt6UseThru);
			svd.Add(SVFieldType.FMFmt6NetWeight.ToString(), SVFieldType.FMFmt6NetWeight);
			svd.Add(SVFieldType.FMFmt6Price.ToString(), SVFieldType.FMFmt6Price);
			svd.Add(SVFieldType.FMFmt4BoxGraphic.ToString(), SVFieldType.FMFmt4BoxGraphic);
			svd.Add(SVFieldType.FMFmt7ServingSize.ToString(), SVFieldType.FMFmt7ServingSize);
			svd.Add(SVFieldType.FMFmt7ServingsPerContainer.ToString(), SVFieldType.FMFmt7ServingsPerContainer);
			svd.Add(SVFieldType.FMFmt7Calories.ToString(), SVFieldType.FMFmt7Calories);
			svd.Add(SVFieldType.FMFmt7CaloriesFromFat.ToString(), SVFieldType.FMFmt7CaloriesFromFat);
			svd.Add(SVFieldType.FMFmt7TotalFat.ToString(), SVFieldType.FMFmt7TotalFat);
			svd.Add(SVFieldType.FMFmt7SaturatedFat.ToString(), SVFieldType.FMFmt7SaturatedFat);
			svd.Add(SVFieldType.FMFmt7TransFat.ToString(), SVFieldType.FMFmt7TransFat);
			svd.Add(SVFieldType.FMFmt7Cholesterol.ToString(), SVFieldType.FMFmt7Cholesterol);
			svd.Add(SVFieldType.FMFmt7Sodium.ToString(), SVFieldType.FMFmt7Sodium);
			svd.Add(SVFieldType.FMFmt7TotalCarbohydrate.ToString(), SVFieldType.FMFmt7TotalCarbohydrate);
			svd.Add(SVFieldType.FMFmt7DietaryFiber.ToString(), SVFieldType.FMFmt7DietaryFiber);
			svd.Add(SVFieldType.FMFmt7Sugars.ToString(), SVFieldType.FMFmt7Sugars);
			svd.Add(SVFieldType.FMFmt7Protein.ToString(), SVFieldType.FMFmt7Protein);
			svd.Add(SVFieldType.FMFmt7VitaminA.ToString(), SVFieldType.FMFmt7VitaminA);
			svd.Add(SVFieldType.FMFmt7VitaminC.ToString(), SVFieldType.FMFmt7VitaminC);
			svd.Add(SVFieldType.FMFmt7Calcium.ToString(), SVFieldType.FMFmt7Calcium);
			svd.Add(SVFieldType.FMFmt7Iron.ToString(), SVFieldType.FMFmt7Iron);
			svd.Add(SVFieldType.FMFmt7PercentDailyValuesInfo.ToString(), SVFieldType.FMFmt7PercentDailyValuesInfo);
			svd.Add(SVFieldType.FMFmt8BoxGraphic.ToString(), SVFieldType.FMFmt8BoxGraphic);
			svd.Add(SVFieldType.CurrentDateAndTime.ToString(), SVFieldType.CurrentDateAndTime);
			svFieldDictionary = svd;

			// This is the grammar we expect in a UV... field in the formats PrintX: lines.
			Dictionary<string, UVFieldType> uvd = new Dictionary<string, UVFieldType> (StringComparer.InvariantCultureIgnoreCase);
			uvd.Add(UVFieldType.EmployeeID.ToString(), UVFieldType.EmployeeID);
			uvd.Add(UVFieldType.CurrentDateAndTime.ToString(), UVFieldType.CurrentDateAndTime);
			uvd.Add(UVFieldType.FMUseFirstWord1.ToString(), UVFieldType.FMUseFirstWord1);
			uvd.Add(UVFieldType.FMUseFirstWord2.ToString(), UVFieldType.FMUseFirstWord2);
			uvd.Add(UVFieldType.FMUseFirstWord3.ToString(), UVFieldType.FMUseFirstWord3);
			uvd.Add(UVFieldType.FMUseFirstWord4.ToString(), UVFieldType.FMUseFirstWord4);
			uvFieldDictionary = uvd;

		}
	}
}
