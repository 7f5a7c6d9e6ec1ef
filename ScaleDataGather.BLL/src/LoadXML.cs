/*
 * Loads the application's user-interface captions and message texts from one XML file into public
 * static read-only string fields. Each field calls OperationXML.ReadXML with the shared relative
 * path UiXML, a section name ("Button", "MessageBox", "LableText", "Form", "TabPage" or
 * "RadioText") and a key, and stores the result. All of these calls run as field initializers in
 * declaration order during type initialization, so the whole file is consulted up front rather
 * than on demand. Assigning a new value to UiXML afterwards changes only that string: the readonly
 * fields already hold their texts and this class never reads the file again.
 */
using System;
using System.Windows.Forms;

namespace ScaleDataGather.BLL
{
    //
    // 摘要:
    //     XML文件操作类
    public class LoadXML
    {
        /// <summary>
        /// All members are static, so this instance constructor never triggers any file read. The
        /// texts load on first static access, with or without an instance.
        /// </summary>
        public LoadXML() { }

        //界面多语言
         public static string UiXML = "XML\\Text.xml";
         /// <summary>
         /// Static field initializers run once, in the order they appear, the first time any member
         /// of LoadXML is used. UiXML is declared above this line, so it already holds the path
         /// when this read runs. If UiXML were moved below any ReadXML field, that field would be
         /// read while UiXML was still null.
         /// </summary>
         public static readonly string UiLanguage = OperationXML.ReadXML(UiXML, "Language", "Type");

         /// <summary>
         /// Button captions come from the "Button" section. Adding a field here needs a matching
         /// key in that section of every language file, because ReadXML runs for each field during
         /// type initialization.
         /// </summary>
         public static readonly string UiBtn_Login = OperationXML.ReadXML(UiXML, "Button", "Login");
         /// <summary>
         /// Each button caption is its own ReadXML call on the same path, so adding a caption means
         /// adding both a field here and an entry under "Button". Nothing is batched or cached in
         /// this class.
         /// </summary>
         public static readonly string UiBtn_Exit = OperationXML.ReadXML(UiXML, "Button", "Exit");
         /// <summary>
         /// If any ReadXML call in this list throws, the runtime wraps the exception in a
         /// TypeInitializationException, and every later access to any LoadXML member rethrows it
         /// for the rest of the process. One bad entry therefore disables all texts, not just its
         /// own field.
         /// </summary>
         public static readonly string UiBtn_Save = OperationXML.ReadXML(UiXML, "Button", "Save");
         public static readonly string UiBtn_Close = OperationXML.ReadXML(UiXML, "Button", "Close");
         /// <summary>
         /// Cancel and Clear are two separate keys. UiBtn_Clear reads "Clear", and that key is read
         /// again further down by UiTbs_BtnClear.
         /// </summary>
         public static readonly string UiBtn_Cancel = OperationXML.ReadXML(UiXML, "Button", "Cancel");
         public static readonly string UiBtn_Clear = OperationXML.ReadXML(UiXML, "Button", "Clear");
         /// <summary>
         /// The key passed to ReadXML is the literal in the call, not the field name. Renaming
         /// UiBtn_Resume in code leaves the key "Resume" as it is, and renaming the key requires
         /// editing this string.
         /// </summary>
         public static readonly string UiBtn_Resume = OperationXML.ReadXML(UiXML, "Button", "Resume");
         public static readonly string UiBtn_Add = OperationXML.ReadXML(UiXML, "Button", "Add");
         /// <summary>
         /// UiBtn_Del reads the key "Del", while UiBtn_Delete further down reads "Delete". They are
         /// two entries in the file and can show different text.
         /// </summary>
         public static readonly string UiBtn_Del = OperationXML.ReadXML(UiXML, "Button", "Del");
         /// <summary>
         /// "Settings" and "Setting" are two separate keys, so UiBtn_Settings and UiBtn_Setting can
         /// hold different texts. Renaming either key in the file changes only its own field.
         /// </summary>
         public static readonly string UiBtn_Settings = OperationXML.ReadXML(UiXML, "Button", "Settings");
         /// <summary>
         /// Reads the singular key "Setting". The plural "Settings" on the line above is a
         /// different entry.
         /// </summary>
         public static readonly string UiBtn_Setting = OperationXML.ReadXML(UiXML, "Button", "Setting");
         public static readonly string UiBtn_AddTag = OperationXML.ReadXML(UiXML, "Button", "AddTag");
         /// <summary>
         /// FontSettings is read from "Button" like the other captions here.
         /// </summary>
         public static readonly string UiBtn_FontSettings = OperationXML.ReadXML(UiXML, "Button", "FontSettings");

         /// <summary>
         /// The key is upper-case "OK" while the field is UiBtn_Ok. The key must match the case
         /// used in the file.
         /// </summary>
         public static readonly string UiBtn_Ok = OperationXML.ReadXML(UiXML, "Button", "OK");
         /// <summary>
         /// From this point the keys again match the field suffix exactly. For example, UiBtn_Print
         /// reads "Print" and UiBtn_Search reads "Search".
         /// </summary>
         public static readonly string UiBtn_Print = OperationXML.ReadXML(UiXML, "Button", "Print");
         public static readonly string UiBtn_Search = OperationXML.ReadXML(UiXML, "Button", "Search");
         /// <summary>
         /// UiBtn_Export reads "Export", and UiTbs_BtnExport reads the same key later. Both fields
         /// end up with the same text.
         /// </summary>
         public static readonly string UiBtn_Export = OperationXML.ReadXML(UiXML, "Button", "Export");
         /// <summary>
         /// The key is "Blank" in the "Button" section, spelled as the field suffix.
         /// </summary>
         public static readonly string UiBtn_Blank = OperationXML.ReadXML(UiXML, "Button", "Blank");
         public static readonly string UiBtn_Edit = OperationXML.ReadXML(UiXML, "Button", "Edit");
         /// <summary>
         /// Key "Comeback" is used as written.
         /// </summary>
         public static readonly string UiBtn_Comeback = OperationXML.ReadXML(UiXML, "Button", "Comeback");
         public static readonly string UiBtn_Delete = OperationXML.ReadXML(UiXML, "Button", "Delete");
         /// <summary>
         /// GoodsPreview and SupplierPreview are separate keys, read one after the other.
         /// </summary>
         public static readonly string UiBtn_GoodsPreview = OperationXML.ReadXML(UiXML, "Button", "GoodsPreview");
         public static readonly string UiBtn_SupplierPreview = OperationXML.ReadXML(UiXML, "Button", "SupplierPreview");
         /// <summary>
         /// The twelve month captions and the four season captions that follow are each read from
         /// their own key, so every one must be present in each language file.
         /// </summary>
         public static readonly string UiBtn_January = OperationXML.ReadXML(UiXML, "Button", "January");
         /// <summary>
         /// Month keys are the English month names with a leading capital. For example,
         /// UiBtn_February passes "February". The extra spaces before "=" on these lines are layout
         /// only and do not affect the key.
         /// </summary>
         public static readonly string UiBtn_February  = OperationXML.ReadXML(UiXML, "Button", "February");
         public static readonly string UiBtn_March  = OperationXML.ReadXML(UiXML, "Button", "March");
         public static readonly string UiBtn_April  = OperationXML.ReadXML(UiXML, "Button", "April");
         public static readonly string UiBtn_May  = OperationXML.ReadXML(UiXML, "Button", "May");
         public static readonly string UiBtn_June  = OperationXML.ReadXML(UiXML, "Button", "June");
         public static readonly string UiBtn_July  = OperationXML.ReadXML(UiXML, "Button", "July");
         public static readonly string UiBtn_August  = OperationXML.ReadXML(UiXML, "Button", "August");
         public static readonly string UiBtn_September  = OperationXML.ReadXML(UiXML, "Button", "September");
         public static readonly string UiBtn_October  = OperationXML.ReadXML(UiXML, "Button", "October");
         public static readonly string UiBtn_November  = OperationXML.ReadXML(UiXML, "Button", "November");
         public static readonly string UiBtn_December  = OperationXML.ReadXML(UiXML, "Button", "December");
         /// <summary>
         /// Season keys follow the same pattern as the months: "Spring", "Summer", "Autumn",
         /// "Winter", all under "Button".
         /// </summary>
         public static readonly string UiBtn_Spring  = OperationXML.ReadXML(UiXML, "Button", "Spring");
         public static readonly string UiBtn_Summer  = OperationXML.ReadXML(UiXML, "Button", "Summer");
         public static readonly string UiBtn_Autumn  = OperationXML.ReadXML(UiXML, "Button", "Autumn");
         public static readonly string UiBtn_Winter = OperationXML.ReadXML(UiXML, "Button", "Winter");
         /// <summary>
         /// Weighting1 and Weighting2 are numbered keys with their own entries. Neither falls back
         /// to the other.
         /// </summary>
         public static readonly string UiBtn_Weighting1 = OperationXML.ReadXML(UiXML, "Button", "Weighting1");
         public static readonly string UiBtn_Weighting2 = OperationXML.ReadXML(UiXML, "Button", "Weighting2");
         public static readonly string UiBtn_Natural = OperationXML.ReadXML(UiXML, "Button", "Natural");
         /// <summary>
         /// The key is read exactly as "Abend".
         /// </summary>
         public static readonly string UiBtn_Abend = OperationXML.ReadXML(UiXML, "Button", "Abend");
         /// <summary>
         /// UiBtn_Info reads "Info". UiTbs_BtnInformation later reads a different key,
         /// "Information".
         /// </summary>
         public static readonly string UiBtn_Info = OperationXML.ReadXML(UiXML, "Button", "Info");
         public static readonly string UiBtn_ReportModel = OperationXML.ReadXML(UiXML, "Button", "ReportModel");
         /// <summary>
         /// ReportModel2 is a separate entry from ReportModel on the line above.
         /// </summary>
         public static readonly string UiBtn_ReportModel2 = OperationXML.ReadXML(UiXML, "Button", "ReportModel2");
         /// <summary>
         /// The key string is "Revice", and the file entry must carry this same spelling for the
         /// lookup to find it.
         /// </summary>
         public static readonly string UiBtn_Revice = OperationXML.ReadXML(UiXML, "Button", "Revice");
         public static readonly string UiBtn_Stop = OperationXML.ReadXML(UiXML, "Button", "Stop");
         public static readonly string UiBtn_Next = OperationXML.ReadXML(UiXML, "Button", "Next");
         public static readonly string UiBtn_End = OperationXML.ReadXML(UiXML, "Button", "End");
         /// <summary>
         /// Regedit and Refresh are the last captions of the main button group. Later button
         /// captions are read beside the screens they belong to.
         /// </summary>
         public static readonly string UiBtn_Regedit = OperationXML.ReadXML(UiXML, "Button", "Regedit");
         public static readonly string UiBtn_Refresh = OperationXML.ReadXML(UiXML, "Button", "Refresh");

         //通用提示语
         public static readonly string UiMsg_MsgTitle = OperationXML.ReadXML(UiXML, "MessageBox", "MsgTitle");
         /// <summary>
         /// Message texts come from the "MessageBox" section. Up to MsgBasicSettingsSaveFaile, the
         /// key is the field name with "UiMsg_" removed. For example, UiMsg_MsgNameIsEmpty reads
         /// "MsgNameIsEmpty".
         /// </summary>
         public static readonly string UiMsg_MsgNameIsEmpty = OperationXML.ReadXML(UiXML, "MessageBox", "MsgNameIsEmpty");
         public static readonly string UiMsg_MsgPassWordIsEmpty = OperationXML.ReadXML(UiXML, "MessageBox", "MsgPassWordIsEmpty");
         public static readonly string UiMsg_MsgNameIsError = OperationXML.ReadXML(UiXML, "MessageBox", "MsgNameIsError");
         public static readonly string UiMsg_MsgPassWordIsError = OperationXML.ReadXML(UiXML, "MessageBox", "MsgPassWordIsError");
         public static readonly string UiMsg_MsgBasicSettingsSaveSuccess = OperationXML.ReadXML(UiXML, "MessageBox", "MsgBasicSettingsSaveSuccess");
         /// <summary>
         /// The key is spelled "MsgBasicSettingsSaveFaile" and is passed as written.
         /// </summary>
         public static readonly string UiMsg_MsgBasicSettingsSaveFaile = OperationXML.ReadXML(UiXML, "MessageBox", "MsgBasicSettingsSaveFaile");
         /// <summary>
         /// From this line on, the "Msg" part of the field name is not in the key. For example,
         /// UiMsg_MsgPwdLengthShortness reads "PwdLengthShortness".
         /// </summary>
         public static readonly string UiMsg_MsgPwdLengthShortness = OperationXML.ReadXML(UiXML, "MessageBox", "PwdLengthShortness");
         public static readonly string UiMsg_MsgPwdNotSame = OperationXML.ReadXML(UiXML, "MessageBox", "PwdNotSame");
         /// <summary>
         /// Reads "UserNameIsExists". The "Msg" in the field name is not part of the key.
         /// </summary>
         public static readonly string UiMsg_MsgUserNameIsExists = OperationXML.ReadXML(UiXML, "MessageBox", "UserNameIsExists");
         public static readonly string UiMsg_MsgImportErr = OperationXML.ReadXML(UiXML, "MessageBox", "ImportErr");
         public static readonly string UiMsg_MsgAffirmDeleteUser = OperationXML.ReadXML(UiXML, "MessageBox", "AffirmDeleteUser");
         public static readonly string UiMsg_MsgDeleteType = OperationXML.ReadXML(UiXML, "MessageBox", "DeleteType");
         /// <summary>
         /// The key is "PwdChanageSuccess", spelled as in the string. "Chanage" appears the same
         /// way in the tab key TpChanageUserPwd.
         /// </summary>
         public static readonly string UiMsg_MsgPwdChanageSuccess = OperationXML.ReadXML(UiXML, "MessageBox", "PwdChanageSuccess");
         public static readonly string UiMsg_MsgPristinePwdIsError = OperationXML.ReadXML(UiXML, "MessageBox", "PristinePwdIsError");
         public static readonly string UiMsg_MsgUserPowerSaveSuccess = OperationXML.ReadXML(UiXML, "MessageBox", "UserPowerSaveSuccess");
         public static readonly string UiMsg_MsgUserPowerSaveError = OperationXML.ReadXML(UiXML, "MessageBox", "UserPowerSaveError");
         public static readonly string UiMsg_MsgUserIsLogin = OperationXML.ReadXML(UiXML, "MessageBox", "UserIsLogin");
         /// <summary>
         /// This field name adds "User" that the key lacks. UiMsg_MsgUserThrustLogin reads just
         /// "ThrustLogin".
         /// </summary>
         public static readonly string UiMsg_MsgUserThrustLogin = OperationXML.ReadXML(UiXML, "MessageBox", "ThrustLogin");
         public static readonly string UiMsg_MsgSaveSuccess = OperationXML.ReadXML(UiXML, "MessageBox", "SaveSuccess");
         public static readonly string UiMsg_MsgSaveFail = OperationXML.ReadXML(UiXML, "MessageBox", "SaveFail");
         public static readonly string UiMsg_MsgTypeIsError = OperationXML.ReadXML(UiXML, "MessageBox", "TypeIsError");
         /// <summary>
         /// TypeIsError2 is its own entry, separate from TypeIsError on the line above.
         /// </summary>
         public static readonly string UiMsg_MsgTypeIsError2 = OperationXML.ReadXML(UiXML, "MessageBox", "TypeIsError2");
         public static readonly string UiMsg_MsgConfirmExit = OperationXML.ReadXML(UiXML, "MessageBox", "ConfirmExit");
         public static readonly string UiMsg_MsgBewrite = OperationXML.ReadXML(UiXML, "MessageBox", "Bewrite");
         /// <summary>
         /// From here the field names drop the inner "Msg", and the key is the field name after
         /// "UiMsg_". For example, UiMsg_BlankRow reads "BlankRow".
         /// </summary>
         public static readonly string UiMsg_BlankRow = OperationXML.ReadXML(UiXML, "MessageBox", "BlankRow");
         public static readonly string UiMsg_ConfigError = OperationXML.ReadXML(UiXML, "MessageBox", "ConfigError");
         public static readonly string UiMsg_SerialPortConfig = OperationXML.ReadXML(UiXML, "MessageBox", "SerialPortConfig");
         public static readonly string UiMsg_AutoConfig = OperationXML.ReadXML(UiXML, "MessageBox", "AutoConfig");
         /// <summary>
         /// ConfigError1 to ConfigError5 are five numbered keys in addition to the plain
         /// "ConfigError" read above. All six are separate entries.
         /// </summary>
         public static readonly string UiMsg_ConfigError1 = OperationXML.ReadXML(UiXML, "MessageBox", "ConfigError1");
         public static readonly string UiMsg_ConfigError2 = OperationXML.ReadXML(UiXML, "MessageBox", "ConfigError2");
         public static readonly string UiMsg_ConfigError3 = OperationXML.ReadXML(UiXML, "MessageBox", "ConfigError3");
         public static readonly string UiMsg_ConfigError4 = OperationXML.ReadXML(UiXML, "MessageBox", "ConfigError4");
         public static readonly string UiMsg_ConfigError5 = OperationXML.ReadXML(UiXML, "MessageBox", "ConfigError5");
         /// <summary>
         /// Reads "FormIsNoExists" as written.
         /// </summary>
         public static readonly string UiMsg_FormIsNoExists = OperationXML.ReadXML(UiXML, "MessageBox", "FormIsNoExists");
         public static readonly string UiMsg_DataIsEmpty = OperationXML.ReadXML(UiXML, "MessageBox", "DataIsEmpty");
         public static readonly string UiMsg_ExportSuccess = OperationXML.ReadXML(UiXML, "MessageBox", "ExportSuccess");
         public static readonly string UiMsg_GroupName = OperationXML.ReadXML(UiXML, "MessageBox", "GroupName");
         public static readonly string UiMsg_SupplierName = OperationXML.ReadXML(UiXML, "MessageBox", "SupplierName");
         public static readonly string UiMsg_MaterialNO = OperationXML.ReadXML(UiXML, "MessageBox", "MaterialNO");
         /// <summary>
         /// The key is spelled "ArrirmDeleteData", and "ArrirmCancel" below uses the same spelling.
         /// Both must match the file exactly.
         /// </summary>
         public static readonly string UiMsg_ArrirmDeleteData = OperationXML.ReadXML(UiXML, "MessageBox", "ArrirmDeleteData");
         public static readonly string UiMsg_UnitIsEmpty = OperationXML.ReadXML(UiXML, "MessageBox", "UnitIsEmpty");
         public static readonly string UiMsg_ServerOut = OperationXML.ReadXML(UiXML, "MessageBox", "ServerOut");
         /// <summary>
         /// DownLoadError is a message key. The update screen's "DownLoad" label further down is a
         /// different key in "LableText".
         /// </summary>
         public static readonly string UiMsg_DownLoadError = OperationXML.ReadXML(UiXML, "MessageBox", "DownLoadError");
         public static readonly string UiMsg_ArrirmCancel = OperationXML.ReadXML(UiXML, "MessageBox", "ArrirmCancel");
         public static readonly string UiMsg_ServerNameIsEmpty = OperationXML.ReadXML(UiXML, "MessageBox", "ServerNameIsEmpty");
         /// <summary>
         /// UiMsg_NameIsEmpty reads "NameIsEmpty", while UiMsg_MsgNameIsEmpty reads
         /// "MsgNameIsEmpty". These are two distinct entries.
         /// </summary>
         public static readonly string UiMsg_NameIsEmpty = OperationXML.ReadXML(UiXML, "MessageBox", "NameIsEmpty");
         public static readonly string UiMsg_DataBaseNameIsEmpty = OperationXML.ReadXML(UiXML, "MessageBox", "DataBaseNameIsEmpty");
         public static readonly string UiMsg_SerialIsEmpty = OperationXML.ReadXML(UiXML, "MessageBox", "SerialIsEmpty");
         /// <summary>
         /// SerialInfo1 to SerialInfo7 are seven numbered message keys, each looked up on its own.
         /// </summary>
         public static readonly string UiMsg_SerialInfo1 = OperationXML.ReadXML(UiXML, "MessageBox", "SerialInfo1");
         public static readonly string UiMsg_SerialInfo2 = OperationXML.ReadXML(UiXML, "MessageBox", "SerialInfo2");
         public static readonly string UiMsg_SerialInfo3 = OperationXML.ReadXML(UiXML, "MessageBox", "SerialInfo3");
         public static readonly string UiMsg_SerialInfo4 = OperationXML.ReadXML(UiXML, "MessageBox", "SerialInfo4");
         public static readonly string UiMsg_SerialInfo5 = OperationXML.ReadXML(UiXML, "MessageBox", "SerialInfo5");
         public static readonly string UiMsg_SerialInfo6 = OperationXML.ReadXML(UiXML, "MessageBox", "SerialInfo6");
         public static readonly string UiMsg_SerialInfo7 = OperationXML.ReadXML(UiXML, "MessageBox", "SerialInfo7");
         /// <summary>
         /// Reads "Delete1" from "MessageBox". This is not the "Delete" button key.
         /// </summary>
         public static readonly string UiMsg_Delete1 = OperationXML.ReadXML(UiXML, "MessageBox", "Delete1");
         public static readonly string UiMsg_Reclaim = OperationXML.ReadXML(UiXML, "MessageBox", "Reclaim");
         public static readonly string UiMsg_MaterialExists = OperationXML.ReadXML(UiXML, "MessageBox", "MaterialExists");
         /// <summary>
         /// ConfigDBConnection is the last key in the general message block.
         /// </summary>
         public static readonly string UiMsg_ConfigDBConnection = OperationXML.ReadXML(UiXML, "MessageBox", "ConfigDBConnection");
         
         //登陆界面
         public static readonly string UiLbl_UserName = OperationXML.ReadXML(UiXML, "LableText", "UserName");
         /// <summary>
         /// Label texts come from a section spelled "LableText". That exact spelling is passed in
         /// every label call in this class.
         /// </summary>
         public static readonly string UiLbl_UserPwd = OperationXML.ReadXML(UiXML, "LableText", "UserPwd");

         //配置登陆网站
         public static readonly string UiFrm_LoginFrmTitle = OperationXML.ReadXML(UiXML, "Form", "LoginFrmTitle");
         /// <summary>
         /// The login configuration screen reads its own labels, "Title1" and "DataBaseName", from
         /// "LableText".
         /// </summary>
         public static readonly string UiLbl_Title1 = OperationXML.ReadXML(UiXML, "LableText", "Title1");
         /// <summary>
         /// This label key "DataBaseName" is separate from the message key "DataBaseNameIsEmpty".
         /// </summary>
         public static readonly string UiLbl_DataBaseName = OperationXML.ReadXML(UiXML, "LableText", "DataBaseName");

         //基础设置界面
         public static readonly string UiFrm_BasicSettingsFrmTitle = OperationXML.ReadXML(UiXML, "Form", "BasicSettingsFrmTitle");
         /// <summary>
         /// Tab page captions come from the "TabPage" section. The keys keep the field's "Tp"
         /// prefix.
         /// </summary>
         public static readonly string UiTp_TpBasicSettings = OperationXML.ReadXML(UiXML, "TabPage", "TpBasicSettings");
         /// <summary>
         /// Each settings tab caption has its own "Tp…" key.
         /// </summary>
         public static readonly string UiTp_TpInterfaceSettings = OperationXML.ReadXML(UiXML, "TabPage", "TpInterfaceSettings");
         public static readonly string UiTp_TpAlarmSettings = OperationXML.ReadXML(UiXML, "TabPage", "TpAlarmSettings");
         public static readonly string UiTp_TpDataBaseSettings = OperationXML.ReadXML(UiXML, "TabPage", "TpDataBaseSettings");
         public static readonly string UiTp_TpBarCodeSettings = OperationXML.ReadXML(UiXML, "TabPage", "TpBarCodeSettings");
         /// <summary>
         /// The settings screen labels follow, all from "LableText" with keys equal to the field
         /// suffix.
         /// </summary>
         public static readonly string UiLbl_CompanyName = OperationXML.ReadXML(UiXML, "LableText", "CompanyName");
         public static readonly string UiLbl_FormBanner = OperationXML.ReadXML(UiXML, "LableText", "FormBanner");
         public static readonly string UiLbl_FormBottom = OperationXML.ReadXML(UiXML, "LableText", "FormBottom");
         public static readonly string UiLbl_Handlers = OperationXML.ReadXML(UiXML, "LableText", "Handlers");
         public static readonly string UiLbl_WeightTime = OperationXML.ReadXML(UiXML, "LableText", "WeightTime");
         public static readonly string UiLbl_Alarm = OperationXML.ReadXML(UiXML, "LableText", "Alarm");
         public static readonly string UiLbl_LingPath = OperationXML.ReadXML(UiXML, "LableText", "LingPath");
         /// <summary>
         /// Alarm1 to Alarm3 are numbered keys separate from the plain "Alarm" read a few lines
         /// earlier.
         /// </summary>
         public static readonly string UiLbl_Alarm1 = OperationXML.ReadXML(UiXML, "LableText", "Alarm1");
         public static readonly string UiLbl_Alarm2 = OperationXML.ReadXML(UiXML, "LableText", "Alarm2");
         public static readonly string UiLbl_Alarm3 = OperationXML.ReadXML(UiXML, "LableText", "Alarm3");
         /// <summary>
         /// ServerIP, ServerUID and ServerPwd are three separate label keys for the database
         /// settings tab.
         /// </summary>
         public static readonly string UiLbl_ServerIP = OperationXML.ReadXML(UiXML, "LableText", "ServerIP");
         public static readonly string UiLbl_ServerUID = OperationXML.ReadXML(UiXML, "LableText", "ServerUID");
         public static readonly string UiLbl_ServerPwd = OperationXML.ReadXML(UiXML, "LableText", "ServerPwd");
         /// <summary>
         /// Reads the label key "EncryptSave".
         /// </summary>
         public static readonly string UiLbl_EncryptSave = OperationXML.ReadXML(UiXML, "LableText", "EncryptSave");
         public static readonly string UiLbl_BarCodeType = OperationXML.ReadXML(UiXML, "LableText", "BarCodeType");
         public static readonly string UiLbl_DataShow = OperationXML.ReadXML(UiXML, "LableText", "DataShow");
         public static readonly string UiLbl_ImageShow = OperationXML.ReadXML(UiXML, "LableText", "ImageShow");
         public static readonly string UiLbl_ProductName = OperationXML.ReadXML(UiXML, "LableText", "ProductName");
         /// <summary>
         /// The key is lowercase "suppler" and is passed exactly as written.
         /// </summary>
         public static readonly string UiLbl_suppler = OperationXML.ReadXML(UiXML, "LableText", "suppler");
         /// <summary>
         /// UiLbl_TestSound is grouped with the labels but reads from the "Button" section. Its
         /// text has to be placed under "Button" in the file.
         /// </summary>
         public static readonly string UiLbl_TestSound = OperationXML.ReadXML(UiXML, "Button", "TestSound");
         /// <summary>
         /// The four config labels use keys GlobalConfig, DefaultConfig, DelGlobalConfig and
         /// DelDefaultConfig, all under "LableText".
         /// </summary>
         public static readonly string UiLbl_GlobalConfig = OperationXML.ReadXML(UiXML, "LableText", "GlobalConfig");
         public static readonly string UiLbl_DefaultConfig = OperationXML.ReadXML(UiXML, "LableText", "DefaultConfig");
         public static readonly string UiLbl_DelGlobalConfig = OperationXML.ReadXML(UiXML, "LableText", "DelGlobalConfig");
         public static readonly string UiLbl_DelDefaultConfig = OperationXML.ReadXML(UiXML, "LableText", "DelDefaultConfig");

         //输出保存设置
         public static readonly string UiTP_tpDataOut = OperationXML.ReadXML(UiXML, "TabPage", "TPDataOutSetting");

         /// <summary>
         /// These two label keys keep the lowercase "chk" prefix. The tab field just above,
         /// UiTP_tpDataOut, reads "TPDataOutSetting", a key not built from its field name.
         /// </summary>
         public static readonly string UiLbl_chkDataOutFile = OperationXML.ReadXML(UiXML, "LableText", "chkDataOutFile");
         /// <summary>
         /// chkDataOutFilePath is its own entry and does not extend chkDataOutFile.
         /// </summary>
         public static readonly string UiLbl_chkDataOutFilePath = OperationXML.ReadXML(UiXML, "LableText", "chkDataOutFilePath");
         /// <summary>
         /// This message text sits in "MessageBox" even though it is grouped with the data output
         /// settings labels.
         /// </summary>
         public static readonly string UiMsg_DataOutFileSaveMsg = OperationXML.ReadXML(UiXML, "MessageBox", "DataOutFileSaveMsg");

         //用户管理界面
         public static readonly string UiFrm_UserManageFrmFrmTitle = OperationXML.ReadXML(UiXML, "Form", "UserManageFrmFrmTitle");
         /// <summary>
         /// The user management tabs read Tp-prefixed keys from "TabPage". TpChanageUserPwd keeps
         /// the "Chanage" spelling.
         /// </summary>
         public static readonly string UiTp_TpAddUser = OperationXML.ReadXML(UiXML, "TabPage", "TpAddUser");
         public static readonly string UiTp_TpEditUser = OperationXML.ReadXML(UiXML, "TabPage", "TpEditUser");
         public static readonly string UiTp_TpUserPower = OperationXML.ReadXML(UiXML, "TabPage", "TpUserPower");
         public static readonly string UiTp_TpDeleteUser = OperationXML.ReadXML(UiXML, "TabPage", "TpDeleteUser");
         public static readonly string UiTp_TpChanageUserPwd = OperationXML.ReadXML(UiXML, "TabPage", "TpChanageUserPwd");
         /// <summary>
         /// ConfirmPwd and SelectUser are user management labels from "LableText".
         /// </summary>
         public static readonly string UiLbl_ConfirmPwd = OperationXML.ReadXML(UiXML, "LableText", "ConfirmPwd");
         public static readonly string UiLbl_SelectUser = OperationXML.ReadXML(UiXML, "LableText", "SelectUser");
         /// <summary>
         /// The four delete-user radio captions come from the "RadioText" section, keys DeleteUser0
         /// to DeleteUser3.
         /// </summary>
         public static readonly string UiRdo_DeleteUser0 = OperationXML.ReadXML(UiXML, "RadioText", "DeleteUser0");
         /// <summary>
         /// Delete-user radio captions are indexed from 0, so the four keys run DeleteUser0 to
         /// DeleteUser3.
         /// </summary>
         public static readonly string UiRdo_DeleteUser1 = OperationXML.ReadXML(UiXML, "RadioText", "DeleteUser1");
         public static readonly string UiRdo_DeleteUser2 = OperationXML.ReadXML(UiXML, "RadioText", "DeleteUser2");
         public static readonly string UiRdo_DeleteUser3 = OperationXML.ReadXML(UiXML, "RadioText", "DeleteUser3");

         /// <summary>
         /// The password change labels follow: CurrentUser, PristinePwd, NewPwd and NewPwd2. Each
         /// is a separate key.
         /// </summary>
         public static readonly string UiLbl_CurrentUser = OperationXML.ReadXML(UiXML, "LableText", "CurrentUser");
         public static readonly string UiLbl_PristinePwd = OperationXML.ReadXML(UiXML, "LableText", "PristinePwd");
         public static readonly string UiLbl_NewPwd = OperationXML.ReadXML(UiXML, "LableText", "NewPwd");
         /// <summary>
         /// NewPwd2 is its own entry rather than a reuse of NewPwd.
         /// </summary>
         public static readonly string UiLbl_NewPwd2 = OperationXML.ReadXML(UiXML, "LableText", "NewPwd2");

         //关于界面
         public static readonly string UiFrm_aboutFmTitle = OperationXML.ReadXML(UiXML, "Form", "aboutFrmTitle");
         public static readonly string UiFrm_aboutFmCopyRight1 = OperationXML.ReadXML(UiXML, "LableText", "CopyRight1");
         public static readonly string UiFrm_aboutFmCopyRight2 = OperationXML.ReadXML(UiXML, "LableText", "CopyRight2");
         public static readonly string UiFrm_aboutFmCopyRight3 = OperationXML.ReadXML(UiXML, "LableText", "CopyRight3");

         //单据录入
         public static readonly string UiFrm_autoFormsFrmTitle = OperationXML.ReadXML(UiXML, "Form", "autoFormsFrmTitle");
         /// <summary>
         /// UiFrm_titleC reads "countingFrmTitle" and UiFrm_titleW reads "weightingFrmTitle". The
         /// single-letter suffix is not part of the key.
         /// </summary>
         public static readonly string UiFrm_titleC = OperationXML.ReadXML(UiXML, "Form", "countingFrmTitle");
         public static readonly string UiFrm_titleW = OperationXML.ReadXML(UiXML, "Form", "weightingFrmTitle");
         /// <summary>
         /// FormsTime is a label key, not a "Form" section entry, despite the UiFrm_ prefix.
         /// </summary>
         public static readonly string UiFrm_FormsTime = OperationXML.ReadXML(UiXML, "LableText", "FormsTime");
         /// <summary>
         /// These three fields are named UiFrm_ but read message texts from "MessageBox".
         /// </summary>
         public static readonly string UiFrm_FormIsEmpty = OperationXML.ReadXML(UiXML, "MessageBox", "FormIsEmpty");
         /// <summary>
         /// SelectUnit and SaveForms are message texts read from "MessageBox".
         /// </summary>
         public static readonly string UiFrm_SelectUnit = OperationXML.ReadXML(UiXML, "MessageBox", "SelectUnit");
         public static readonly string UiFrm_SaveForms = OperationXML.ReadXML(UiXML, "MessageBox", "SaveForms");

         //修改物料编码
         public static readonly string UiFrm_OldGoods = OperationXML.ReadXML(UiXML, "LableText", "OldGoods");
         /// <summary>
         /// OldGoods and NewGoods are label keys used for the goods code change texts.
         /// </summary>
         public static readonly string UiFrm_NewGoods = OperationXML.ReadXML(UiXML, "LableText", "NewGoods");

         //修改单据信息
         public static readonly string UiFrm_formsEditFrmTitle = OperationXML.ReadXML(UiXML, "Form", "formsEditFrmTitle");
         /// <summary>
         /// Linkman, Address and Tel are plain label keys. The UiFrm_ prefix does not change the
         /// section, which is "LableText".
         /// </summary>
         public static readonly string UiFrm_Linkman = OperationXML.ReadXML(UiXML, "LableText", "Linkman");
         public static readonly string UiFrm_Address = OperationXML.ReadXML(UiXML, "LableText", "Address");
         public static readonly string UiFrm_Tel = OperationXML.ReadXML(UiXML, "LableText", "Tel");

         //单据管理
         public static readonly string UiFrm_formsManageFrmTitle = OperationXML.ReadXML(UiXML, "Form", "formsManageFrmTitle");
         /// <summary>
         /// BeginTime and EndTime are separate label keys for the forms management screen.
         /// </summary>
         public static readonly string UiFrm_BeginTime = OperationXML.ReadXML(UiXML, "LableText", "BeginTime");
         public static readonly string UiFrm_EndTime = OperationXML.ReadXML(UiXML, "LableText", "EndTime");

         //物料管理界面
         public static readonly string UiFrm_goodsFrmTitle = OperationXML.ReadXML(UiXML, "Form", "goodsFrmTitle");
         /// <summary>
         /// EditGoodsSort and EditGoods are two label keys read in turn.
         /// </summary>
         public static readonly string UiFrm_EditGoodsSort = OperationXML.ReadXML(UiXML, "LableText", "EditGoodsSort");
         public static readonly string UiFrm_EditGoods = OperationXML.ReadXML(UiXML, "LableText", "EditGoods");

         //作废单据界面
         public static readonly string UiFrm_InvalidFormsFrmTitle = OperationXML.ReadXML(UiXML, "Form", "InvalidFormsFrmTitle");
         /// <summary>
         /// Reads the single label key "FormIDAndUseName".
         /// </summary>
         public static readonly string UiFrm_FormIDAndUseName = OperationXML.ReadXML(UiXML, "LableText", "FormIDAndUseName");

         //打印
         public static readonly string UiFrm_printFrmTitle = OperationXML.ReadXML(UiXML, "Form", "printFrmTitle");

         //报表查询界面
         public static readonly string UiFrm_ReportFrmTitle = OperationXML.ReadXML(UiXML, "Form", "ReportFrmTitle");
         /// <summary>
         /// The report button captions are named UiFrm_ but are read from "Button".
         /// </summary>
         public static readonly string UiFrm_SupplierReport = OperationXML.ReadXML(UiXML, "Button", "SupplierReport");
         /// <summary>
         /// GoodsReport and ExportExcel are button keys, like SupplierReport above.
         /// </summary>
         public static readonly string UiFrm_GoodsReport = OperationXML.ReadXML(UiXML, "Button", "GoodsReport");
         public static readonly string UiFrm_ExportExcel = OperationXML.ReadXML(UiXML, "Button", "ExportExcel");
         /// <summary>
         /// ReportTime returns to the "LableText" section.
         /// </summary>
         public static readonly string UiFrm_ReportTime = OperationXML.ReadXML(UiXML, "LableText", "ReportTime");

         //规格设置打印对话框
         public static readonly string UiPrint_PrintTime = OperationXML.ReadXML(UiXML, "LableText", "PrintTime");
         /// <summary>
         /// UiPrint_PrintTime above and these UiFrm_ fields all read "LableText". The field
         /// prefixes differ but the section is the same.
         /// </summary>
         public static readonly string UiFrm_PrintMode = OperationXML.ReadXML(UiXML, "LableText", "PrintMode");
         public static readonly string UiFrm_PasterPrint = OperationXML.ReadXML(UiXML, "LableText", "PasterPrint");
         public static readonly string UiFrm_SelectPrintModel = OperationXML.ReadXML(UiXML, "LableText", "SelectPrintModel");

         //列表控件
         public static readonly string UiUC_DataCount = OperationXML.ReadXML(UiXML, "LableText", "DataCount");
         /// <summary>
         /// The list control texts come from separate keys Page1 to Page6, and each one must exist
         /// in the file.
         /// </summary>
         public static readonly string UiUC_OneHundred = OperationXML.ReadXML(UiXML, "LableText", "OneHundred");
         /// <summary>
         /// Page1 to Page6 are six separate keys.
         /// </summary>
         public static readonly string UiUC_Page1 = OperationXML.ReadXML(UiXML, "LableText", "Page1");
         public static readonly string UiUC_Page2 = OperationXML.ReadXML(UiXML, "LableText", "Page2");
         public static readonly string UiUC_Page3 = OperationXML.ReadXML(UiXML, "LableText", "Page3");
         public static readonly string UiUC_Page4 = OperationXML.ReadXML(UiXML, "LableText", "Page4");
         public static readonly string UiUC_Page5 = OperationXML.ReadXML(UiXML, "LableText", "Page5");
         public static readonly string UiUC_Page6 = OperationXML.ReadXML(UiXML, "LableText", "Page6");

        //主界面
         //是否是过期版本的窗体
         public static readonly string UiMain_MainOverdueTitle = OperationXML.ReadXML(UiXML, "Form", "MainOverdueTitle");
         /// <summary>
         /// StatusTime1 and StatusTime2 are two label keys read from "LableText".
         /// </summary>
         public static readonly string UiMain_StatusTime1 = OperationXML.ReadXML(UiXML, "LableText", "StatusTime1");
         public static readonly string UiMain_StatusTime2 = OperationXML.ReadXML(UiXML, "LableText", "StatusTime2");

         /// <summary>
         /// The main tab captions use keys tbs1 to tbs18 in "TabPage". Keys tbs19 to tbs24 are read
         /// further down, so the numbering is shared across several screens.
         /// </summary>
         public static readonly string UiTbs_tbs1 = OperationXML.ReadXML(UiXML, "TabPage", "tbs1");
         /// <summary>
         /// Each main tab key is "tbs" followed by its number. For example, UiTbs_tbs2 reads
         /// "tbs2".
         /// </summary>
         public static readonly string UiTbs_tbs2 = OperationXML.ReadXML(UiXML, "TabPage", "tbs2");
         public static readonly string UiTbs_tbs3 = OperationXML.ReadXML(UiXML, "TabPage", "tbs3");
         public static readonly string UiTbs_tbs4 = OperationXML.ReadXML(UiXML, "TabPage", "tbs4");
         public static readonly string UiTbs_tbs5 = OperationXML.ReadXML(UiXML, "TabPage", "tbs5");
         public static readonly string UiTbs_tbs6 = OperationXML.ReadXML(UiXML, "TabPage", "tbs6");
         public static readonly string UiTbs_tbs7 = OperationXML.ReadXML(UiXML, "TabPage", "tbs7");
         public static readonly string UiTbs_tbs8 = OperationXML.ReadXML(UiXML, "TabPage", "tbs8");
         public static readonly string UiTbs_tbs9 = OperationXML.ReadXML(UiXML, "TabPage", "tbs9");
         public static readonly string UiTbs_tbs10 = OperationXML.ReadXML(UiXML, "TabPage", "tbs10");
         public static readonly string UiTbs_tbs11 = OperationXML.ReadXML(UiXML, "TabPage", "tbs11");
         public static readonly string UiTbs_tbs12 = OperationXML.ReadXML(UiXML, "TabPage", "tbs12");
         public static readonly string UiTbs_tbs13 = OperationXML.ReadXML(UiXML, "TabPage", "tbs13");
         public static readonly string UiTbs_tbs14 = OperationXML.ReadXML(UiXML, "TabPage", "tbs14");
         public static readonly string UiTbs_tbs15 = OperationXML.ReadXML(UiXML, "TabPage", "tbs15");
         public static readonly string UiTbs_tbs16 = OperationXML.ReadXML(UiXML, "TabPage", "tbs16");
         public static readonly string UiTbs_tbs17 = OperationXML.ReadXML(UiXML, "TabPage", "tbs17");
         /// <summary>
         /// tbs18 is the last number read in this block. The sequence resumes at tbs19 for the
         /// later tab captions.
         /// </summary>
         public static readonly string UiTbs_tbs18 = OperationXML.ReadXML(UiXML, "TabPage", "tbs18");

         /// <summary>
         /// These three captions are named UiMain_ but read from "TabPage". UiMain_ScaleSearch
         /// reads from "Button".
         /// </summary>
         public static readonly string UiMain_Report = OperationXML.ReadXML(UiXML, "TabPage", "Report");
         /// <summary>
         /// PrintReport and ExitSystem, like Report above, are keys in the "TabPage" section.
         /// </summary>
         public static readonly string UiMain_PrintReport = OperationXML.ReadXML(UiXML, "TabPage", "PrintReport");
         public static readonly string UiMain_ExitSystem = OperationXML.ReadXML(UiXML, "TabPage", "ExitSystem");
         public static readonly string UiMain_ScaleSearch = OperationXML.ReadXML(UiXML, "Button", "ScaleSearch");
         /// <summary>
         /// UserLastCount, User, ALL and Group are label keys. "ALL" is upper-case in the string.
         /// </summary>
         public static readonly string UiMain_UserLastCount = OperationXML.ReadXML(UiXML, "LableText", "UserLastCount");
         public static readonly string UiMain_User = OperationXML.ReadXML(UiXML, "LableText", "User");
         public static readonly string UiMain_ALL = OperationXML.ReadXML(UiXML, "LableText", "ALL");
         public static readonly string UiMain_Group = OperationXML.ReadXML(UiXML, "LableText", "Group");
         /// <summary>
         /// SupplierTitle is a "Form" key even though it sits among main-screen labels.
         /// </summary>
         public static readonly string UiMain_SupplierTitle = OperationXML.ReadXML(UiXML, "Form", "SupplierTitle");
         /// <summary>
         /// UiMain_ProductName reads the same key ("LableText", "ProductName") as
         /// UiLbl_ProductName. Changing that entry in the file changes both captions.
         /// </summary>
         public static readonly string UiMain_ProductName = OperationXML.ReadXML(UiXML, "LableText", "ProductName");
         /// <summary>
         /// EditUnit and AddUnit are label keys, and UnitTitle two lines down is a "Form" key.
         /// </summary>
         public static readonly string UiUnit_EditUnit = OperationXML.ReadXML(UiXML, "LableText", "EditUnit");
         public static readonly string UiUnit_AddUnit = OperationXML.ReadXML(UiXML, "LableText", "AddUnit");
         /// <summary>
         /// The unit window title comes from "Form", unlike the two unit labels above it.
         /// </summary>
         public static readonly string UiUnit_UnitTitle = OperationXML.ReadXML(UiXML, "Form", "UnitTitle");

         //串口配置
         public static readonly string UiFrm_Meter = OperationXML.ReadXML(UiXML, "LableText", "Meter");
         /// <summary>
         /// UiFrm_Port and UiSerialScale_Port read the same "Port" key, so both show the same text.
         /// </summary>
         public static readonly string UiFrm_Port = OperationXML.ReadXML(UiXML, "LableText", "Port");
         /// <summary>
         /// BaudRate and StopBit are label keys for the serial port settings.
         /// </summary>
         public static readonly string UiFrm_BaudRate = OperationXML.ReadXML(UiXML, "LableText", "BaudRate");
         public static readonly string UiFrm_StopBit = OperationXML.ReadXML(UiXML, "LableText", "StopBit");
         /// <summary>
         /// This serial-port window title uses the UiUnit_ prefix and the lowercase key
         /// "communicationTitle" in "Form".
         /// </summary>
         public static readonly string UiUnit_communicationTitle = OperationXML.ReadXML(UiXML, "Form", "communicationTitle");
         public static readonly string UiFrm_COMOperating = OperationXML.ReadXML(UiXML, "LableText", "COMOperating");
         /// <summary>
         /// The key is spelled "SlectCOMInfo" and is passed as written.
         /// </summary>
         public static readonly string UiFrm_SlectCOMInfo = OperationXML.ReadXML(UiXML, "LableText", "SlectCOMInfo");
         public static readonly string UiFrm_PortList = OperationXML.ReadXML(UiXML, "LableText", "PortList");
         /// <summary>
         /// UiFrm_ChkStart reads the key "lStart", not "ChkStart".
         /// </summary>
         public static readonly string UiFrm_ChkStart = OperationXML.ReadXML(UiXML, "LableText", "lStart");

         //软件升级
         public static readonly string UiuUpdateFrm_FileName = OperationXML.ReadXML(UiXML, "LableText", "FileName");
         /// <summary>
         /// The software update texts all come from "LableText", including the progress and
         /// download captions.
         /// </summary>
         public static readonly string UiuUpdateFrm_Version = OperationXML.ReadXML(UiXML, "LableText", "Version");
         /// <summary>
         /// Progress, UpdateBegin, FindUpdate and SoftUpdate are separate label keys.
         /// </summary>
         public static readonly string UiuUpdateFrm_Progress = OperationXML.ReadXML(UiXML, "LableText", "Progress");
         public static readonly string UiuUpdateFrm_UpdateBegin = OperationXML.ReadXML(UiXML, "LableText", "UpdateBegin");
         public static readonly string UiuUpdateFrm_FindUpdate = OperationXML.ReadXML(UiXML, "LableText", "FindUpdate");
         public static readonly string UiuUpdateFrm_SoftUpdate = OperationXML.ReadXML(UiXML, "LableText", "SoftUpdate");
         /// <summary>
         /// DownLoad here is a label key. The message "DownLoadError" is a different entry.
         /// </summary>
         public static readonly string UiuUpdateFrm_DownLoad = OperationXML.ReadXML(UiXML, "LableText", "DownLoad");

         //报表预览界面
         public static readonly string UiFrm_ReportShowTitle = OperationXML.ReadXML(UiXML, "Form", "ReportShowTitle");

         //数据库升级界面
         public static readonly string UiFrmDBUpdate_DBUpdate = OperationXML.ReadXML(UiXML, "LableText", "DBUpdate");
         /// <summary>
         /// The database update labels use keys DBUpdate, DownDBFile, SetupDBFile and DeleteDBFile.
         /// </summary>
         public static readonly string UiFrmDBUpdate_DownDBFile = OperationXML.ReadXML(UiXML, "LableText", "DownDBFile");
         public static readonly string UiFrmDBUpdate_SetupDBFile = OperationXML.ReadXML(UiXML, "LableText", "SetupDBFile");
         public static readonly string UiFrmDBUpdate_DeleteDBFile = OperationXML.ReadXML(UiXML, "LableText", "DeleteDBFile");
         /// <summary>
         /// The language selection caption is read from the file that was itself chosen by
         /// language. It therefore appears in the language already loaded.
         /// </summary>
         public static readonly string UiFrmDBUpdate_SelectLanguage = OperationXML.ReadXML(UiXML, "LableText", "SelectLanguage");
         /// <summary>
         /// CheckDBVersion is the last database-update label read.
         /// </summary>
         public static readonly string UiFrmDBUpdate_CheckDBVersion = OperationXML.ReadXML(UiXML, "LableText", "CheckDBVersion");

        //序列号输入界面
         public static readonly string UiFrm_SerialFrmTitle = OperationXML.ReadXML(UiXML, "Form", "SerialFrmTitle");
         /// <summary>
         /// SerialNote1 to SerialNote6 are six numbered label keys for the serial number screen.
         /// </summary>
         public static readonly string UiuFrm_SerialNote1 = OperationXML.ReadXML(UiXML, "LableText", "SerialNote1");
         public static readonly string UiuFrm_SerialNote2 = OperationXML.ReadXML(UiXML, "LableText", "SerialNote2");
         public static readonly string UiuFrm_SerialNote3 = OperationXML.ReadXML(UiXML, "LableText", "SerialNote3");
         public static readonly string UiuFrm_SerialNote4 = OperationXML.ReadXML(UiXML, "LableText", "SerialNote4");
         public static readonly string UiuFrm_SerialNote5 = OperationXML.ReadXML(UiXML, "LableText", "SerialNote5");
         public static readonly string UiuFrm_SerialNote6 = OperationXML.ReadXML(UiXML, "LableText", "SerialNote6");

        //模版配置界面
         public static readonly string UiTemplate_TemplateName = OperationXML.ReadXML(UiXML, "LableText", "TemplateName");
         /// <summary>
         /// The template labels read TemplateName, TemplateSetting and TemplateShow. The window
         /// title TemplateSetTitle comes from "Form".
         /// </summary>
         public static readonly string UiTemplate_TemplateSetting = OperationXML.ReadXML(UiXML, "LableText", "TemplateSetting");
         public static readonly string UiTemplate_TemplateShow = OperationXML.ReadXML(UiXML, "LableText", "TemplateShow");
         /// <summary>
         /// Only this field in the template group reads from "Form".
         /// </summary>
         public static readonly string UiFrm_TemplateSetTitle = OperationXML.ReadXML(UiXML, "Form", "TemplateSetTitle");
         public static readonly string UiTemplate_TemplateDetails = OperationXML.ReadXML(UiXML, "LableText", "TemplateDetails");
         public static readonly string UiTemplate_TemplatePageSize = OperationXML.ReadXML(UiXML, "LableText", "TemplatePageSize");
         public static readonly string UiTemplate_TemplateBarSize = OperationXML.ReadXML(UiXML, "LableText", "TemplateBarSize");


       //成分界面
         public static readonly string UiTbs_tbs19 = OperationXML.ReadXML(UiXML, "TabPage", "tbs19");
         /// <summary>
         /// Tab numbering continues from the main screen, so these read tbs19 to tbs21 from
         /// "TabPage".
         /// </summary>
         public static readonly string UiTbs_tbs20 = OperationXML.ReadXML(UiXML, "TabPage", "tbs20");
         public static readonly string UiTbs_tbs21 = OperationXML.ReadXML(UiXML, "TabPage", "tbs21");
         /// <summary>
         /// UiTbs_BtnReTry reads the "ClearData" key, not a key named after the field.
         /// </summary>
         public static readonly string UiTbs_BtnReTry = OperationXML.ReadXML(UiXML, "Button", "ClearData");
         /// <summary>
         /// UiTbs_BtnExport and UiTbs_BtnClear read the same "Export" and "Clear" keys as
         /// UiBtn_Export and UiBtn_Clear. Each pair always shows identical text.
         /// </summary>
         public static readonly string UiTbs_BtnExport = OperationXML.ReadXML(UiXML, "Button", "Export");
         public static readonly string UiTbs_BtnClear = OperationXML.ReadXML(UiXML, "Button", "Clear");
         /// <summary>
         /// Reads "Information", a key separate from the "Info" read by UiBtn_Info.
         /// </summary>
         public static readonly string UiTbs_BtnInformation = OperationXML.ReadXML(UiXML, "Button", "Information");

        //多串口界面
         public static readonly string UiSerialScale_Port = OperationXML.ReadXML(UiXML, "LableText", "Port");
         /// <summary>
         /// GUID and StartWork are label keys for the multi-port screen.
         /// </summary>
         public static readonly string UiSerialScale_GUID = OperationXML.ReadXML(UiXML, "LableText", "GUID");
         public static readonly string UiSerialScale_StartWork = OperationXML.ReadXML(UiXML, "LableText", "StartWork");
         /// <summary>
         /// UiSerialScale_BtnOrder reads the key "OrderSet".
         /// </summary>
         public static readonly string UiSerialScale_BtnOrder = OperationXML.ReadXML(UiXML, "Button", "OrderSet");
         /// <summary>
         /// Interrupt and Continue are button keys read after OrderSet.
         /// </summary>
         public static readonly string UiSerialScale_BtnInterrupt = OperationXML.ReadXML(UiXML, "Button", "Interrupt");
         public static readonly string UiSerialScale_BtnContinue = OperationXML.ReadXML(UiXML, "Button", "Continue");

         //分串口
         public static readonly string FrmPrompt_Title = OperationXML.ReadXML(UiXML, "Form", "FrmPromptTitle");
         /// <summary>
         /// The FrmPrompt_ fields have no "Ui" prefix. FrmPrompt_Title reads "FrmPromptTitle" from
         /// "Form", and the rest read "LableText".
         /// </summary>
         public static readonly string FrmPrompt_OrderNote = OperationXML.ReadXML(UiXML, "LableText", "OrderNote");
         public static readonly string FrmPrompt_QuerySerNO = OperationXML.ReadXML(UiXML, "LableText", "QuerySerNO");
         public static readonly string FrmPrompt_MaxSecial = OperationXML.ReadXML(UiXML, "LableText", "MaxSecial");
         public static readonly string FrmPrompt_Precision = OperationXML.ReadXML(UiXML, "LableText", "Precision");
         public static readonly string FrmPrompt_IsStart = OperationXML.ReadXML(UiXML, "LableText", "IsStart");
         /// <summary>
         /// QuantityLimit1 and QuantityLimit2 are two separate keys, as are WeightLimit1 and
         /// WeightLimit2 below.
         /// </summary>
         public static readonly string FrmPrompt_QuantityLimit1 = OperationXML.ReadXML(UiXML, "LableText", "QuantityLimit1");
         public static readonly string FrmPrompt_QuantityLimit2 = OperationXML.ReadXML(UiXML, "LableText", "QuantityLimit2");
         public static readonly string FrmPrompt_SerialNO = OperationXML.ReadXML(UiXML, "LableText", "SerialNO");
         /// <summary>
         /// MostSerialNO is distinct from SerialNO on the line above.
         /// </summary>
         public static readonly string FrmPrompt_MostSerialNO = OperationXML.ReadXML(UiXML, "LableText", "MostSerialNO");
         public static readonly string FrmPrompt_CumulativeModel = OperationXML.ReadXML(UiXML, "LableText", "CumulativeModel");
         public static readonly string FrmPrompt_WeightLimit1 = OperationXML.ReadXML(UiXML, "LableText", "WeightLimit1");
         public static readonly string FrmPrompt_WeightLimit2 = OperationXML.ReadXML(UiXML, "LableText", "WeightLimit2");
         public static readonly string FrmPrompt_BuzzMode = OperationXML.ReadXML(UiXML, "LableText", "BuzzMode");
         public static readonly string FrmPrompt_AlarmModel = OperationXML.ReadXML(UiXML, "LableText", "AlarmModel");
         /// <summary>
         /// BeepUP, BeepLow and BeepIn are three label keys. "BeepUP" has an upper-case "P".
         /// </summary>
         public static readonly string FrmPrompt_BeepUP = OperationXML.ReadXML(UiXML, "LableText", "BeepUP");
         public static readonly string FrmPrompt_BeepLow = OperationXML.ReadXML(UiXML, "LableText", "BeepLow");
         public static readonly string FrmPrompt_BeepIn = OperationXML.ReadXML(UiXML, "LableText", "BeepIn");
         /// <summary>
         /// StableACC, WeightOKACC, CountOKACC and ManualACC are separate label keys with an "ACC"
         /// suffix.
         /// </summary>
         public static readonly string FrmPrompt_StableACC = OperationXML.ReadXML(UiXML, "LableText", "StableACC");
         public static readonly string FrmPrompt_WeightOKACC = OperationXML.ReadXML(UiXML, "LableText", "WeightOKACC");
         public static readonly string FrmPrompt_CountOKACC = OperationXML.ReadXML(UiXML, "LableText", "CountOKACC");
         public static readonly string FrmPrompt_ManualACC = OperationXML.ReadXML(UiXML, "LableText", "ManualACC");
         public static readonly string FrmPrompt_WeightUnit = OperationXML.ReadXML(UiXML, "LableText", "WeightUnit");
         public static readonly string FrmPrompt_CommMode = OperationXML.ReadXML(UiXML, "LableText", "CommMode");
         public static readonly string FrmPrompt_DONOSend = OperationXML.ReadXML(UiXML, "LableText", "DONOSend");
         /// <summary>
         /// "Stable" is its own key, separate from "StableACC" read above.
         /// </summary>
         public static readonly string FrmPrompt_Stable = OperationXML.ReadXML(UiXML, "LableText", "Stable");
         public static readonly string FrmPrompt_RealTime = OperationXML.ReadXML(UiXML, "LableText", "RealTime");
         /// <summary>
         /// MaxCumNO is followed by MaxTare and MinTare, each its own label key.
         /// </summary>
         public static readonly string FrmPrompt_MaxCumNO = OperationXML.ReadXML(UiXML, "LableText", "MaxCumNO");
         public static readonly string FrmPrompt_MaxTare = OperationXML.ReadXML(UiXML, "LableText", "MaxTare");
         public static readonly string FrmPrompt_MinTare = OperationXML.ReadXML(UiXML, "LableText", "MinTare");
         /// <summary>
         /// FrmPrompt_UpperLowerError is read from "MessageBox" although it is grouped with the "LableText"
         /// prompt labels.
         /// </summary>
         public static readonly string FrmPrompt_UpperLowerError = OperationXML.ReadXML(UiXML, "MessageBox", "UpperLowerError");

         //分控制串口
         public static readonly string FrmOrder_tbs22 = OperationXML.ReadXML(UiXML, "TabPage", "tbs22");
         /// <summary>
         /// tbs22 to tbs24 continue the shared "tbs" numbering, here for the order control screen.
         /// </summary>
         public static readonly string FrmOrder_tbs23 = OperationXML.ReadXML(UiXML, "TabPage", "tbs23");
         public static readonly string FrmOrder_tbs24 = OperationXML.ReadXML(UiXML, "TabPage", "tbs24");
         /// <summary>
         /// FrmOrderTitle is the window title key in "Form".
         /// </summary>
         public static readonly string FrmOrder_FrmOrderTitle = OperationXML.ReadXML(UiXML, "Form", "FrmOrderTitle");

         /// <summary>
         /// IsRealPrint and HiddenBarCode are label keys read after the order screen texts.
         /// </summary>
         public static readonly string UiFrm_IsRealPrint = OperationXML.ReadXML(UiXML, "LableText", "IsRealPrint");
         public static readonly string UiFrm_HiddenBarCode = OperationXML.ReadXML(UiXML, "LableText", "HiddenBarCode");

         //曲线对话框
         public static readonly string UiBtn_CreateChart = OperationXML.ReadXML(UiXML, "Button", "CreateChart");
         /// <summary>
         /// CreateChart and ResetInqu are button keys for the graph dialog.
         /// </summary>
         public static readonly string UiBtn_ResetInqu = OperationXML.ReadXML(UiXML, "Button", "ResetInqu");
         /// <summary>
         /// The graph form's title key is "FrmGraph", without a "Title" suffix.
         /// </summary>
         public static readonly string Frm_FrmGraph = OperationXML.ReadXML(UiXML, "Form", "FrmGraph");

         //还原数据库,备份数据库
         public static readonly string UiRestoreSuccess = OperationXML.ReadXML(UiXML, "MessageBox", "RestoreSuccess");
         /// <summary>
         /// The backup and restore texts all read "MessageBox" keys. The fields here use a bare
         /// "Ui" prefix with no group name.
         /// </summary>
         public static readonly string UiCantRestore = OperationXML.ReadXML(UiXML, "MessageBox", "CantRestore");
         public static readonly string UiBackUpSuccess = OperationXML.ReadXML(UiXML, "MessageBox", "BackUpSuccess");
         public static readonly string UiCantBackUp = OperationXML.ReadXML(UiXML, "MessageBox", "CantBackUp");
         /// <summary>
         /// "Restore" and "BackUp" are short keys, separate from RestoreSuccess and BackUpSuccess
         /// above.
         /// </summary>
         public static readonly string UiRestore = OperationXML.ReadXML(UiXML, "MessageBox", "Restore");
         public static readonly string UiBackUp = OperationXML.ReadXML(UiXML, "MessageBox", "BackUp");
         /// <summary>
         /// EnableRestore and EnableBackUp are the final two message keys.
         /// </summary>
         public static readonly string UiEnableRestore = OperationXML.ReadXML(UiXML, "MessageBox", "EnableRestore");
         /// <summary>
         /// This is the last field initializer. Type initialization runs every initializer above
         /// before code outside the class can read any of the fields.
         /// </summary>
         public static readonly string UiEnableBackUp = OperationXML.ReadXML(UiXML, "MessageBox", "EnableBackUp");
    }
}
