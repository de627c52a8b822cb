/*
 * Inserts auto text given as a string, as raw and meta bytes, or as XML.
 */
namespace REPINFRA
{
    public interface IAutoTextInserter
    {
        void Insert(string s);
        void Insert(byte[] raw_data, byte[] meta_data);
        void InsertXML(string XML, bool isBlockContent);
    }
}
