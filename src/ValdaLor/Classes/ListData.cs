/*
 * Holds a string array together with a tag string, both set by the constructor.
 */
namespace ValdaLor.Classes
{
    public class ListData
    {
        public string[] Data;
        public string Tag;

        public ListData(string[] data, string tag)
        {
            Data = data;
            Tag = tag;
        }
    }
}
