namespace Bridenex.MBoss {
    using System.Reflection;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bridenex.MBoss.AppResources", typeof(AppResources).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AboutRate {
            get {
                return ResourceManager.GetString("AboutRate", resourceCulture);
            }
        }
        
        internal static string AboutTitle {
            get {
                return ResourceManager.GetString("AboutTitle", resourceCulture);
            }
        }
        
        internal static string AppBarButtonText {
            get {
                return ResourceManager.GetString("AppBarButtonText", resourceCulture);
            }
        }
        
        internal static string AppBarBuy {
            get {
                return ResourceManager.GetString("AppBarBuy", resourceCulture);
            }
        }
        
        internal static string AppBarScore {
            get {
                return ResourceManager.GetString("AppBarScore", resourceCulture);
            }
        }
        
        internal static string ApplicationTitle {
            get {
                return ResourceManager.GetString("ApplicationTitle", resourceCulture);
            }
        }
        
        internal static string BuyTonesTip {
            get {
                return ResourceManager.GetString("BuyTonesTip", resourceCulture);
            }
        }
        
        internal static string FinalAppBarHome {
            get {
                return ResourceManager.GetString("FinalAppBarHome", resourceCulture);
            }
        }
        
        internal static string FinalAppBarRestart {
            get {
                return ResourceManager.GetString("FinalAppBarRestart", resourceCulture);
            }
        }
        
        internal static string FinalPageAdvice {
            get {
                return ResourceManager.GetString("FinalPageAdvice", resourceCulture);
            }
        }
        
        internal static string FinalPageBad {
            get {
                return ResourceManager.GetString("FinalPageBad", resourceCulture);
            }
        }
        
        internal static string FinalPageBadBooba {
            get {
                return ResourceManager.GetString("FinalPageBadBooba", resourceCulture);
            }
        }
        
        internal static string FinalPageGood {
            get {
                return ResourceManager.GetString("FinalPageGood", resourceCulture);
            }
        }
        
        internal static string FinalPageGoodBooba {
            get {
                return ResourceManager.GetString("FinalPageGoodBooba", resourceCulture);
            }
        }
        
        internal static string FinalPageName {
            get {
                return ResourceManager.GetString("FinalPageName", resourceCulture);
            }
        }
        
        internal static string FinalPageTop {
            get {
                return ResourceManager.GetString("FinalPageTop", resourceCulture);
            }
        }
        
        internal static string FinalPageTopBooba {
            get {
                return ResourceManager.GetString("FinalPageTopBooba", resourceCulture);
            }
        }
        
        internal static string FinalPageYourScore {
            get {
                return ResourceManager.GetString("FinalPageYourScore", resourceCulture);
            }
        }
        
        internal static string GoodiesRingtone {
            get {
                return ResourceManager.GetString("GoodiesRingtone", resourceCulture);
            }
        }
        
        internal static string InternetMessage {
            get {
                return ResourceManager.GetString("InternetMessage", resourceCulture);
            }
        }
        
        internal static string MainMenuInputMessage {
            get {
                return ResourceManager.GetString("MainMenuInputMessage", resourceCulture);
            }
        }
        
        internal static string MainMenuInputTitle {
            get {
                return ResourceManager.GetString("MainMenuInputTitle", resourceCulture);
            }
        }
        
        internal static string MainMenuMPromptMessage {
            get {
                return ResourceManager.GetString("MainMenuMPromptMessage", resourceCulture);
            }
        }
        
        internal static string MainMenuMPromptTitle {
            get {
                return ResourceManager.GetString("MainMenuMPromptTitle", resourceCulture);
            }
        }
        
        internal static string MainMenuRdbMusic {
            get {
                return ResourceManager.GetString("MainMenuRdbMusic", resourceCulture);
            }
        }
        
        internal static string MainMenuRdbText {
            get {
                return ResourceManager.GetString("MainMenuRdbText", resourceCulture);
            }
        }
        
        internal static string MainMenuSelectGame {
            get {
                return ResourceManager.GetString("MainMenuSelectGame", resourceCulture);
            }
        }
        
        internal static string MainMenuSelectLevel {
            get {
                return ResourceManager.GetString("MainMenuSelectLevel", resourceCulture);
            }
        }
        
        internal static string MainMenuStart {
            get {
                return ResourceManager.GetString("MainMenuStart", resourceCulture);
            }
        }
        
        internal static string MainPageSelectTypeOfMusic {
            get {
                return ResourceManager.GetString("MainPageSelectTypeOfMusic", resourceCulture);
            }
        }
        
        internal static string MenuBarFeedBack {
            get {
                return ResourceManager.GetString("MenuBarFeedBack", resourceCulture);
            }
        }
        
        internal static string ModeEasy {
            get {
                return ResourceManager.GetString("ModeEasy", resourceCulture);
            }
        }
        
        internal static string ModeExpert {
            get {
                return ResourceManager.GetString("ModeExpert", resourceCulture);
            }
        }
        
        internal static string ModeHard {
            get {
                return ResourceManager.GetString("ModeHard", resourceCulture);
            }
        }
        
        internal static string ModeNormal {
            get {
                return ResourceManager.GetString("ModeNormal", resourceCulture);
            }
        }
        
        internal static string MusicBoss {
            get {
                return ResourceManager.GetString("MusicBoss", resourceCulture);
            }
        }
        
        internal static string OtherMBAfro {
            get {
                return ResourceManager.GetString("OtherMBAfro", resourceCulture);
            }
        }
        
        internal static string OtherMBPop {
            get {
                return ResourceManager.GetString("OtherMBPop", resourceCulture);
            }
        }
        
        internal static string OtherMBRapFr {
            get {
                return ResourceManager.GetString("OtherMBRapFr", resourceCulture);
            }
        }
        
        internal static string OtherMBRapUs {
            get {
                return ResourceManager.GetString("OtherMBRapUs", resourceCulture);
            }
        }
        
        internal static string OtherMBRB {
            get {
                return ResourceManager.GetString("OtherMBRB", resourceCulture);
            }
        }
        
        internal static string OtherMBVariet {
            get {
                return ResourceManager.GetString("OtherMBVariet", resourceCulture);
            }
        }
        
        internal static string OtherPlBeyonce {
            get {
                return ResourceManager.GetString("OtherPlBeyonce", resourceCulture);
            }
        }
        
        internal static string OtherPLBooba {
            get {
                return ResourceManager.GetString("OtherPLBooba", resourceCulture);
            }
        }
        
        internal static string OtherPlMJJ {
            get {
                return ResourceManager.GetString("OtherPlMJJ", resourceCulture);
            }
        }
        
        internal static string OtherPLRihana {
            get {
                return ResourceManager.GetString("OtherPLRihana", resourceCulture);
            }
        }
        
        internal static string OtherPlStromae {
            get {
                return ResourceManager.GetString("OtherPlStromae", resourceCulture);
            }
        }
        
        internal static string ParametreAbout {
            get {
                return ResourceManager.GetString("ParametreAbout", resourceCulture);
            }
        }
        
        internal static string ParametreChangeUserAge {
            get {
                return ResourceManager.GetString("ParametreChangeUserAge", resourceCulture);
            }
        }
        
        internal static string ParametreChangeUserName {
            get {
                return ResourceManager.GetString("ParametreChangeUserName", resourceCulture);
            }
        }
        
        internal static string ParametreFullApp {
            get {
                return ResourceManager.GetString("ParametreFullApp", resourceCulture);
            }
        }
        
        internal static string ParametreInapp {
            get {
                return ResourceManager.GetString("ParametreInapp", resourceCulture);
            }
        }
        
        internal static string ParametreMessage {
            get {
                return ResourceManager.GetString("ParametreMessage", resourceCulture);
            }
        }
        
        internal static string ParametreMessageXamarin {
            get {
                return ResourceManager.GetString("ParametreMessageXamarin", resourceCulture);
            }
        }
        
        internal static string ParametreOtherApp {
            get {
                return ResourceManager.GetString("ParametreOtherApp", resourceCulture);
            }
        }
        
        internal static string ParametreRemoveAds {
            get {
                return ResourceManager.GetString("ParametreRemoveAds", resourceCulture);
            }
        }
        
        internal static string ParametreReportBug {
            get {
                return ResourceManager.GetString("ParametreReportBug", resourceCulture);
            }
        }
        
        internal static string ParametresRules {
            get {
                return ResourceManager.GetString("ParametresRules", resourceCulture);
            }
        }
        
        internal static string QuestionMusicPageFree {
            get {
                return ResourceManager.GetString("QuestionMusicPageFree", resourceCulture);
            }
        }
        
        internal static string QuestionPageAlreadyAnswer {
            get {
                return ResourceManager.GetString("QuestionPageAlreadyAnswer", resourceCulture);
            }
        }
        
        internal static string QuestionPageBadAnswer {
            get {
                return ResourceManager.GetString("QuestionPageBadAnswer", resourceCulture);
            }
        }
        
        internal static string QuestionPageBuyCancel {
            get {
                return ResourceManager.GetString("QuestionPageBuyCancel", resourceCulture);
            }
        }
        
        internal static string QuestionPageGoodAnswer {
            get {
                return ResourceManager.GetString("QuestionPageGoodAnswer", resourceCulture);
            }
        }
        
        internal static string QuestionPageNotAvailable {
            get {
                return ResourceManager.GetString("QuestionPageNotAvailable", resourceCulture);
            }
        }
        
        internal static string QuestionPageQuestionWord {
            get {
                return ResourceManager.GetString("QuestionPageQuestionWord", resourceCulture);
            }
        }
        
        internal static string QuestionPageTheAnswerIs {
            get {
                return ResourceManager.GetString("QuestionPageTheAnswerIs", resourceCulture);
            }
        }
        
        internal static string QuestionPageTypeOFQ1 {
            get {
                return ResourceManager.GetString("QuestionPageTypeOFQ1", resourceCulture);
            }
        }
        
        internal static string QuestionPageTypeOFQ2 {
            get {
                return ResourceManager.GetString("QuestionPageTypeOFQ2", resourceCulture);
            }
        }
        
        internal static string QuestionPageTypeOFQ3 {
            get {
                return ResourceManager.GetString("QuestionPageTypeOFQ3", resourceCulture);
            }
        }
        
        internal static string QuestionPageYes {
            get {
                return ResourceManager.GetString("QuestionPageYes", resourceCulture);
            }
        }
        
        internal static string ResourceFlowDirection {
            get {
                return ResourceManager.GetString("ResourceFlowDirection", resourceCulture);
            }
        }
        
        internal static string ResourceLanguage {
            get {
                return ResourceManager.GetString("ResourceLanguage", resourceCulture);
            }
        }
        
        internal static string ReviewEmail1 {
            get {
                return ResourceManager.GetString("ReviewEmail1", resourceCulture);
            }
        }
        
        internal static string ReviewEmail2 {
            get {
                return ResourceManager.GetString("ReviewEmail2", resourceCulture);
            }
        }
        
        internal static string ReviewEmailTitle {
            get {
                return ResourceManager.GetString("ReviewEmailTitle", resourceCulture);
            }
        }
        
        internal static string ReviewRate1 {
            get {
                return ResourceManager.GetString("ReviewRate1", resourceCulture);
            }
        }
        
        internal static string ReviewRate2 {
            get {
                return ResourceManager.GetString("ReviewRate2", resourceCulture);
            }
        }
        
        internal static string ReviewRateTitle {
            get {
                return ResourceManager.GetString("ReviewRateTitle", resourceCulture);
            }
        }
        
        internal static string RingToneWarning {
            get {
                return ResourceManager.GetString("RingToneWarning", resourceCulture);
            }
        }
        
        internal static string RingToneWarning1 {
            get {
                return ResourceManager.GetString("RingToneWarning1", resourceCulture);
            }
        }
        
        internal static string RulesRules {
            get {
                return ResourceManager.GetString("RulesRules", resourceCulture);
            }
        }
        
        internal static string RulesRules2 {
            get {
                return ResourceManager.GetString("RulesRules2", resourceCulture);
            }
        }
        
        internal static string RulesRulesGameFree {
            get {
                return ResourceManager.GetString("RulesRulesGameFree", resourceCulture);
            }
        }
        
        internal static string RulesRulesGameMusic {
            get {
                return ResourceManager.GetString("RulesRulesGameMusic", resourceCulture);
            }
        }
        
        internal static string RulesRulesGameNotFree {
            get {
                return ResourceManager.GetString("RulesRulesGameNotFree", resourceCulture);
            }
        }
        
        internal static string RulesRulesGameText {
            get {
                return ResourceManager.GetString("RulesRulesGameText", resourceCulture);
            }
        }
        
        internal static string RulesThanks {
            get {
                return ResourceManager.GetString("RulesThanks", resourceCulture);
            }
        }
        
        internal static string RulesTitre {
            get {
                return ResourceManager.GetString("RulesTitre", resourceCulture);
            }
        }
        
        internal static string RulesWarning {
            get {
                return ResourceManager.GetString("RulesWarning", resourceCulture);
            }
        }
        
        internal static string RulesWarningText {
            get {
                return ResourceManager.GetString("RulesWarningText", resourceCulture);
            }
        }
        
        internal static string ScoreGameDidNotStated {
            get {
                return ResourceManager.GetString("ScoreGameDidNotStated", resourceCulture);
            }
        }
        
        internal static string ScorePlayerName {
            get {
                return ResourceManager.GetString("ScorePlayerName", resourceCulture);
            }
        }
        
        internal static string ScoreQuestionName {
            get {
                return ResourceManager.GetString("ScoreQuestionName", resourceCulture);
            }
        }
        
        internal static string ScoreTotal {
            get {
                return ResourceManager.GetString("ScoreTotal", resourceCulture);
            }
        }
        
        internal static string StoreMusicBossPop {
            get {
                return ResourceManager.GetString("StoreMusicBossPop", resourceCulture);
            }
        }
        
        internal static string StoreMusicBossRB {
            get {
                return ResourceManager.GetString("StoreMusicBossRB", resourceCulture);
            }
        }
        
        internal static string StorePlBeyonce {
            get {
                return ResourceManager.GetString("StorePlBeyonce", resourceCulture);
            }
        }
        
        internal static string StorePlRihanna {
            get {
                return ResourceManager.GetString("StorePlRihanna", resourceCulture);
            }
        }
        
        internal static string TypeOfGameDialog {
            get {
                return ResourceManager.GetString("TypeOfGameDialog", resourceCulture);
            }
        }
        
        internal static string TypeOfGameMusic {
            get {
                return ResourceManager.GetString("TypeOfGameMusic", resourceCulture);
            }
        }
        
        internal static string TypeOfGameText {
            get {
                return ResourceManager.GetString("TypeOfGameText", resourceCulture);
            }
        }
        
        internal static string ZoutIphoneMusicError {
            get {
                return ResourceManager.GetString("ZoutIphoneMusicError", resourceCulture);
            }
        }
        
        internal static string ZoutNextRelease {
            get {
                return ResourceManager.GetString("ZoutNextRelease", resourceCulture);
            }
        }
    }
}
