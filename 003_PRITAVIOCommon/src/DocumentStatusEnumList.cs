/*
 * Pairs a byte ID, from 0 to 255, with a display description.
 */
namespace PritaVio.Common
{
    public class DocumentStatusEnumList
    {
        public byte ID { get; set; }
        public string Description { get; set; }
    }
}
