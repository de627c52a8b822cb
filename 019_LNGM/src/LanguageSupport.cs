using System;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;

namespace LNGM
{
 /// <summary>
 /// Provides functions for switching the language and reading localized strings.
 /// </summary>
 public class LanguageSupport
 {
  #region define components

  public static bool initialized = false;

  /// <summary>
  /// One shared instance is created when the type is initialized, so the culture and UI thread id
  /// are shared by every caller of Instance.
  /// </summary>
  private static readonly LanguageSupport instance = new LanguageSupport();
  private ResourceManager m_ResourceManager = new ResourceManager("LNGM.Lngm", System.Reflection.Assembly.GetExecutingAssembly());
  private ResourceManager m_MsgResourceManager = new ResourceManager("LNGM.LngmMsg", System.Reflection.Assembly.GetExecutingAssembly());
  private ResourceManager m_GeneralResourceManager = new ResourceManager("LNGM.LngmGeneral", System.Reflection.Assembly.GetExecutingAssembly());
  private ResourceManager m_SuperTooltipResourceManager = new ResourceManager("LNGM.LNGMSuperTooltip", System.Reflection.Assembly.GetExecutingAssembly());
  private CultureInfo m_CurrentCulture = new CultureInfo("en-US");
  private static Dictionary<string, string> m_wrongOldCulture = new Dictionary<string, string>();
  /// <summary>
  /// The Thread ID of the thread on which the culture was last set.
  /// </summary>
  private int m_UIThreadId = 0;
  #endregion

  #region Initialization
  /// <summary>
  /// default construct
  /// </summary>
  public LanguageSupport()
  {
  }

  /// <summary>
  /// Exposes an instance of this object
  /// </summary>
  public static LanguageSupport Instance
  {
   get
   {
    return instance;
   }

  }
  #endregion

  /// <summary>
  /// Sets the culture used for looking up localized strings and applies it as the
  /// current UI culture of the calling thread.
  /// </summary>
  /// <example> string localeID = LNGM.Language.SimplifiedChinese;
  /// LNGM.LanguageSupport.Instance.SetCulture( localeID );</example>
  /// <param name="cultureName"> The culture name to set. A value containing '_' is
  ///             converted to '-'. </param>
  public void SetCulture( string cultureName )
  {
   // Avoid a behavior change in .NET 2.0, where ar-AR(Arabic-Arebia) and iw-IL(Hebrew) are not
   // supported.
   m_wrongOldCulture["ar-AR"]="ar-SA";
   // The table is static and refilled on every call; writing the same keys again leaves it with
   // four entries.
   m_wrongOldCulture["iw-IL"]="he-IL";
   m_wrongOldCulture["no-NO"]="nb-NO";
   m_wrongOldCulture["sh-SP"]="sr-Latn-CS";

   if(cultureName != null)
   {
    // Underscore forms such as "zh_CN" are accepted and become "zh-CN" before the mapping table is
    // checked.
    cultureName = cultureName.Replace('_', '-');
    if(m_wrongOldCulture.ContainsKey(cultureName)){
     cultureName = m_wrongOldCulture[cultureName];
    }
   }
   try
   {
    // A null name lands in the ArgumentNullException handler; unknown names throw from CultureInfo
    // and are caught by the general handler, so the culture is always valid afterwards.
    m_CurrentCulture = new CultureInfo(cultureName);
   
   }
   catch(ArgumentNullException)
   {
    // If an invalid string is provided, set to English
    m_CurrentCulture = new CultureInfo("en-US");
   }
   catch(Exception)
   {
    // If an invalid string is provided, set to English
    m_CurrentCulture = new CultureInfo("en-US");
   }
   //
   // We set the CurrentUICulture instead of CurrentCulture because CurrentUICulture is the
   // sole determinant of which resx to pick up.
   //
   Thread.CurrentThread.CurrentUICulture = m_CurrentCulture;
   
   // Save the Thread ID of the main UI thread.
   m_UIThreadId = Thread.CurrentThread.ManagedThreadId;
  }

  /// <summary>
  /// Sets the current thread's UI culture to match the current language selection
  /// </summary>
  private void SetThreadCulture()
  {
   // Set the UI culture for threads other than the one on which the culture was set.
   if(Thread.CurrentThread.ManagedThreadId != m_UIThreadId)
   {
    // The thread that called SetCulture already has this culture; every other thread gets it again
    // on each lookup, since CurrentUICulture decides which resx is read.
    Thread.CurrentThread.CurrentUICulture = m_CurrentCulture;
   }
  }
  
  /// <summary>
  /// Returns the resource string for the key, ensuring that the thread's currentUICulture
  /// is set.
  /// </summary> 
  /// <param name="key">Resource ID</param>
  /// <returns> The resource string associated with this key, given the culture
  ///             specified in SetCulture. </returns>    
  public string GetString( string key )
  {
   SetThreadCulture();
   // The ResourceManager returns null when the key is absent from both the culture's table and the
   // fallback table.
   return m_ResourceManager.GetString(key);
  }
  
  /// <summary>
  /// Get SuperTooltip locallized string from LNGMSuperTooltip.resx
  /// For cultures other than en-US, the culture name is appended to the key.
  /// </summary>
  /// <param name="key">Resource ID</param>
  /// <returns>The localized super tooltip string</returns>
  public string GetSuperTooltipString(string key)
  {
	SetThreadCulture();// set the culture			
	string strCulture = m_CurrentCulture.ToString(); // get the name of the current culture
	// en-US tooltips use the plain key; any other culture looks up "key_" plus the culture name,
	// e.g. "save_supertooltip_body_de-DE", so each culture needs its own suffixed entry.
	if(!strCulture.Equals("en-US")){
		key += "_"; // add the culture name into the key
		key += strCulture;
	}
	
	return m_SuperTooltipResourceManager.GetString(key);

  }
  public string GetMsgString( string key )
  {
   SetThreadCulture();
   return m_MsgResourceManager.GetString(key);
  }
  public string GetGeneralString( string key )
  {
   SetThreadCulture();
   string val = m_GeneralResourceManager.GetString(key);
   if(val == null)
   {
    // Unlike the other lookups, a missing general string yields a visible marker text instead of
    // null.
    val = "###String " + key + " is not defined";
   }
   return val;
  }
  public string GetTextKeyFromTag(string tag)
  {	  
	string Key = "";
	// Null or empty tags give an empty key rather than throwing.
	if (tag != null && tag != ""){
		Key = tag.Replace("&no.model","");
		Key += ".text";
		// Dots become underscores after the suffix is added, so "file.open&no.model" gives
		// "file_open_text"; "&no.model" is removed first so it never appears in the key.
		Key = Key.Replace(".", "_");
	 }
	return Key;
  }
  public string GetTooltipKeyFromTag(string tag)
  {
	string Key = "";
	if (tag != null && tag != ""){
		Key = tag.Replace("&no.model","");
		Key += ".tooltip";
		Key = Key.Replace(".", "_");
	 }
	return Key;
  }
  public string GetFooterSuperTooltipKeyFromTag(string tag)
  {
	string Key = "";
	if (tag != null && tag != ""){
		Key = tag.Replace("&no.model","");
		Key += ".supertooltip.footer";// indicate the footer title, use this format.
		Key = Key.Replace(".", "_");
	 }
	return Key;
  }
  public string GetBodySuperTooltipKeyFromTag(string tag)
  {
	string Key = "";
	if (tag != null && tag != ""){
		Key = tag.Replace("&no.model","");
		Key += ".supertooltip.body"; // indicate the body title, use this format.
		Key = Key.Replace(".", "_");
	 }
	return Key;
  }
 }
}
