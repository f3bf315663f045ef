/*
 * Converts between the integer codes a lens request stores and the frame, blending, alignment and
 * app enums, and gives each code's shown name, which is the enum member's name. Codes outside an
 * enum fall back: frame codes to Plastic, blending codes to None, and alignment names to an empty
 * string.
 */
using System;
using System.Linq;

namespace RalroNo
{
    /// <summary>
    /// Frame types as the lens request stores them (FTYP).
    /// </summary>
    public enum FrameTypeEnum
    {
        Plastic = 1,
        Metal = 2,
        Rimless = 3,
        Grooved = 4
    }

    /// <summary>
    /// Edge blending levels of a lenticular lens (_LTLVL).
    /// </summary>
    public enum BlendingEnum
    {
        None = 0,
        Low = 1,
        Medium = 2,
        High = 3
    }

    public static class FrameDataSource
    {
        public static string GetName(int value) => GetName(GetEnum(value));

        public static string GetName(FrameTypeEnum frameType) => frameType.ToString();

        /// <summary>
        /// Enum.IsDefined checks the exact value, so 0 or 5 both become Plastic, and GetName(5)
        /// returns "Plastic" rather than an empty string.
        /// </summary>
        public static FrameTypeEnum GetEnum(int value) => Enum.IsDefined(typeof(FrameTypeEnum), value) ? (FrameTypeEnum)value : FrameTypeEnum.Plastic;

        public static int GetValue(FrameTypeEnum frameType) => (int)frameType;
    }

    public static class BlendingDataSource
    {
        public static string GetName(int value) => GetName(GetEnum(value));

        public static string GetName(BlendingEnum blending) => blending.ToString();

        /// <summary>
        /// An undefined code such as 7 reads as None, the same as a stored 0.
        /// </summary>
        public static BlendingEnum GetEnum(int value) => Enum.IsDefined(typeof(BlendingEnum), value) ? (BlendingEnum)value : BlendingEnum.None;

        public static int GetValue(BlendingEnum blending) => (int)blending;
    }

    public static class AlignmentDataSource
    {
        /// <summary>
        /// The name the program shows for a stored alignment value.
        /// </summary>
        public static string GetName(int value) => Enum.IsDefined(typeof(AlignmentEnum), value) ? ((AlignmentEnum)value).ToString() : string.Empty;

        /// <summary>
        /// The cast value is widened to int?, so this result is never null.
        /// </summary>
        public static int? GetValue(AlignmentEnum alignment) => (int)alignment;
    }

    public static class AppDataSource
    {
        public static int GetValue(AppEnum app) => (int)app;
    }
}
