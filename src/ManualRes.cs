namespace Ovulation.Predict {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class ManualRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ManualRes() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ovulation.Predict.ManualRes", typeof(ManualRes).Assembly);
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

        
        internal static string String_ApproachingOvulation {
            get {
                return ResourceManager.GetString("String_ApproachingOvulation", resourceCulture);
            }
        }
        
        internal static string String_Automatic {
            get {
                return ResourceManager.GetString("String_Automatic", resourceCulture);
            }
        }
        
        internal static string String_BirthControl {
            get {
                return ResourceManager.GetString("String_BirthControl", resourceCulture);
            }
        }
        
        internal static string String_CervicalFluid {
            get {
                return ResourceManager.GetString("String_CervicalFluid", resourceCulture);
            }
        }
        
        internal static string String_CervixState {
            get {
                return ResourceManager.GetString("String_CervixState", resourceCulture);
            }
        }
        
        internal static string String_Comments {
            get {
                return ResourceManager.GetString("String_Comments", resourceCulture);
            }
        }
        
        internal static string String_Coverline {
            get {
                return ResourceManager.GetString("String_Coverline", resourceCulture);
            }
        }
        
        internal static string String_CoverlineFertilityPhases {
            get {
                return ResourceManager.GetString("String_CoverlineFertilityPhases", resourceCulture);
            }
        }
        
        internal static string String_Creamy {
            get {
                return ResourceManager.GetString("String_Creamy", resourceCulture);
            }
        }
        
        internal static string String_Cycle {
            get {
                return ResourceManager.GetString("String_Cycle", resourceCulture);
            }
        }
        
        internal static string String_CycleDay {
            get {
                return ResourceManager.GetString("String_CycleDay", resourceCulture);
            }
        }
        
        internal static string String_DayOfWeek {
            get {
                return ResourceManager.GetString("String_DayOfWeek", resourceCulture);
            }
        }
        
        internal static string String_Disabled {
            get {
                return ResourceManager.GetString("String_Disabled", resourceCulture);
            }
        }
        
        internal static string String_DontShow {
            get {
                return ResourceManager.GetString("String_DontShow", resourceCulture);
            }
        }
        
        internal static string String_Dry {
            get {
                return ResourceManager.GetString("String_Dry", resourceCulture);
            }
        }
        
        internal static string String_Eggwhite {
            get {
                return ResourceManager.GetString("String_Eggwhite", resourceCulture);
            }
        }
        
        internal static string String_EMail {
            get {
                return ResourceManager.GetString("String_EMail", resourceCulture);
            }
        }
        
        internal static string String_Error_NoPeriodDay {
            get {
                return ResourceManager.GetString("String_Error_NoPeriodDay", resourceCulture);
            }
        }
        
        internal static string String_FertilePhase {
            get {
                return ResourceManager.GetString("String_FertilePhase", resourceCulture);
            }
        }
        
        internal static string String_FertilityMonitor {
            get {
                return ResourceManager.GetString("String_FertilityMonitor", resourceCulture);
            }
        }
        
        internal static string String_FertilityPhases {
            get {
                return ResourceManager.GetString("String_FertilityPhases", resourceCulture);
            }
        }
        
        internal static string String_Firm {
            get {
                return ResourceManager.GetString("String_Firm", resourceCulture);
            }
        }
        
        internal static string String_High {
            get {
                return ResourceManager.GetString("String_High", resourceCulture);
            }
        }
        
        internal static string String_Illness {
            get {
                return ResourceManager.GetString("String_Illness", resourceCulture);
            }
        }
        
        internal static string String_IncorrectValue {
            get {
                return ResourceManager.GetString("String_IncorrectValue", resourceCulture);
            }
        }
        
        internal static string String_InfertilePhase {
            get {
                return ResourceManager.GetString("String_InfertilePhase", resourceCulture);
            }
        }
        
        internal static string String_Intercourse {
            get {
                return ResourceManager.GetString("String_Intercourse", resourceCulture);
            }
        }
        
        internal static string String_Legend_Creamy {
            get {
                return ResourceManager.GetString("String_Legend_Creamy", resourceCulture);
            }
        }
        
        internal static string String_Legend_Dry {
            get {
                return ResourceManager.GetString("String_Legend_Dry", resourceCulture);
            }
        }
        
        internal static string String_Legend_Eggwhite {
            get {
                return ResourceManager.GetString("String_Legend_Eggwhite", resourceCulture);
            }
        }
        
        internal static string String_Legend_Firm {
            get {
                return ResourceManager.GetString("String_Legend_Firm", resourceCulture);
            }
        }
        
        internal static string String_Legend_High {
            get {
                return ResourceManager.GetString("String_Legend_High", resourceCulture);
            }
        }
        
        internal static string String_Legend_Low {
            get {
                return ResourceManager.GetString("String_Legend_Low", resourceCulture);
            }
        }
        
        internal static string String_Legend_Lubricative {
            get {
                return ResourceManager.GetString("String_Legend_Lubricative", resourceCulture);
            }
        }
        
        internal static string String_Legend_Moist {
            get {
                return ResourceManager.GetString("String_Legend_Moist", resourceCulture);
            }
        }
        
        internal static string String_Legend_Open {
            get {
                return ResourceManager.GetString("String_Legend_Open", resourceCulture);
            }
        }
        
        internal static string String_Legend_PartiallyOpen {
            get {
                return ResourceManager.GetString("String_Legend_PartiallyOpen", resourceCulture);
            }
        }
        
        internal static string String_Legend_Peak {
            get {
                return ResourceManager.GetString("String_Legend_Peak", resourceCulture);
            }
        }
        
        internal static string String_Legend_Sticky {
            get {
                return ResourceManager.GetString("String_Legend_Sticky", resourceCulture);
            }
        }
        
        internal static string String_Legend_Wet {
            get {
                return ResourceManager.GetString("String_Legend_Wet", resourceCulture);
            }
        }
        
        internal static string String_LengthLutealPhase {
            get {
                return ResourceManager.GetString("String_LengthLutealPhase", resourceCulture);
            }
        }
        
        internal static string String_Link_AStore {
            get {
                return ResourceManager.GetString("String_Link_AStore", resourceCulture);
            }
        }
        
        internal static string String_Link_BasalThermometers {
            get {
                return ResourceManager.GetString("String_Link_BasalThermometers", resourceCulture);
            }
        }
        
        internal static string String_Link_CervicalFluid {
            get {
                return ResourceManager.GetString("String_Link_CervicalFluid", resourceCulture);
            }
        }
        
        internal static string String_Link_Donate {
            get {
                return ResourceManager.GetString("String_Link_Donate", resourceCulture);
            }
        }
        
        internal static string String_Link_FertilityMonitors {
            get {
                return ResourceManager.GetString("String_Link_FertilityMonitors", resourceCulture);
            }
        }
        
        internal static string String_Link_PregnancyTests {
            get {
                return ResourceManager.GetString("String_Link_PregnancyTests", resourceCulture);
            }
        }
        
        internal static string String_LinkText_BasalThermometers {
            get {
                return ResourceManager.GetString("String_LinkText_BasalThermometers", resourceCulture);
            }
        }
        
        internal static string String_LinkText_CervicalFluid {
            get {
                return ResourceManager.GetString("String_LinkText_CervicalFluid", resourceCulture);
            }
        }
        
        internal static string String_LinkText_FertilityMonitors {
            get {
                return ResourceManager.GetString("String_LinkText_FertilityMonitors", resourceCulture);
            }
        }
        
        internal static string String_LinkText_PregnancyTests {
            get {
                return ResourceManager.GetString("String_LinkText_PregnancyTests", resourceCulture);
            }
        }
        
        internal static string String_Low {
            get {
                return ResourceManager.GetString("String_Low", resourceCulture);
            }
        }
        
        internal static string String_Lubricative {
            get {
                return ResourceManager.GetString("String_Lubricative", resourceCulture);
            }
        }
        
        internal static string String_Manual {
            get {
                return ResourceManager.GetString("String_Manual", resourceCulture);
            }
        }
        
        internal static string String_MetricUnits {
            get {
                return ResourceManager.GetString("String_MetricUnits", resourceCulture);
            }
        }
        
        internal static string String_Moist {
            get {
                return ResourceManager.GetString("String_Moist", resourceCulture);
            }
        }
        
        internal static string String_Negative {
            get {
                return ResourceManager.GetString("String_Negative", resourceCulture);
            }
        }
        
        internal static string String_NoInfo {
            get {
                return ResourceManager.GetString("String_NoInfo", resourceCulture);
            }
        }
        
        internal static string String_Open {
            get {
                return ResourceManager.GetString("String_Open", resourceCulture);
            }
        }
        
        internal static string String_OPK {
            get {
                return ResourceManager.GetString("String_OPK", resourceCulture);
            }
        }
        
        internal static string String_OvulationDay {
            get {
                return ResourceManager.GetString("String_OvulationDay", resourceCulture);
            }
        }
        
        internal static string String_OvulatoryPain {
            get {
                return ResourceManager.GetString("String_OvulatoryPain", resourceCulture);
            }
        }
        
        internal static string String_PartiallyOpen {
            get {
                return ResourceManager.GetString("String_PartiallyOpen", resourceCulture);
            }
        }
        
        internal static string String_Peak {
            get {
                return ResourceManager.GetString("String_Peak", resourceCulture);
            }
        }
        
        internal static string String_PeakDay {
            get {
                return ResourceManager.GetString("String_PeakDay", resourceCulture);
            }
        }
        
        internal static string String_Period {
            get {
                return ResourceManager.GetString("String_Period", resourceCulture);
            }
        }
        
        internal static string String_Period_Period {
            get {
                return ResourceManager.GetString("String_Period_Period", resourceCulture);
            }
        }
        
        internal static string String_Positive {
            get {
                return ResourceManager.GetString("String_Positive", resourceCulture);
            }
        }
        
        internal static string String_PregnancyTest {
            get {
                return ResourceManager.GetString("String_PregnancyTest", resourceCulture);
            }
        }
        
        internal static string String_Protected_Intercourse {
            get {
                return ResourceManager.GetString("String_Protected_Intercourse", resourceCulture);
            }
        }
        
        internal static string String_RedTimeLegend {
            get {
                return ResourceManager.GetString("String_RedTimeLegend", resourceCulture);
            }
        }
        
        internal static string String_Show {
            get {
                return ResourceManager.GetString("String_Show", resourceCulture);
            }
        }
        
        internal static string String_Spotting_Period {
            get {
                return ResourceManager.GetString("String_Spotting_Period", resourceCulture);
            }
        }
        
        internal static string String_Sticky {
            get {
                return ResourceManager.GetString("String_Sticky", resourceCulture);
            }
        }
        
        internal static string String_Stress {
            get {
                return ResourceManager.GetString("String_Stress", resourceCulture);
            }
        }
        
        internal static string String_Temperature {
            get {
                return ResourceManager.GetString("String_Temperature", resourceCulture);
            }
        }
        
        internal static string String_Time {
            get {
                return ResourceManager.GetString("String_Time", resourceCulture);
            }
        }
        
        internal static string String_Tip_AutomaticOvulation {
            get {
                return ResourceManager.GetString("String_Tip_AutomaticOvulation", resourceCulture);
            }
        }
        
        internal static string String_Tip_Calendar {
            get {
                return ResourceManager.GetString("String_Tip_Calendar", resourceCulture);
            }
        }
        
        internal static string String_Tip_CervicalFluid {
            get {
                return ResourceManager.GetString("String_Tip_CervicalFluid", resourceCulture);
            }
        }
        
        internal static string String_Tip_CervixState {
            get {
                return ResourceManager.GetString("String_Tip_CervixState", resourceCulture);
            }
        }
        
        internal static string String_Tip_CoverlineAuto {
            get {
                return ResourceManager.GetString("String_Tip_CoverlineAuto", resourceCulture);
            }
        }
        
        internal static string String_Tip_CoverlineDisable {
            get {
                return ResourceManager.GetString("String_Tip_CoverlineDisable", resourceCulture);
            }
        }
        
        internal static string String_Tip_CoverlineManual {
            get {
                return ResourceManager.GetString("String_Tip_CoverlineManual", resourceCulture);
            }
        }
        
        internal static string String_Tip_DisableOvulation {
            get {
                return ResourceManager.GetString("String_Tip_DisableOvulation", resourceCulture);
            }
        }
        
        internal static string String_Tip_FertilityMonitors {
            get {
                return ResourceManager.GetString("String_Tip_FertilityMonitors", resourceCulture);
            }
        }
        
        internal static string String_Tip_LutealPhase {
            get {
                return ResourceManager.GetString("String_Tip_LutealPhase", resourceCulture);
            }
        }
        
        internal static string String_Tip_ManualOvulation {
            get {
                return ResourceManager.GetString("String_Tip_ManualOvulation", resourceCulture);
            }
        }
        
        internal static string String_Tip_OPK {
            get {
                return ResourceManager.GetString("String_Tip_OPK", resourceCulture);
            }
        }
        
        internal static string String_Tip_OvuPain {
            get {
                return ResourceManager.GetString("String_Tip_OvuPain", resourceCulture);
            }
        }
        
        internal static string String_Tip_PeriodSpotting {
            get {
                return ResourceManager.GetString("String_Tip_PeriodSpotting", resourceCulture);
            }
        }
        
        internal static string String_Tip_PregnancyTest {
            get {
                return ResourceManager.GetString("String_Tip_PregnancyTest", resourceCulture);
            }
        }
        
        internal static string String_Tip_Temperature {
            get {
                return ResourceManager.GetString("String_Tip_Temperature", resourceCulture);
            }
        }
        
        internal static string String_Tip_Time {
            get {
                return ResourceManager.GetString("String_Tip_Time", resourceCulture);
            }
        }
        
        internal static string String_Tip_VaginalSensation {
            get {
                return ResourceManager.GetString("String_Tip_VaginalSensation", resourceCulture);
            }
        }
        
        internal static string String_TodayIs {
            get {
                return ResourceManager.GetString("String_TodayIs", resourceCulture);
            }
        }
        
        internal static string String_Travel {
            get {
                return ResourceManager.GetString("String_Travel", resourceCulture);
            }
        }
        
        internal static string String_Undefined {
            get {
                return ResourceManager.GetString("String_Undefined", resourceCulture);
            }
        }
        
        internal static string String_Unprotected_Intercourse {
            get {
                return ResourceManager.GetString("String_Unprotected_Intercourse", resourceCulture);
            }
        }
        
        internal static string String_VaginalSensation {
            get {
                return ResourceManager.GetString("String_VaginalSensation", resourceCulture);
            }
        }
        
        internal static string String_WakingTemperature {
            get {
                return ResourceManager.GetString("String_WakingTemperature", resourceCulture);
            }
        }
        
        internal static string String_Warning_ClearAll {
            get {
                return ResourceManager.GetString("String_Warning_ClearAll", resourceCulture);
            }
        }
        
        internal static string String_Warning_Restart {
            get {
                return ResourceManager.GetString("String_Warning_Restart", resourceCulture);
            }
        }
        
        internal static string String_WebSite {
            get {
                return ResourceManager.GetString("String_WebSite", resourceCulture);
            }
        }
        
        internal static string String_Wet {
            get {
                return ResourceManager.GetString("String_Wet", resourceCulture);
            }
        }
        
        internal static string String_Yes {
            get {
                return ResourceManager.GetString("String_Yes", resourceCulture);
            }
        }
    }
}
