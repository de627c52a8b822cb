namespace REPINFRA
{
	/// <summary>
	/// Image and table insertion settings, stored exactly as passed.
	/// </summary>
	public class ObjectInsertionConfigurationBase : ConfigurationBase
	{
		/// <summary>
		/// Determines where to insert images and tables in case the specific insertion point was not found
		/// </summary>
		public ObjectInsertionPoint DefaultObjectInsertionPoint
		{
			get; protected set;
		}
		/// <summary>
		/// Determines the color of the image placeholders as a string in the form of A,R,G,B 
		/// </summary>
		public string PlaceHolderImageColor
		{
			get; protected set;
		}
		/// <summary>
		/// Toggles whether only keyImage should be used in the report or thumbnails of all
		/// of them as well.
		/// </summary>
		public bool UseSimplifiedImageLayout
		{
			get; protected set;
		}
		/// <summary>
		/// Toggles whether to use place holder images in the report or not
		/// </summary>
		public bool UsePlaceHolderImages
		{
			get; protected set;
		}
		/// <summary>
		/// Toggles whether assymetric images descriptors should be supported in insertion
		/// of thumbnails
		/// </summary>
		public bool SupportAsymmetricImageLayout
		{
			get; protected set;
		}
		/// <summary>
		/// A multiplier for the displayed size of tables. The value is not range-checked, so 0 or a
		/// negative number is stored unchanged.
		/// </summary>
		public double TableDisplayFactor
		{
			get; protected set;
		}
		/// <summary>
		/// Inserts a pageBreak after each keyImage in object insertion
		/// </summary>
		public bool InsertPageBreakBeforeKeyImages
		{
			get; protected set;
		}
		/// <summary>
		/// Nonfunctional - since we cannot insert hyperlinks to report content.
		/// </summary>
		public bool KeyImageAsHyperlinkEnabled
		{
			get; protected set;
		}
		/// <summary>
		/// Nonfunctional - since we cannot insert hyperlinks to report content.
		/// </summary>
		public string KeyImageAsHyperlinkText
		{
			get; protected set;
		}
		/// <summary>
		/// No parsing or validation is done here. For example, PlaceHolderImageColor keeps a string
		/// such as "255,128,128,128" as text, in A,R,G,B order.
		/// </summary>
		public ObjectInsertionConfigurationBase(
			ObjectInsertionPoint eDefaultObjectInsertionPoint,
			string sPlaceHolderImageColor,
			bool bUseSimplifiedImageLayout,
			bool bUsePlaceHolderImages,
			bool bSupportAsymmetricImageLayout,
			double dTableDisplayFactor,
			bool bInsertPageBreakBeforeKeyImages,
			bool bKeyImageAsHyperlinkEnabled,
			string sKeyImageAsHyperlinkText)
		{
			DefaultObjectInsertionPoint = eDefaultObjectInsertionPoint;
			PlaceHolderImageColor = sPlaceHolderImageColor;
			UseSimplifiedImageLayout = bUseSimplifiedImageLayout;
			UsePlaceHolderImages = bUsePlaceHolderImages;
			SupportAsymmetricImageLayout = bSupportAsymmetricImageLayout;
			TableDisplayFactor = dTableDisplayFactor;
			InsertPageBreakBeforeKeyImages = bInsertPageBreakBeforeKeyImages;
			KeyImageAsHyperlinkEnabled = bKeyImageAsHyperlinkEnabled;
			KeyImageAsHyperlinkText = sKeyImageAsHyperlinkText;
		}
	}
}
