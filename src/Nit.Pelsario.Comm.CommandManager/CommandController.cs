/*
 * Keeps one static table of message prototypes, keyed by name, and uses it to recognise incoming
 * frames. The table is filled once by Init when the type is first initialised, can grow through
 * Register, and is read by TryParse and GetCommandList. TryParse and Register share one matching
 * rule: equal FieldFT, equal non-null FieldFC arrays, and equal first bytes of non-null FieldPD
 * arrays. TryParse hands back a clone of the first matching prototype, Register adds a new
 * prototype only when none already matches, and GetCommandList returns every stored prototype to
 * the caller.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.Command;

namespace Nit.Pelsario.Comm.CommandManager
{
    /// <summary>
    /// AutoDual makes COM generate a class interface over the public instance members, usable by
    /// both early- and late-bound clients. The fixed Guid keeps the class identifier the same
    /// across builds, so registered COM clients keep finding the class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("A4C36A59-A246-4e31-97CA-A29715FD012C")]
    public class CommandController
    {
        #region Properties

        /// <summary>
        /// Returns the live static dictionary, not a copy, so anything a caller adds or removes
        /// through it changes what TryParse, Register and GetCommandList see. It is hidden from COM
        /// because generic types such as Dictionary&lt;string, IMessage&gt; cannot be exposed
        /// through COM interop.
        /// </summary>
        [ComVisible(false)]
        public static Dictionary<string, IMessage> CommandsList
        {
            // TryParse, GetCommandList and Register's search all read the table through this
            // property, while Register's Add writes the field directly; both paths refer to the
            // same dictionary object.
            get { return messageList; }
        }

        #endregion

        /// <summary>
        /// Builds the prototype table: one default instance of each known message type, stored
        /// under the string its own ToString returns. Dictionary.Add throws ArgumentException on a
        /// repeated key, so two types whose ToString gives the same text would make this method
        /// throw. Because it runs from the static field initializer, that would surface as a
        /// TypeInitializationException on the first use of the class, and the class would stay
        /// unusable for the rest of the process.
        /// </summary>
        [ComVisible(false)]
        static Dictionary<string, IMessage> Init()
        {
            // This local shadows the static field of the same name; the field receives the
            // dictionary only through Init's return value.
            Dictionary<string, IMessage> messageList = new Dictionary<string, IMessage>();

            // Each prototype is created with zero or null constructor arguments. Matching later
            // reads only FieldFT, FieldFC and FieldPD[0] from these instances, so whatever each
            // constructor puts in those three fields is what incoming frames are compared against.
            Ack ack = new Ack();
            messageList.Add(ack.ToString(), (IMessage)ack);

            ExecuteAck executeAck = new ExecuteAck();
            messageList.Add(executeAck.ToString(), (IMessage)executeAck);

            ExecuteAckCont executeAckCont = new ExecuteAckCont();
            messageList.Add(executeAckCont.ToString(), (IMessage)executeAckCont);

            // From here on each family adds its Ask, Response and Execute forms, and where present
            // their Ex forms, as separate entries, so every one of them needs a ToString text
            // distinct from all the others.
            ExecuteNack executeNack = new ExecuteNack(0);
            messageList.Add(executeNack.ToString(), (IMessage)executeNack);

            AskAddress askAddress = new AskAddress();
            messageList.Add(askAddress.ToString(), (IMessage)askAddress);

            ResponseAddress responseAddress = new ResponseAddress(0);
            messageList.Add(responseAddress.ToString(), (IMessage)responseAddress);

            ExecuteAddress executeAddress = new ExecuteAddress(0);
            messageList.Add(executeAddress.ToString(), (IMessage)executeAddress);

            AskAudioTrack askAudioTrack = new AskAudioTrack();
            messageList.Add(askAudioTrack.ToString(), (IMessage)askAudioTrack);

            // Payload-carrying prototypes receive null data. Whether that leaves FieldPD null
            // depends on the constructor; a prototype whose FieldPD is null, or whose FieldFC is
            // null, can never be matched by TryParse or Register.
            ResponseAudioTrack responseAudioTrack = new ResponseAudioTrack(0, 0, 0, null);
            messageList.Add(responseAudioTrack.ToString(), (IMessage)responseAudioTrack);

            ExecuteAudioTrack executeAudioTrack = new ExecuteAudioTrack(0, 0, 0, null);
            messageList.Add(executeAudioTrack.ToString(), (IMessage)executeAudioTrack);

            AskBuffer askBuffer = new AskBuffer();
            messageList.Add(askBuffer.ToString(), (IMessage)askBuffer);

            ResponseBuffer responseBuffer = new ResponseBuffer(0);
            messageList.Add(responseBuffer.ToString(), (IMessage)responseBuffer);

            ExecuteBusy executeBusy = new ExecuteBusy();
            messageList.Add(executeBusy.ToString(), (IMessage)executeBusy);

            AskBWIcon askBWIcon = new AskBWIcon();
            messageList.Add(askBWIcon.ToString(), (IMessage)askBWIcon);

            ResponseBWIcon responseBWIcon = new ResponseBWIcon(0, 0, 0, null);
            messageList.Add(responseBWIcon.ToString(), (IMessage)responseBWIcon);

            ExecuteBWIcon executeBWIcon = new ExecuteBWIcon(0, 0, 0, null);
            messageList.Add(executeBWIcon.ToString(), (IMessage)executeBWIcon);

            AskBWIconBig askBWIconBig = new AskBWIconBig();
            messageList.Add(askBWIconBig.ToString(), (IMessage)askBWIconBig);

            ResponseBWIconBig responseBWIconBig = new ResponseBWIconBig(0, 0, 0, null);
            messageList.Add(responseBWIconBig.ToString(), (IMessage)responseBWIconBig);

            ExecuteBWIconBig executeBWIconBig = new ExecuteBWIconBig(0, 0, 0, null);
            messageList.Add(executeBWIconBig.ToString(), (IMessage)executeBWIconBig);

            AskColorIconRGB askColorIconRGB = new AskColorIconRGB();
            messageList.Add(askColorIconRGB.ToString(), (IMessage)askColorIconRGB);

            ResponseColorIconRGB responseColorIconRGB = new ResponseColorIconRGB(0, 0, 0, null);
            messageList.Add(responseColorIconRGB.ToString(), (IMessage)responseColorIconRGB);

            ExecuteColorIconRGB executeColorIconRGB = new ExecuteColorIconRGB(0, 0, 0, null);
            messageList.Add(executeColorIconRGB.ToString(), (IMessage)executeColorIconRGB);

            AskColorIconRGBBig askColorIconRGBBig = new AskColorIconRGBBig();
            messageList.Add(askColorIconRGBBig.ToString(), (IMessage)askColorIconRGBBig);

            ResponseColorIconRGBBig responseColorIconRGBBig = new ResponseColorIconRGBBig(0, 0, 0, null);
            messageList.Add(responseColorIconRGBBig.ToString(), (IMessage)responseColorIconRGBBig);

            ExecuteColorIconRGBBig executeColorIconRGBBig = new ExecuteColorIconRGBBig(0, 0, 0, null);
            messageList.Add(executeColorIconRGBBig.ToString(), (IMessage)executeColorIconRGBBig);

            AskColorIconYCbCr422 askColorIconYCbCr422 = new AskColorIconYCbCr422();
            messageList.Add(askColorIconYCbCr422.ToString(), (IMessage)askColorIconYCbCr422);

            ResponseColorIconYCbCr422 responseColorIconYCbCr422 = new ResponseColorIconYCbCr422(0, 0, 0, null);
            messageList.Add(responseColorIconYCbCr422.ToString(), (IMessage)responseColorIconYCbCr422);

            ExecuteColorIconYCbCr422 executeColorIconYCbCr422 = new ExecuteColorIconYCbCr422(0, 0, 0, null);
            messageList.Add(executeColorIconYCbCr422.ToString(), (IMessage)executeColorIconYCbCr422);

            AskColorIconYCbCr422Big askColorIconYCbCr422Big = new AskColorIconYCbCr422Big();
            messageList.Add(askColorIconYCbCr422Big.ToString(), (IMessage)askColorIconYCbCr422Big);

            ResponseColorIconYCbCr422Big responseColorIconYCbCr422Big = new ResponseColorIconYCbCr422Big(0, 0, 0, null);
            messageList.Add(responseColorIconYCbCr422Big.ToString(), (IMessage)responseColorIconYCbCr422Big);

            ExecuteColorIconYCbCr422Big executeColorIconYCbCr422Big = new ExecuteColorIconYCbCr422Big(0, 0, 0, null);
            messageList.Add(executeColorIconYCbCr422Big.ToString(), (IMessage)executeColorIconYCbCr422Big);

            AskConfigValues1To6 askConfigValues1To6 = new AskConfigValues1To6();
            messageList.Add(askConfigValues1To6.ToString(), (IMessage)askConfigValues1To6);

            ResponseConfigValues1To6 responseConfigValues1To6 = new ResponseConfigValues1To6(0, 0, 0);
            messageList.Add(responseConfigValues1To6.ToString(), (IMessage)responseConfigValues1To6);

            // Ex forms sit beside their base forms as separate prototypes. If a base form and its
            // Ex form share FieldFT, FieldFC and the first FieldPD byte, whichever the dictionary
            // enumerates first is the one TryParse returns and the one Register reports as a
            // clash.
            ResponseConfigValues1To6Ex responseConfigValues1To6Ex = new ResponseConfigValues1To6Ex(0, 0, 0, 0);
            messageList.Add(responseConfigValues1To6Ex.ToString(), (IMessage)responseConfigValues1To6Ex);

            AskConfigValues7To12 askConfigValues7To12 = new AskConfigValues7To12();
            messageList.Add(askConfigValues7To12.ToString(), (IMessage)askConfigValues7To12);

            ResponseConfigValues7To12 responseConfigValues7To12 = new ResponseConfigValues7To12(0, 0, 0);
            messageList.Add(responseConfigValues7To12.ToString(), (IMessage)responseConfigValues7To12);

            ResponseConfigValues7To12Ex responseConfigValues7To12Ex = new ResponseConfigValues7To12Ex(0, 0, 0, 0);
            messageList.Add(responseConfigValues7To12Ex.ToString(), (IMessage)responseConfigValues7To12Ex);

            AskDate askDate = new AskDate();
            messageList.Add(askDate.ToString(), (IMessage)askDate);

            ResponseDate responseDate = new ResponseDate(0, 0, 0);
            messageList.Add(responseDate.ToString(), (IMessage)responseDate);

            ExecuteDate executeDate = new ExecuteDate(0, 0, 0);
            messageList.Add(executeDate.ToString(), (IMessage)executeDate);

            AskDateFormat askDateFormat = new AskDateFormat();
            messageList.Add(askDateFormat.ToString(), (IMessage)askDateFormat);

            ResponseDateFormat responseDateFormat = new ResponseDateFormat(0);
            messageList.Add(responseDateFormat.ToString(), (IMessage)responseDateFormat);

            ExecuteDateFormat executeDateFormat = new ExecuteDateFormat(0);
            messageList.Add(executeDateFormat.ToString(), (IMessage)executeDateFormat);

            AskDefaultLanguage askDefaultLanguage = new AskDefaultLanguage();
            messageList.Add(askDefaultLanguage.ToString(), (IMessage)askDefaultLanguage);

            ResponseDefaultLanguage responseDefaultLanguage = new ResponseDefaultLanguage(0);
            messageList.Add(responseDefaultLanguage.ToString(), (IMessage)responseDefaultLanguage);

            ExecuteDefaultLanguage executeDefaultLanguage = new ExecuteDefaultLanguage(0);
            messageList.Add(executeDefaultLanguage.ToString(), (IMessage)executeDefaultLanguage);

            AskDiagnostic askDiagnostic = new AskDiagnostic();
            messageList.Add(askDiagnostic.ToString(), (IMessage)askDiagnostic);

            // The diagnostic prototypes also pass null for their data, so the same null-payload
            // rule applies to them when frames are matched.
            ResponseDiagnostic responseDiagnostic = new ResponseDiagnostic(null);
            messageList.Add(responseDiagnostic.ToString(), (IMessage)responseDiagnostic);

            ResponseDiagnosticEx responseDiagnosticEx = new ResponseDiagnosticEx(0, null);
            messageList.Add(responseDiagnosticEx.ToString(), (IMessage)responseDiagnosticEx);

            ExecuteEndOfCfg executeEndOfCfg = new ExecuteEndOfCfg();
            messageList.Add(executeEndOfCfg.ToString(), (IMessage)executeEndOfCfg);

            ExecuteEndOfCfgEx executeEndOfCfgEx = new ExecuteEndOfCfgEx();
            messageList.Add(executeEndOfCfgEx.ToString(), (IMessage)executeEndOfCfgEx);

            ExecuteErase executeErase = new ExecuteErase();
            messageList.Add(executeErase.ToString(), (IMessage)executeErase);

            ExecuteEraseEx executeEraseEx = new ExecuteEraseEx(0);
            messageList.Add(executeEraseEx.ToString(), (IMessage)executeEraseEx);

            AskFontChar askFontChar = new AskFontChar();
            messageList.Add(askFontChar.ToString(), (IMessage)askFontChar);

            ResponseFontChar responseFontChar = new ResponseFontChar(0, 0, 0, 0, null);
            messageList.Add(responseFontChar.ToString(), (IMessage)responseFontChar);

            ExecuteFontChar executeFontChar = new ExecuteFontChar(0, 0, 0, 0, null);
            messageList.Add(executeFontChar.ToString(), (IMessage)executeFontChar);

            AskFwVersion askFwVersion = new AskFwVersion();
            messageList.Add(askFwVersion.ToString(), (IMessage)askFwVersion);

            ResponseFwVersion responseFwVersion = new ResponseFwVersion(0, 0, 0);
            messageList.Add(responseFwVersion.ToString(), (IMessage)responseFwVersion);

            ResponseFwVersionEx responseFwVersionEx = new ResponseFwVersionEx(0, 0, 0, 0);
            messageList.Add(responseFwVersionEx.ToString(), (IMessage)responseFwVersionEx);

            ExecuteGo2Cfg executeGo2Cfg = new ExecuteGo2Cfg();
            messageList.Add(executeGo2Cfg.ToString(), (IMessage)executeGo2Cfg);

            ExecuteGo2CfgEx executeGo2CfgEx = new ExecuteGo2CfgEx();
            messageList.Add(executeGo2CfgEx.ToString(), (IMessage)executeGo2CfgEx);

            ExecuteGo2FwUpdate executeGo2FwUpdate = new ExecuteGo2FwUpdate();
            messageList.Add(executeGo2FwUpdate.ToString(), (IMessage)executeGo2FwUpdate);

            AskGrayIcon askGrayIcon = new AskGrayIcon();
            messageList.Add(askGrayIcon.ToString(), (IMessage)askGrayIcon);

            ResponseGrayIcon responseGrayIcon = new ResponseGrayIcon(0, 0, 0, null);
            messageList.Add(responseGrayIcon.ToString(), (IMessage)responseGrayIcon);

            ExecuteGrayIcon executeGrayIcon = new ExecuteGrayIcon(0, 0, 0, null);
            messageList.Add(executeGrayIcon.ToString(), (IMessage)executeGrayIcon);

            AskGrayIconBig askGrayIconBig = new AskGrayIconBig();
            messageList.Add(askGrayIconBig.ToString(), (IMessage)askGrayIconBig);

            ResponseGrayIconBig responseGrayIconBig = new ResponseGrayIconBig(0, 0, 0, null);
            messageList.Add(responseGrayIconBig.ToString(), (IMessage)responseGrayIconBig);

            ExecuteGrayIconBig executeGrayIconBig = new ExecuteGrayIconBig(0, 0, 0, null);
            messageList.Add(executeGrayIconBig.ToString(), (IMessage)executeGrayIconBig);

            AskHwVersion askHwVersion = new AskHwVersion();
            messageList.Add(askHwVersion.ToString(), (IMessage)askHwVersion);

            ResponseHwVersion responseHwVersion = new ResponseHwVersion(0, 0, 0);
            messageList.Add(responseHwVersion.ToString(), (IMessage)responseHwVersion);

            ResponseHwVersionEx responseHwVersionEx = new ResponseHwVersionEx(0, 0, 0, 0);
            messageList.Add(responseHwVersionEx.ToString(), (IMessage)responseHwVersionEx);

            AskID askID = new AskID();
            messageList.Add(askID.ToString(), (IMessage)askID);

            ResponseID responseID = new ResponseID(0);
            messageList.Add(responseID.ToString(), (IMessage)responseID);

            ResponseIDEx responseIDEx = new ResponseIDEx(0, 0);
            messageList.Add(responseIDEx.ToString(), (IMessage)responseIDEx);

            ExecuteID executeID = new ExecuteID(0);
            messageList.Add(executeID.ToString(), (IMessage)executeID);

            ExecuteIDEx executeIDEx = new ExecuteIDEx(0, 0);
            messageList.Add(executeIDEx.ToString(), (IMessage)executeIDEx);

            AskIsMasterClock askIsMasterClock = new AskIsMasterClock();
            messageList.Add(askIsMasterClock.ToString(), (IMessage)askIsMasterClock);

            ResponseIsMasterClock responseIsMasterClock = new ResponseIsMasterClock(0);
            messageList.Add(responseIsMasterClock.ToString(), (IMessage)responseIsMasterClock);

            ExecuteIsMasterClock executeIsMasterClock = new ExecuteIsMasterClock(0);
            messageList.Add(executeIsMasterClock.ToString(), (IMessage)executeIsMasterClock);

            AskKeyObject askKeyObject = new AskKeyObject();
            messageList.Add(askKeyObject.ToString(), (IMessage)askKeyObject);

            ResponseKeyObject responseKeyObject = new ResponseKeyObject(0, 0, 0);
            messageList.Add(responseKeyObject.ToString(), (IMessage)responseKeyObject);

            ResponseKeyObjectEx responseKeyObjectEx = new ResponseKeyObjectEx(0, 0, 0, 0);
            messageList.Add(responseKeyObjectEx.ToString(), (IMessage)responseKeyObjectEx);

            ExecuteKeyObject executeKeyObject = new ExecuteKeyObject(0, 0, 0);
            messageList.Add(executeKeyObject.ToString(), (IMessage)executeKeyObject);

            ExecuteKeyObjectEx executeKeyObjectEx = new ExecuteKeyObjectEx(0, 0, 0, 0);
            messageList.Add(executeKeyObjectEx.ToString(), (IMessage)executeKeyObjectEx);

            AskKeyPar askKeyPar = new AskKeyPar();
            messageList.Add(askKeyPar.ToString(), (IMessage)askKeyPar);

            ResponseKeyPar responseKeyPar = new ResponseKeyPar(0, 0, 0);
            messageList.Add(responseKeyPar.ToString(), (IMessage)responseKeyPar);

            ResponseKeyParEx responseKeyParEx = new ResponseKeyParEx(0, 0, 0, 0);
            messageList.Add(responseKeyParEx.ToString(), (IMessage)responseKeyParEx);

            ExecuteKeyPar executeKeyPar = new ExecuteKeyPar(0, 0, 0);
            messageList.Add(executeKeyPar.ToString(), (IMessage)executeKeyPar);

            ExecuteKeyParEx executeKeyParEx = new ExecuteKeyParEx(0, 0, 0, 0);
            messageList.Add(executeKeyParEx.ToString(), (IMessage)executeKeyParEx);

            AskLangAudioTrack askLangAudioTrack = new AskLangAudioTrack();
            messageList.Add(askLangAudioTrack.ToString(), (IMessage)askLangAudioTrack);

            ResponseLangAudioTrack responseLangAudioTrack = new ResponseLangAudioTrack(0, 0, 0, 0, null);
            messageList.Add(responseLangAudioTrack.ToString(), (IMessage)responseLangAudioTrack);

            ExecuteLangAudioTrack executeLangAudioTrack = new ExecuteLangAudioTrack(0, 0, 0, 0, null);
            messageList.Add(executeLangAudioTrack.ToString(), (IMessage)executeLangAudioTrack);

            AskLanguage askLanguage = new AskLanguage();
            messageList.Add(askLanguage.ToString(), (IMessage)askLanguage);

            ResponseLanguage responseLanguage = new ResponseLanguage(0);
            messageList.Add(responseLanguage.ToString(), (IMessage)responseLanguage);

            ExecuteLanguage executeLanguage = new ExecuteLanguage(0);
            messageList.Add(executeLanguage.ToString(), (IMessage)executeLanguage);

            AskLingGroup askLingGroup = new AskLingGroup();
            messageList.Add(askLingGroup.ToString(), (IMessage)askLingGroup);

            ResponseLingGroup responseLingGroup = new ResponseLingGroup(0, 0, 0, 0, 0);
            messageList.Add(responseLingGroup.ToString(), (IMessage)responseLingGroup);

            ExecuteLingGroup executeLingGroup = new ExecuteLingGroup(0, 0, 0, 0, 0);
            messageList.Add(executeLingGroup.ToString(), (IMessage)executeLingGroup);

            AskMenuVoice askMenuVoice = new AskMenuVoice();
            messageList.Add(askMenuVoice.ToString(), (IMessage)askMenuVoice);

            ResponseMenuVoice responseMenuVoice = new ResponseMenuVoice(0, 0, 0, 0, 0, 0);
            messageList.Add(responseMenuVoice.ToString(), (IMessage)responseMenuVoice);

            ExecuteMenuVoice executeMenuVoice = new ExecuteMenuVoice(0, 0, 0, 0, 0, 0);
            messageList.Add(executeMenuVoice.ToString(), (IMessage)executeMenuVoice);

            AskObjectModel askObjectModel = new AskObjectModel();
            messageList.Add(askObjectModel.ToString(), (IMessage)askObjectModel);

            ResponseObjectModel responseObjectModel = new ResponseObjectModel(0, 0);
            messageList.Add(responseObjectModel.ToString(), (IMessage)responseObjectModel);

            ResponseObjectModelEx responseObjectModelEx = new ResponseObjectModelEx(0, 0, 0);
            messageList.Add(responseObjectModelEx.ToString(), (IMessage)responseObjectModelEx);

            ExecuteObjectModel executeObjectModel = new ExecuteObjectModel(0, 0);
            messageList.Add(executeObjectModel.ToString(), (IMessage)executeObjectModel);

            ExecuteObjectModelEx executeObjectModelEx = new ExecuteObjectModelEx(0, 0, 0);
            messageList.Add(executeObjectModelEx.ToString(), (IMessage)executeObjectModelEx);

            // Prototypes built with no arguments carry only what their constructors set, which is
            // still enough for matching as long as FieldFT, FieldFC and FieldPD[0] are filled in.
            ExecuteReboot executeReboot = new ExecuteReboot();
            messageList.Add(executeReboot.ToString(), (IMessage)executeReboot);

            ExecuteReset2Default executeReset2Default = new ExecuteReset2Default();
            messageList.Add(executeReset2Default.ToString(), (IMessage)executeReset2Default);

            ExecuteReset2DefaultEx executeReset2DefaultEx = new ExecuteReset2DefaultEx();
            messageList.Add(executeReset2DefaultEx.ToString(), (IMessage)executeReset2DefaultEx);

            ExecuteResetKO2Default executeResetKO2Default = new ExecuteResetKO2Default();
            messageList.Add(executeResetKO2Default.ToString(), (IMessage)executeResetKO2Default);

            ExecuteResetLanguage2Default executeResetLanguage2Default = new ExecuteResetLanguage2Default();
            messageList.Add(executeResetLanguage2Default.ToString(), (IMessage)executeResetLanguage2Default);

            AskScsProcVersion askScsProcVersion = new AskScsProcVersion();
            messageList.Add(askScsProcVersion.ToString(), (IMessage)askScsProcVersion);

            ResponseScsProcVersion responseScsProcVersion = new ResponseScsProcVersion(0, 0, 0);
            messageList.Add(responseScsProcVersion.ToString(), (IMessage)responseScsProcVersion);

            ResponseScsProcVersionEx responseScsProcVersionEx = new ResponseScsProcVersionEx(0, 0, 0, 0);
            messageList.Add(responseScsProcVersionEx.ToString(), (IMessage)responseScsProcVersionEx);

            AskSkin askSkin = new AskSkin();
            messageList.Add(askSkin.ToString(), (IMessage)askSkin);

            ResponseSkin responseSkin = new ResponseSkin(0, 0, 0, 0);
            messageList.Add(responseSkin.ToString(), (IMessage)responseSkin);

            ExecuteSkin executeSkin = new ExecuteSkin(0, 0, 0, 0);
            messageList.Add(executeSkin.ToString(), (IMessage)executeSkin);

            AskState askState = new AskState();
            messageList.Add(askState.ToString(), (IMessage)askState);

            ResponseState responseState = new ResponseState(0);
            messageList.Add(responseState.ToString(), (IMessage)responseState);

            ExecuteState executeState = new ExecuteState(0);
            messageList.Add(executeState.ToString(), (IMessage)executeState);

            AskTextualMessage askTextualMessage = new AskTextualMessage();
            messageList.Add(askTextualMessage.ToString(), (IMessage)askTextualMessage);

            ResponseTextualMessage responseTextualMessage = new ResponseTextualMessage(0, 0, 0, null);
            messageList.Add(responseTextualMessage.ToString(), (IMessage)responseTextualMessage);

            ExecuteTextualMessage executeTextualMessage = new ExecuteTextualMessage(0, 0, 0, null);
            messageList.Add(executeTextualMessage.ToString(), (IMessage)executeTextualMessage);

            ResponseTextualMessageEx responseTextualMessageEx = new ResponseTextualMessageEx(0, 0, 0, null);
            messageList.Add(responseTextualMessageEx.ToString(), (IMessage)responseTextualMessageEx);

            ExecuteTextualMessageEx executeTextualMessageEx = new ExecuteTextualMessageEx(0, 0, 0, null);
            messageList.Add(executeTextualMessageEx.ToString(), (IMessage)executeTextualMessageEx);

            AskTime askTime = new AskTime();
            messageList.Add(askTime.ToString(), (IMessage)askTime);

            ResponseTime responseTime = new ResponseTime(0, 0, 0, 0);
            messageList.Add(responseTime.ToString(), (IMessage)responseTime);

            ExecuteTime executeTime = new ExecuteTime(0, 0, 0, 0);
            messageList.Add(executeTime.ToString(), (IMessage)executeTime);

            ExecuteTryConnection executeTryConnection = new ExecuteTryConnection();
            messageList.Add(executeTryConnection.ToString(), (IMessage)executeTryConnection);

            AskUsedFontDimension askUsedFontDimension = new AskUsedFontDimension();
            messageList.Add(askUsedFontDimension.ToString(), (IMessage)askUsedFontDimension);

            ResponseUsedFontDimension responseUsedFontDimension = new ResponseUsedFontDimension(0);
            messageList.Add(responseUsedFontDimension.ToString(), (IMessage)responseUsedFontDimension);

            ExecuteUsedFontDimension executeUsedFontDimension = new ExecuteUsedFontDimension(0);
            messageList.Add(executeUsedFontDimension.ToString(), (IMessage)executeUsedFontDimension);

            // Message is added last, under its own ToString key, as one more prototype that
            // TryParse and Register compare against like any other entry.
            Message message = new Message();
            messageList.Add(message.ToString(), (IMessage)message);

            return messageList;
        }

        /// <summary>
        /// Static field initializer: Init runs once, when the type is initialised, so the table is
        /// complete before any member of the class reads it.
        /// </summary>
        [ComVisible(false)]
        static Dictionary<string, IMessage> messageList = Init();

        /// <summary>
        /// Adds message under the key type unless a stored prototype already matches it by the same
        /// rule TryParse uses. Returns true when the message was added and false when a match
        /// exists or anything throws. Although it is an instance method, it changes the shared
        /// static table, so the new entry is seen by TryParse and GetCommandList through every
        /// instance.
        /// </summary>
        [DispId(1)]
        public bool Register(IMessage message, string type)
        {
            #region Contract

            // The catch turns every exception into false: a null message, an empty FieldPD on
            // either side when index 0 is read, or Add rejecting a type key that is already
            // present even though no prototype matched.
            try
            {
                bool found = false;

                // Walks the stored prototypes in dictionary enumeration order and stops at the
                // first one that matches.
                foreach (KeyValuePair<string, IMessage> kvp in CommandsList)
                {
                    // A match needs equal FieldFT, both FieldFC non-null, of equal length and
                    // equal byte by byte, and both FieldPD non-null with equal first bytes.
                    // Example: FT 5, FC {1,2}, PD {7,9} matches a stored prototype with FT 5, FC
                    // {1,2}, PD {7,0}, because only PD[0] is compared.
                    if (message.FieldFT == kvp.Value.FieldFT)
                        if ((message.FieldFC != null) && (kvp.Value.FieldFC != null))
                            if (message.FieldFC.Length == kvp.Value.FieldFC.Length)
                            {
                                bool areEqual = true;

                                // The lengths are already known to be equal here, so indexing
                                // message.FieldFC with the prototype's length stays in range.
                                for (int i = 0; i < kvp.Value.FieldFC.Length; i++)
                                    if (message.FieldFC[i] != kvp.Value.FieldFC[i])
                                    {
                                        areEqual = false;
                                        break;
                                    }

                                // Only the first byte of FieldPD takes part in the comparison;
                                // every later byte may differ without preventing a match.
                                if (areEqual)
                                    if ((message.FieldPD != null) && (kvp.Value.FieldPD != null))
                                        if (message.FieldPD[0] == kvp.Value.FieldPD[0])
                                            found = true;
                            }
                            else
                                found = false;

                    // found is set true only inside the checks above, and the loop leaves as soon
                    // as it is, so found is false at the start of every iteration that runs.
                    if (found)
                        break;
                }

                // With no match, the caller's message object itself goes into the table, so later
                // changes the caller makes to it also change the stored prototype.
                if (!found)
                {
                    messageList.Add(type, message);

                    return true;
                }
                else
                    return false;
            }
            catch
            {
                // An exception from the search or from Add leaves the table as it was before the
                // call, and the caller sees only false.
                return false;
            }       
            #endregion
        }

        /// <summary>
        /// Identifies an incoming frame from its frame type, code bytes and payload, and returns a
        /// clone of the first stored prototype that matches. It returns null when none matches,
        /// including whenever fc or pd is null. Unlike Register it catches nothing, so exceptions
        /// from the comparison or from Clone reach the caller; a zero-length pd throws
        /// IndexOutOfRangeException once a candidate passes the FT and FC checks.
        /// </summary>
        [DispId(2)]
        public static IMessage TryParse(byte ft, byte[] fc, byte[] pd)
        {
            #region Contract

            bool found = false;

            IMessage returnMessage = null;

            foreach (KeyValuePair<string, IMessage> kvp in CommandsList)
            {
                // Same test as Register. Example: ft 3, fc {4}, pd {5,6} picks the first prototype
                // with FieldFT 3, FieldFC {4} and a FieldPD starting with 5; when several
                // prototypes qualify, the dictionary's enumeration order decides which is
                // returned.
                if (ft == kvp.Value.FieldFT)
                    if ((fc != null) && (kvp.Value.FieldFC != null))
                        if (fc.Length == kvp.Value.FieldFC.Length)
                        {
                            bool areEqual = true;

                            // fc has already been checked to have the prototype's length, so the
                            // index never runs past either array.
                            for (int i = 0; i < kvp.Value.FieldFC.Length; i++)
                                if (fc[i] != kvp.Value.FieldFC[i])
                                {
                                    areEqual = false;
                                    break;
                                }

                            if (areEqual)
                                if ((pd != null) && (kvp.Value.FieldPD != null))
                                    if (pd[0] == kvp.Value.FieldPD[0])
                                        found = true;
                        }
                        else
                            found = false;

                if (found)
                {
                    // Returns what Clone produces instead of the stored prototype, because handing
                    // out the stored instance would let callers change the entry that every later
                    // lookup compares against.
                    returnMessage = kvp.Value.Clone();
                    break;
                }
            }

            // null here means no prototype matched the given ft, fc and pd.
            return returnMessage;
            #endregion
        }

        /// <summary>
        /// Returns every stored prototype, including any added through Register, as an object array
        /// in the dictionary's key enumeration order. The array holds the stored instances
        /// themselves, not clones, and has length zero when the table is empty.
        /// </summary>
        [DispId(3)]
        public object[] GetCommandList()
        {
            #region Contract

            // One slot per key; i advances in step with the key enumeration, so slot i holds the
            // prototype stored under the i-th key.
            object[] returnValue = new object[CommandsList.Keys.Count];

            int i = 0;

            foreach (string elem in CommandsList.Keys)
            {
                returnValue[i] = CommandsList[elem];
                i++;
            }

            return returnValue;
            #endregion
        }
    }
}
