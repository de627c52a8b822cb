/*
 * Delegates for procedure insertion, text control text and selection events, and a callback
 * receiving raw data and metadata byte arrays.
 */
namespace REPINFRA
{
    public delegate void InsertProceduresCalledHandler(object sender, InsertProceduresCalledEventArgs e);

    public delegate void TextControlTextEventHandler(object sender, TextControlTextEventArgs e);
    public delegate void TextControlSelectionEventHandler(object sender, TextControlSelectionEventArgs e);

    public delegate void insert_bytes_delegate(byte[] raw_data, byte[] meta_data);
}
