/*
 * Gathers the add-in's fixed values in one place: message and tooltip texts, composite format
 * strings with numbered placeholders, grid column names, ribbon control tags and callback names,
 * settings and registry keys, file names and paths, XML namespaces and node names, and two
 * complete ribbon markup documents, one for the earlier and one for the later Office custom UI
 * schema. Almost every member is a compile-time constant, so its value is copied into each caller
 * when that caller is built. Only the arrays and the data-type dictionary are fields; they are
 * created once, when the type's static initialisation first runs, and are then shared by every
 * caller. Many strings must equal text held elsewhere, such as the tag attributes inside the
 * ribbon markup or the spelled-out names of handlers. The compiler checks none of these pairings,
 * so a change to either side has to be made on both. Nothing here is reassigned after
 * initialisation, and no call order is needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;
using System.Xml;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Every member is const or static readonly, so callers read it through the type name, and an
    /// instance of the class would hold nothing. A const value is copied into each calling assembly
    /// when that assembly is compiled, so editing one here reaches another assembly only after that
    /// assembly is rebuilt. The static readonly members are read at run time and change with this
    /// assembly alone.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Used as a composite format string, it joins two values with nothing between them:
        /// string.Format(Ms_Multi_Value_Format, "Dose", "12") yields "Dose12". Any separator has to
        /// travel inside one of the two arguments, because the format supplies none.
        /// </summary>
        public const string Ms_Multi_Value_Format = "{0}{1}";
        /// <summary>
        /// Index 0 holds "Replace" and index 1 holds "Append", the same text as
        /// Ms_IMPORT_ACTION_REPLACE and Ms_IMPORT_ACTION_APPEND further down, so an entry read from
        /// this array compares equal to those constants with ordinary string equality. readonly
        /// fixes only the array reference: the two elements live in one array shared by every
        /// caller, so writing into it changes the value for all of them, and reordering it changes
        /// which index means which action for any code that reads it by position.
        /// </summary>
        public static readonly string[] Ms_IMPORT_ACTIONS = new string[] { "Replace", "Append" };

        #region Profile
        /// <summary>
        /// A plain title with no placeholders, so it can be shown without string.Format; its
        /// braces-free text also means it is safe to pass through string.Format by mistake, unlike
        /// texts that contain literal braces.
        /// </summary>
        public const string Ms_Invalid_Profile_Name             = "Invalid Profile Name";
        /// <summary>
        /// Has a single placeholder, {0}, for the rejected name, and the text wraps it in single
        /// quotes. For example, formatting with " Study A " yields "...change the name for the
        /// profile from ' Study A '.", which makes the stray spaces visible. The rule it reports is
        /// that a profile name must not begin or end with a space; a name equal to its own Trim()
        /// result passes that rule.
        /// </summary>
        public const string Ms_Profile_Name_Start_End_Space    = "The profile name cannot begin nor end with a space. To continue, change the name for the profile from '{0}'.";
        /// <summary>
        /// Short operation name with no placeholders; values like this one fit the {0} slot of
        /// Ms_Profile_Overwrite_Message and Ms_Restrict_Profile_Name_Same, where the same word is
        /// repeated in each position that uses {0}.
        /// </summary>
        public const string Ms_Export                           = "Export";
        /// <summary>
        /// Companion to Ms_Export for the import operation; like it, plain text that can fill the
        /// {0} slot of the profile messages, e.g. giving "...the Import profile named 'Weekly'...".
        /// </summary>
        public const string Ms_Import                           = "Import";
        /// <summary>
        /// Contains a space between its two words, so it differs from Ms_Document_Conversion, whose
        /// value "DocumentConversion" has none and equals the id and tag of the conversion button
        /// in both ribbon markups; the two are not interchangeable in an exact comparison.
        /// </summary>
        public const string Ms_DocumentConversion               = "Document Conversion";

        /// <summary>
        /// Uses {0} three times and {1} once, so a single first argument is repeated wherever {0}
        /// appears. Tracing string.Format with "Export" and "Weekly" gives "Do you want to
        /// overwrite the Export profile named 'Weekly' with the current settings for this Export ?
        /// Select Yes to overwrite, No to begin the Export without saving the profile, or Cancel to
        /// choose a different name." Its wording names three choices, Yes, No and Cancel.
        /// </summary>
        public const string Ms_Profile_Overwrite_Message                = "Do you want to overwrite the {0} profile named '{1}' with the current settings for this {0} ? Select Yes to overwrite, No to begin the {0} without saving the profile, or Cancel to choose a different name.";
        /// <summary>
        /// Takes three arguments: {0} and {2} both name the operation but are separate slots, so
        /// both must be supplied even when they are the same word. With "Export", "Default" and
        /// "Export" it yields "You cannot save the Export profile named 'Default' because it is a
        /// system profile. Please select a different custom Export profile name to continue."
        /// Passing only two arguments makes string.Format throw FormatException because {2} has no
        /// value.
        /// </summary>
        public const string Ms_Restrict_Profile_Name_Same               = "You cannot save the {0} profile named '{1}' because it is a system profile. Please select a different custom {2} profile name to continue.";   
        #endregion

        #region AddUserSelection

        #region Events

        /// <summary>
        /// The five strings in this group spell out the names of handlers for one grid, exactly as
        /// written, including letter case. The compiler does not connect them to any method, so
        /// renaming a handler leaves its string unchanged, and the two then differ silently.
        /// </summary>
        public const string Ms_dgvCutomItems_RowsAdded                                          = "dgvCutomItems_RowsAdded";
        /// <summary>
        /// Spelled-out name of the grid's selection-changed handler; like its neighbours it is
        /// ordinary text, and only an exact, case-sensitive match with the handler's name makes the
        /// two correspond.
        /// </summary>
        public const string Ms_dgvCutomItems_SelectionChanged                                   = "dgvCutomItems_SelectionChanged";
        /// <summary>
        /// Spelled-out name of the grid's key-down handler, held as plain text rather than being
        /// derived from the method, so it keeps its value through any rename of the method.
        /// </summary>
        public const string Ms_dgvCutomItems_KeyDown                                            = "dgvCutomItems_KeyDown";
        /// <summary>
        /// Spelled-out name of the grid's mouse-down handler; the value keeps the same
        /// "dgvCutomItems_" prefix as the other four, so all five stay consistent with one another
        /// only by hand.
        /// </summary>
        public const string Ms_dgvCutomItems_MouseDown                                          = "dgvCutomItems_MouseDown";
        /// <summary>
        /// Spelled-out name of the grid's cell-click handler and the last of the five grid handler
        /// names; any handler added to the grid gets no entry here unless one is written.
        /// </summary>
        public const string Ms_dgvCutomItems_CellClick                                          = "dgvCutomItems_CellClick";
      
        #endregion

        #region Functions

        /// <summary>
        /// This group holds the names of helper methods as plain text, in the same exact spelling
        /// as the methods, with the one exception of
        /// Ms_All_custom_items_added_in_user_selection_tree_, which is a sentence.
        /// </summary>
        public const string Ms_DeleteNewItem                                                    = "DeleteNewItem";
        /// <summary>
        /// Method name held as text; its value has no prefix or suffix, so it equals the bare
        /// method identifier and nothing else.
        /// </summary>
        public const string Ms_EditNewItem                                                      = "EditNewItem";
        /// <summary>
        /// Method name held as text, sharing the "NewItem" ending with the delete and edit names
        /// beside it; the three differ only in their first word.
        /// </summary>
        public const string Ms_AddNewItem                                                       = "AddNewItem";
        /// <summary>
        /// Method name held as text; the value ends in "Items", plural, unlike the single-item
        /// names above, so a comparison with a singular spelling fails.
        /// </summary>
        public const string Ms_AddMultipleCustomItems 											= "AddMultipleCustomItems";
        /// <summary>
        /// Unlike its neighbours this is a complete sentence ending in a full stop, not a method
        /// name; appending more text to it would need a leading space to stay readable.
        /// </summary>
        public const string Ms_All_custom_items_added_in_user_selection_tree_                  = "All custom items added in user selection tree.";
        /// <summary>
        /// Method name held as text, with no relation in its value to the grid or tree names around
        /// it.
        /// </summary>
        public const string Ms_SwapValues                                                       = "SwapValues";
        /// <summary>
        /// Starts with a lower-case letter, so an exact comparison with "MoveDown" fails; string
        /// equality in .NET is case-sensitive by default.
        /// </summary>
        public const string Ms_moveDown 														= "moveDown";
        /// <summary>
        /// Also starts with a lower-case letter, like Ms_moveDown; the two differ only in their
        /// last word.
        /// </summary>
        public const string Ms_moveUp 															= "moveUp";
        /// <summary>
        /// Method name held as text; it is the only name in this group that begins with "Check".
        /// </summary>
        public const string Ms_CheckGridHasRows 												= "CheckGridHasRows";
        /// <summary>
        /// Name of a form's load handler held as text; the "frm" prefix and "_Load" suffix follow
        /// the same pattern as the other form load names further down, such as Ms_AddVariable_Load.
        /// </summary>
        public const string Ms_frmCustomItem_Load                                               = "frmCustomItem_Load";

        #endregion

        #endregion

        #region Move Fields

        #region Functions

        /// <summary>
        /// These four strings are the conventional names of the parameters of a Win32 window
        /// message, written with their usual mixed case; a case-sensitive comparison with a
        /// differently cased spelling such as "LParam" does not match.
        /// </summary>
        public const string Ms_lParam                                                           = "lParam";        
        /// <summary>
        /// Second of the four message-parameter names; like "lParam", its first letter is lower
        /// case.
        /// </summary>
        public const string Ms_wParam                                                           = "wParam";
        /// <summary>
        /// Third message-parameter name; unlike the others it has no Hungarian-style lower-case
        /// prefix.
        /// </summary>
        public const string Ms_Msg                                                              = "Msg";
        /// <summary>
        /// Fourth message-parameter name; "hWnd" conventionally denotes a window handle in Win32
        /// code.
        /// </summary>
        public const string Ms_hWnd                                                             = "hWnd";
        /// <summary>
        /// The file name of the Windows user-interface library. Being const, it can be used as an
        /// attribute argument such as the library name given to DllImportAttribute; a static
        /// readonly field could not, since attribute arguments must be compile-time constants.
        /// Windows resolves library names without regard to case.
        /// </summary>
        public const string Ms_User32_dll                                                       = "User32.dll";
        /// <summary>
        /// The value carries a "_Name" ending that the member name leaves out, so searching the
        /// code for the member name will not find places that spell the value out directly.
        /// </summary>
        public const string Ms_SDTMAttribute                                                    = "SDTM_Name";

        #endregion

        #endregion

        #region Startup
        /// <summary>
        /// Message to show in Message Box if the Office version is less than 2013.
        /// </summary>
        public const string Ms_Validation_Message                                               = "Microsoft Office 2013 or later is required to install the WELVANIX Intelligent Content Management add-in.";

        #endregion

        #region Readability

        #region Tag
        /// <summary>
        /// The caption "Close", distinct from Ms_CLOSE_BUTTON_READABILITY, which holds the close
        /// control's tag "pbnExit"; one is text a user sees, the other an identifier matched by
        /// code.
        /// </summary>
        public const string Ms_READABILITY_CLOSE_BUTTON                                        = "Close";
        /// <summary>
        /// Heading word with no placeholders; it is the same text as the member name after the
        /// prefix, which is not true of every member in this file.
        /// </summary>
        public const string Ms_READABILITY_Counts                                               = "Counts";
        /// <summary>
        /// Heading word with no placeholders, in the same style as Ms_READABILITY_Counts.
        /// </summary>
        public const string Ms_READABILITY_Averages                                             = "Averages";
        /// <summary>
        /// Heading word; note that "Readability" is also part of the tag value
        /// Ms_TAG_Readability_Statistic, so a search by substring finds both.
        /// </summary>
        public const string Ms_READABILITY_Readability                                          = "Readability";
        /// <summary>
        /// Five spaces. Prefixed to a label it indents it by five characters: "     " + "Words" is
        /// ten characters long. Its value equals Ms_List_Alpha_Style_Space further down, so
        /// comparing the two would report them equal.
        /// </summary>
        public const string Ms_READABILITY_Space                                                = "     ";
        /// <summary>
        /// Same text as Ms_Passive_Sentences, the third entry of Ms_REDABILITY, and its tooltip
        /// label, so any of them can be used to look up the others by value.
        /// </summary>
        public const string Ms_READABILITY_Passive_Sentences                                    = "Passive Sentences";
        /// <summary>
        /// Starts with a space, so appending it to a number keeps the number and the sign apart:
        /// "12.5" + " %" gives "12.5 %". Without the leading space the result would read "12.5%".
        /// </summary>
        public const string Ms_READABILITY_Percent                                              = " %";
        /// <summary>
        /// Title for a message box, with no placeholders; it is plain text and can be passed
        /// unchanged as the caption argument of MessageBox.Show.
        /// </summary>
        public const string Ms_READABILITY_ALERT_TITLE                                          = "WELVANIX Readability Statistics";
        /// <summary>
        /// States a precondition as user text: statistics need either selected content or a cursor
        /// inside a content control. The message has no placeholders, so it carries no detail about
        /// which condition failed.
        /// </summary>
        public const string Ms_READABILITY_ALERT_MESSAGE                                        = "You must select content or place the cursor in a content control to get readability statistics.";
        #endregion

        #region Events

        /// <summary>
        /// Same text as the onAction callback of the ReadabilityStatistic button in the later
        /// ribbon markup; the earlier markup has no such button, so this name is reached only
        /// through the later one.
        /// </summary>
        public const string MS_ReadabilityStatistic_Clicked  = "ReadabilityStatistic_Clicked";
        #endregion

        #region Controls

        #region Connstants
        /// <summary>
        /// Four labels in this order: Words, Characters, Paragraphs, Sentences. Each entry equals
        /// one of the single constants Ms_Words, Ms_Characters, Ms_Paragraphs and Ms_Sentences, so
        /// an entry can be matched to its tooltip constant by comparing text. readonly protects
        /// only the reference; the elements are shared by every caller.
        /// </summary>
        public static readonly string[] Ms_REDABILITY_COUNTS = new string[] { "Words", "Characters", "Paragraphs", "Sentences" };
        /// <summary>
        /// Three average labels in this order: Sentences per Paragraph, Words per Sentence,
        /// Characters per Word, each equal to the matching single constant below, such as
        /// Ms_Words_per_Sentence. Each label divides one count from Ms_REDABILITY_COUNTS by
        /// another; for instance 120 words over 8 sentences is 15 words per sentence.
        /// </summary>
        public static readonly string[] Ms_REDABILITY_AVERAGES = new string[] { "Sentences per Paragraph", "Words per Sentence", "Characters per Word" };
        /// <summary>
        /// Three labels; the first two equal Ms_Flesch_Reading_Ease and
        /// Ms_Flesch_Kincaid_Grade_Level, and the third equals both Ms_Passive_Sentences and
        /// Ms_READABILITY_Passive_Sentences. An index into this array therefore selects the same
        /// label as the matching single constant.
        /// </summary>
        public static readonly string[] Ms_REDABILITY = new string[] { "Flesch Reading Ease" , "Flesch-Kincaid Grade Level", "Passive Sentences" };

        /// <summary>
        /// Label for a well-known readability score; its value equals the first entry of
        /// Ms_REDABILITY.
        /// </summary>
        public const string Ms_Flesch_Reading_Ease                                          = "Flesch Reading Ease";
        /// <summary>
        /// Tooltip for the score above. Its text promises a scale up to 100 with higher meaning
        /// easier, so any number shown beside the label should follow that direction.
        /// </summary>
        public const string Ms_Flesch_Reading_Ease_ToolTip                                  = "This is a rating of the content on a scale up to 100 points. A higher value indicates that the content is easier to understand.";
        /// <summary>
        /// Label for a well-known grade-level score; its hyphen must be kept for the value to keep
        /// equalling the second entry of Ms_REDABILITY.
        /// </summary>
        public const string Ms_Flesch_Kincaid_Grade_Level                                   = "Flesch-Kincaid Grade Level";
        /// <summary>
        /// Tooltip for the grade-level label. Its own example reads a value of 9.0 as ninth grade,
        /// so the number is read as a school grade with one decimal place.
        /// </summary>
        public const string Ms_Flesch_Kincaid_Grade_Level_ToolTip                           = "This is a rating of the content based on a U.S. school grade level. For example, a value of 9.0 means a ninth grader can understand the content.";
        /// <summary>
        /// Label text equal to Ms_READABILITY_Passive_Sentences and to the last entry of
        /// Ms_REDABILITY; three members hold this one value.
        /// </summary>
        public const string Ms_Passive_Sentences                                            = "Passive Sentences";
        /// <summary>
        /// Tooltip text describing a ratio of passive to active sentences. For example, 2 passive
        /// sentences against 8 active ones is a ratio of 0.25. Ms_READABILITY_Percent is the suffix
        /// available for showing such a value as a percentage.
        /// </summary>
        public const string Ms_Passive_Sentences_ToolTip                                    = "This is the ratio of passive voice sentences to active voice sentences in the content.";
        /// <summary>
        /// The text of zero with one decimal place. It is the same shape a double produces with
        /// ToString("0.0"), which for example turns 3.14159 into "3.1", so a shown zero lines up
        /// with other one-decimal values.
        /// </summary>
        public const string Ms_DefaultNegativeValue                                         = "0.0";
        /// <summary>
        /// Label equal to the first entry of Ms_REDABILITY_COUNTS.
        /// </summary>
        public const string Ms_Words                                                        = "Words";
        /// <summary>
        /// Tooltip for the word count label; plain text with no placeholders.
        /// </summary>
        public const string Ms_Words_ToolTip                                                = "This is the number of words in the content.";
        /// <summary>
        /// Label equal to the second entry of Ms_REDABILITY_COUNTS.
        /// </summary>
        public const string Ms_Characters                                                   = "Characters";
        /// <summary>
        /// Tooltip for the character count label; plain text with no placeholders.
        /// </summary>
        public const string Ms_Characters_ToolTip                                           = "This is the number of characters in the content.";
        /// <summary>
        /// Label equal to the third entry of Ms_REDABILITY_COUNTS.
        /// </summary>
        public const string Ms_Paragraphs                                                   = "Paragraphs";
        /// <summary>
        /// Tooltip for the paragraph count label; plain text with no placeholders.
        /// </summary>
        public const string Ms_Paragraphs_ToolTip                                           = "This is the number of paragraphs in the content.";
        /// <summary>
        /// Label equal to the fourth and last entry of Ms_REDABILITY_COUNTS.
        /// </summary>
        public const string Ms_Sentences                                                    = "Sentences";
        /// <summary>
        /// Tooltip for the sentence count label; plain text with no placeholders.
        /// </summary>
        public const string Ms_Sentences_ToolTip                                            = "This is the number of sentences in the content.";
        /// <summary>
        /// Label equal to the first entry of Ms_REDABILITY_AVERAGES. As an average it is sentences
        /// divided by paragraphs, for example 12 sentences in 4 paragraphs gives 3.0.
        /// </summary>
        public const string Ms_Sentences_per_Paragraph                                      = "Sentences per Paragraph";
        /// <summary>
        /// Tooltip for the sentences-per-paragraph label; plain text with no placeholders.
        /// </summary>
        public const string Ms_Sentences_per_Paragraph_ToolTip                              = "This is the average number of sentences per paragraph in the content.";
        /// <summary>
        /// Label equal to the second entry of Ms_REDABILITY_AVERAGES; as an average it is words
        /// over sentences, e.g. 150 words in 10 sentences gives 15.0.
        /// </summary>
        public const string Ms_Words_per_Sentence                                           = "Words per Sentence";
        /// <summary>
        /// Tooltip for the words-per-sentence label; plain text with no placeholders.
        /// </summary>
        public const string Ms_Words_per_Sentence_ToolTip                                   = "This is the average number of words per sentence in the content.";
        /// <summary>
        /// Label equal to the third entry of Ms_REDABILITY_AVERAGES; as an average it is characters
        /// over words, e.g. 600 characters in 120 words gives 5.0.
        /// </summary>
        public const string Ms_Characters_per_Word                                          = "Characters per Word";
        /// <summary>
        /// Tooltip for the characters-per-word label, the last of the label and tooltip pairs in
        /// this region.
        /// </summary>
        public const string Ms_Characters_per_Word_ToolTip                                  = "This is the average number of characters per word in the content.";
        #endregion
        #endregion

        #endregion

        #region Startup ClinicalTrialRegistrationTool

        #region Constants

        /// <summary>
        /// Begins with a lower-case letter, while Ms_BriefSummary_Tag has the same letters with a
        /// capital B and Ms_BriefSummary_Title splits them with a space. All three are distinct
        /// under .NET's default case-sensitive comparison, so the right one must be picked for each
        /// use.
        /// </summary>
        public const string Ms_BriefSummary                                                 = "briefSummary";
        /// <summary>
        /// A one-character string, not a char; Mch_DELIMITER_COLON holds the same character as a
        /// char, which is the form String.Split(char) takes, while this form suits concatenation.
        /// </summary>
        public const string Ms_Colon                                                        = ":";
        /// <summary>
        /// Lower-case-first spelling, the counterpart of Ms_BriefSummary; it does not equal
        /// Ms_BriefTitle_Tag, which starts with a capital B.
        /// </summary>
        public const string Ms_BriefTitle                                                   = "briefTitle";
        /// <summary>
        /// A file name only, with no folder; the .xlsm extension denotes a macro-enabled Excel
        /// workbook, so a full path has to be built by joining a folder to this value.
        /// </summary>
        public const string Ms_ToolFile                                                     = "ClinicalTrialRegistrationTool_v1.2.xlsm";
        /// <summary>
        /// Capitalised form of the brief-title word, distinct from Ms_BriefTitle by the case of its
        /// first letter alone.
        /// </summary>
        public const string Ms_BriefTitle_Tag                                               = "BriefTitle";
        /// <summary>
        /// Capitalised form of the brief-summary word, distinct from Ms_BriefSummary by case alone
        /// and from Ms_BriefSummary_Title by the missing space.
        /// </summary>
        public const string Ms_BriefSummary_Tag                                             = "BriefSummary";
        /// <summary>
        /// The only spelling of the brief-summary words that contains a space, suited to display.
        /// </summary>
        public const string Ms_BriefSummary_Title                                           = "Brief Summary";
        /// <summary>
        /// Has the prefix-colon-name form used by other variable names in this file; splitting it
        /// on Mch_DELIMITER_COLON yields "CPT" and "ProtocolShortTitle". Its value shares no words
        /// with Ms_BriefTitle_Tag, so the two are linked only by being placed together here.
        /// </summary>
        public const string Ms_BriefTitle_Title                                             = "CPT:ProtocolShortTitle";
        #endregion

        #endregion

        #region Remove Import Indicator Tag

        /// <summary>
        /// Equals the id, not the tag, of the main button of the import-indicator split button in
        /// the later ribbon markup; that button's tag is Ms_RemoveImportIndicator, so code
        /// comparing against a control's Tag will never see this value.
        /// </summary>
        public const string Ms_RemoveImportIndicators__btn                                  = "RemoveImportIndicators__btn";
        /// <summary>
        /// Equals the tag of the split button's main button and both the id and tag of the first
        /// menu item in the later ribbon markup. Both controls share the onAction callback
        /// RemoveImportIndicators_Clicked, so a click on either arrives with this same tag.
        /// </summary>
        public const string Ms_RemoveImportIndicator                                        = "RemoveImportIndicator";
        /// <summary>
        /// Equals both the id and the tag of the second menu item, which shares the same onAction
        /// callback as the main button; its tag is what tells the callback that the "all" item was
        /// chosen. The enclosing menu's tag adds a "__mnu" suffix to this value.
        /// </summary>
        public const string Ms_RemoveImportIndicatorsAll                                    = "RemoveImportIndicatorsAll";

        #endregion

        #region Constants

        #region readability
        /// <summary>
        /// Tooltip text for the readability window's close control, whose tag is
        /// Ms_CLOSE_BUTTON_READABILITY; plain text with no placeholders.
        /// </summary>
        public const string  Ms_CLOSE_BUTTON_TOOLTIP_READABILITY                            = "Close the Readability Statistics window."; 

        /// <summary>
        /// Tag of close button in readability form.
        /// </summary> 
        public const string Ms_CLOSE_BUTTON_READABILITY                                     = "pbnExit";
        #endregion

        #region Variable

        /// <summary>
        /// Gets the import action replace.
        /// </summary>     
        public const string Ms_IMPORT_ACTION_REPLACE                                        = "Replace";
        /// <summary>
        /// Same text as the second entry of Ms_IMPORT_ACTIONS, so comparing a value taken from that
        /// array with this constant succeeds.
        /// </summary>
        public const string Ms_IMPORT_ACTION_APPEND                                         = "Append";
        /// <summary>
        /// Attribute name matched exactly, including the capital C and the plural s.
        /// </summary>
        public const string Ms_CHOICES_ATTRIBUTE                                            = "Choices";
        /// <summary>
        /// Attribute name that spells XML in capitals; an XML attribute lookup is case-sensitive,
        /// so "CustomXmlPartID" would not match it.
        /// </summary>
        public const string Ms_CUSTOMXMLID_ATTRIBUTE                                        = "CustomXMLPartID";
        /// <summary>
        /// Attribute name; its value also appears inside the settings key
        /// MsSETTINGS_KEY_LMA_REMOTEADDIN_VARIABLES in upper case, but the two are compared
        /// separately and never match each other.
        /// </summary>
        public const string Ms_REMOTEADDIN_ATTRIBUTE                                        = "RemoteAddin";
        /// <summary>
        /// The reserved XML attribute name that declares a default namespace. In XmlDocument such
        /// attributes are namespace declarations in their own right, so an element's namespace is
        /// fixed when it is created and is not changed by setting this attribute afterwards.
        /// </summary>
        public const string Ms_VARIABLENAMESPACED_ATTRIBUTE                                 = "xmlns";
        /// <summary>
        /// Attribute name; its value is the namespace counterpart of Ms_CUSTOMXMLID_ATTRIBUTE, and
        /// both begin with the same "CustomXMLPart" prefix.
        /// </summary>
        public const string Ms_CUSTOMEXMLNAMESPACE_ATTRIBUTE                                = "CustomXMLPartNamespace";
        /// <summary>
        /// Equals the id and the tag of the document conversion button in both ribbon markups, and
        /// differs from Ms_DocumentConversion, which contains a space.
        /// </summary>
        public const string Ms_Document_Conversion                                          = "DocumentConversion";
        /// <summary>
        /// The exact declaration text xmlns="urn:cpt:variables", with double quotes; it equals
        /// "xmlns=\"" + MsNAMESPACE_VARIABLES + "\"". A search for this text misses a declaration
        /// written with single quotes or with spaces around the equals sign.
        /// </summary>
        public const string Ms_NAMESPACEPATTERN                                             = "xmlns=\"urn:cpt:variables\"";
        /// <summary>
        /// The start of the root tag with no closing bracket, so it also matches a tag that carries
        /// attributes: in &lt;Variables Version="6"&gt; the first ten characters are exactly this
        /// value.
        /// </summary>
        public const string Ms_REPLACE_XML_OLD_DATA                                         = "<Variables";
        /// <summary>
        /// Replacement for Ms_REPLACE_XML_OLD_DATA that inserts the namespace right after the
        /// element name. Traced with string.Replace, &lt;Variables Version="6"&gt; becomes
        /// &lt;Variables xmlns="urn:cpt:variables" Version="6"&gt;, leaving the rest of the tag
        /// unchanged because the inserted text ends where the original continued.
        /// </summary>
        public const string Ms_REPLACE_XML_NEW_DATA                                         = "<Variables xmlns=\"urn:cpt:variables\"";  

        /// <summary>
        /// 	 Gets the name of the lifecycle management add-in.
        /// </summary> 
        public const string Ms_LMA_ADDIN_NAME                                               = "PriteZo.WELVANIX.ILM";

        /// <summary>
        /// 	 Gets the encoding for the xml declaration.
        /// </summary> 
        public const string Ms_XML_DECLARATION_ENCODING                                     = "utf-16";

        /// <summary>
        /// 	 Gets the format for displaying a mapped variable.
        /// </summary> 
        public const string Ms_Mapping_Variable_Format                                      = "{0} ({1})";

        /// <summary>
        /// 	 Gets received RemoteAddin Version.
        /// </summary> 
        public const int Mi_REMOTE_ADDIN_COMPATIBLE_VERSION                                 = 6;

        #endregion

        #region Objectives
        /// <summary>
        /// Gets the LibraryItem Objectives.
        /// </summary>
        public const string Ms_Objectives_Format                                            = "{0} {1}";
        #endregion

        #region AddUserSelection

        #region Events

        /// <summary>
        /// Contains literal braces, so it must never be used as a string.Format format: "{Use
        /// Drag..." is read as a format item that is not a number, and string.Format throws
        /// FormatException. It is safe as plain text or as an argument.
        /// </summary>
        public const string Ms_DUMMYTREENODE                                                = "{Use Drag & Drop or Add a New Custom Item}";        
        /// <summary>
        /// One of a pair of menu texts; the two differ only by the "Un" at the start of
        /// Ms_UNMARKASKEY, so a label can be switched by choosing between them.
        /// </summary>
        public const string Ms_MARKASKEY                                                    = "Mark as key";
        /// <summary>
        /// Counterpart of Ms_MARKASKEY; its first letter is capital U, so comparisons must use this
        /// constant rather than prefixing "Un" to the other text, which would give "UnMark as key".
        /// </summary>
        public const string Ms_UNMARKASKEY                                                  = "Unmark as key";

        #endregion

        #region Functions

        /// <summary>
        /// Same text as the screentip of the wizard dynamic menu in both ribbon markups.
        /// </summary>
        public const string Ms_ADD_WIZARD                                                   = "Add Wizard";
        /// <summary>
        /// Starts with a space so that it can be appended directly: "Objectives" + " Wizard" gives
        /// "Objectives Wizard".
        /// </summary>
        public const string Ms_WIZARD                                                       = " Wizard";
        /// <summary>
        /// One placeholder for the item kind: string.Format with "Objective" yields "Add Custom
        /// Objective".
        /// </summary>
        public const string Ms_ADD_CUSTOM_ITEM                                              = "Add Custom {0}";
        /// <summary>
        /// Heading text with no placeholders.
        /// </summary>
        public const string Ms_AVAILABLECONTENT                                             = "Available Content";
        /// <summary>
        /// Two parts joined by a colon; splitting on Mch_DELIMITER_COLON gives
        /// "ObjectivesAndEndpoints" and "Table", the same prefix-colon-name shape as the variable
        /// names elsewhere in this file.
        /// </summary>
        public const string Ms_ObjectivesAndEndpoints_Table                                 = "ObjectivesAndEndpoints:Table";
        /// <summary>
        /// The single word "Root", matched exactly and case-sensitively.
        /// </summary>
        public const string Ms_ROOT                                                         = "Root";
        /// <summary>
        /// One placeholder; with "Objectives" it yields "Select Objectives from Library:", ending
        /// in a colon so that content can follow it.
        /// </summary>
        public const string Ms_LibrarySelection                                             = "Select {0} from Library:";
        /// <summary>
        /// One placeholder in the middle; with "Objectives" it yields "Manage Objectives Wizard".
        /// </summary>
        public const string Ms_WizardTitle                                                  = "Manage {0} Wizard";
        /// <summary>
        /// Message with no placeholders, so it can be shown without string.Format.
        /// </summary>
        public const string Ms_LibraryFilterEmpty                                           = "Library filter is empty. Please Add one or more library file's to filter.";
        /// <summary>
        /// Two placeholders that can take different words; with "objectives" and "objective" it
        /// yields "There is no library selected or the selected library has no objectives.
        /// Therefore, any objective must be added as a custom item." Supplying only one argument
        /// makes string.Format throw FormatException.
        /// </summary>
        public const string Ms_ContentNotAvailable                                          = "There is no library selected or the selected library has no {0}. Therefore, any {1} must be added as a custom item.";
        /// <summary>
        /// The single word "Result" with no placeholders.
        /// </summary>
        public const string Ms_Result                                                       = "Result";
        /// <summary>
        /// Status text with a hyphen; Ms_FooterStatusComplete is the other status value.
        /// </summary>
        public const string Ms_FooterStatus                                                 = "In-Progress";
        /// <summary>
        /// The completed status value, the counterpart of Ms_FooterStatus.
        /// </summary>
        public const string Ms_FooterStatusComplete                                         = "Finish";
        /// <summary>
        /// Ends with a trailing space after the full stop, so exact comparisons against this text
        /// must include that space.
        /// </summary>
        public const string Ms_UserSelection                                                = "Please select an item within the 'Current Selection' pane and then try again. ";
        /// <summary>
        /// One placeholder that completes the request; with "select an item" it yields "Please
        /// select an item".
        /// </summary>
        public const string Ms_LibraryItemSelection                                         = "Please {0}";
        /// <summary>
        /// Message with no placeholders, shown as it stands.
        /// </summary>
        public const string Ms_AvailableItemSelection                                       = "Please check atlist one checkbox for adding available content into current selection";
        /// <summary>
        /// A suffix beginning with a hyphen: "Objectives" + "-Formatted.xml" gives
        /// "Objectives-Formatted.xml". Ms_Formattted_xml holds the same ending without the hyphen,
        /// so the two build different file names.
        /// </summary>
        public const string Ms_Formatted                                                    = "-Formatted.xml";
        /// <summary>
        /// In a regular C# string literal each \n becomes a newline character, so the note shows as
        /// three lines after "Note:-". The &lt;Bold&gt; markers are ordinary text inside the
        /// string; nothing in this file turns them into formatting.
        /// </summary>
        public const string Ms_ContentNote                                                  = " Note:-\n If Available content is <Bold>Bold</Bold> it will considered as Plain text. \n If Available content is <Bold>Bold & Italic</Bold> it will considered as Formatted text. ";
        /// <summary>
        /// Button caption; it is Ms_SaveCustomItem's counterpart, the two giving different wording
        /// for the same button position.
        /// </summary>
        public const string Ms_AddCustomItem                                                = "Add";
        /// <summary>
        /// Button caption, the counterpart of Ms_AddCustomItem.
        /// </summary>
        public const string Ms_SaveCustomItem                                               = "Save";
        /// <summary>
        /// Plain caption with no placeholders, unlike Ms_Preview, which adds an item name after the
        /// same word.
        /// </summary>
        public const string Ms_PreviewEmpty                                                 = "Preview";
        /// <summary>
        /// Grid column name matched exactly.
        /// </summary>
        public const string Ms_ColumnName                                                   = "Name";
        /// <summary>
        /// Grid column name matched exactly.
        /// </summary>
        public const string Ms_ColumnContent                                                = "Content";
        /// <summary>
        /// Grid column name; its value "Instructions" does not match the member name, which says
        /// InstructionalText.
        /// </summary>
        public const string Ms_ColumnInstructionalText                                      = "Instructions";
        /// <summary>
        /// One placeholder after the word; with "Objective" it yields "Preview Objective", while
        /// Ms_PreviewEmpty gives the bare word.
        /// </summary>
        public const string Ms_Preview                                                      = "Preview {0}";
        /// <summary>
        /// One placeholder for the item kind; with "objectives" it yields "Add the objectives in
        /// the list above to the node you selected in the wizard."
        /// </summary>
        public const string Ms_SaveCustomItemToolTip                                        = "Add the {0} in the list above to the node you selected in the wizard.";
        /// <summary>
        /// One placeholder; with "Objective" it yields "Close the Add Custom Objective window
        /// without adding items to the list in the wizard.", matching the title produced by
        /// Ms_ADD_CUSTOM_ITEM with the same argument.
        /// </summary>
        public const string Ms_CloseCustomItemToolTip                                       = "Close the Add Custom {0} window without adding items to the list in the wizard."; 
        /// <summary>
        /// Title with no placeholders, asking for confirmation alongside Ms_CloseCustomItemMessage.
        /// </summary>
        public const string Ms_CloseCustomItemToolTipTitle                                  = "Are you sure?";
        /// <summary>
        /// Confirmation question with no placeholders; its wording expects a yes or no answer.
        /// </summary>
        public const string Ms_CloseCustomItemMessage                                       = "Do you want to close this window and lose the changes you made?";      
        /// <summary>
        /// Message with no placeholders, naming both fields the user must fill in.
        /// </summary>
        public const string Ms_EnterItemTextandTitle                                        = "Please enter the item text and item title";
        /// <summary>
        /// Holds the same text as this file's namespace and as Ms_ICM_Project, so the three can be
        /// compared with one another; Ms_LMA_ADDIN_NAME differs from it only in the final segment.
        /// </summary>
        public const string Ms_AddinName                                                    = "PriteZo.WELVANIX.ICM";
        /// <summary>
        /// Message with no placeholders about a variable missing from the document.
        /// </summary>
        public const string Ms_CCNotPresent                                                 = "This variable is not available in the document.";
        /// <summary>
        /// The WordprocessingML main namespace wrapped in braces, which is the expanded name form
        /// accepted by LINQ to XML. Appending a local name, as in Ms_WordNamespace + "p", gives a
        /// string that XName parses into that namespace and the local name p.
        /// Ms_WORDPROCESSINGML_NAMESPACE holds the same URI without braces, for APIs that take the
        /// namespace separately.
        /// </summary>
        public const string Ms_WordNamespace                                                = @"{http://schemas.openxmlformats.org/wordprocessingml/2006/main}";
        /// <summary>
        /// One placeholder for the item that could not be found; with "Title" it yields "Sorry we
        /// are unable to locate Title and therefore cannot insert it into the document."
        /// </summary>
        public const string Ms_CCNotPresentInDocument                                       = "Sorry we are unable to locate {0} and therefore cannot insert it into the document.";
        #endregion

        #endregion

        #region Globals ThisAddIn

        /// <summary>Constant string for logging to xml path</summary>   
        public const string MsCPT_SCM_ICM_LOG_PATH                                           = "\\WELVANIX\\Logs\\ICM\\ICM.log";

        /// <summary>Constant string for user profile folder</summary>
        public const string MsCPT_SCM_ICM_CPT_PROFILE_FOLDER_PATH                            = "\\WELVANIX";

        /// <summary>Constant string for profile xml file path.</summary>
        public const string MsCPT_SCM_ICM_EXPORT_PROFILE_SYSTEM_XML_FILE_NAME                = @"/ExportTypes.System.xml";
        /// <summary>Constant string for profile xml file path.</summary>
        public const string MsCPT_SCM_ICM_CONVERSION_PROFILE_SYSTEM_XML_FILE_NAME            = @"/ConversionTypes.System.xml";
        /// <summary>Constant string for profile xml file path.</summary>
        public const string MsCPT_SCM_ICM_IMPORT_PROFILE_SYSTEM_XML_FILE_NAME                = @"/ImportTypes.System.xml";
        /// <summary>Constant string for profile xml file path.</summary>
        public const string MsCPT_SCM_ICM_EXPORT_PROFILE_USER_XML_FILE_NAME                  = @"/ExportTypes.User.xml";
        /// <summary>Constant string for profile xml file path.</summary>
        public const string MsCPT_SCM_ICM_CONVERSION_PROFILE_USER_XML_FILE_NAME              = @"/ConversionTypes.User.xml";
        /// <summary>Constant string for profile xml file path.</summary>
        public const string MsCPT_SCM_ICM_IMPORT_PROFILE_USER_XML_FILE_NAME                  = @"/ImportTypes.User.xml";

        /// <summary>
        /// Constant string for Text Tool word style file path.
        /// </summary>     
        public const string MsCPT_SCM_ICM_TEXT_TOOL_XML_FILE_NAME                           = @"/TextTools.System.xml";

        /// <summary>Constant string for profile template path.</summary>
        public const string MsCPT_SCM_ICM_CPT_PROFILE_TEMPLATE_PATH                          = "\\WELVANIX Templates\\";

        /// <summary>Constant string for default ICM template [Xml file]</summary>
        public const string MsCPT_SCM_ICM_DEFAULT_PROFILE_TEMPLATE_XML_FILE_NAME             = @"CPT.Template.xml";
        /// <summary>Constant string for default ICM template [Excel file]</summary>
        public const string MsCPT_SCM_ICM_EXPORT_PROFILE_TEMPLATE_EXCEL_FILE_NAME            = @"ExcelExport.Template.xltx";

        /// <summary>
        /// Two placeholders around a fixed middle; with "Protocol" and "3" it yields
        /// "Protocol_Variables_3.xml". The content file name below has the same shape with
        /// "_Content_" in the middle, so the two never collide for the same arguments.
        /// </summary>
        public const string Ms_EXPORT_PROFILE_VARIABLE_XML_FILE_NAME_FORMAT                 = @"{0}_Variables_{1}.xml";

        /// <summary>
        /// Default export profile excel file name.
        /// </summary>
        public const string Ms_EXPORT_PROFILE_CONTENT_AS_EXCEL_FILE_NAME_FORMAT             = @"{0}_{1}.xlsx";

        /// <summary>
        /// Default export profile content xml file name.
        /// </summary>
        public const string Ms_EXPORT_PROFILE_CONTENT_AS_XML_FILE_NAME_FORMAT               = @"{0}_Content_{1}.xml";
        #endregion

        #region Class

        #region PriteZo.WELVANIX.PrivateFramework.Logging

        /// <summary>
        /// Ends with a space so that appended detail stays separated: this value + "file missing"
        /// gives "Unable to configure logging file missing".
        /// </summary>
        public const string MSLOGGING_FAIL_ERRORMSG                                         = "Unable to configure logging ";

        #endregion

        #endregion
        /// <summary>
        /// A URN-form namespace name; it is the same text that appears quoted inside
        /// Ms_NAMESPACEPATTERN and Ms_REPLACE_XML_NEW_DATA, so all three change together or not at
        /// all.
        /// </summary>
        public const string MsNAMESPACE_VARIABLES                                           = @"urn:cpt:variables";
        /// <summary>
        /// A second URN-form namespace that shares the "urn:cpt:" start with MsNAMESPACE_VARIABLES.
        /// The two are different namespaces, so elements in one never match names in the other.
        /// </summary>
        public const string MsNAMESPACE_CONTENT_CONTROL_REFERENCES                          = @"urn:cpt:ContentControlReferences";
        /// <summary>
        /// Tag text matched exactly; it uses underscores, so it does not equal any of the
        /// colon-separated variable names.
        /// </summary>
        public const string MsCPT_SCM_ICM_TAG                                               = @"CPT_SCM_ICM";
        /// <summary>
        /// In XPath 1.0 a name without a prefix always means no namespace, so namespaced elements
        /// can only be selected through a prefix bound with XmlNamespaceManager.AddNamespace. With
        /// "ns" bound to MsNAMESPACE_VARIABLES, the path /ns:Variables selects the root element in
        /// that namespace.
        /// </summary>
        public const string Ms_NAMESPACE_PREFIX_NS                                          = @"ns";
        /// <summary>
        /// The base name "Text", matched exactly and case-sensitively.
        /// </summary>
        public const string Ms_TEXTNODE_BASENAME                                            = @"Text";
        /// <summary>
        /// The prefix preceded by a slash, the form of a location step in an XPath. Followed by
        /// Mch_DELIMITER_COLON it gives "/ns:", the start of a step such as /ns:Variables that uses
        /// the prefix from Ms_NAMESPACE_PREFIX_NS.
        /// </summary>
        public const string Ms_REPLACE_NAMESPACE_PREFIX_BY                                  = @"/ns";
        /// <summary>
        /// The colon as a char, the form accepted by String.Split(char). Splitting
        /// "CPT:HealthyVolunteer" on it gives "CPT" and "HealthyVolunteer"; a name with no colon
        /// comes back as a single element.
        /// </summary>
        public const char Mch_DELIMITER_COLON                                               = ':';

        /// <summary>
        /// One placeholder after "Enter "; with "Study Title" it yields "Enter Study Title".
        /// </summary>
        public const string Ms_FORMAT_PLACEHOLDER_TEXT                                      = "Enter {0}";

        /// <summary>
        /// The name of Word's built-in default paragraph style; Ms_PLAIN_TEXT_STYLE_NAME holds the
        /// same value.
        /// </summary>
        public const string MsSTYLE_NORMAL                                                  = "Normal";

        /// <summary>
        /// A double holding 2. Compared with an int, the int is converted to double first, so 2 ==
        /// MdOld_VERSION_NUMBER is true.
        /// </summary>
        public const double MdOld_VERSION_NUMBER                                            = 2;
        /// <summary>
        /// A double holding 6, equal in value to the int Mi_REMOTE_ADDIN_COMPATIBLE_VERSION;
        /// comparing the two succeeds because the int widens to double.
        /// </summary>
        public const double MdNEW_VERSION_NUMBER                                            = 6;

        /// <summary>
        /// In command bar and WinForms captions an ampersand marks the next character as the access
        /// key, so "R&amp;emove Content Control" shows as "Remove Content Control" with the e as
        /// the access key; "&amp;&amp;" would be needed for a literal ampersand.
        /// </summary>
        public const string MsCOMMANDBARBUTTON_REMOVECONTENTCONTROLCAPTION                  = @"R&emove Content Control";

        /// <summary>
        /// Grid column names follow; each one matches a column only by exact, case-sensitive text.
        /// </summary>
        public const string Ms_COLUMN_ICON                                                  = "Icon";
        /// <summary>
        /// Same value as Ms_DELETE_VARIABLE_COLUMN_VARIABLENAME and Ms_VariableName, so the three
        /// are interchangeable in any comparison.
        /// </summary>
        public const string Ms_COLUMN_VARIABLE_NAME                                         = "VariableName";
        /// <summary>
        /// Column name with no spaces.
        /// </summary>
        public const string Ms_COLUMN_ImportOrder                                           = "ImportOrder";
        /// <summary>
        /// The value omits the "DisplayName" part of the member name, so it does not equal
        /// Ms_COLUMN_DISPLAY_NAME.
        /// </summary>
        public const string Ms_COLUMN_SOURCE_VARIABLE_DISPLAY_NAME                          = "SourceVariable";
        /// <summary>
        /// Counterpart of Ms_COLUMN_SOURCE_VARIABLE_DISPLAY_NAME, differing only in its first word.
        /// </summary>
        public const string Ms_COLUMN_TARGET_VARIABLE_DISPLAY_NAME                          = "TargetVariable";
        /// <summary>
        /// The single word "Action", which is shorter than the member name's ACTION_TYPE.
        /// </summary>
        public const string Ms_COLUMN_ACTION_TYPE                                           = "Action";
        /// <summary>
        /// Unlike Ms_COLUMN_SOURCE_VARIABLE_DISPLAY_NAME, this value ends in "Name", so the two
        /// columns differ by that suffix alone.
        /// </summary>
        public const string Ms_COLUMN_SourceVariableName                                    = "SourceVariableName";
        /// <summary>
        /// Counterpart of Ms_COLUMN_SourceVariableName, differing only in its first word.
        /// </summary>
        public const string Ms_COLUMN_TargetVariableName                                    = "TargetVariableName";
        /// <summary>
        /// Column name with no spaces, in the plural.
        /// </summary>
        public const string Ms_COLUMN_CheckVariables                                        = "CheckVariables";
        /// <summary>
        /// Column name; its value "DisplayName" is the suffix that
        /// Ms_COLUMN_SOURCE_VARIABLE_DISPLAY_NAME leaves out.
        /// </summary>
        public const string Ms_COLUMN_DISPLAY_NAME                                          = "DisplayName";
        /// <summary>
        /// The single word "Type".
        /// </summary>
        public const string Ms_COLUMN_TYPE                                                  = "Type";
        /// <summary>
        /// Same value as Ms_DELETE_VARIABLE_COLUMN_XPATH.
        /// </summary>
        public const string Ms_COLUMN_XPATH                                                 = "XPath";
        /// <summary>
        /// Column name in the plural.
        /// </summary>
        public const string Ms_COLUMN_TAGS                                                  = "Tags";
        /// <summary>
        /// Column name with no space.
        /// </summary>
        public const string Ms_COLUMN_ISACTIVE                                              = "IsActive";
        /// <summary>
        /// Column name matched exactly.
        /// </summary>
        public const string Ms_COLUMN_DESCRIPTION                                           = "Description";
        /// <summary>
        /// Column name; the "CC" letters are in capitals within the value.
        /// </summary>
        public const string Ms_COLUMN_ALLOW_CC_DELETION                                     = "AllowCCDeletion";
        /// <summary>
        /// Column name differing from Ms_COLUMN_ALLOW_CC_DELETION only in its final word.
        /// </summary>
        public const string Ms_COLUMN_ALLOW_CC_EDITING                                      = "AllowCCEditing";
        /// <summary>
        /// Column name with no spaces.
        /// </summary>
        public const string Ms_COLUMN_PLACE_HOLDER_TEXT                                     = "PlaceHolderText";
        /// <summary>
        /// Column name with no spaces.
        /// </summary>
        public const string Ms_COLUMN_ALLOW_MULTIPLE                                        = "AllowMultiple";
        /// <summary>
        /// Same value as Ms_EXPORT_PROFILE_REPEATINGSECTIONNAME, so a value read under one name
        /// matches the other.
        /// </summary>
        public const string Ms_COLUMN_REPEATING_SECTION_NAME                                = "RepeatingSectionName";
        /// <summary>
        /// Same value as Ms_DELETE_VARIABLE_COLUMN_LINKED.
        /// </summary>
        public const string Ms_COLUMN_LINKED                                                = "Linked";
        /// <summary>
        /// Column name that starts with the value of Ms_COLUMN_LINKED, so a test with
        /// StartsWith("Linked") matches this column too.
        /// </summary>
        public const string Ms_COLUMN_LINKED_VARIABLE                                       = "LinkedVariable";
        /// <summary>
        /// The value is "LinkedSection", without the "_NAME" part of the member name; it also
        /// starts with "Linked".
        /// </summary>
        public const string Ms_COLUMN_LINKED_SECTION_NAME                                   = "LinkedSection";
        /// <summary>
        /// Column name with no spaces.
        /// </summary>
        public const string Ms_COLUMN_DEFAULT_STYLE                                         = "DefaultStyle";
        /// <summary>
        /// Column name with no spaces.
        /// </summary>
        public const string Ms_COLUMN_UsageCount                                            = "UsageCount";
        /// <summary>
        /// The single word "Numeric".
        /// </summary>
        public const string Ms_COLUMN_Numeric                                               = "Numeric";
        /// <summary>
        /// The value "CLName" is shorter than the member name suggests; only this exact text
        /// matches.
        /// </summary>
        public const string Ms_COLUMN_NAME                                                  = "CLName";
        /// <summary>
        /// Column name sharing the "CL" prefix with Ms_COLUMN_NAME.
        /// </summary>
        public const string Ms_COLUMN_VERSION                                               = "CLVersion";
        /// <summary>
        /// Same value as Ms_Yes_Value further down; only "Yes" with a capital Y matches it under
        /// default comparison.
        /// </summary>
        public const string Ms_VALUE_YES                                                    = "Yes";
        /// <summary>
        /// Counterpart of Ms_VALUE_YES; only "No" with a capital N matches.
        /// </summary>
        public const string Ms_VALUE_NO                                                     = "No";

        /// <summary>Column name of datagrid</summary>   
        public const string Ms_DELETE_VARIABLE_COLUMN_VARIABLENAME                          = "VariableName";
        /// <summary>Column name of datagrid</summary>   
        public const string Ms_DELETE_VARIABLE_COLUMN_LINKED                                = "Linked";
        /// <summary>Column name of datagrid</summary> 
        public const string Ms_DELETE_VARIABLE_COLUMN_XPATH                                 = "XPath";
        /// <summary>Column name of datagrid</summary>
        public const string Ms_DELETE_VARIABLE_COLUMN_MESSAGE                               = "Message";
        /// <summary>Column name of datagrid</summary>
        public const string Ms_DELETE_VARIABLE_COLUMN_CLEARCONTENT                          = "ClearContent";
        /// <summary>Column name of datagrid</summary>
        public const string Ms_DELETE_VARIABLE_COLUMN_CONTENTCONTROLID                      = "ContentControlID";

        /// <summary>Headers of ribbons</summary>
        public const string Ms_TAG_ABOUT                                                    = "About";
        /// <summary>
        /// Begins with a lower-case u and equals the tag of the useful-links dynamic menu in both
        /// ribbon markups.
        /// </summary>
        public const string Ms_TAG_USEFULLINKS                                              = "usefulLinks";
        /// <summary>
        /// Equals the tag of the add-variable dynamic menu in both markups; the menu's id,
        /// AddVariableDynamicMenu, is a different value held in Ms_AddVariableDynamicMenu.
        /// </summary>
        public const string Ms_TAG_ADD_VARIABLE                                             = "AddVariable";
        /// <summary>
        /// Equals the tag of the "Add Variable" dynamic menus placed in the context menus of the
        /// later ribbon markup; those menus have ids made by adding an underscore and a number to
        /// this value, but all share this one tag.
        /// </summary>
        public const string Ms_TAG_ADD_VARIABLE_ContextMenu                                 = "AddVariablesCtx";
        /// <summary>
        /// Equals the id and the tag of a button found only in the later ribbon markup.
        /// </summary>
        public const string Ms_TAG_REGISTRY_TOOL                                            = "RegistryTool";
        /// <summary>
        /// Its value "AddVariableAssociation" does not contain "Set", yet it is the tag of the
        /// variable-set dynamic menu in both markups, whose id is AddVariableSetDynamicMenu.
        /// </summary>
        public const string Ms_TAG_ADD_VARIABLE_SET                                         = "AddVariableAssociation";
        /// <summary>
        /// Equals the tag of the manage-variables button in both markups; the button's id is
        /// ManageVariables, with a final s that the tag lacks.
        /// </summary>
        public const string Ms_TAG_MANAGE_VARIABLE                                          = "ManageVariable";
        /// <summary>
        /// Equals both the id and the tag of the manage-variable-set button in both markups.
        /// </summary>
        public const string Ms_TAG_MANAGE_VARIABLE_SET                                      = "ManageVariableSet";
        /// <summary>
        /// Equals the id and the tag of a button found only in the later markup, and the value of
        /// Ms_MANAGE_WIZARD; it does not equal Ms_ManageWizard, whose value names a load handler.
        /// </summary>
        public const string Ms_TAG_MANAGE_Wizard                                            = "ManageWizard";
        /// <summary>
        /// Equals the id and the tag of the update button in both markups, whose onAction is
        /// DocumentUpdate_Clicked.
        /// </summary>
        public const string Ms_TAG_UPDATE_DOCUMENT                                          = "DocumentUpdate";
        /// <summary>
        /// Equals the tag of the wizard dynamic menu in both markups.
        /// </summary>
        public const string Ms_TAG_WIZARD                                                   = "Wizards";
        /// <summary>
        /// Equals the id and the tag of the delete button on the main tab in both markups.
        /// </summary>
        public const string Ms_TAG_DELETE_VARIABLE                                          = "DeleteVariable";
        /// <summary>
        /// Equals the tag of the delete buttons in the context menus of the later markup. Those
        /// buttons share the onAction DeleteVariable_Clicked with the ribbon's delete button, so
        /// the tag is what differs between a context-menu click and a ribbon click.
        /// </summary>
        public const string Ms_TAG_COMMAND_BAR_BUTTONDELETE_CONTENT_CONTROL                 = "Delete_Content_Control";
    
        /// <summary>
        /// Equals the id and tag of the export button. In the earlier markup the same id and tag
        /// appear on buttons in both tabs; in the later markup only the main tab has it.
        /// </summary>
        public const string Ms_TAG_EXPORT_DATA                                              = "ExportData";
        /// <summary>
        /// Equals the id and tag of an admin-tab button whose onAction is
        /// ExportVariableConfiguration_Clicked, so the tag and the callback name do not share a
        /// stem.
        /// </summary>
        public const string Ms_TAG_EXPORT_VARIABLE                                          = "VariableConfiguration";
        /// <summary>
        /// Equals the id and tag of the admin-tab import configuration button in both markups; its
        /// callback name is this value followed by "_Clicked".
        /// </summary>
        public const string Ms_TAG_IMPORT_VARIABLE                                          = "ImportVariableConfiguration";
        /// <summary>
        /// Equals the id and tag of the import button in both markups.
        /// </summary>
        public const string Ms_TAG_IMPORT_DATA                                              = "ImportData";
        /// <summary>
        /// A title text rather than a tag, despite sitting among the tags; it contains spaces and
        /// matches no attribute in the ribbon markup.
        /// </summary>
        public const string Ms_ERROR_IMPORT_DATA                                            = "Import Data Error";
       
        /// <summary>
        /// Equals the tag of the admin tab in both markups, whose visibility is supplied by the
        /// GetVisible callback; its id is CPTAdminTab, the value of Ms_CPTAdminTab.
        /// </summary>
        public const string Ms_TAG_CPT_ADMIN                                                = "CPTAdmin";

        #region Text Tools

        /// <summary>
        /// Equals the tag of both the split button's main button and the ConvertSelected menu item;
        /// both call Convert_Clicked, so the callback receives this same tag whichever of the two
        /// is clicked.
        /// </summary>
        public const string Ms_TAG_CONVERT_SELECTED                                         = "ConvertSelected";
        /// <summary>
        /// Equals an id, not a tag: the button with this id carries the tag
        /// Ms_TAG_CONVERT_SELECTED, so a comparison of a control's Tag with this value never
        /// succeeds.
        /// </summary>
        public const string Ms_TAG_CONVERT_BTN                                              = "Convert__btn";
        /// <summary>
        /// Equals both the id and the tag of the menu inside the convert split button.
        /// </summary>
        public const string Ms_TAG_CONVERT_MENU                                             = "Convert__mnu";
        /// <summary>
        /// Equals the id and tag of the second convert menu item, the one that differs from the
        /// main button's tag and so lets Convert_Clicked tell the two apart.
        /// </summary>
        public const string Ms_TAG_CONVERT_ALL                                              = "ConvertAll";
        /// <summary>
        /// Equals the tag shared by the remove split button's main button and its first menu item,
        /// which both call Remove_Clicked.
        /// </summary>
        public const string Ms_TAG_REMOVE_SELECTED                                          = "RemoveSelected";
        /// <summary>
        /// Equals an id, not a tag: the button with this id carries the tag Ms_TAG_REMOVE_SELECTED.
        /// </summary>
        public const string Ms_TAG_REMOVE_BTN                                               = "Remove__btn";
        /// <summary>
        /// Equals both the id and the tag of the menu inside the remove split button.
        /// </summary>
        public const string Ms_TAG_REMOVE_MENU                                              = "Remove__mnu";
        /// <summary>
        /// Equals the id and tag of the second remove menu item, the only remove control whose tag
        /// differs from RemoveSelected.
        /// </summary>
        public const string Ms_TAG_REMOVE_ALL                                               = "RemoveAll";
        /// <summary>
        /// Equals the tag of the button whose id is btnNext; that button and btnPrevious both call
        /// NextPrevious_Clicked, so this tag is how the callback can tell which one was clicked.
        /// </summary>
        public const string Ms_TAG_NEXT                                                     = "Next";
        /// <summary>
        /// Equals the tag of the btnPrevious button; in the earlier markup that button is declared
        /// with visible='false', while in the later markup it carries no visible attribute.
        /// </summary>
        public const string Ms_TAG_PREVIOUS                                                 = "Previous";
        /// <summary>
        /// Equals the tag of the style drop-down, whose id is DropStyles; its items come from the
        /// GetTextToolItemCount, GetItemID and GetTextToolItemLabel callbacks, and a choice is
        /// reported to TextToolSelectedItem.
        /// </summary>
        public const string Ms_TAG_TEXTTOOL                                                 = "DropWordStyles";

        #endregion

        /// <summary>Page name of manage wizard</summary>
        public const string Ms_MANAGE_WIZARD                                                = "ManageWizard";

        /// <summary>
        /// Tag for Mark un-mark as key. 
        /// </summary>
        public const string Ms_TAG_MARK_UNMARK_AS_KEY                                       = "MarkUnmarkAsKey";

        #region Variable

        /// <summary>
        /// Start of the ribbon menu node.
        /// </summary>  
        public const string Ms_RIBBON_XML_MENU_NODE_START                                   = @"<menu xmlns=""http://schemas.microsoft.com/office/2006/01/customui"" >";

        /// <summary>
        /// End of the ribbon menu node.
        /// </summary>  
        public const string Ms_RIBBON_XML_MENU_NODE_END                                     = @"</menu>";

        /// <summary>
        /// regedit of menu tag should be large 
        /// </summary>  
        public const string Ms_RIBBON_XML_MENU_NODE_START_LARGE                             = @"<menu xmlns=""http://schemas.microsoft.com/office/2006/01/customui"" itemSize=""large"" >";

        /// <summary>
        /// Format of a ribbon menu separator.
        /// </summary>  
        public const string Ms_RIBBON_XML_MENU_SEPERATOR                                    = @"<menuSeparator id=""{0}"" />";

        /// <summary>
        /// Content control Text data type.
        /// </summary>     
        public const string Ms_VARIABLE_DATATYPE_TEXT                                       = "Variable_DataType_Text";

        /// <summary>
        /// Content control RichText data type.
        /// </summary>     
        public const string Ms_VARIABLE_DATATYPE_RICHTEXT                                   = "Variable_DataType_RichText";

        /// <summary>
        /// Content control RichText data type for 2013.
        /// </summary>     
        public const string Ms_VARIABLE_DATATYPE_RICHTEXT_2013                              = "Variable_DataType_RichText_2013";

        /// <summary>
        /// Content control Date data type.
        /// </summary>     
        public const string Ms_VARIABLE_DATATYPE_DATE                                       = "Variable_DataType_Date";

        /// <summary>
        /// Content control Choice data type.
        /// </summary>     
        public const string Ms_VARIABLE_DATATYPE_CHOICE                                     = "Variable_DataType_Choice";

        /// <summary>
        /// Content control Image data type.
        /// </summary>     
        public const string Ms_VARIABLE_DATATYPE_IMAGE                                      = "Variable_DataType_Image";

        /// <summary>
        /// Content control CheckBox data type.
        /// </summary>     
        public const string MS_VARIABLE_DATATYPE_CHECKBOX                                   = "Variable_DataType_CheckBox";

        /// <summary>
        /// regedit ribbon xml of MS word 2007
        /// </summary>  
        public const string Ms_WORD_2007_RIBBON_XML                                         = @"<?xml version='1.0' encoding='UTF-8'?>
                                                        <customUI xmlns='http://schemas.microsoft.com/office/2006/01/customui' xmlns:CPT='CPT' onLoad='Ribbon_Load'>
                                                          <ribbon>
                                                            <tabs>
                                                              <tab idQ='CPT:CPTTab' keytip='C' label='CPT' >
                                                                <group idQ='CPT:InsertGroup' label='Insert' insertBeforeQ='CPT:Manage'>
                                                                  <dynamicMenu id='AddVariableDynamicMenu'  tag='AddVariable' keytip='V' getLabel='GetLabelText' screentip='Add Variable' getSupertip='GetRibbonButtonSuperTipText' getContent='OnGetContent' invalidateContentOnDrop='false' getImage='GetIconImage' size='large' />
                                                                  <dynamicMenu id='AddVariableSetDynamicMenu'  tag='AddVariableAssociation' keytip='V' getLabel='GetLabelText' screentip='Add Variable Set' getSupertip='GetRibbonButtonSuperTipText' getContent='OnGetContentForVariableSet' invalidateContentOnDrop='false' getImage='GetIconImage' size='large' />
                                                                </group>
                                                                <group idQ='CPT:ManageGroup' label='Manage Content Controls' insertBeforeQ='CPT:ViewGroup'>
                                                                  <button id='DeleteVariable' tag='DeleteVariable' keytip='D' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                          screentip='Delete' getSupertip='GetRibbonButtonSuperTipText' onAction='DeleteVariable_Clicked' />
                                                                  <dynamicMenu id='AddWizardDynamicMenu'  tag='Wizards' keytip='W' getLabel='GetLabelText' screentip='Add Wizard' getSupertip='GetRibbonButtonSuperTipText' getContent='OnGetContentForWizards' invalidateContentOnDrop='false' getImage='GetIconImage' size='large' />
                                                                </group>
                                                                   <group idQ='CPT:DataTools' label='Document Tools' insertBeforeQ='CPT:TextTools' >  
                                                                        <button id='DocumentConversion' tag='DocumentConversion' keytip='O' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                          screentip='Convert Document' getSupertip='GetRibbonButtonSuperTipText' getVisible='GetVisible' getEnabled='GetRiboonButtonEnable' onAction='DocumentConversion_Clicked'/>                                                                      
                                                                        <button id='ExportData' tag='ExportData'  keytip='E' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Export Data' getSupertip='GetRibbonButtonSuperTipText' onAction='ExportData_Clicked'/>
                                                                        <button id='ImportData' tag='ImportData'  keytip='I' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Import Data' getSupertip='GetRibbonButtonSuperTipText' onAction='ImportData_Clicked'/>
                                                                        <button id='DocumentUpdate' tag='DocumentUpdate'  keytip='I' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Update Fields' getSupertip='GetRibbonButtonSuperTipText' onAction='DocumentUpdate_Clicked'/>
                                                                    </group>
                                                                <group idQ='CPT:TextTools' label='Text Tools' insertAfterQ='CPT:DataTools'>
                                                                    <box id='ConvertRemove'>
	                                                                    <splitButton id='Convert' keytip='Q' size='large'>
		                                                                    <button id='Convert__btn' label='Convert' tag='ConvertSelected' onAction='Convert_Clicked' getImage='GetIconImage' getSupertip='GetRibbonButtonSuperTipText' getEnabled='GetRiboonButtonEnable'/>
		                                                                    <menu id='Convert__mnu' getSupertip='GetRibbonButtonSuperTipText' tag='Convert__mnu'>
			                                                                    <button id='ConvertSelected' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='ConvertSelected' onAction='Convert_Clicked' getEnabled='GetRiboonButtonEnable'/>
			                                                                    <button id='ConvertAll' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='ConvertAll' onAction='Convert_Clicked' getEnabled='GetRiboonButtonEnable'/>
		                                                                    </menu>
	                                                                    </splitButton>
	                                                                    <splitButton id='Remove' keytip='R' size='large'>
		                                                                    <button id='Remove__btn' label='Remove' tag='RemoveSelected' onAction='Remove_Clicked' getImage='GetIconImage'  getSupertip='GetRibbonButtonSuperTipText' getEnabled='GetRiboonButtonEnable'/>
		                                                                    <menu id='Remove__mnu' getSupertip='GetRibbonButtonSuperTipText' tag='Remove__mnu'>
			                                                                    <button id='RemoveSelected' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='RemoveSelected' onAction='Remove_Clicked' getEnabled='GetRiboonButtonEnable' />
			                                                                    <button id='RemoveAll' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='RemoveAll' onAction='Remove_Clicked' getEnabled='GetRiboonButtonEnable'/>
		                                                                    </menu>
	                                                                    </splitButton>
                                                                    </box>
                                                                    <box id='NextPrevious' boxStyle='vertical'>
	                                                                    <button id='btnPrevious' keytip='P' imageMso='ReviewPreviousChange' visible='false' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='Previous' onAction='NextPrevious_Clicked' />
	                                                                    <button id='btnNext' keytip='N' imageMso='ReviewNextChange' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='Next' onAction='NextPrevious_Clicked' />
                                                                        <labelControl id='lblTextTool' label=' Search For:'/>
                                                                        <dropDown id ='DropStyles' sizeString='MaxString_Length' getItemCount='GetTextToolItemCount' getItemID='GetItemID'  getItemLabel='GetTextToolItemLabel' getSelectedItemID='GetSelectedItemID' onAction='TextToolSelectedItem' tag='DropWordStyles' screentip='Text Tool Style' getSupertip='GetRibbonButtonSuperTipText'/>
                                                                     </box>
                                                                </group>
                                                                <group idQ='CPT:AboutGroup' label='About' insertAfterQ='CPT:TextTools'>
                                                                  <dynamicMenu id='UsefulDynamicMenu'  tag='usefulLinks' keytip='U' getLabel='GetLabelText' screentip='Useful Links' getSupertip='GetRibbonButtonSuperTipText' getContent='OnGetUsefulLinks' invalidateContentOnDrop='false' getImage='GetIconImage' size='large' />
                                                                  <button id='AboutButton' tag='About'  keytip='A' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                           screentip='About' getSupertip='GetRibbonButtonSuperTipText' onAction='AboutButton_clicked'/>
                                                                </group>
                                                              </tab>
                                                                <tab id='CPTAdminTab' keytip='I' label='WELVANIX Admin' getVisible='GetVisible' insertAfterQ='CPT:CPTTab' tag='CPTAdmin' >
                                                                    <group idQ='CPT:Administration' label='Administration' >
                                                                        <button id='ManageVariables' tag='ManageVariable' keytip='M' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                              screentip='Manage Variables' getSupertip='GetRibbonButtonSuperTipText' onAction='ManageVariables_Clicked' />
                                                                       <button id='ManageVariableSet' tag='ManageVariableSet' keytip='S' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                              screentip='Manage Variables Set' getSupertip='GetRibbonButtonSuperTipText' onAction='ManageVariableSet_Clicked' />                                                                        
                                                                        <button id='VariableConfiguration' tag='VariableConfiguration'  keytip='E' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Variable Configuration' getSupertip='GetRibbonButtonSuperTipText' onAction='ExportVariableConfiguration_Clicked'/>
                                                                        <button id='ImportVariableConfiguration' tag='ImportVariableConfiguration'  keytip='E' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Import Variable Configuration' getSupertip='GetRibbonButtonSuperTipText' onAction='ImportVariableConfiguration_Clicked'/>
                                                                    </group>
                                                                    <group idQ='CPT:DataTools' label='Data Tools' insertAfterQ='CPT:Administration' >
                                                                        <button id='ExportData' tag='ExportData'  keytip='E' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Export Data' getSupertip='GetRibbonButtonSuperTipText' onAction='ExportData_Clicked'/>                                                                        
                                                                        <button id='ImportData' tag='ImportData'  keytip='I' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Import Data' getSupertip='GetRibbonButtonSuperTipText' onAction='ImportData_Clicked'/>
                                                                    </group>
                                                                </tab>
                                                            </tabs>
                                                          </ribbon>
                                                </customUI>";

        /// <summary>
        /// regedit ribbon xml
        /// </summary>  
        public const string Ms_WORD_2010_RIBBON_XML                                 = @"<?xml version='1.0' encoding='UTF-8'?>
                                                        <customUI xmlns='http://schemas.microsoft.com/office/2009/07/customui' xmlns:CPT='CPT' onLoad='Ribbon_Load'>
                                                          <ribbon>
                                                            <tabs>
                                                              <tab idQ='CPT:CPTTab' keytip='C' label='WELVANIX' >
                                                                <group idQ='CPT:InsertGroup' label='Insert' insertBeforeQ='CPT:ManageGroup'>
                                                                  <dynamicMenu id='AddVariableDynamicMenu'  tag='AddVariable' keytip='V' getLabel='GetLabelText' screentip='Add Variable' getSupertip='GetRibbonButtonSuperTipText' getContent='OnGetContent' invalidateContentOnDrop='false' getImage='GetIconImage' size='large' />
                                                                  <dynamicMenu id='AddVariableSetDynamicMenu'  tag='AddVariableAssociation' keytip='A' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' screentip='Add Variable Set' getContent='OnGetContentForVariableSet'  invalidateContentOnDrop='false' getImage='GetIconImage' size='large' />
                                                                 </group>  
                                                                <group idQ='CPT:ManageGroup' label='Manage Content Controls' insertBeforeQ='CPT:ViewGroup'>
                                                                  <button id='DeleteVariable' tag='DeleteVariable' keytip='D' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                          screentip='Delete' getSupertip='GetRibbonButtonSuperTipText' onAction='DeleteVariable_Clicked' />
                                                                  
                                                                  <dynamicMenu id='AddWizardDynamicMenu'  tag='Wizards' keytip='W' getLabel='GetLabelText' screentip='Add Wizard' getSupertip='GetRibbonButtonSuperTipText' getContent='OnGetContentForWizards' invalidateContentOnDrop='false' getImage='GetIconImage' size='large' />
                                                                   <box id='MoveSelectVariable' boxStyle='vertical'>
				                                                                    <labelControl id='lblVariables' label=' Navigate To:'/>
				                                                                    <dropDown id ='DropDownVariables' sizeString='MaxString_Length' getItemCount='GetVariablesItemCount' getItemID='GetVariablesItemID'  getItemLabel='GetVariablesItemLabel' getSelectedItemID='GetVariablesSelectedItemID' onAction='VariableSelectedItem' tag='DropWordVariables' screentip='Variables' getSupertip='GetRibbonButtonSuperTipText'/>
                                                                                    <button id='NextVariableInstance' tag='NextVariableInstance' onAction='NextVariableInstance_Click' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' screentip='Move to next instance' showImage='true' getImage='GetIconImage' />
			                                                       </box>
                                                                </group>
                                                                   <group idQ='CPT:DataTools' label='Document Tools' insertBeforeQ='CPT:TextTools' >  
                                                                        <button id='DocumentConversion' tag='DocumentConversion' keytip='O' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                          screentip='Convert Document' getSupertip='GetRibbonButtonSuperTipText' getVisible='GetVisible' getEnabled='GetRiboonButtonEnable' onAction='DocumentConversion_Clicked'/>                                                                      
                                                                        <button id='ExportData' tag='ExportData'  keytip='E' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Export Data' getSupertip='GetRibbonButtonSuperTipText' onAction='ExportData_Clicked'/>
                                                                        <button id='ImportData' tag='ImportData'  keytip='I' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Import Data' getSupertip='GetRibbonButtonSuperTipText' onAction='ImportData_Clicked'/>
                                                                       
                                                                       <splitButton id='RemoveImportIndicators' keytip='Q' size='large'>
		                                                                    <button id='RemoveImportIndicators__btn' label='Remove Import Indicator' tag='RemoveImportIndicator' onAction='RemoveImportIndicators_Clicked' getImage='GetIconImage' getSupertip='GetRibbonButtonSuperTipText' getEnabled='GetRiboonButtonEnable'/>
		                                                                    <menu id='RemoveImportIndicatorsAll__mnu' getSupertip='GetRibbonButtonSuperTipText' tag='RemoveImportIndicatorsAll__mnu'>
			                                                                    <button id='RemoveImportIndicator' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='RemoveImportIndicator' onAction='RemoveImportIndicators_Clicked' getEnabled='GetRiboonButtonEnable'/>
			                                                                    <button id='RemoveImportIndicatorsAll' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='RemoveImportIndicatorsAll' onAction='RemoveImportIndicators_Clicked' getEnabled='GetRiboonButtonEnable'/>
		                                                                    </menu>
	                                                                    </splitButton>
                                                                        <button id='DocumentUpdate' tag='DocumentUpdate'  keytip='I' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Update Fields' getSupertip='GetRibbonButtonSuperTipText' onAction='DocumentUpdate_Clicked'/>
                                                                        <button id='ReadabilityStatistic' tag='ReadabilityStatistic'  keytip='I' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Get Readability Statistics' getSupertip='GetRibbonButtonSuperTipText' onAction='ReadabilityStatistic_Clicked'/>
                                                                         <button id='RegistryTool' tag='RegistryTool'  keytip='I' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Registry Tool' getSupertip='GetRibbonButtonSuperTipText' onAction='RegistryTool_Clicked'/>
                                                                    </group>
                                                                <group idQ='CPT:TextTools' label='Text Tools' insertAfterQ='CPT:DataTools'>
                                                                    <box id='ConvertRemove'>
	                                                                    <splitButton id='Convert' keytip='Q' size='large'>
		                                                                    <button id='Convert__btn' label='Convert' tag='ConvertSelected' onAction='Convert_Clicked' getImage='GetIconImage' getSupertip='GetRibbonButtonSuperTipText' getEnabled='GetRiboonButtonEnable'/>
		                                                                    <menu id='Convert__mnu' getSupertip='GetRibbonButtonSuperTipText' tag='Convert__mnu'>
			                                                                    <button id='ConvertSelected' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='ConvertSelected' onAction='Convert_Clicked' getEnabled='GetRiboonButtonEnable'/>
			                                                                    <button id='ConvertAll' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='ConvertAll' onAction='Convert_Clicked' getEnabled='GetRiboonButtonEnable'/>
		                                                                    </menu>
	                                                                    </splitButton>
	                                                                    <splitButton id='Remove' keytip='R' size='large'>
		                                                                    <button id='Remove__btn' label='Remove' tag='RemoveSelected' onAction='Remove_Clicked' getImage='GetIconImage'  getSupertip='GetRibbonButtonSuperTipText' getEnabled='GetRiboonButtonEnable'/>
		                                                                    <menu id='Remove__mnu' getSupertip='GetRibbonButtonSuperTipText' tag='Remove__mnu'>
			                                                                    <button id='RemoveSelected' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='RemoveSelected' onAction='Remove_Clicked' getEnabled='GetRiboonButtonEnable' />
			                                                                    <button id='RemoveAll' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='RemoveAll' onAction='Remove_Clicked' getEnabled='GetRiboonButtonEnable'/>
		                                                                    </menu>
	                                                                    </splitButton>
                                                                    </box>
                                                                    <box id='SearchStyle' boxStyle='horizontal'>
                                                                        <labelControl id='lblTextTool' label=' Search For:'/>
                                                                        <dropDown id ='DropStyles' sizeString='MaxString_Length' getItemCount='GetTextToolItemCount' getItemID='GetItemID'  getItemLabel='GetTextToolItemLabel' getSelectedItemID='GetSelectedItemID' onAction='TextToolSelectedItem' tag='DropWordStyles' screentip='Text Tool Style' getSupertip='GetRibbonButtonSuperTipText'/>
                                                                     </box>
                                                                      <box id='NextPrevious' boxStyle='horizontal'>
                                                                        <button id='btnPrevious' keytip='P' imageMso='ReviewPreviousChange' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='Previous' onAction='NextPrevious_Clicked' />
	                                                                    <button id='btnNext' keytip='N' imageMso='ReviewNextChange' getLabel='GetLabelText' getSupertip='GetRibbonButtonSuperTipText' tag='Next' onAction='NextPrevious_Clicked' />
                                                                     </box>
                                                                </group>
                                                                   
                                                                <group idQ='CPT:AboutGroup' label='About' insertAfterQ='CPT:TextTools'>
                                                                        <dynamicMenu id='UsefulDynamicMenu'  tag='usefulLinks' keytip='U' getLabel='GetLabelText' screentip='Useful Links' getSupertip='GetRibbonButtonSuperTipText' getContent='OnGetUsefulLinks' invalidateContentOnDrop='false' getImage='GetIconImage' size='large' />
                                                                         <button id='AboutButton' tag='About'  keytip='A' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                           screentip='About' getSupertip='GetRibbonButtonSuperTipText' onAction='AboutButton_clicked'/>
                                                                </group>
                                                              </tab>
                                                                <tab id='CPTAdminTab' keytip='I' label='WELVANIX Admin' getVisible='GetVisible' insertAfterQ='CPT:CPTTab' tag='CPTAdmin' >
                                                                    <group idQ='CPT:Administration' label='Administration' >
                                                                        <button id='ManageVariables' tag='ManageVariable' keytip='M' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                              screentip='Manage Variables' getSupertip='GetRibbonButtonSuperTipText' onAction='ManageVariables_Clicked' />
                                                                            <button id='ManageVariableSet' tag='ManageVariableSet' keytip='S' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                              screentip='Manage Variables Set' getSupertip='GetRibbonButtonSuperTipText' onAction='ManageVariableSet_Clicked' />                                                                        
                                                                        <button id='ManageWizard' tag='ManageWizard' keytip='S' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                              screentip='Manage Wizard' getSupertip='GetRibbonButtonSuperTipText' onAction='ManageWizard_Clicked' getEnabled='GetRiboonButtonEnable' />  
                                                                        <button id='VariableConfiguration' tag='VariableConfiguration'  keytip='E' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Variable Configuration' getSupertip='GetRibbonButtonSuperTipText' onAction='ExportVariableConfiguration_Clicked'/>
                                                                        <button id='ImportVariableConfiguration' tag='ImportVariableConfiguration'  keytip='E' getImage='GetIconImage' getLabel='GetLabelText' size='large'
                                                                               screentip='Import Variable Configuration' getSupertip='GetRibbonButtonSuperTipText' onAction='ImportVariableConfiguration_Clicked'/>
                                                                    </group>
                                                                    
                                                                </tab>
                                                            </tabs>
                                                          </ribbon>
                                                          <contextMenus>
	                                                        <contextMenu idMso='ContextMenuDropCap'>
		                                                        <button id='DeleteContentControl_1' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_1' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_1' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuEndnote'>
		                                                        <button id='DeleteContentControl_2' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_2' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_2' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuField'>
		                                                        <button id='DeleteContentControl_3' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_3' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_3' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuFieldDisplay'>
		                                                        <button id='DeleteContentControl_4' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_4' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_4' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuFieldDisplayListNumbers'>
		                                                        <button id='DeleteContentControl_5' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_5' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_5' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuFieldForm'>
		                                                        <button id='DeleteContentControl_6' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_6' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_6' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuFootnote'>
		                                                        <button id='DeleteContentControl_7' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_7' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_7' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuFrame'>
		                                                        <button id='DeleteContentControl_8' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_8' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_8' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuHeading'>
		                                                        <button id='DeleteContentControl_9' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_9' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_9' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuHeadingLinked'>
		                                                        <button id='DeleteContentControl_10' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_10' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_10' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuScriptAnchor'>
		                                                        <button id='DeleteContentControl_11' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_11' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_11' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuList'>
		                                                        <button id='DeleteContentControl_12' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_12' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_12' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuInlinePicture'>
		                                                        <button id='DeleteContentControl_13' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_13' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_13' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuTable'>
		                                                        <button id='DeleteContentControl_14' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_14' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
                                                             <dynamicMenu id='AddVariablesCtx_14' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuTableCell'>
		                                                        <button id='DeleteContentControl_15' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_15' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
                                                             <dynamicMenu id='AddVariablesCtx_15' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuHeadingTable'>
		                                                        <button id='DeleteContentControl_16' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_16' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
                                                             <dynamicMenu id='AddVariablesCtx_16' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuListTable'>
		                                                        <button id='DeleteContentControl_17' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_17' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
                                                            <dynamicMenu id='AddVariablesCtx_17' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuPictureTable'>
		                                                        <button id='DeleteContentControl_18' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_18' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_18' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuTextTable'>
		                                                        <button id='DeleteContentControl_19' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_19' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
                                                             <dynamicMenu id='AddVariablesCtx_19' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuTableWhole'>
		                                                        <button id='DeleteContentControl_20' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_20' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
                                                            <dynamicMenu id='AddVariablesCtx_20' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuTableWholeLinked'>
		                                                        <button id='DeleteContentControl_21' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_21' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
                                                            <dynamicMenu id='AddVariablesCtx_21' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuText'>
		                                                        <button id='DeleteContentControl_22' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_22' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
                                                             <dynamicMenu id='AddVariablesCtx_22' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuOfficePreviewHandlerWord'>
		                                                        <button id='DeleteContentControl_23' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_23' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_23' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuTextLinked'>
		                                                        <button id='DeleteContentControl_24' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_24' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_24' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuRichTextFont'>
		                                                        <button id='DeleteContentControl_25' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_25' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_25' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuRichTextFontParagraph'>
		                                                        <button id='DeleteContentControl_26' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_26' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_26' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuSpell'>
		                                                        <button id='DeleteContentControl_27' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_27' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_27' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuGrammar'>
		                                                        <button id='DeleteContentControl_28' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_28' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_28' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuGrammarReading'>
		                                                        <button id='DeleteContentControl_29' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_29' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_29' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuRevision'>
		                                                        <button id='DeleteContentControl_30' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_30' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_30' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuFramesetBorder'>
		                                                        <button id='DeleteContentControl_31' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_31' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_31' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuHyperlink'>
		                                                        <button id='DeleteContentControl_32' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_32' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_32' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuFieldAutoSignatureList'>
		                                                        <button id='DeleteContentControl_33' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_33' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_33' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuFieldAutoTextList'>
		                                                        <button id='DeleteContentControl_34' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_34' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_34' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuNavigationPane'>
		                                                        <button id='DeleteContentControl_35' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_35' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_35' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuDrawnObject'>
		                                                        <button id='DeleteContentControl_36' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_36' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_36' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuCurve'>
		                                                        <button id='DeleteContentControl_37' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_37' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_37' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuCurveNode'>
		                                                        <button id='DeleteContentControl_38' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_38' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_38' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuCurveSegment'>
		                                                        <button id='DeleteContentControl_39' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_39' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_39' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuFloatingPicture'>
		                                                        <button id='DeleteContentControl_40' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_40' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_40' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuCanvasClassic'>
		                                                        <button id='DeleteContentControl_41' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_41' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_41' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuOleObject'>
		                                                        <button id='DeleteContentControl_42' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_42' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_42' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuActiveXControl'>
		                                                        <button id='DeleteContentControl_43' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_43' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_43' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuTextEffect'>
		                                                        <button id='DeleteContentControl_44' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_44' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_44' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuComment'>
		                                                        <button id='DeleteContentControl_45' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_45' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_45' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuOrganizationChart'>
		                                                        <button id='DeleteContentControl_46' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_46' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_46' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuDiagram'>
		                                                        <button id='DeleteContentControl_47' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_47' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_47' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuConnectorClassic'>
		                                                        <button id='DeleteContentControl_48' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_48' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_48' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuAddressBlock'>
		                                                        <button id='DeleteContentControl_49' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_49' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_49' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuGreetingLine'>
		                                                        <button id='DeleteContentControl_50' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_50' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_50' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuInlineActiveXControl'>
		                                                        <button id='DeleteContentControl_51' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_51' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_51' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuDocumentStructureNode'>
		                                                        <button id='DeleteContentControl_52' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_52' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_52' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuXmlError'>
		                                                        <button id='DeleteContentControl_53' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_53' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_53' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuCoAuthoringState'>
		                                                        <button id='DeleteContentControl_54' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_54' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_54' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuInkComment'>
		                                                        <button id='DeleteContentControl_55' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_55' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_55' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuInlineBusinessCard'>
		                                                        <button id='DeleteContentControl_56' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_56' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_56' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuEquation'>
		                                                        <button id='DeleteContentControl_57' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_57' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_57' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuHeaderArea'>
		                                                        <button id='DeleteContentControl_58' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_58' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_58' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuFooterArea'>
		                                                        <button id='DeleteContentControl_59' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_59' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_59' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuReadOnlyMailText'>
		                                                        <button id='DeleteContentControl_60' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_60' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_60' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuReadOnlyMailTable'>
		                                                        <button id='DeleteContentControl_61' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_61' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_61' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuReadOnlyMailTableCell'>
		                                                        <button id='DeleteContentControl_62' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_62' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_62' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuReadOnlyMailListTable'>
		                                                        <button id='DeleteContentControl_63' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_63' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_63' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuReadOnlyMailPictureTable'>
		                                                        <button id='DeleteContentControl_64' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_64' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_64' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuReadOnlyMailTextTable'>
		                                                        <button id='DeleteContentControl_65' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_65' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_65' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuReadOnlyMailTableWhole'>
		                                                        <button id='DeleteContentControl_66' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_66' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_66' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuReadOnlyMailList'>
		                                                        <button id='DeleteContentControl_67' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_67' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_67' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuReadOnlyMailHyperlink'>
		                                                        <button id='DeleteContentControl_68' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_68' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_68' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuLockedReadingMode'>
		                                                        <button id='DeleteContentControl_69' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_69' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_69' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuPageNumberingOptions'>
		                                                        <button id='DeleteContentControl_70' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_70' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_70' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
	                                                        <contextMenu idMso='ContextMenuConflicts'>
		                                                        <button id='DeleteContentControl_71' tag='Delete_Content_Control' insertAfterMso='ContentControlRemove' keytip='D' getImage='GetIconImage' getVisible='GetVisible' getLabel='GetLabelText' onAction='DeleteVariable_Clicked' />
		                                                        <button idMso='ContentControlRemove' getVisible='ContentControlRemove_GetVisible' enabled='true' />
		                                                        <button id='MarkUnmarkAsKey_71' tag='MarkUnmarkAsKey' insertAfterMso='ContentControlRemove' keytip='M' getImage='GetIconImage' getVisible='MarkUnmarkAsKey_GetVisible' getLabel='GetLabelText' onAction='MarkUnmarkAsKey_Clicked' />
	                                                         <dynamicMenu id='AddVariablesCtx_71' tag='AddVariablesCtx' label= 'Add Variable' getImage='GetIconImage'  getContent='OnGetContent' insertBeforeMso='ContentControlRemove'/></contextMenu>
                                                         </contextMenus>
                                                        </customUI>";

        /// <summary>
        /// These upper-case strings are keys, not display text; a key matches only when every
        /// character and its case are the same.
        /// </summary>
        public const string Ms_KEY_CPT_FAQ_URL                      = "CPT_FAQ_URL";
        /// <summary>
        /// Key string with the same "CPT_" prefix and "_URL" ending as Ms_KEY_CPT_FAQ_URL.
        /// </summary>
        public const string Ms_KEY_CPT_TEMPLATES_URL                = "CPT_TEMPLATES_URL";
        /// <summary>
        /// Key string ending in "_FOLDER_NAME"; it shares its first two words with
        /// Ms_KEY_CPT_TEMPLATES_URL but not the plural s.
        /// </summary>
        public const string Ms_KEY_CPT_TEMPLATE_FOLDER_NAME         = "CPT_TEMPLATE_FOLDER_NAME";
        public const string Ms_KEY_SHOW_DELETE_CONFIRMATION         = "SHOW_DE’LETE_CONFIRMATION";
        /// <summary>
        /// Key string; it differs from Ms_KEY_BODY_SECTION_TABLE_TITLE only in its first word.
        /// </summary>
        public const string Ms_KEY_SYNOPSIS_SECTION_TABLE_TITLE     = "SYNOPSIS_SECTION_TABLE_TITLE";
        /// <summary>
        /// Key string differing from Ms_KEY_SYNOPSIS_SECTION_TABLE_TITLE only in its first word.
        /// </summary>
        public const string Ms_KEY_BODY_SECTION_TABLE_TITLE         = "BODY_SECTION_TABLE_TITLE";
        /// <summary>
        /// A one-letter string "K", the same letter as the char MchMARKED_AS_KEY; "K" ==
        /// MchMARKED_AS_KEY.ToString() is true, but a string and a char do not compare equal with
        /// == directly.
        /// </summary>
        public const string Ms_KEY_INSTANCE_FOR_TABLE               = "K";

        /// <summary>
        /// regedit of personal templates
        /// </summary>  
        public const string Ms_REG_KEY_PERSONAL_TEMPLATES           = @"Software\Microsoft\Office\{0}\Word\Options";

        /// <summary>
        /// filter'S extended form in search folder
        /// </summary>  
        public const string Ms_TEMPLATE_FILE_FILTERS                = @"\.dotx$;\.dotm$";

        /// <summary>
        /// regedit's variable personal templates
        /// </summary>  
        public const string Ms_PERSONAL_TEMPLATES                   = @"PersonalTemplates";

        /// <summary>
        /// Key string; its value contains "CPT_EXAMPLE", an upper-case form of Ms_CPT_Example's
        /// value "CPT_Example", and the two do not match under case-sensitive comparison.
        /// </summary>
        public const string Ms_KEY_EXAMPLE_TEXT_STYLE_NAME          = @"CPT_EXAMPLE_TEXT_STYLE_NAME";
        /// <summary>
        /// Uses an underscore and a plural, so "DocumentType" or "Document_Type" do not match it.
        /// </summary>
        public const string Ms_DOCUMENT_TYPE                        = @"Document_Types";
        /// <summary>
        /// A default value for the document type property; it is distinct from
        /// Ms_DOCUMENT_TYPE_FOR_DCOUMENT_CONVERSION, so the default never equals the conversion
        /// value.
        /// </summary>
        public const string Ms_DOCUMENT_TYPE_PROPERTY_NAME_DEFAULT_VALUE = "WELVANIX";
        /// <summary>
        /// A fixed document type value for conversion, written in capitals and matched exactly.
        /// </summary>
        public const string Ms_DOCUMENT_TYPE_FOR_DCOUMENT_CONVERSION = @"CSR";
        /// <summary>
        /// Same value as MsSTYLE_NORMAL, Word's built-in default paragraph style.
        /// </summary>
        public const string Ms_PLAIN_TEXT_STYLE_NAME                = @"Normal";

        /// <summary>
        /// Gets received invalid characters stored in globals while ending thisaddin
        /// </summary>  
        public const string Ms_INVALID_XML_CHARACHTERS              = "";

        /// <summary>Constant string for custom XML part name</summary>   
        public const string Ms_CUSTOM_XML_PART_NAME_ATTRIBUTE       = @"Name";

        /// <summary>Format of a custom XML node holding CDATA</summary>   
        public const string Ms_FORMAT_CUSTOM_XML_NODE_WITH_CDATA    = @"<{0} xmlns='{2}'><![CDATA[{1}]]></{0}>";

        /// <summary>
        /// received content control node of XML
        /// </summary>  
        public const string MsCONTENT_CONTROL_REFERENCE_NODE_NAME   = @"ContentControlReference";

        /// <summary>
        /// received variable set node of XML
        /// </summary> 
        public const string MsVARIABLESET_NODE_NAME                 = @"VariableSet";

        /// <summary>
        /// received wizard node of XML
        /// </summary> 
        public const string MsManageWizard_NODE_NAME                = @"Wizard";

        /// <summary>
        /// received variable node of XML
        /// </summary> 
        public const string MsVARIABLE_NODE_NAME                    = @"Variable";

        /// <summary>
        /// received variable child node of XML
        /// </summary>  
        public const string MsVARIABLE_CHILD_NODE_NAME              = @"Mapping";



        /// <summary>
        /// Format of Tool tool
        /// </summary> 
        public const string MS_FORMAT_TOOLTIP                       = "Name: {0}\nNamespace: {1}\n{2} {3}";

        /// <summary>
        /// key of  xml node
        /// </summary>   
        public const string Ms_CUSTOM_XML_NODE_ATTRIBUTE_KEY        = @"Key";

        /// <summary>
        /// Gets the format for content control title.
        /// </summary>  
        public const string Ms_ALLOW_MULTIPLE_CONTENT_CONTROL_TITLE_FORMAT  = "{0}[{1}]";

        /// <summary>
        /// Gets the format for displaying name of content control for linked variables.
        /// </summary>   
        public const string Ms_LINKED_CONTENT_CONTROL_TITLE_FORMAT          = "{0}[{1}:{2}]";

        /// <summary>
        /// Gets the max length for variable names.
        /// </summary>   
        public const int Mi_VARIABLE_NAME_MAX_LENGTH                        = 64;

        /// <summary>
        /// Gets the max length for  variables that allow multiple.
        /// </summary>   
        public const int Mi_ALLOW_MULTIPLE_VARIABLE_NAME_MAX_LENGTH         = 56;

        /// <summary>
        /// Gets the max length for linked variables.
        /// </summary>   
        public const int Mi_LINEKD_VARIABLE_NAME_MAX_LENGTH                 = 56;

        /// <summary>
        /// Gets marked as key char.
        /// </summary>   
        public const char MchMARKED_AS_KEY                                  = 'K';       

        /// <summary>
        /// Gets the format for linked control title index starts with.
        /// </summary>   
        public const string MsFORMAT_LINKED_CONTROL_TITLE_INDEX_STARTS_WITH = "{0}[{1}:";

        /// <summary>Constant string VariableXMLVersion variable name</summary>   
        public const string Ms_ATTRIBUTE_VARIABLES_XML_VERSION      = @"Version";

        /// <summary>Constant string VariableXMLVersion variable name</summary>   
        public const string Ms_KEY_VARIABLES_XML_VERSION            = @"VARIABLES_XML_VERSION";

        /// <summary>
        /// Gets the table detecion add row.
        /// </summary>   
        public const string Ms_DETECT_TABLE_VALUE_ADD_ROW           = "Add Row";

        /// <summary>
        /// Gets the table detecion add column.
        /// </summary>   
        public const string Ms_DETECT_TABLE_VALUE_ADD_COLUMN        = "Add Column";

        /// <summary>
        /// Gets the table detecion not applicable.
        /// </summary>   
        public const string Ms_DETECT_TABLE_VALUE_NOT_APPLICABLE    = "Not Applicable";

        /// <summary>
        /// Gets the table detecion same row as parent.
        /// </summary>   
        public const string Ms_DETECT_TABLE_VALUE_SAME_ROW_AS_PARENT            = "Same row as parent";
        
        /// <summary>
        /// Gets the value to be removed temporary. Usefull while adding CC or syncing CC.
        /// </summary>   
        public const string Ms_Temporary_Para_Text_Remove                       = "tEXt tO bE Removed";

        /// <summary>
        /// Gets the namespace.
        /// </summary>   
        public const string Ms_WORDPROCESSINGML_NAMESPACE                       = @"http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        /// <summary>
        /// Gets the objectives secondary.
        /// </summary>   
        public const string Ms_VARIABLE_NAME_OBJECTIVES_SECONDARY               = "CPT:ObjectivesSecondary";
        /// <summary>
        /// Gets the header row of the secondary objectives table.
        /// </summary>   
        public const string Ms_SYNOPSIS_TABLE_SECONDARY_OBJECTIVES_HEADER_ROW   = @"[Key] Secondary::Secondary";

        #region Sharepoint metadata

        /// <summary>
        /// Gets the attribute for indicating datatype sharepoint.
        /// </summary>   
        public const string Ms_VARIABLE_DATATYPE_SHAREPOINT                     = @"Variable_DataType_SharePoint";

        /// <summary>
        /// Gets the datatype sharepoint.
        /// </summary>   
        public const string Variable_DataType_SharePoint                        = @"SharePoint";

        /// <summary>
        /// Gets the format for displaying messages mapping metadata values.
        /// </summary>   
        public const string Ms_Metadata_Not_Avaliable                           = "{0} is not available in metadata.";

        /// <summary>
        /// Gets the namespace for metadata.
        /// </summary>   
        public const string MsNamespace_Metadata                                = @"http://schemas.microsoft.com/office/2006/metadata/properties";
        #endregion

        /// <summary>
        /// Ms_IMPORT_EXPORT_PROFILE_PARAGRAPH_ENDING attribute.
        /// </summary>   
        public const string Ms_IMPORT_EXPORT_PROFILE_PARAGRAPH_ENDING           = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -";

        /// <summary>
        /// Ms_EXPORT_PROFILE_REPEATINGSECTIONNAME attribute.
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_REPEATINGSECTIONNAME              = @"RepeatingSectionName";

        /// <summary>
        /// Ms_EXPORT_PROFILE_GROUPNAME attribute.
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_GROUPNAME                         = @"GroupName";


        #region Export profile

        /// <summary>
        /// Ms_EXPORT_PROFILE_CPT_VALUE attribute.
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_CPT_VALUE                         = @"{CPT:Value}";

        /// <summary>
        /// Ms_EXPORT_PROFILE_DOCPROPERTY attribute.
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_DOCPROPERTY                       = @"{DocProperty:";

        /// <summary>
        /// Gets the variable attribute name.
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_ATTRIBUTE_VARIABLE                = @"Variable";

        /// <summary>
        /// Gets the variable attribute name [non singular case].
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_ATTRIBUTE_VARIABLES               = @"Variables";

        /// <summary>
        /// Gets the format attribute name.
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_ATTRIBUTE_FORMAT                  = @"Format";

        /// <summary>
        /// Gets the date attribute name.
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_ATTRIBUTE_DATE                    = @"Date";

        /// <summary>
        /// Gets the related variable element name 
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_ELEMENT_RELATEDVARIABLE           = @"RelatedVariable";

        /// <summary>
        /// Gets the New element name 
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_ELEMENT_NEW                       = @"New";

        /// <summary>
        /// Gets the User type string for profiles.
        /// </summary>   
        public const string Ms_CPT_PROFILE_USER_PROFILE_TYPE                    = @"User";

        /// <summary>
        /// Gets the System type string for profiles.
        /// </summary>    
        public const string Ms_CPT_PROFILE_SYSTEM_PROFILE_TYPE                  = @"System";

        /// <summary>
        /// Gets the variable sheet element name 
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_EXCEL_WORKSHEET_VARIABLES         = @"Variables";

        /// <summary>
        /// Gets the content sheet element name 
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_EXCEL_WORKSHEET_CONTENT           = @"Content";

        /// <summary>
        /// Gets Content node
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_XML_CONTENT_NODE_CONTENT           = @"Content";

        /// <summary>
        /// Gets Section node
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_XML_CONTENT_NODE_SECTION           = @"Section";

        /// <summary>
        /// Gets Section node Number attribute
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_XML_CONTENT_ATTRIBUTE_NUMBER       = @"Number";

        /// <summary>
        /// Gets Section node Title attribute
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_XML_CONTENT_ATTRIBUTE_TITLE       = @"Title";

        /// <summary>
        /// Gets Repeat node
        /// </summary>   
        public const string Ms_EXPORT_PROFILE_ELEMENT_REPEAT           = @"RepeatParent";
        #endregion

        #region Settings

        /// <summary>Constant string Convert and remove text action will take user to next occurance .</summary>   
        public const string MsSETTINGS_KEY_CONVERT_REMOVE_MOVE_NEXT             = @"CONVERT_REMOVE_MOVE_NEXT";

        /// <summary>Constant string Show Admin Tab for contents</summary>   
        public const string MsSETTINGS_KEY_SHOW_ADMIN_TAB                       = @"SHOW_ADMIN_TAB";

        /// <summary>Constant string copy pasted objects for sync to be used .</summary>   
        public const string MsSETTINGS_KEY_COPY_PASTE_FOR_SYNC                  = @"COPY_PASTE_FOR_SYNC";

        /// <summary>Constant string remote add in variables to be used</summary>   
        public const string MsSETTINGS_KEY_LMA_REMOTEADDIN_VARIABLES            = @"LMA_REMOTEADDIN_VARIABLES";
        #endregion

        #region Styles

        /// <summary>
        /// The value of  list number style
        /// </summary>     
        public const string Ms_List_Number_Style                                = "List Number";

        /// <summary>
        /// The value of  list number style of welvanix in 2013
        /// </summary> 
        public const string Ms_CPT_List_Number_Style                            = "CPT_List Number";

        /// <summary>
        /// The value of  list alpha style
        /// </summary> 
        public const string Ms_List_Alpha_Style                                 = "list:alpha";

        /// <summary>
        /// The value of  list paragraph style
        /// </summary> 
        public const string Ms_List_Paragraph_Style                             = "List Paragraph";

        /// <summary>
        /// default value of a space list alpha style 
        /// </summary> 
        public const string Ms_List_Alpha_Style_Space                           = "     ";

        /// <summary>
        /// default value of a dot and space 
        /// </summary> 
        public const string Ms_Dot_Space                                        = ". ";

        /// <summary>
        /// default value of a list bullet style space hypen and space 
        /// </summary> 
        public const string Ms_Space_With_Hypen                                 = "     - ";

        /// <summary>
        /// default value of three spaces 
        /// </summary> 
        public const string Ms_Default_Space                                    = "   ";

        /// <summary>
        /// declaration for EOL character in formatted xml.
        /// </summary>  
        public const string Ms_Carriage_Return                                  = @"&#xd;";
        #endregion

        #region Common

        /// <summary>
        /// Gets the attribute formatting.
        /// </summary>   
        public const string Ms_Formatting_Attribute                             = "Formatting";

        #endregion

        #region ByGender

        /// <summary>
        /// Gets the variable CPT:HealthyVolunteer.
        /// </summary>   
        public const string Ms_Variable_HealthyVolunteer                        = "CPT:HealthyVolunteer";

        /// <summary>
        /// Gets the value Yes.
        /// </summary>   
        public const string Ms_Yes_Value                                        = "Yes";

        /// <summary>
        /// Gets the variable CPT:Sexofparticipants.
        /// </summary>   
        public const string Ms_Variable_Sexofparticipants                       = "CPT:Sexofparticipants";

        /// <summary>
        /// Gets the value All.
        /// </summary>   
        public const string Ms_All_Value                                        = "All";

        /// <summary>
        /// Gets the value gender.
        /// </summary>   
        public const string Ms_Element_Gender                                   = "gender";
        /// <summary>
        /// Gets the mapping value gender_based.
        /// </summary>   
        public const string Ms_Element_Gender_Based                             = "gender_based";
        /// <summary>
        /// Gets the text Male or Female.
        /// </summary>   
        public const string Ms_Male_Female                                      = "Male or Female";
        #endregion

        #region List Style


        /// <summary>
        /// Gets the list bullet style name.
        /// </summary>
        public const string Ms_List_Bullet                                       = "CPT_List Bullet";        


        /// <summary>
        /// Gets CPT:Varible delimeter
        /// </summary>
        public const string Ms_Bullet                                           = ".";
        #endregion

        /// <summary>
        /// Gets the default to be used for Remote add-in.
        /// </summary>    
        public const string Ms_REMOTE_ADDIN_DEFAULT_VALUE                                      = "Custom";

        /// <summary>
        /// Tag for next instance of variable
        /// </summary>    
        public const string Ms_TAG_NEXT_VAR_INSTANCE                            = "NextVariableInstance";

        /// <summary>
        /// Tag of the readability statistic button.
        /// </summary> 
        public const string Ms_TAG_Readability_Statistic                        = @"ReadabilityStatistic";

        /// <summary>
        /// Heading style name prefix
        /// </summary>  
        public const string Ms_Heading_Style_Name                               = "Heading ";

        /// <summary>
        /// Gets the format for placing plain text in appended text content control.
        /// </summary>      
        public const string Ms_PlainTextCC_Not_Allow_Carriage                   = "{0}" + " <Start Appended Content> " + "{1}" + " <End Appended Content>";
        /// <summary>
        /// Character 11, written "\x000B" (vertical tab), is the character Word uses for a manual
        /// line break, so here the markers sit on their own lines instead of inline as in
        /// Ms_PlainTextCC_Not_Allow_Carriage. With "Old" and "New" it yields "Old", break, "
        /// &lt;Start Appended Content&gt;", break, " New", break, " &lt;End Appended Content&gt;".
        /// Because every part is a literal, the compiler folds the whole sum into one constant.
        /// Each marker here carries a leading space, so a search for Ms_Start_Appended_Content
        /// still finds it as a substring.
        /// </summary>
        public const string Ms_PlainTextCC_Allow_Carriage                       = "{0}" + "\x000B" + " <Start Appended Content>" + "\x000B" + " {1}" + "\x000B" + " <End Appended Content>";

        /// <summary>
        /// Gets the format for character style
        /// </summary>   
        public const string Ms_Character_Attribute                              = "Character";

        /// <summary>
        /// Gets the value for start appended content
        /// </summary>   
        public const string Ms_Start_Appended_Content                           = "<Start Appended Content>";

        /// <summary>
        /// Gets the value for end appended content
        /// </summary>   
        public const string Ms_End_Appended_Content                             = "<End Appended Content>";

        /// <summary>
        /// Gets the format for example styles of content control.
        /// </summary>   
        public const string Ms_CPT_Example                                      = "CPT_Example";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddinStartup                                     = "ThisAddIn_Startup";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ContentControlRemove                             = "ContentControlRemove";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddVariableDynamicMenu                           = "AddVariableDynamicMenu";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Application_DocumentChange                       = "Application_DocumentChange";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Application_DocumentOpen                         = "Application_DocumentOpen";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Path                                             = "Path";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DocExtension                                     = ".doc";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DropDownVariables                                = "DropDownVariables";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_RichTextContentControl_Exiting                   = "RichTextContentControl_Exiting";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_SynchronizeContentOfPlainTextControl             = "SynchronizeContentOfPlainTextControl";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ComboBoxContentControl_Exiting                   = "ComboBoxContentControl_Exiting";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_PictureContentControl_Exiting                    = "PictureContentControl_Exiting";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DatePickerContentControl_Exiting                 = "DatePickerContentControl_Exiting";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DropDownListContentControl_Exiting               = "DropDownListContentControl_Exiting";
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_CheckBoxContentControl_Exiting                   = "CheckBoxContentControl_Exiting";

        /// <summary>
        /// Gets the Mobjdocument's content control add event string.
        /// </summary>   
        public const string Ms_PobjDocument_ContentControlAfterAdd              = "PobjDocument_ContentControlAfterAdd";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_SynchronizeContentOfRichTextContentControl       = "SynchronizeContentOfRichTextContentControl";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_SyncContentUsingCopyPaste                        = "SyncContentUsingCopyPaste";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_SynchronizeContent                               = "SynchronizeContent";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DeleteVariable_Clicked                           = "DeleteVariable_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_VariableName                                     = "VariableName";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_UpdateContentControlsTitles                      = "UpdateContentControlsTitles";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ShowImportDataDialog                             = "ShowImportDataDialog";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ResetContentControlsLockForDeletion             = "ResetContentControlsLockForDeletion";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ManageWizard                                     = "frmManageWizard_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_SelectVariables                                  = "Select Variables";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Save_Click                                       = "btnSave_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddWizardDynamicMenu                             = "AddWizardDynamicMenu";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Exit_Click                                       = "btnExit_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_RegexInputString                                 = "^[a-zA-Z0-9 ]*$";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ValidateString                                   = "^[a-zA-Z0-9 ]*$";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddNewLinkClicked                                = "lnkAddNew_LinkClicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DataGrid_Variables_MouseDown                     = "dgvVariables_MouseDown";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DataGrid_ManageWizard_KeyDown                    = "dgvManageWizard_KeyDown";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DataGrid_Variables_MouseDoubleClick              = "dgvVariables_MouseDoubleClick";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ManageWizard_Edit_Click                          = "tsmiEdit_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ManageWizard_Delete_Click                        = "tsmiDelete_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ManageWizard_MarkAsActive_Click                  = "tsmiMarkAsActive_Click";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ManageWizard_MarkAsInactive_Click                = "tsmiMarkAsInactive_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Close                                            = "btnClose_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Wizard_Load                                      = "frmWizard_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DataGrid_LibraryItems_MouseMove                  = "dgvLibraryItems_MouseMove";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DataGrid_User_Selection                          = "UserSelection";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TreeView_UserSelections_MouseMove                = "trvUserSelections_MouseMove";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TreeView_UserSelections_MouseDown                = "trvUserSelections_MouseDown";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TreeView_PreviewMouseRightButtonDown             = "trvUserSelections_PreviewMouseRightButtonDown";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Checkbox_Checked                                 = "cbCheckbox_Checked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Checkbox_Unchecked                               = "cbCheckbox_Unchecked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Menu_AddNew_Click                                = "MenuAddNew_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Cancel                                           = "Cancel";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_BackgroundWorker_DoWork                          = "MobjBackgroundWorker_DoWork";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Text_Parent_Result                               = "txtParentResult";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Text_Linked_Result                               = "txtLinkedResult";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Text_Document_Update_Result                      = "txtDocumentUpdateResult";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_BackgroundWorker_ProgressChanged                 = "MobjBackgroundWorker_ProgressChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_MobjBackgroundWorker_RunWorkerCompleted          = "MobjBackgroundWorker_RunWorkerCompleted";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Table                                            = "Table";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Formattted_xml                                   = "Formatted.xml";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Add_UserSelection_In_Document                    = "AddUserSelectionInDocument";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Menu_AddItem_Click                               = "mnuAddItem_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Table_Main                                       = "tblMain";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_WithLinked                                       = "WithLinked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_NoLinked                                         = "NoLinked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_WithChildren                                     = "WithChildren";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_NoChildren                                       = "NoChildren";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_CPT_Instructional                                = "CPT_Instructional";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TreeView_UserSelections_DragOver                 = "trvUserSelections_DragOver";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ItemsHost                                        = "ItemsHost";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AboutButton_Clicked                              = "AboutButton_clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_OnGetUsefulLinks                                 = "OnGetUsefulLinks";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Key                                              = "Key";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_MarkUnmarkAsKey                                  = "MarkUnmarkAsKey_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetIconImage                                     = "GetIconImage";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Remove                                           = "Remove";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Convert                                          = "Convert";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Next_Btn                                         = "btnNext";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Previous_Btn                                     = "btnPrevious";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetLabelText                                     = "GetLabelText";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetRibbonButtonSuperTipText                      = "GetRibbonButtonSuperTipText";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddNew                                           = "AddNew";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetMenuIcon                                      = "GetMenuIcon";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetScreenTipForVariable                          = "GetScreenTipForVariable";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetSuperTip                                      = "GetSuperTip";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetScreenTipForVariableSet                       = "GetScreenTipForVariableSet";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetSupertipTipForVariableSet                     = "GetSupertipTipForVariableSet";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetScreenTipForWizard                            = "GetScreenTipForWizard";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetSupertipTipForWizard                          = "GetSupertipTipForWizard";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_OnGetContentForWizard                            = "OnGetContentForWizard";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_RemoveImportIndicators_Clicked                   = "RemoveImportIndicators_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddVariableSet                                   = "AddVariableSet";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DocumentUpdate_Clicked                           = "DocumentUpdate_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ManageVariableSet_Clicked                        = "ManageVariableSet_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_OnGetContent                                     = "OnGetContent";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddVariableSetDynamicMenu                        = "AddVariableSetDynamicMenu";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_OnGetContentForVariableSet                       = "OnGetContentForVariableSet";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetSubContent                                    = "GetSubContent";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetFirstLevelLinkedMenuOneToOne                  = "GetFirstLevelLinkedMenuOneToOne";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_SubmenuSeprator                                  = "SubmenuSeprator";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetFirstLevelLinkedMenuOneToMany                 = "GetFirstLevelLinkedMenuOneToMany";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Empty                                            = "Empty";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetFirstLevelLinkedMenu                          = "GetFirstLevelLinkedMenu";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetSecondLevelLinkedMenu                         = "GetSecondLevelLinkedMenu";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddNodeAndContentControl                         = "AddNodeAndContentControl";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddNodeAndCCForFirstLevelLinkedMenu              = "AddNodeAndContentControlForFirstLevelLinkedMenu";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddNodeAndCCForSecondLevelLinkedMenu             = "AddNodeAndContentControlForSecondLevelLinkedMenu";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddCCForRepeatableNode                           = "AddContentControlForRepeatableNode";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddCCOfBaseType                                  = "AddContentControlOfBaseType";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddCC                                            = "AddContentControl";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ManageVariables_Clicked                          = "ManageVariables_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ExportData_Clicked                               = "ExportData_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Explorer_Process                                 = "explorer.exe";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ImportVariableConfiguration_Clicked              = "ImportVariableConfiguration_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ImportData_Clicked                               = "ImportData_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DocumentConversion_Clicked                       = "DocumentConversion_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Convert_Clicked                                  = "Convert_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Remove_Example_Text                              = "Remove Example Text";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Convert_Example_Text_to_Plain_Text               = "Convert Example Text to Plain Text";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ConvertRemoveText                                = "ConvertRemoveText";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Remove_All_Example_Text                          = "Remove All Example Text";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Convert_All_Example_Text_to_Plain_Text           = "Convert All Example Text to Plain Text";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ConvertRemoveAllText                             = "ConvertRemoveAllText";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Remove_Clicked                                   = "Remove_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_NextPrevious_Clicked                             = "NextPrevious_Clicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_CPTTab                                           = "CPTTab";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_NextVariableInstance_Click                       = "NextVariableInstance_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Panel_Title_MouseMove                            = "pnlTitle_MouseMove";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_PNB_Exit_Click                                   = "pbnExit_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ICM_Project                                      = "PriteZo.WELVANIX.ICM";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_About_Load                                       = "About_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Info_LinkClicked                                 = "lblDbgInfo_LinkClicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_OnPaintBackground                                = "OnPaintBackground";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ExpandCollapse_CheckedChanged                    = "cbExpandCollapse_CheckedChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_cbAdvancedSettings_CheckedChanged                = "cbAdvancedSettings_CheckedChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Dotm_Extension                                   = ".dotm";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Dotx_Extension                                   = ".dotx";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Zip                                              = ".zip";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_btnGetTemplates_Click                            = "btnGetTemplates_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_CPTAdminTab                                      = "CPTAdminTab";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Text_FileURL_Leave                               = "txtFileURL_Leave";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_GetTemplatesPath                                 = "GetTemplatesPath";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Back_Btn_Click                                   = "btnBack_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Next_Btn_Click                                   = "btnNext_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_SetValueToElement                                = "SetValueToElement";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_CheckBox_DataType_SelectedIndexChanged           = "cbDataType_SelectedIndexChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_Name_Leave                               = "txtName_Leave";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_DisplayName_Leave                        = "txtDisplayName_Leave";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_CheckBox_AllowMultiple_CheckedChanged            = "cbAllowMultiple_CheckedChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_CheckBox_Linked_CheckedChanged                   = "cbLinked_CheckedChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_LinkedVariables_SelectedIndexChanged             = "cbLinkedVariables_SelectedIndexChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_VariableProperties_ItemCheck                     = "clbVariableProperties_ItemCheck";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Browse_Click                                     = "btnBrowse_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DeleteExistingControlsOnLinkedChange             = "DeleteExistingControlsOnLinkedChange";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_UpdateExistingCCs                                = "UpdateExistingContentControls";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Variable_DataType_Choice                         = "Choice";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DateTime                                         = "DateTime";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Boolean                                          = "Boolean";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Note                                             = "Note";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_UpdateChoiceCCType                               = "UpdateChoiceContentControlType";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_UpdateChoicesCCChoices                           = "UpdateChoicesContentControlsChoices";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddVariable_Load                                 = "frmAddVariable_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ResetVisiblityOfFields                           = "ResetVisiblityOfFields";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_CheckBox_SPMetadata_SelectedIndexChanged         = "cbSPMetadata_SelectedIndexChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddVariableInUserImportProfile_Load              = "frmAddVariableInUserImportProfile_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_SortedTargetVariables                            = "SortedTargetVariables";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DisplayNameWithVariableName                      = "DisplayNameWithVariableName";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_LoadSourceDocumentVariables                      = "LoadSourceDocumentVariables";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_NodeName_Leave                           = "txtNodeName_Leave";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_XPath_Leave                              = "txtXPath_Leave";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_XPath_Enter                              = "txtXPath_Enter";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TreeView_XMLPreview_ItemDrag                     = "tvXMLPreview_ItemDrag";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_XPath_DragEnter                          = "txtXPath_DragEnter";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_Path_DragDrop                            = "txtXPath_DragDrop";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_NodeName_DragEnter                       = "txtNodeName_DragEnter";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_NodeName_DragDrop                        = "txtNodeName_DragDrop";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_RelatedSectionName_DragDrop              = "txtRelatedSectionName_DragDrop";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_RelatedSectionName_DragEnter             = "txtRelatedSectionName_DragEnter";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TextBox_RelatedSectionName_Leave                 = "txtRelatedSectionName_Leave";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_CheckBox_Schema_SelectedIndexChanged             = "cbSchema_SelectedIndexChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_CheckBox_Schema_MouseHover                       = "cbSchema_MouseHover";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Expand_Link_Clicked                              = "llbExpand_LinkClicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Collapse_Link_Clicked                            = "llbCollapse_LinkClicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ClinicalStudy                                    = "ClinicalStudy";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Protocol                                         = "Protocol";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DeleteVariable_Load                              = "frmDeleteVariable_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Btn_Submit_Click                                 = "btnSubmit_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DocumentConversion_Load                          = "frmDocumentConversion_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Btn_Delete_Click                                 = "btnDelete_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_TreeView_Content_AfterCheck                      = "tvContent_AfterCheck";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Panel_Sections_VisibleChanged                    = "pnlSections_VisibleChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Panel_Confirmation_VisibleChanged                = "pnlConfirmation_VisibleChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Panel_Result_VisibleChanged                      = "pnlResult_VisibleChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_OutlineLevel                                     = "wdOutlineLevel";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_AddUpdateRemoveConvertProfile                    = "AddUpdateRemoveConvertProfile";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_UpdateTableOfContentAndFigure                    = "UpdateTableOfContentAndFigure";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ExportData_Load                                  = "frmExportData_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_Export_Click                                     = "btnExport_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_Btn_LocationToSave_Click                         = "btnLocationToSave_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Btn_XSLTFile_Click                               = "btnXSLTFile_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_DateFormat                                       = "ddmmyyyy_hhmmss";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_Text_File_Extension                              = ".txt";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_GetBase64StringFromImage                         = "GetBase64StringFromImage";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>   
        public const string Ms_ExportProfiles_Load                              = "frmExportProfiles_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_Template                                         = "{0}.Template.xml";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_Panel_VariableAndContent_VisibleChanged          = "pnlVariableAndContent_VisibleChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_ImportData_Load                                  = "frmImportData_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_Btn_Import_Click                                 = "btnImport_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_Btn_ImportXML_Click                              = "btnImportXML_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_CheckBox_ImportInDocument_CheckedChanged         = "cbxImportInDocument_CheckedChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_ImportProfiles_Load                              = "frmImportProfiles_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_Navigation_LinkClicked                           = "lnkNavigation_LinkClicked";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_CheckBox_Profiles_SelectedIndexChanged           = "cbProfiles_SelectedIndexChanged";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_CheckBox_ShowDetails_CheckedChanged              = "cbShowDetails_CheckedChanged";

        /// <summary>
        /// Gets the format for the import duration message.
        /// </summary> 
        public const string Ms_Import_Process_Completed                        = "Import Process completed in {0}h:{1}m:{2}s ";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_DataGrid_Variables_KeyPress                      = "dgvVariables_KeyPress";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_AppendAllSelectedItems_Click                     = "tsmiAppendAllSelectedItems_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_ReplaceAllSelectedItems_Click                    = "tsmiReplaceAllSelectedItems_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_AppendAll_Click                                  = "tsmiAppendAll_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_ReplaceAll_Click                                 = "tsmiReplaceAll_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_Up_Click                                         = "tsmiUp_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_DataGrid_Variables_Editing                       = "dgvVariables_EditingControlShowing";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const string Ms_ComboBox_SelectionChangeCommitted                = "MobjComboBox_SelectionChangeCommitted";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_DataGrid_Variables_CellEnter                     = "dgvVariables_CellEnter";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_ManageVariables_Load                             = "frmManageVariables_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary> 
        public const string Ms_AddNew_Click                                     = "tsmiAddNew_Click";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const string Ms_ManageVariablesSet_Load                          = "frmManageVariablesSet_Load";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const string Ms_DataGrid_VariableSet_KeyDown                     = "dgvVariableSet_KeyDown";

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const string Ms_VariableSet_Load                                 = "frmVariableSet_Load";
        #endregion

        #endregion

        #region Class

        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_RTF                                     = "Rtf";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_UnicodeText 								= "UnicodeText";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_CommaSeparatedValue 						= "CommaSeparatedValue";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_Html 									= "Html";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_InternalName 							= "internalName";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_Dropdown 								= "Dropdown";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_Format 									= "format";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_Value 									= "value";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_SyncContentUsingFormatText 				= "SyncContentUsingFormatText";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_SynchCCUsingFormattedText 				= "SychContentControlUsingFormattedText";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_Method_Not_Implemented 					= "Method not implemented";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_Null_Collection 							= "The item added to the collection cannot be null.";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_UnModified_Collection 					= "The collection cannot be modified by the user.";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_Not_Implemented_Method_Operation 			= "The method or operation is not implemented.";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_UnMarked_Node 							= "This node cannot be un-marked as parent node is marked as key.Please un-mark the parent node and try again.";
        
        /// <summary>
        /// Gets field holidng variable name.
        /// </summary>
        public const   string 	Ms_Unable_to_Remove_Example_Text 			= "Unable to Remove Example Text but successfully cleared formatting."; 

        #endregion

        /// <summary>
        /// Three entries in this order: choice, image, date, each the value of the matching
        /// Ms_VARIABLE_DATATYPE_ constant, so Array.IndexOf with Ms_VARIABLE_DATATYPE_DATE returns
        /// 2 and with the text type returns -1. The array reference is fixed but its elements are
        /// shared by every caller.
        /// </summary>
        public static readonly string[] Ms_DATA_TYPES = new string[] { Ms_VARIABLE_DATATYPE_CHOICE, Ms_VARIABLE_DATATYPE_IMAGE, Ms_VARIABLE_DATATYPE_DATE };

        /// <summary>
        /// Maps five data-type keys (text, rich text, date, choice, image) to display texts read
        /// from the resource class when the type's static fields are first initialised. The values
        /// are captured once, under the culture in effect at that moment, and do not follow later
        /// culture changes. Any other key, such as MS_VARIABLE_DATATYPE_CHECKBOX, is absent, so the
        /// indexer throws KeyNotFoundException and TryGetValue returns false. A duplicate key here,
        /// or an exception from a resource read, would make the type's initialisation fail, and
        /// every later read of its static fields would throw TypeInitializationException.
        /// </summary>
        public static readonly Dictionary<string, string> MobjVariableDataTypes = new Dictionary<string, string>()
        {
          {Ms_VARIABLE_DATATYPE_TEXT, Resources.Variable_DataType_Text},
          {Ms_VARIABLE_DATATYPE_RICHTEXT, Resources.Variable_DataType_RichText},
          {Ms_VARIABLE_DATATYPE_DATE, Resources.Variable_DataType_Date},
          {Ms_VARIABLE_DATATYPE_CHOICE, Resources.Variable_DataType_Choice},
          {Ms_VARIABLE_DATATYPE_IMAGE, Resources.Variable_DataType_Image}
        };

        /// <summary>
        /// Message with no placeholders, shown as it stands.
        /// </summary>
        public const string Ms_Source_Data_Unavailable = "No Source Data available";
        /// <summary>
        /// Message with no placeholders; it refers the user to the logs without naming a path, so
        /// the log location has to come from elsewhere, such as MsCPT_SCM_ICM_LOG_PATH.
        /// </summary>
        public const string Ms_Template_Upgrade_Failed = "Failed to upgrade template. Please check logs for more details.";
        /// <summary>
        /// Contains parentheses but no braces, so passing it through string.Format leaves it
        /// unchanged.
        /// </summary>
        public const string Ms_Linked_variables_From_Document = "Linked variables(Get data from Document)";

        #region Constants

        /// <summary>
        /// Tooltip text with no placeholders; it speaks of several add-ins, in the plural.
        /// </summary>
        public const string Ms_LogFileBtn_Tooltip = "Open the folder containing the log files for each selected add-in.";

        /// <summary>
        /// Tooltip text with no placeholders; it refers to a File URL entered elsewhere, and the
        /// value of that URL is not part of this text.
        /// </summary>
        public const string Ms_CheckUpdate_Tooltip = "Check for updated templates available at the specified File URL.";

        #endregion

        /// <summary>
        /// GetsI.S the IND element specified in xml.
        /// </summary>
        public const string Ms_Ind_Number_Element = "ind_number";

        /// <summary>
        /// Gets the IND element value.
        /// </summary>
        public const string Ms_IND_Value = "IND";

        /// <summary>
        /// Gets I.S the  element specified in xml.
        /// </summary>
        public const string Ms_Is_Ind_Study_Element = "is_ind_study";

        /// <summary>
        /// Gets i.s the info element specified in xml.
        /// </summary>
        public const string Ms_Ind_Info_Element = "ind_info";

        /// <summary>
        /// Gets the Search in table header value.
        /// </summary>
        public const string Ms_Table_Search = "SearchInTable";

        /// <summary>
        /// Gets the look up value variable.
        /// </summary>
        public const string Ms_Lookup_Key = "LookupKeyVariable";

        /// <summary>
        /// Gets the Look up table header.
        /// </summary>
        public const string Ms_Lookup_Value = "LookupValueVaribale";

        /// <summary>
        /// Gets the Processed attribute in export xml
        /// </summary>
        public const string Ms_Processed_Attribute = "Processed";

        /// <summary>
        /// Gets the Remove element.
        /// </summary>
        public const string Ms_Remove_Element = "RemoveElement";

        /// <summary>
        /// Gets the Is Reset Attribute.
        /// </summary>
        public const string Ms_IsReset = "IsReset";

        /// <summary>
        /// Gets the Dependant Variable.
        /// </summary>
        public const string Ms_DependentVariable = "DependentVariable";

        /// <summary>
        /// Gets the Is All Value.
        /// </summary>
        public const string Ms_IsAllValue = "IsAllValue";

        /// <summary>
        /// Gets the Is Yes And No Value.
        /// </summary>
        public const string Ms_IsYesNoValue = "IsYesNoValue";

        /// <summary>
        /// Gets Removable
        /// </summary>
        public const string Ms_Removable = "Removable";

        /// <summary>
        /// Gets the EudraCT.
        /// </summary>
        public const string Ms_EudraCT = "EudraCT";

        /// <summary>
        /// Gets the EU Clinical trials register CT.I.S.
        /// </summary>
        public const string Ms_EU_Clinical_Trials_Register = "CTIS";

        /// <summary>
        /// Gets the NCT.
        /// </summary>
        public const string Ms_NCT = "NCT";

        /// <summary>
        /// Gets the WHO.
        /// </summary>
        public const string Ms_WHO = "WHO";

        /// <summary>
        /// Gets the EUDAMED.
        /// </summary>
        public const string Ms_EUDAMED = "EUDAMED";

        /// <summary>
        /// Gets the Other.
        /// </summary>
        public const string Ms_Other = "Other";

        /// <summary>
        /// Gets the EudraCT Number.
        /// </summary>
        public const string Ms_EudraCT_Number = "EudraCT Number";

        /// <summary>
        /// Gets the registry identifier.
        /// </summary>
        public const string Ms_Registry_Identifier = "Registry Identifier";

        /// <summary>
        /// Gets the other id entifier.
        /// </summary>
        public const string Ms_Other_Identifier = "Other Identifier";

        /// <summary>
        /// Gets the I.N.D identifier.
        /// </summary>
        public const string Ms_IND_Identifier = "US NIH Grant/Contract Award Number";

        /// <summary>
        /// Sets the mapped values.
        /// </summary>
        public const string Ms_SetMappedValues = "SetMappedValues";

        /// <summary>
        /// Gets the Dependant On variable.
        /// </summary>
        public const string Ms_DependantOnVariable = "DependantOnVariable";

        /// <summary>
        /// Gets the Remove parent node if empty.
        /// </summary>
        public const string Ms_RemovableParent = "RemovableParent";
        
        /// <summary>
        /// Gets the Split element matching search condition.
        /// </summary>
        internal const string Ms_SplitElement = "SplitElement";

        /// <summary>
        /// Gets the linked style attribute.
        /// </summary>
        public const string Ms_IsLinkedStyle = "IsLinkedStyle";

        /// <summary>
        /// Gets the Add, update or remove export profile.
        /// </summary>
        public const string Ms_AddUpdateRemoveExportProfile     = "AddUpdateRemoveExportProfile";

        /// <summary>
        /// Gets the Data from Content Control and return as string.
        /// </summary>
        public const string Ms_GetDATAFromContentControl        = "GetDATAFromContentControl";

        /// <summary>
        /// Gets the Show text From XML as placholder text.
        /// </summary>
        public const string Ms_SetPlaceholderTextForDropDown    = "SetPlaceholderTextForDropDown";

        /// <summary>
        /// Gets the Reapply original formatting as it gets changed from Content Control.
        /// </summary>
        public const string Ms_RemoveStyleOfRange               = "RemoveStyleOfRange";

        /// <summary>
        /// Gets the Delete all content controls in selection.
        /// </summary>
        public const string Ms_DeleteAllContentControlsInTheSelection           = "DeleteAllContentControlsInTheSelection";

        /// <summary>
        /// Gets the Check document is protectds or read only.
        /// </summary>
        public const string Ms_IsProtectedOrReadOnlyDocument                    = "IsProtectedOrReadOnlyDocument";

        /// <summary>
        /// Gets the Validate xml node.
        /// </summary>
        public const string Ms_ValidateXmlNode                                  = "ValidateXmlNode";

        /// <summary>
        /// Gets the Reapply list and style.
        /// </summary>
        public const string Ms_ReapplyListAndStyle                              = "ReapplyListAndStyle";

        /// <summary>
        /// Gets the Update content xml.
        /// </summary>
        public const string Ms_UpdateOpenXMLTOAppend                            = "UpdateOpenXMLTOAppend";

        /// <summary>
        /// Gets the Check folder have permission to write.
        /// </summary>
        public const string Ms_CheckFolderPermission                            = "CheckFolderPermission";

        /// <summary>
        /// Gets the C sharp interop to inject actions.
        /// </summary>
        public const string Ms_RequestComAddInAutomationService                 = "RequestComAddInAutomationService";

        /// <summary>
        /// Gets the Event that occur on exit.
        /// </summary>
        public const string Ms_ContentControlOnExit                             = "ContentControlOnExit";

        /// <summary>
        /// Gets the Synchronize rich text controls.
        /// </summary>
        public const string Ms_SynchronizeRichtextContentControls               = "SynchronizeRichtextContentControls";

        /// <summary>
        /// Gets the Add content control and bind content.
        /// </summary>
        public const string Ms_AddContentControlAndSetBinding                   = "AddContentControlAndSetBinding";

        /// <summary>
        /// Gets the Add Rich text content control.
        /// </summary>
        public const string Ms_AddRichTextContentControl                        = "AddRichTextContentControl";

        /// <summary>
        /// Gets the Get order list of details for a variable.
        /// </summary>
        public const string Ms_GetOrderedListOfTitleDetailsForVariable          = "GetOrderedListOfTitleDetailsForVariable";

        /// <summary>
        /// Gets the Content To Content Controls.
        /// </summary>
        public const string Ms_SetContentToContentControls                      = "SetContentToContentControls";

        /// <summary>
        /// Gets the set content to all Content Controls.
        /// </summary>
        public const string Ms_SetContentToControl                              = "SetContentToControl";

        /// <summary>
        /// Gets the set image to all image Content Controls.
        /// </summary>
        public const string Ms_SetContentToImageContentControls                 = "SetContentToImageContentControls";

        /// <summary>
        /// Gets the set image to all image Content Controls.
        /// </summary>
        public const string Ms_SetImageToControl                                = "SetImageToControl";
    }

}
