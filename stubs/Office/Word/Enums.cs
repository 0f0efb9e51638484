// Stand-in for the host: NOT Microsoft Word. The Word enumerations the project names (members it uses).
namespace Microsoft.Office.Interop.Word
{
    public enum WdAutoFitBehavior { wdAutoFitFixed = 0, wdAutoFitContent = 1, wdAutoFitWindow = 2 }
    public enum WdBuiltinStyle { wdStyleNormal = -1, wdStyleHeading1 = -2, wdStyleHeading2 = -3, wdStyleHeading3 = -4 }
    public enum WdCellVerticalAlignment { wdCellAlignVerticalTop = 0, wdCellAlignVerticalCenter = 1, wdCellAlignVerticalBottom = 3 }
    public enum WdCollapseDirection { wdCollapseEnd = 0, wdCollapseStart = 1 }
    public enum WdColor { wdColorAutomatic = -16777216, wdColorBlack = 0, wdColorBlue = 16711680, wdColorGray25 = 12632256 }
    public enum WdColorIndex { wdAuto = 0, wdBlack = 1, wdBlue = 2, wdRed = 6, wdDarkRed = 13 }
    public enum WdContentControlAppearance { wdContentControlBoundingBox = 0, wdContentControlTags = 1, wdContentControlHidden = 2 }
    public enum WdContentControlDateStorageFormat { wdContentControlDateStorageText = 0, wdContentControlDateStorageDate = 1, wdContentControlDateStorageDateTime = 2 }
    public enum WdContentControlType
    {
        wdContentControlRichText = 0, wdContentControlText = 1, wdContentControlPicture = 2, wdContentControlComboBox = 3,
        wdContentControlDropdownList = 4, wdContentControlBuildingBlockGallery = 5, wdContentControlDate = 6,
        wdContentControlGroup = 7, wdContentControlCheckBox = 8
    }
    public enum WdCursorType { wdCursorWait = 0, wdCursorIBeam = 1, wdCursorNormal = 2 }
    public enum WdDefaultListBehavior { wdWord8ListBehavior = 0, wdWord9ListBehavior = 1, wdWord10ListBehavior = 2 }
    public enum WdDefaultTableBehavior { wdWord8TableBehavior = 0, wdWord9TableBehavior = 1 }
    public enum WdFieldType { wdFieldEmpty = -1, wdFieldPage = 33 }
    public enum WdFindWrap { wdFindStop = 0, wdFindContinue = 1, wdFindAsk = 2 }
    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1, wdHeaderFooterFirstPage = 2, wdHeaderFooterEvenPages = 3 }
    public enum WdInformation
    {
        wdActiveEndAdjustedPageNumber = 1, wdActiveEndPageNumber = 3, wdFirstCharacterLineNumber = 10, wdWithInTable = 12,
        wdHeaderFooterType = 33
    }
    public enum WdLineStyle { wdLineStyleNone = 0, wdLineStyleSingle = 1 }
    public enum WdLineWidth { wdLineWidth025pt = 2, wdLineWidth050pt = 4 }
    public enum WdListApplyTo { wdListApplyToWholeList = 0, wdListApplyToThisPointForward = 1, wdListApplyToSelection = 2 }
    public enum WdListNumberStyle { wdListNumberStyleArabic = 0, wdListNumberStyleBullet = 23 }
    public enum WdListType { wdListNoNumbering = 0, wdListListNumOnly = 1, wdListBullet = 2, wdListSimpleNumbering = 3, wdListOutlineNumbering = 4 }
    public enum WdOutlineLevel { wdOutlineLevel1 = 1, wdOutlineLevelBodyText = 10 }
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2 }
    public enum WdProtectionType { wdNoProtection = -1, wdAllowOnlyRevisions = 0, wdAllowOnlyComments = 1, wdAllowOnlyFormFields = 2, wdAllowOnlyReading = 3 }
    public enum WdReplace { wdReplaceNone = 0, wdReplaceOne = 1, wdReplaceAll = 2 }
    public enum WdRevisionsMarkup { wdRevisionsMarkupNone = 0, wdRevisionsMarkupSimple = 1, wdRevisionsMarkupAll = 2 }
    public enum WdRevisionsView { wdRevisionsViewFinal = 0, wdRevisionsViewOriginal = 1 }
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatFilteredHTML = 10, wdFormatXMLDocument = 12, wdFormatDocumentDefault = 16, wdFormatPDF = 17, wdFormatXPS = 18 }
    public enum WdSaveOptions { wdPromptToSaveChanges = -2, wdSaveChanges = -1, wdDoNotSaveChanges = 0 }
    public enum WdSeekView { wdSeekMainDocument = 0, wdSeekCurrentPageHeader = 9, wdSeekCurrentPageFooter = 10 }
    public enum WdSelectionType { wdNoSelection = 0, wdSelectionIP = 1, wdSelectionNormal = 2 }
    public enum WdStoryType { wdMainTextStory = 1, wdPrimaryHeaderStory = 7, wdPrimaryFooterStory = 9 }
    public enum WdStyleType { wdStyleTypeParagraph = 1, wdStyleTypeCharacter = 2, wdStyleTypeTable = 3, wdStyleTypeList = 4 }
    public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineSingle = 1 }
    public enum WdUnits { wdCharacter = 1, wdWord = 2, wdParagraph = 4, wdLine = 5, wdStory = 6 }
    public enum WdViewType { wdNormalView = 1, wdPrintView = 3 }
}
