/*
 * Keeps the texts the program shows as public string constants: captions, button labels, status
 * lines and error messages. Some of them are format strings for String.Format. When the class is
 * first used, it also builds Fields, a reflection list of its public static fields. Constants
 * count as static fields, so that list holds every text here and also Fields itself, and code can
 * find a text by its field name.
 */
using System.Reflection;

namespace MessageViewer
{
	// The texts that the program shows
	public static class Localizer
	{
		/// <summary>
		/// MainForm shows this in the status bar at start and after a typed folder is opened.
		/// </summary>
		public const string TextAppReady = "Ready";
		/// <summary>
		/// {0} is the path typed into the folder box. For example, C:\X gives "The folder C:\X was
		/// not found."
		/// </summary>
		public const string ErrFolderNotFound = "The folder {0} was not found.";
		public const string ErrCantSendErrorReport = "The error report could not be sent.";
		public const string FormCaptionCrash = "Error report";
		public const string CtlTextSendReport = "Send the error report";
		/// <summary>
		/// The evaluation dialog also uses this for its Continue button; there is no
		/// Form_Evaluation text for that button.
		/// </summary>
		public const string CtlTextContinue = "Continue";
		/// <summary>
		/// This caption, the question and the check box text below replace the designer texts of
		/// the file association dialog when it loads.
		/// </summary>
		public const string Form_FileAssoc_Caption = "Warning";
		public const string Form_FileAssoc_Question = "This action will change file associations in your System registry and make all .msg and .slg files to de opened in Message Viewer. Do you want to proceed?";
		public const string Form_FileAssoc_Show = "Don't ask me this question again and don't change my File Associations";
		public const string Form_Evaluation_Caption = "Evaluation";
		public const string Form_Evaluation_BtnBuy = "Buy";
		public const string Form_Evaluation_BtnKey = "Enter Key";
		/// <summary>
		/// {0} is the product name and {1} the days left. For example, P and 12 give "P: 12 days of
		/// the trial are left."
		/// </summary>
		public const string Form_Evaluation_Message1 = "{0}: {1} days of the trial are left.";
		/// <summary>
		/// Takes only {0}, the product name; the evaluation dialog uses it when the license state
		/// is NotActivated.
		/// </summary>
		public const string Form_Evaluation_Message2 = "The trial period of {0} has expired.";
		/// <summary>
		/// Prompt of the input box that asks for the key. An empty or cancelled answer ends the
		/// prompt without activating.
		/// </summary>
		public const string TextEnterKey = "Enter your activation key:";
		/// <summary>
		/// Shown as a warning when IsKeyValid rejects the entered key; Activate is then not called.
		/// </summary>
		public const string ErrInvalidKey = "This is not a valid activation key.";
		public const string ErrUnableToActivate = "The product could not be activated.";
		public const string ErrNoInet = "There is no connection to the Internet.";
		/// <summary>
		/// Its wording covers a return code that has no Err_L_ text of its own.
		/// </summary>
		public const string ErrUnknown = "The licensing library answered with an unknown code.";

		// The licensing library's return codes, each text at the index of its code
		public const string Err_L_0 = "The licensing library answered with code 0.";
		public const string Err_L_1 = "The licensing library answered with code 1.";
		public const string Err_L_2 = "The licensing library answered with code 2.";
		public const string Err_L_3 = "The licensing library answered with code 3.";
		public const string Err_L_4 = "The licensing library answered with code 4.";
		public const string Err_L_5 = "The licensing library answered with code 5.";
		public const string Err_L_6 = "The licensing library answered with code 6.";
		public const string Err_L_7 = "The licensing library answered with code 7.";
		public const string Err_L_8 = "The licensing library answered with code 8.";
		public const string Err_L_9 = "The licensing library answered with code 9.";
		public const string Err_L_10 = "The licensing library answered with code 10.";
		public const string Err_L_11 = "The licensing library answered with code 11.";
		public const string Err_L_12 = "The licensing library answered with code 12.";
		public const string Err_L_13 = "The licensing library answered with code 13.";
		public const string Err_L_14 = "The licensing library answered with code 14.";
		public const string Err_L_15 = "The licensing library answered with code 15.";
		public const string Err_L_16 = "The licensing library answered with code 16.";
		public const string Err_L_17 = "The licensing library answered with code 17.";
		public const string Err_L_18 = "The licensing library answered with code 18.";
		public const string Err_L_19 = "The licensing library answered with code 19.";
		public const string Err_L_20 = "The licensing library answered with code 20.";
		public const string Err_L_21 = "The licensing library answered with code 21.";
		public const string Err_L_22 = "The licensing library answered with code 22.";
		public const string Err_L_23 = "The licensing library answered with code 23.";
		public const string Err_L_24 = "The licensing library answered with code 24.";
		public const string Err_L_25 = "The licensing library answered with code 25.";
		public const string Err_L_26 = "The licensing library answered with code 26.";
		public const string Err_L_27 = "The licensing library answered with code 27.";
		public const string Err_L_28 = "The licensing library answered with code 28.";
		public const string Err_L_29 = "The licensing library answered with code 29.";
		public const string Err_L_30 = "The licensing library answered with code 30.";
		public const string Err_L_31 = "The licensing library answered with code 31.";
		public const string Err_L_32 = "The licensing library answered with code 32.";
		public const string Err_L_33 = "The licensing library answered with code 33.";
		public const string Err_L_34 = "The licensing library answered with code 34.";
		public const string Err_L_35 = "The licensing library answered with code 35.";
		public const string Err_L_36 = "The licensing library answered with code 36.";
		public const string Err_L_37 = "The licensing library answered with code 37.";
		public const string Err_L_38 = "The licensing library answered with code 38.";
		public const string Err_L_39 = "The licensing library answered with code 39.";
		public const string Err_L_40 = "The licensing library answered with code 40.";
		public const string Err_L_41 = "The licensing library answered with code 41.";
		/// <summary>
		/// The codes run from 0 to 42 with no gap, so there are 43 texts, and code c has the field
		/// named Err_L_ followed by c.
		/// </summary>
		public const string Err_L_42 = "The licensing library answered with code 42.";

		// The public static fields of this class, read by ProductActivation
		public static readonly FieldInfo[] Fields = typeof(Localizer).GetFields(BindingFlags.Public | BindingFlags.Static);
	}
}
