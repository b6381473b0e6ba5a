/*
 * Defines the value sets used for settings and for per-day cycle records. Members carry string
 * keys in Name attributes, some carry a second key in NameLegend, and some carry Legend flags that
 * LegendAttribute.GetLegend reads. Most observation enums use 0 for Undefined, which is the
 * default of an unset field.
 */
namespace Ovulation.Predict
{
    internal enum enProgramState
    {
        Good,
        Trial,
        Blocked
    }

    public enum enUnits
    {
        /// <summary>
        /// Config.UnitsSystem holds this type and defaults to English, the second member with value
        /// 1.
        /// </summary>
        [Name("String_MetricUnits")]
        Metric,
        [Name("String_EnglishUnits")]
        English
    }

    public enum enIntercourse
    {
        [Name("String_Undefined")]
        Undefined = 0,
        /// <summary>
        /// Legend(true) makes GetLegend return true for this member; Undefined has no Legend
        /// attribute and returns false.
        /// </summary>
        [Name("String_Protected_Intercourse"), Legend(true)]
        Protectedsex = 1,
        [Name("String_Unprotected_Intercourse"), Legend(true)]
        Unprotectedsex = 2
    }

    public enum enPeriod
    {
        [Name("String_Undefined")]
        Undefined = 0,
        [Name("String_Period_Period"), Legend(true)]
        Period = 1,
        [Name("String_Spotting_Period"), Legend(true)]
        Spotting = 2
    }

    public enum enCervixState
    {
        [Name("String_Undefined")]
        Undefined = 0,

        /// <summary>
        /// These members carry a NameLegend key instead of a Legend flag, so GetLegend returns
        /// false for them.
        /// </summary>
        [Name("String_Firm"), NameLegend("String_Legend_Firm")]
        Firm = 1,

        [Name("String_Open"), NameLegend("String_Legend_Open")]
        Open = 2,

        [Name("String_PartiallyOpen"), NameLegend("String_Legend_PartiallyOpen")]
        PartiallyOpen = 3
    }

    public enum enCervicalFluid
    {
        [Name("String_Undefined")]
        Undefined = 0,

        [Name("String_Dry"), NameLegend("String_Legend_Dry")]
        Dry = 1,

        [Name("String_Sticky"), NameLegend("String_Legend_Sticky")]
        Sticky = 2,

        [Name("String_Creamy"), NameLegend("String_Legend_Creamy")]
        Creamy = 3,

        [Name("String_Eggwhite"), NameLegend("String_Legend_Eggwhite")]
        Eggwhite = 4,
    }

    public enum enVaginalSensation
    {
        [Name("String_Undefined")]
        Undefined = 0,

        [Name("String_Moist"), NameLegend("String_Legend_Moist")]
        Moist = 1,

        /// <summary>
        /// The legend key is shared with enCervicalFluid.Sticky, while the name key differs.
        /// </summary>
        [Name("String_VaginalSticky"), NameLegend("String_Legend_Sticky")]
        Sticky = 2,

        [Name("String_Wet"), NameLegend("String_Legend_Wet")]
        Wet = 3,

        [Name("String_Lubricative"), NameLegend("String_Legend_Lubricative")]
        Lubricative = 4
    }

    public enum enOPK
    {
        [Name("String_Undefined")]
        Undefined = 0,

        [Name("String_Positive")]
        Positive = 1,

        [Name("String_Negative")]
        Negative = 2
    }

    public enum enFertilityMonitor
    {
        [Name("String_Undefined")]
        Undefined = 0,

        [Name("String_Low"), NameLegend("String_Legend_Low")]
        Low = 1,

        [Name("String_High"), NameLegend("String_Legend_High")]
        High = 2,

        [Name("String_Peak"), NameLegend("String_Legend_Peak")]
        Peak = 3
    }

    public enum enPregnancyTest
    {
        [Name("String_Undefined")]
        Undefined = 0,

        /// <summary>
        /// Only Positive is flagged for the legend; Negative is not.
        /// </summary>
        [Name("String_Positive"), Legend(true)]
        Positive = 1,

        [Name("String_Negative")]
        Negative = 2
    }

    public enum enCalculationMode
    {
        /// <summary>
        /// Unlike the observation enums, 0 here is Disabled, so an unset field of this type means
        /// disabled.
        /// </summary>
        [Name("String_Disabled")]
        Disabled = 0,

        [Name("String_Manual")]
        Manual = 1,

        [Name("String_Automatic")]
        Automatic = 2
    }

    /// <summary>
    /// Values are implicit: Infertile is 0, Approaching is 1 and Peak is 2.
    /// </summary>
    public enum enOvulationApproach
    {
        Infertile,
        Approaching,
        Peak
    }
}
