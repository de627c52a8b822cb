namespace Infra
{
	public class TextReplaceUtil
	{

        static private string m_daysFormat;
        static private string m_monthFormat;
        static private string m_yearsFormat;

        static private bool m_initAgeFormatFromCFG = false;
        
        public TextReplaceUtil()
		{

		}
	}
}
