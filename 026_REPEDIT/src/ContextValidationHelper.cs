/*
 * Checks the session's primary study against configurable rules: that an accession number is
 * present, and that the site id is not the configured invalid value. ValidateContext reads the
 * settings on its first call and wraps the native study handle. It then runs only the enabled
 * checks. If any check fails, it shows one informational message naming the failures, and only a
 * Cancel answer makes it return false. A zero handle, or a handle the wrapper cannot open, also
 * returns false.
 */
using System;
using System.Windows.Forms;
using Infra;
using UILib;
using CFGLib;
using LNGM;
using IGALib;
using WLLib;
using UPLib;

namespace REPEDIT
{
  class ContextValidationHelper
  {
    /// <summary>
    /// Set in initCFG; a configured value of zero turns the accession-number check off.
    /// </summary>
    private bool m_bValidateAccessionNumber;
    private bool m_bValidateSiteId;
    /// <summary>
    /// Site id that marks a study as unusable; replaced from configuration on the first validation.
    /// </summary>
    private string m_sInvalidSiteId = "0";
    private WL_ISessionContext m_session_context;
    private UI_IUI m_UI;
    /// <summary>
    /// True until initCFG has read the configuration once, so later configuration changes are not
    /// seen by this instance.
    /// </summary>
    private bool m_bInitCFG = true;

    public ContextValidationHelper(WL_ISessionContext session_context, UI_IUI pUI)
    {
      m_session_context = session_context;
      m_UI = pUI;
    }

    /// <summary>
    /// Reads the three settings once per instance. Convert.ToBoolean makes any nonzero integer
    /// enable a check, and the default argument 0 disables it.
    /// </summary>
    private void initCFG()
    {
      if (m_bInitCFG)
      {
        UP_Manager l_pUP = new UP_Manager();
        CFG_ITree cfg = (CFG_ITree)l_pUP;

        m_bValidateAccessionNumber = Convert.ToBoolean(cfg.get_DefaultIntValue(Consts.GetKeyPath(CFGKeys.VALIDATE_ACCESSION_NUMBER), 0));
        m_bValidateSiteId = Convert.ToBoolean(cfg.get_DefaultIntValue(Consts.GetKeyPath(CFGKeys.VALIDATE_SITE_ID), 0));
        m_sInvalidSiteId = cfg.get_DefaultValue(Consts.GetKeyPath(CFGKeys.INVALID_SITE_ID), "0");
        m_bInitCFG = false;
      }
    }

    /// <summary>
    /// Returns false only for an unusable study handle or when the user picks Cancel; every other
    /// path returns true, including a message box that throws.
    /// </summary>
    public bool ValidateContext()
    {
      initCFG();

      IntPtr context = m_session_context.PrimaryStudy;

      if (context == IntPtr.Zero)
      {
        Log.Error(PackageID.REPEDIT, "ValidateContext() was called with an invalid context.");
        return false;
      }

      IOD_MsgWrapper obj = null;

      try
      {
        obj = new IOD_MsgWrapper(m_session_context.PrimaryStudy);
      }
      catch
      {
        Log.Error(PackageID.REPEDIT, "ValidateContext() was called with an invalid context.");
        return false;
      }

      if (m_bValidateAccessionNumber || m_bValidateSiteId)
      {
        bool bAccessionNotExist = false;
        bool bSideIdInvalid = false;
        if (m_bValidateAccessionNumber)
        {
          string stringValue = obj.GetTag("ACCESSION_NUMBER");
          // Null and empty both count as a missing accession number.
          if (stringValue == null || stringValue == String.Empty)
          {
            bAccessionNotExist = true;
          }
        }

        if (m_bValidateSiteId)
        {
          string sStudyId = obj.GetTag("TAMAR_SITE_ID");
          
          // Exact string comparison: a site id of "00" does not match a configured "0".
          if (sStudyId == m_sInvalidSiteId)
          {
            bSideIdInvalid = true;
          }
        }

        if (!bAccessionNotExist && !bSideIdInvalid)
        {
          return true;
        }

        String sParams = String.Empty;
        // At least one flag is set here, so exactly one of the three branches picks the message
        // part. Example: both checks fail, so the combined IDS_REP_VALIDATE_ACCESSION_SITE_ID text
        // is used.
        if (bAccessionNotExist && !bSideIdInvalid)
        {
          sParams = LanguageSupport.Instance.GetGeneralString("IDS_REP_VALIDATE_ACCESSION");
        }
        else if (!bAccessionNotExist && bSideIdInvalid == true)
        {
          sParams = LanguageSupport.Instance.GetGeneralString("IDS_REP_VALIDATE_SITE_ID");
        }
        else if (bAccessionNotExist)
        {
          if (bSideIdInvalid)
          {
            sParams = LanguageSupport.Instance.GetGeneralString("IDS_REP_VALIDATE_ACCESSION_SITE_ID");
          }
        }

        // The message takes the failed checks and a result code (none here: 0).
        String sMessage = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_VALIDATE_CONTEXT"), sParams, 0);

        try
        {
          int l_nUserSelection = 0;
          // Any selection other than IDCANCEL, including the untouched initial 0, lets the context
          // pass.
          UIHelper.Instance.MessageBox(String.Empty, 0, sMessage, 3, SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref l_nUserSelection);
          if (l_nUserSelection == UI_UI.IDCANCEL)
          {
            return false;
          }
        }
        catch
        {
        }

        return true;
      }

      return true;
    }
  }
}
