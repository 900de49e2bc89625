/*
 * Holds, for one mode and attribute pair, a setting name with its minimum, maximum and resolution
 * as decimal values, and carries no logic of its own.
 */
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFvN;

namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF.UDFv2
{
    public struct OmniLabModeSetting
    {
        public OmnilabTherapyModeCodes Mode { get; set; }

        public OmnilabModeAttributeCodes Attribute { get; set; }

        public string SettingName { get; set; }

        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        public decimal Resolution { get; set; }
    }
}
