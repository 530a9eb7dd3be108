/*
 * Holds the settings for transforming a DMon value: a TransformType plus a range, a scaled range,
 * gain and offset. With no JsonProperty names set, each property uses its C# name.
 */
namespace FBoxClientDriver.Contract
{
    public class DmonValueTransform
    {
        public TransformType Type { get; set; }

        public double MaxValue { get; set; }

        public double MinValue { get; set; }

        public double ScaleMaxValue { get; set; }

        public double ScaleMinValue { get; set; }

        public double Gain { get; set; }

        public double Offset { get; set; }
    }
}
