/*
 * Builds the ribbon and context-menu definition that Word asks the add-in for through
 * IRibbonExtensibility, choosing it from the host's major version. When the leading number of
 * Application.Version is 15 or more, GetCustomUI returns one XML literal. It defines a WELVANIX
 * tab with Insert, Manage Content Controls, Document Tools, Text Tools and About groups, a
 * separate WELVANIX Admin tab, and extra entries in 71 built-in Word context menus. Every control
 * names its callbacks, such as GetLabelText, GetIconImage, GetVisible and the various _Clicked
 * handlers, as strings, and Office looks each one up by name on this class at run time. Below
 * version 15 the method shows a warning box and returns the empty string instead.
 */
using System;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Windows.Threading;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Framework.ClientControls;
using static Microsoft.Office.Core.MsoTriState;
using Application = Microsoft.Office.Interop.Word.Application;
using Paragraph = Microsoft.Office.Interop.Word.Paragraph;
using Row = Microsoft.Office.Interop.Word.Row;

namespace PriteZo.WELVANIX.ICM.Ribbon
{
    public partial class CPTSCMRibbon : IRibbonExtensibility, IDisposable
    {
        /// <summary>
        /// Office calls this once it has loaded the add-in and uses the string it returns as the
        /// whole custom UI. ribbonID is never read, so every ribbon Word asks about gets the same
        /// markup. Renaming a callback method elsewhere in this partial class without also changing
        /// the matching attribute value here breaks the link silently. Office checks the names only
        /// when it wires up the markup, and reports a mismatch as a UI error rather than as a
        /// compile error. The same applies to the tag values, which several controls share and
        /// which the shared callbacks receive.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            // Despite its name, this variable ends up holding either the complete ribbon XML or
            // the empty string, never a version number. The empty string set here is overwritten
            // at once by the conditional that follows. That same empty value then doubles as the
            // marker the warning check looks for, so any change to what the fallback branch
            // returns must keep the two in step.
            string excelVersion = string.Empty;
            // Version is read from the hosting Word Application, split on '.', and only the first
            // piece is parsed. For "16.0" the piece is "16", Convert.ToInt16 gives 16, 16 >= 15
            // holds, and the markup literal is chosen. For "14.0" the result is 14 and the empty
            // string is chosen. A first piece that is not a whole number in Int16 range makes
            // Convert.ToInt16 throw, and nothing here catches that. Inside the markup, each of the
            // 71 context menus repeats the same four entries. Their ids carry numeric suffixes
            // because control ids must be unique within one customUI document, while their tags
            // stay the same across all 71.
            excelVersion = (Convert.ToInt16(Globals.ThisAddIn.Application.Version.Split('.')[0]) >= 15) ? @"<?xml version='1.0' encoding='UTF-8'?>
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
                                                        </customUI>" : string.Empty;
            // The check compares against string.Empty, and the markup literal is never empty, so
            // the warning appears only when the version test has failed. MessageBox.Show is modal
            // and runs inside the ribbon-loading call, so Word waits until the user closes the box
            // before GetCustomUI returns. The text states the requirement as Office 2013 or later,
            // which is the release behind major version 15, the threshold used in the test.
            if (excelVersion == string.Empty)
                MessageBox.Show("Microsoft Office 2013 or later is required to install the WELVANIX Intelligent Content Management add-in.", "PriteZo.WELVANIX.ICM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // On versions below 15 this returns the empty string, so neither WELVANIX tab nor any
            // context-menu entry appears. Ribbon_Load and the other callbacks named in the markup
            // are then never called, and no IRibbonUI reference is ever handed to the class.
            return excelVersion;
        }
    }
}
