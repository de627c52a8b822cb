/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace SECM_Bridge
{
	public class SECMB_WideCharConvertor
	{
		public SECMB_WideCharConvertor()
		{

		}
	}
}
