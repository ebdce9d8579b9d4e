/*
 * Gender codes stored as a byte, with Male 0 and Female 1.
 */
namespace PritaVio.Common
{
    public enum GenderEnum : byte
    {
        Male = 0,
        Female = 1
    }

}
